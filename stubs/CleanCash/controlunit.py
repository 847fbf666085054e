#!/usr/bin/env python3
"""Stands in for a CleanCash control unit on a serial port (9600 8N1), as 002_DorroLia's ControllBoxAPI talks to it.

The unit sits on a pseudo-terminal; a link (the port name the POS passes, e.g. COM3) points at the pty. Frames are
#!#LLL#TYPE#field#...#CC\r, LLL the whole frame's length in hex and CC the XOR of every byte before it. A frame whose
length or checksum is wrong gets NAK 001, an unknown type NAK 002, a receipt frame out of turn NAK 004. SIR and IR are
answered with the unit's status and identity (id, signature code, firmware); SR starts a receipt, RH, RI, RX and PI add to it (ACK), and SI closes it
with an SR frame whose signature is computed from the unit's signature code and every frame of that receipt.
Usage: controlunit.py LINK UNIT_ID SIGNATURE_CODE FIRMWARE
"""
import hashlib, os, signal, sys, tty


def frame(msg_type, *fields):
    body = "#!#%03X#" + "#".join((msg_type,) + fields) + "#"
    body = body % (len(body) - 4 + 3 + 3)  # "%03X" prints 3 characters, and "CC\r" follows
    lrc = 0
    for b in body.encode("ascii"):
        lrc ^= b
    return (body + "%02X\r" % lrc).encode("ascii")


class Unit:
    def __init__(self, unit_id, signature_code, firmware):
        self.unit_id, self.signature_code, self.firmware = unit_id, signature_code, firmware
        self.receipt = None  # frames of the receipt under way, None when no receipt is open

    def answer(self, raw):
        text = raw.decode("latin-1")
        if not text.startswith("#!#") or len(text) < 12 or text[6] != "#":
            return frame("NAK", "001")
        try:
            length = int(text[3:6], 16)
            lrc = int(text[-3:-1], 16)
        except ValueError:
            return frame("NAK", "001")
        check = 0
        for b in raw[:-3]:
            check ^= b
        if length != len(raw) or lrc != check:
            return frame("NAK", "001")
        fields = text[7:-3].split("#")
        if fields and fields[-1] == "":
            fields.pop()
        msg_type = fields[0]
        if msg_type == "SIR":
            return frame("SIR", "0", "00")
        if msg_type == "IR":
            return frame("IR", self.unit_id, self.signature_code, self.firmware)
        if msg_type == "SR":
            self.receipt = []
            return frame("ACK")
        if msg_type in ("RH", "RI", "RX", "PI"):
            if self.receipt is None or (msg_type != "RH" and not any(f.startswith("RH#") for f in self.receipt)):
                return frame("NAK", "004")
            self.receipt.append("#".join(fields))
            return frame("ACK")
        if msg_type == "SI":
            if not self.receipt:
                return frame("NAK", "004")
            signature = hashlib.sha1("\n".join([self.signature_code] + self.receipt).encode("latin-1")).hexdigest().upper()
            self.receipt = None
            return frame("SR", signature)
        return frame("NAK", "002")


def main(link, unit_id, signature_code, firmware):
    master, slave = os.openpty()
    tty.setraw(slave)  # the line carries bytes as they are, no echo, until the POS sets its own modes
    if os.path.lexists(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    unit, pending = Unit(unit_id, signature_code, firmware), b""
    try:
        while True:
            data = os.read(master, 4096)  # the unit keeps the slave open, so this never sees a hang-up
            pending += data
            while b"\r" in pending:
                raw, pending = pending.split(b"\r", 1)
                start = raw.find(b"#!#")
                if start >= 0:
                    os.write(master, unit.answer(raw[start:] + b"\r"))
    finally:
        if os.path.islink(link):
            os.unlink(link)


if __name__ == "__main__":
    main(*sys.argv[1:5])
