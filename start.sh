#!/usr/bin/env bash
# Starts the ticket dispenser as its users run it: the exe from its own folder, under Mono.
. "$(dirname "$0")/setup.sh"
cd src/bin/Debug/net48
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
    exec mono BoleteraPrirenix.exe
fi
exec xvfb-run -a -s "-screen 0 1024x768x24" mono BoleteraPrirenix.exe
