#!/bin/bash
# Installs what is missing, builds the program and the tests, and runs the tests under Mono.
set -e
cd "$(dirname "$0")"
bash install.sh
dotnet build -nologo -v q tests/Tests.csproj
cd tests/bin/Debug/net48
export MONO_IOMAP=all
exec xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe Tests.dll -noshadow "$@"
