#!/usr/bin/env bash
# Builds and starts DBMain: on $DISPLAY when there is one, else under xvfb-run.
set -euo pipefail
cd "$(dirname "$0")/.."
. scripts/setup.sh
dotnet build DBMain/DBMain.csproj -c Release -nologo -v q -clp:ErrorsOnly
exe=DBMain/bin/Release/net48/DBMain.exe
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe" "$@"; else exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe" "$@"; fi
