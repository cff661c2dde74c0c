#!/usr/bin/env python3
"""Stand-in for the KP532 serial ticket printer (a device, so not rebuilt), on the far end of the
socat pair that the program opens as /dev/ttyUSB1.

It reads the ESC/POS bytes that Printer/KP532.cs sends (Printer/Commands.cs) and writes each
ticket or report, up to its paper cut, as readable text: one file per ticket in its folder, with
the QR code or barcode shown as the data it carries. It answers the paper status request
(DLE EOT 4) with 18, paper present, and the printer status request (DLE EOT 1) with 146, ticket
taken. The line "sinpapel" on its command FIFO (`echo sinpapel > run/printer.in`) takes its paper
out: the paper status then reads 114 and nothing is printed; "papel" puts paper back.

usage: kp532.py DEVICE_END COMMAND_FIFO TICKET_FOLDER
"""
import datetime
import os
import sys

from serial_device import run, say

ESC, GS, DLE, LF = 0x1B, 0x1D, 0x10, 0x0A
WIDTH = 48


class Printer:
    def __init__(self, folder):
        self.folder = folder
        self.paper = True
        self.pending = b""
        self.lines = []
        self.text = ""
        self.align = 0
        self.count = 0
        self.qr = ""

    def line(self, text):
        if self.align == 1:
            text = text.center(WIDTH).rstrip()
        elif self.align == 2:
            text = text.rjust(WIDTH)
        self.lines.append(text)

    def cut(self):
        if self.text:
            self.line(self.text)
            self.text = ""
        if not self.paper:
            say("sin papel: no se imprimio")
        else:
            self.count += 1
            stamp = datetime.datetime.now().strftime("%Y%m%d%H%M%S")
            path = os.path.join(self.folder, f"boleto_{stamp}_{self.count:03d}.txt")
            with open(path, "w", encoding="utf-8") as f:
                f.write("\n".join(self.lines) + "\n")
            say(f"impreso: {path}")
        self.lines = []

    def command(self, data, port):
        """Handles one command at the start of data; returns its length, or 0 when incomplete."""
        if data[0] == LF:
            self.line(self.text)
            self.text = ""
            return 1
        if data[0] == DLE:
            if len(data) < 3:
                return 0
            if data[2] == 4:
                os.write(port, bytes([18 if self.paper else 114]))
            elif data[2] == 1:
                os.write(port, bytes([146]))
            return 3
        if data[0] == ESC:
            if len(data) < 2:
                return 0
            if data[1] == ord("@"):
                return 2
            if len(data) < 3:
                return 0
            if data[1] == ord("a"):
                self.align = data[2] % 48
            return 3
        if data[0] == GS:
            if len(data) < 3:
                return 0
            if data[1] == ord("V"):
                if data[2] in (65, 66) and len(data) < 4:
                    return 0
                self.cut()
                return 4 if data[2] in (65, 66) else 3
            if data[1] == ord("k"):
                if len(data) < 4 or len(data) < 4 + data[3]:
                    return 0
                self.line("[Codigo de barras: " + data[4:4 + data[3]].decode("latin-1") + "]")
                return 4 + data[3]
            if data[1] == ord("("):
                if len(data) < 5 or len(data) < 5 + data[3] + 256 * data[4]:
                    return 0
                size = 5 + data[3] + 256 * data[4]
                if data[6] == 80:
                    self.qr = data[8:size].decode("latin-1")
                elif data[6] == 81:
                    self.line("[QR: " + self.qr + "]")
                return size
            return 3
        end = 1
        while end < len(data) and data[end] not in (LF, ESC, GS, DLE):
            end += 1
        self.text += data[:end].decode("latin-1")
        return end

    def received(self, port, data):
        self.pending += data
        while self.pending:
            used = self.command(self.pending, port)
            if not used:
                break
            self.pending = self.pending[used:]

    def order(self, port, line):
        if line in ("sinpapel", "papel"):
            self.paper = line == "papel"
            say("papel: " + ("si" if self.paper else "no"))


if __name__ == "__main__":
    os.makedirs(sys.argv[3], exist_ok=True)
    printer = Printer(sys.argv[3])
    run(sys.argv[1], sys.argv[2], printer.received, printer.order)
