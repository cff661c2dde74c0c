#!/usr/bin/env python3
"""Stand-in for the PLC (a device, so not rebuilt), on the far end of the socat pair that the
program opens as /dev/ttyUSB0.

Its button: every line typed into it (its terminal when started by hand, or its command FIFO, as
in `echo boton > run/plc.in`) sends "BOTON" to the program. It shows each message the program
sends: "abrir" opens the barrier, 1011 and 1012 are the relay codes, and anything else is a
console command, answered with the reply line "OK <command>".

usage: plc.py DEVICE_END COMMAND_FIFO
"""
import os
import sys

from serial_device import run, say

RELAYS = {"1011": "relevador 1", "1012": "relevador 2"}
message = bytearray()


def received(port, data):
    message.extend(data)


def end_of_message(port):
    text = message.decode("latin-1")
    message.clear()
    if text == "abrir":
        say("abrir: barrera abierta")
    elif text in RELAYS:
        say(f"{text}: {RELAYS[text]} activado")
    else:
        say(f"comando: {text}")
        os.write(port, f"OK {text}\r\n".encode("latin-1"))


def button(port, line):
    os.write(port, b"BOTON")
    say("boton presionado: BOTON enviado")


if __name__ == "__main__":
    run(sys.argv[1], sys.argv[2], received, button, idle=0.05, on_idle=end_of_message)
