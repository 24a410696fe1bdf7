#!/bin/bash
# Installs what is missing, builds, and starts the program under Mono: on the current display,
# or under xvfb-run where there is none.
set -e
cd "$(dirname "$0")"
bash install.sh
dotnet build -nologo -v q src/QuoteSys.csproj
out="$PWD/src/bin/Debug/net48"
export MONO_IOMAP=all
cd "$out"
if [ -n "$DISPLAY" ]; then exec mono QuoteSys.exe; else exec xvfb-run -a mono QuoteSys.exe; fi
