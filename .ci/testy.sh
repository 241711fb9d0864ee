#!/bin/bash
# Buduje program i testy, uruchamia testy xunit pod Mono i Xvfb; argumenty idą do xunit.console
# (np. -class TALTAREL.Tests.start). Wymaga działającej MariaDB (.ci/baza.sh) i zastępników (stubs/start.sh).
set -e
cd "$(dirname "$0")/.."
dotnet build tests/TALTAREL.Tests.csproj -nologo -v q >/dev/null || dotnet build tests/TALTAREL.Tests.csproj -nologo -v q
bash stubs/start.sh
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export LANG=C.UTF-8
timeout 1800 xvfb-run -a -s "-screen 0 1600x1000x24" mono "$RUNNER" tests/bin/Debug/net48/TALTAREL.Tests.dll -parallel none -noshadow "$@"
