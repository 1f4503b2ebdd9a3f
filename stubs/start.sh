#!/bin/sh
# Starts the program as a user would: QuadeTra.exe [sketch.hub], with the stand-ins in place.
# Mono runs it from a copy of itself named QuadeTra, so that the process has the program's name,
# as on Windows, and a second copy finds the first (Program.AlreadyRunning).
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
program="$root/src/bin/Debug/net48"
dotnet build "$root/src" -v q -nologo
dotnet build "$root/stubs/System.Management" -v q -nologo
dotnet build "$root/stubs/DSLite" -v q -nologo -o "$program/uniflash/ccs_base/DebugServer/bin"
# A running copy keeps its launcher: replacing it would change the name the copy shows.
cmp -s "$(command -v mono)" "$program/QuadeTra" || cp "$(command -v mono)" "$program/QuadeTra"
exec "$root/stubs/env.sh" "$program/QuadeTra" "$program/QuadeTra.exe" "$@"
