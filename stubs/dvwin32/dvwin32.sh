#!/bin/sh
# Stand-in for the Tobit David InfoCenter client process (dvwin32): the groupware wrappers (012,
# 013) only check at start that a process of that name runs. Mono names a process after its
# executable file, so this copies sleep as the program dvwin32 into the folder $1 (default: a new
# temporary folder) and prints its path. Start it as a process of its own, e.g.
#   "$(stubs/dvwin32/dvwin32.sh)" infinity & DVWIN32_PID=$!
dir=${1:-$(mktemp -d)}
mkdir -p "$dir" && cp "$(command -v sleep)" "$dir/dvwin32" && echo "$dir/dvwin32"
