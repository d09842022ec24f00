#!/bin/sh
# Starts T2EX (010, T2EX.exe) under Mono with the stand-ins' environment:
#  - MONO_IOMAP=all, so the program's "dir\file" paths work;
#  - MONO_REGISTRY_PATH: a copy of stubs/Registry (MDAC version for the start-up check) in the
#    state folder, outside the checkout, since Mono writes to its registry;
#  - DVAPI32_DATA: the groupware archive tree of the DvApi32 stand-in (stubs/DvApi32/SampleData
#    copied once), MAILBOX_STORE_DIR: the mailbox store of the Outlook/Redemption stand-ins;
#  - ALSA_CONFIG_PATH: without a sound device, ALSA's null device (stubs/Sound);
#  - the dvwin32 stand-in process (the groupware client the program looks for), unless
#    T2EX_NO_DVWIN32=1; it is stopped when the program ends.
# Runs on $DISPLAY, or under xvfb-run when there is none. Arguments go to the program, e.g.
#   ./t2ex.sh /test        (simulated groupware server)     ./t2ex.sh /?   (switches)
# T2EX_STATE (default ~/.local/state/t2ex) holds the copies; T2EX_EXE names another build.
root=$(cd "$(dirname "$0")" && pwd)
exe=${T2EX_EXE:-$root/Pelranix.Applications.Tobit2Exchange/bin/Debug/net48/T2EX.exe}
state=${T2EX_STATE:-${XDG_STATE_HOME:-$HOME/.local/state}/t2ex}
[ -f "$exe" ] || { echo "T2EX.exe not found ($exe): build first (dotnet build T2EX.sln)" >&2; exit 1; }
mkdir -p "$state"
[ -d "$state/registry" ] || cp -R "$root/stubs/Registry" "$state/registry"
[ -d "$state/dvapi32" ] || [ ! -d "$root/stubs/DvApi32/SampleData" ] || cp -R "$root/stubs/DvApi32/SampleData" "$state/dvapi32"
export MONO_IOMAP=all MONO_REGISTRY_PATH="$state/registry"
export DVAPI32_DATA="${DVAPI32_DATA:-$state/dvapi32}" MAILBOX_STORE_DIR="${MAILBOX_STORE_DIR:-$state/mailbox}"
[ -e /dev/snd ] || export ALSA_CONFIG_PATH="$root/stubs/Sound/asound.conf"
pid=
if [ -f "$root/stubs/dvwin32/dvwin32.sh" ] && [ "$T2EX_NO_DVWIN32" != 1 ]; then
	dvwin32=$(sh "$root/stubs/dvwin32/dvwin32.sh" "$state/dvwin32") && { "$dvwin32" infinity & pid=$!; }
fi
if [ -n "$DISPLAY" ]; then
	mono "$exe" "$@"
else
	xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe" "$@"
fi
status=$?
[ -z "$pid" ] || kill "$pid" 2>/dev/null
exit $status
