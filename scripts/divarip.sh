#!/usr/bin/env bash
# DivarIPCommunicator (part 017) and its stand-in server (stubs/DataAccessService); builds both first.
#   bash scripts/divarip.sh server [4.50|5.00|5.50] [data file]   starts the stand-in (Ctrl+C stops it)
#   bash scripts/divarip.sh run [debug] host user [password] [timeOutMs=N]   runs DivarIPCommunicator
#   bash scripts/divarip.sh encrypt|decrypt TEXT...   TEXT in/out of the program's Crypto form
set -euo pipefail
cd "$(dirname "$0")/.."
. scripts/setup.sh
dotnet build stubs/DataAccessService/DataAccessService.csproj -c Release -nologo -v q -clp:ErrorsOnly >/dev/null
bin=stubs/DataAccessService/bin/Release/net48
cmd=${1:-}; shift || true
case "$cmd" in
  server) exec mono "$bin/DataAccessService.exe" "$@" ;;
  run) exec mono DivarIPCommunicator/bin/Release/net48/DivarIPCommunicator.exe "$@" ;;
  encrypt|decrypt)
    for text in "$@"; do
      csharp -r:"$bin/DivarIPCommunicator.exe" -e "print(DivarIPCommunicator.Crypto.${cmd^}(\"$text\"))"
    done ;;
  *) sed -n '2,5p' "$0" | sed 's/^# \?//'; exit 2 ;;
esac
