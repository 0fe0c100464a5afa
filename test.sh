#!/usr/bin/env bash
# Builds OBNENO and its tests, then runs the tests (they start the application themselves).
set -e
here=$(cd "$(dirname "$0")" && pwd)
"$here/setup.sh"
dotnet build "$here/OBNENO.slnx" -nologo -v q
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" "$here/tests/bin/OBNENO.Tests.dll" "$@"
