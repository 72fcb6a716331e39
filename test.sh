#!/bin/bash
# Builds the program and the tests, then runs the tests with Mono under a virtual display.
set -e
cd "$(dirname "$0")"
dotnet build tests/tests.csproj -nologo -v q
PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
cd tests/bin/Debug/net48
PATH="$OLDPWD/stubs:$PATH" xvfb-run -a mono "$PACKAGES/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests.dll -noshadow
