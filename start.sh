#!/usr/bin/env bash
# Starts the ticket dispenser as its users run it: the exe from its own folder, under Mono.
. "$(dirname "$0")/setup.sh"

# The PLC and the KP532 printer: stand-ins on socat pty pairs whose program ends are
# /dev/ttyUSB0 and /dev/ttyUSB1 (see README).
pkill -f "socat pty,raw,echo=0,link=/dev/ttyUSB" || true
pkill -f "stubs/(plc|kp532|webapi).py" || true
sleep 0.3
mkdir -p run/tickets
rm -f run/plc.in run/printer.in run/plc.tty run/printer.tty
socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=run/plc.tty &
socat pty,raw,echo=0,link=/dev/ttyUSB1 pty,raw,echo=0,link=run/printer.tty &
until [ -e run/plc.tty ] && [ -e run/printer.tty ]; do sleep 0.1; done
python3 stubs/plc.py run/plc.tty run/plc.in >>run/plc.log 2>&1 &
python3 stubs/kp532.py run/printer.tty run/printer.in run/tickets >>run/printer.log 2>&1 &
# The web API server: a stand-in on 127.0.0.1 port 80, its state in run/webapi.json.
python3 stubs/webapi.py stubs/webapi.json run/webapi.json >>run/webapi.log 2>&1 &

cd src/bin/Debug/net48
export ALSA_CONFIG_PATH=/usr/share/alsa/alsa.conf:$root/stubs/asound.conf
run_mono BoleteraPrirenix.exe
