#!/usr/bin/env bash
# Builds OBNENO and its tests, then runs the tests (they start the application themselves).
set -e
here=$(cd "$(dirname "$0")" && pwd)
"$here/setup.sh"
dotnet build "$here/OBNENO.slnx" -nologo -v q
results="$here/tests/bin/results.xml"
status=0
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  "$here/tests/bin/OBNENO.Tests.dll" -xml "$results" "$@" || status=$?
passed=$(grep -o 'passed="[0-9]*"' "$results" | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' "$results" | head -1 | tr -dc 0-9)
echo "Tests: ${passed:-0} passed, ${failed:-0} failed"
exit $status
