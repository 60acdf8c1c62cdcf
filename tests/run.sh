#!/usr/bin/env bash
# Builds the program and its tests, starts the serial device stand-in, runs every test under Xvfb.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/E_Mini_Master_V1_0.Tests -nologo -v quiet
out=$PWD/tests/E_Mini_Master_V1_0.Tests/bin/Debug/net48
bash stubs/serial/device.sh "$out" 5
trap 'pkill -f "pty,link=$out/COM5,raw" || true' EXIT
cd "$out"
timeout 300 xvfb-run -a env LD_PRELOAD="$out/modemlines.so" \
  mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe E_Mini_Master_V1_0.Tests.dll -noshadow -parallel none \
  | tee test-output.txt || true
# the closing line: N passed, N failed, N skipped (and no test run is a failure)
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' test-output.txt | tr -dc '0-9,\n' | tr ',' ' ' |
  while read -r total errors failed skipped; do
    echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
    [ "$total" -gt 0 ] && [ "$((errors + failed))" -eq 0 ]
  done
