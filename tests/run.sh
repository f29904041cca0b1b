#!/usr/bin/env bash
# Builds every project, then runs the xunit tests under mono (windows under Xvfb);
# the last line is "N passed, N failed".
cd "$(dirname "$0")/.." || exit 1
dotnet build SEO.sln -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
# the runner sits beside the tests, so that Application.StartupPath is the folder holding the program's files
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.* tests/bin/Debug/
out=$(cd tests/bin/Debug && LANG=C.UTF-8 MONO_IOMAP=all xvfb-run -a mono xunit.console.exe Tests.dll -noshadow -parallel none 2>&1)
echo "$out"
line=$(echo "$out" | grep -E 'Total: [0-9]+' | tail -1)
num() { echo "$line" | grep -oE "$1: [0-9]+" | grep -oE '[0-9]+' || echo 0; }
total=$(num Total); failed=$(num Failed); errors=$(num Errors); skipped=$(num Skipped)
[ -n "$line" ] || errors=1
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
