#!/usr/bin/env bash
# Installs what is missing, builds everything and runs all tests under Mono and Xvfb.
# Its last line is "N passed, N failed"; it exits non-zero when a build or a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."
. scripts/setup.sh
for proj in $(find . -name '*.csproj' -not -path '*/bin/*' -not -path '*/obj/*' | sort); do
  dotnet build "$proj" -c Release -nologo -v q -clp:ErrorsOnly
done
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
rm -f TestResults.xml
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow -parallel none -xml TestResults.xml "$@"
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
try:
    a = list(ET.parse("TestResults.xml").getroot().iter("assembly"))
except OSError:
    a = []
passed = sum(int(x.get("passed", 0)) for x in a)
failed = sum(int(x.get("failed", 0)) + int(x.get("errors", 0)) for x in a) or (0 if a else 1)
print(f"{passed} passed, {failed} failed")
PY
exit $rc
