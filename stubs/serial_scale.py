#!/usr/bin/env python3
# Stand-in for an MBF-6010 analyser or a DP37xx indicator on a serial line. Makes a pseudo-terminal,
# links its slave as LINK (default COM5) in the current folder, where Mono's SerialPort opens
# "COM" + number, and answers each 'P' (Form1.SendP) with the lines of REPORT, each ended with
# CR LF; lines starting with # are left out. Mono needs libpty_ioctl.so (pty_ioctl.c) preloaded to open it.
# Usage: serial_scale.py REPORT [LINK]
import os
import sys
import tty

report = sys.argv[1]
link = sys.argv[2] if len(sys.argv) > 2 else "COM5"
master, slave = os.openpty()
tty.setraw(master)
tty.setraw(slave)
if os.path.lexists(link):
    os.remove(link)
os.symlink(os.ttyname(slave), link)
print("serial stand-in: %s -> %s, answering P with %s" % (link, os.ttyname(slave), report), flush=True)
while True:
    data = os.read(master, 1024)
    for _ in range(data.count(b"P")):
        with open(report, encoding="utf-8") as f:
            text = "".join(l.rstrip("\r\n") + "\r\n" for l in f if not l.startswith("#"))
        os.write(master, text.encode("utf-8"))
        print("serial stand-in: sent the report", flush=True)
