#!/bin/bash
# Builds the program and its tests, runs the tests under the 32-bit Mono on a virtual display, and
# ends with the line "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
bash tools/setup.sh
dotnet build tests/SizeFixer.Tests/SizeFixer.Tests.csproj -c Release -nologo -v q
OUT=tests/SizeFixer.Tests/bin/Release/net48
LOG=$(mktemp)
set +e
timeout 1800 xvfb-run -a -s "-screen 0 1280x1024x24" env MONO_CFG_DIR=/etc MONO_CONFIG=/etc/mono/config \
  LD_LIBRARY_PATH="$PWD/.mono32/usr/lib" .mono32/usr/bin/mono-sgen "$OUT/xunit.console.x86.exe" \
  "$OUT/SizeFixer.Tests.dll" -noappdomain -parallel none | tee "$LOG"
status=${PIPESTATUS[0]}
set -e
total=$(grep -oE "Total: [0-9]+" "$LOG" | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE "Failed: [0-9]+" "$LOG" | awk '{s+=$2} END {print s+0}')
errors=$(grep -oE "Errors: [0-9]+" "$LOG" | awk '{s+=$2} END {print s+0}')
skipped=$(grep -oE "Skipped: [0-9]+" "$LOG" | awk '{s+=$2} END {print s+0}')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$status" = 0 ] && [ "$total" -gt 0 ]
