#!/usr/bin/env bash
# Builds every V-UPE project and runs all tests under Mono (see README).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build UPE100.slnx -c Release -nologo -v q
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
set +e
xvfb-run -a mono "$runner" tests/UPE100.Tests/bin/Release/UPE100.Tests.dll -parallel none "$@" | tee "$log"
rc=${PIPESTATUS[0]}
set -e
total=$(grep -oP 'Total: \K[0-9]+' "$log" | tail -1); failed=$(grep -oP 'Failed: \K[0-9]+' "$log" | tail -1)
errors=$(grep -oP 'Errors: \K[0-9]+' "$log" | tail -1)
echo "$(( ${total:-0} - ${failed:-0} - ${errors:-0} )) passed, $(( ${failed:-0} + ${errors:-0} )) failed"
rm -f "$log"
exit $rc
