#!/usr/bin/env python3
"""Stand-in for the fiscal device, which is not on these machines: a pseudo-terminal linked at
PATH that speaks Normevio.FP's framing and keeps the device's settings in memory.

    python3 stubs/fiscal_device.py PATH BAUD FACTORY_NUMBER

It answers only while the port is set to BAUD; at another speed it stays silent.
"NG;<group>;<name>;" reads a committed value, "NS;<group>;<name>;<value>;" stages one and
"NS;<group>;SAVE;...;" commits the group's staged values."""
import os, pty, sys, termios, tty

STX, ETX, NAK = b"\x02", b"\x03", b"\x15"
path, baud, number = sys.argv[1], int(sys.argv[2]), sys.argv[3]
speed = getattr(termios, "B%d" % baud, None)
committed = {"GPR": {"LANDHCP": "1", "IP": "0.0.0.0", "GW": "0.0.0.0", "DNS1": "0.0.0.0", "DNS2": "0.0.0.0"},
             "ZFP": {}}
staged = {group: {} for group in committed}


def checksum(text):
    return b"%02X" % (sum(text) % 256)


def answer(command):
    f = command.split(";")
    if f[0] == "FN":
        return "0;" + number
    if f[0] == "NG" and len(f) > 2 and f[1] in committed:
        value = committed[f[1]].get(f[2])
        return "0;" + f[2] + ("" if value is None else ";" + value)
    if f[0] == "NS" and len(f) > 3 and f[1] in committed:
        if f[2] == "SAVE":
            committed[f[1]].update(staged[f[1]])
            staged[f[1]].clear()
        else:
            staged[f[1]][f[2]] = f[3]
        return "0;" + f[2]
    return "1;Unknown command"


# The stand-in keeps its own end of the slave open, so that the master does not fail with EIO
# when the program closes the port.
master, slave = pty.openpty()
tty.setraw(slave)
if os.path.lexists(path):
    os.remove(path)
os.symlink(os.ttyname(slave), path)
print("fiscal device %s at %s, %d baud" % (number, path, baud), flush=True)

buffer = b""
while True:
    data = os.read(master, 1024)
    if termios.tcgetattr(slave)[5] != speed:
        buffer = b""
        continue
    buffer += data
    while ETX in buffer:
        frame, buffer = buffer.split(ETX, 1)
        text = frame[frame.rfind(STX) + 1:]
        if STX not in frame or len(text) < 2 or checksum(text[:-2]) != text[-2:]:
            os.write(master, NAK)
            continue
        reply = answer(text[:-2].decode("latin-1")).encode("latin-1")
        os.write(master, STX + reply + checksum(reply) + ETX)
