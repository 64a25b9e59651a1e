#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (inside xvfb-run: they make controls).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build EnergetskiCertifikator.csproj -nologo -v q
dotnet build tests/EnergetskiCertifikator.Tests.csproj -nologo -v q
cd tests/bin/Debug
MONO_IOMAP=all xvfb-run -a env LD_PRELOAD="$PWD/../../../bin/Debug/libiomap.so" \
  mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" EnergetskiCertifikator.Tests.dll
