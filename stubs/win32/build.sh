#!/bin/sh
# Builds the user32/shell32 stand-ins into the folder given (default: lib/ beside this script).
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:-$here/lib}
mkdir -p "$out"
gcc -shared -fPIC -O2 -o "$out/libuser32.so" "$here/user32.c"
gcc -shared -fPIC -O2 -o "$out/libshell32.so" "$here/shell32.c"
