#!/usr/bin/env bash
# Builds the program, its library, the stand-ins and the tests, then runs all tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/FenvinixVol2K.Tests.dll -noshadow
