#!/bin/sh
# Runs a command with the stand-ins for Windows in place (see README.md): builds libuser32.so,
# puts the System.Management stand-in on MONO_PATH, and gives the command a display under
# xvfb-run when there is none.
set -e
here=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -o "$here/libuser32.so" "$here/user32.c"
export MONO_PATH="$here/System.Management/bin/Debug/net48${MONO_PATH:+:$MONO_PATH}"
export LD_LIBRARY_PATH="$here${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export LD_PRELOAD="$here/libuser32.so${LD_PRELOAD:+ $LD_PRELOAD}"
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a "$@"
fi
exec "$@"
