#!/usr/bin/env bash
# Builds everything (host, stand-ins, both plug-ins, tests) and runs all tests under Mono (README).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
out=$(mktemp)
status=0
MONO_IOMAP=all xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Tests.dll -noshadow | tee "$out" || status=$?
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$out" | while read -r total errors failed skipped; do echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"; done
exit $status
