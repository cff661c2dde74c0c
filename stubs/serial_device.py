"""Shared by the device stand-ins plc.py and kp532.py: the device end of a socat pty pair, and a
command FIFO (plus the terminal, when the stand-in is started by hand) whose lines it obeys."""
import os
import select
import sys


def run(tty, fifo, on_bytes, on_line, idle=None, on_idle=None):
    """Calls on_bytes with what the program writes, on_line with each line of input, and on_idle
    when nothing has come for `idle` seconds after some bytes did."""
    port = os.open(tty, os.O_RDWR | os.O_NOCTTY)
    if not os.path.exists(fifo):
        os.mkfifo(fifo)
    inputs = [port, os.open(fifo, os.O_RDWR | os.O_NONBLOCK)]
    if sys.stdin.isatty():
        inputs.append(sys.stdin.fileno())
    waiting = False
    while True:
        ready, _, _ = select.select(inputs, [], [], idle if waiting else None)
        if not ready:
            waiting = False
            on_idle(port)
        for fd in ready:
            data = os.read(fd, 4096)
            if fd == port:
                on_bytes(port, data)
                waiting = on_idle is not None
            elif not data:
                return
            else:
                for line in data.decode("utf-8", "replace").splitlines() or [""]:
                    on_line(port, line.strip())


def say(text):
    print(text, flush=True)
