#!/usr/bin/env bash
# The README's test command: starts the stand-in printer and browser (stubs/), builds the program
# and the tests, runs them under Xvfb and closes with "N passed, N failed". Fails when a test fails.
set -eu
cd "$(dirname "$0")/.."
bash stubs/printer.sh >/dev/null
bash stubs/browser.sh >/dev/null
dotnet build Tests/Tests.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cd Tests/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then xvfb=(); else xvfb=(xvfb-run -a -s "-screen 0 1280x1024x24"); fi
status=0
"${xvfb[@]}" mono "$runner" Tests.dll -parallel none | tee test-output.txt || status=$?
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' test-output.txt | tail -1)
read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
echo "xunit: $(( ${total:-0} - ${errors:-0} - ${failed:-0} - ${skipped:-0} )) passed, $(( ${errors:-0} + ${failed:-0} )) failed"
[ "$status" -eq 0 ] && [ -n "$summary" ] && [ "$(( errors + failed ))" -eq 0 ]
