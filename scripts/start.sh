#!/usr/bin/env bash
# Builds the program and starts it under Mono (with a virtual display where there is none).
set -euo pipefail
cd "$(dirname "$0")/.."
source scripts/setup.sh
dotnet build EasyAsset.csproj -c Debug
export MONO_IOMAP=all
cd bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then exec mono EasyAsset.exe; else exec xvfb-run -a mono EasyAsset.exe; fi
