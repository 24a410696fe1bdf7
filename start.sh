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
# The print job finds the PDF reader's folder in the registry: Mono keeps it in a folder.
export MONO_REGISTRY_PATH="$(mktemp -d)"
key="$MONO_REGISTRY_PATH/LocalMachine/software/adobe/acrobat reader/11.0/installpath"
mkdir -p "$key"
printf '<values><value name="" type="string">%s</value></values>\n' "$PWD" > "$key/values.xml"
if [ -n "$DISPLAY" ]; then exec mono QuoteSys.exe; else exec xvfb-run -a mono QuoteSys.exe; fi
