#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono with a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
source scripts/setup.sh
dotnet build tests/EasyAsset.Tests/EasyAsset.Tests.csproj -c Debug
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
export MONO_IOMAP=all
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/EasyAsset.Tests/bin/Debug/net48/EasyAsset.Tests.dll -parallel none -noshadow "$@"
