#!/usr/bin/env python3
"""Stands in for the cash drawer on the receipt printer's drawer port, the line that 001_ValneRel kicks through
Kick.dll (stubs/Kick/Kick.c). The port is a pseudo-terminal with a link (the port name in the printer's OPOS keys)
pointing at it. Each drawer pulse ESC p m t1 t2 that arrives opens the drawer: a line goes to the log with the
line settings the pulse came with and the pulse itself. A pty keeps the baud rate and stop bits that the port's user
sets, but always runs 8 bits without parity, so those two are not logged.
Usage: drawer.py LINK LOG
"""
import os, signal, sys, termios, tty

SPEEDS = {getattr(termios, "B%d" % b): b for b in (1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200)}


def line_settings(fd):
    # On Linux a pty's master reads back the modes that the port's user set on the slave side.
    attrs = termios.tcgetattr(fd)
    return "%s baud, %d stop bits" % (SPEEDS.get(attrs[5], "?"), 2 if attrs[2] & termios.CSTOPB else 1)


def main(link, log):
    master, slave = os.openpty()
    tty.setraw(slave)  # the drawer keeps the slave open, so the modes stay and reads never see a hang-up
    if os.path.lexists(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    pending = b""
    try:
        while True:
            pending += os.read(master, 256)
            while True:
                start = pending.find(b"\x1bp")
                if start < 0:
                    pending = pending[-1:]
                    break
                if len(pending) < start + 5:
                    pending = pending[start:]
                    break
                m, t1, t2 = pending[start + 2:start + 5]
                with open(log, "a") as f:
                    f.write("%s: ESC p %d %d %d\n" % (line_settings(master), m, t1, t2))
                pending = pending[start + 5:]
    finally:
        if os.path.islink(link):
            os.unlink(link)


if __name__ == "__main__":
    main(sys.argv[1], sys.argv[2])
