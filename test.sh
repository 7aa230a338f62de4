#!/usr/bin/env bash
# Builds every V-UPE project and runs all tests under Mono (see README).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build UPE100.slnx -c Release -nologo -v q
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/UPE100.Tests/bin/Release/UPE100.Tests.dll -parallel none "$@"
