#!/usr/bin/env bash
# Builds the program and the book service stand-in, starts the stand-in on 127.0.0.1:${PORT:-8765}
# and the program pointed at it (under Xvfb when there is no display). Without xdg-open, links go to
# the opener stand-in in stubs/browser.
set -euo pipefail
cd "$(dirname "$0")"
PORT=${PORT:-8765}
dotnet build -v q -nologo src/BelmeDex.csproj
dotnet build -v q -nologo stubs/bookservice/bookservice.csproj
mono stubs/bookservice/bin/Debug/net48/bookservice.exe "$PORT" src/languages.xml &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
sleep 2
export BOOKSERVICE_URL="http://127.0.0.1:$PORT/" MONO_IOMAP=all
command -v xdg-open >/dev/null || export PATH="$PWD/stubs/browser:$PATH"
if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Debug/net48/BelmeDex.exe
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/BelmeDex.exe
fi
