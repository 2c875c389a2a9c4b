#!/usr/bin/env python3
"""Stand-in for the radio at the end of the programming cable.

Speaks WriFreq's protocol (src/Data/Data.cs) on stdin/stdout, which socat joins to a pty:
    socat pty,link=/dev/ttyUSB0,rawer EXEC:"python3 stubs/radio.py radio.mem model=R1"
Frames: 0x24, big-endian length L, type (0x52 read / 0x57 write), L payload bytes ending in the
XOR of every byte after the sync. Holds its identity from key=value arguments (model, serial,
word, sw, hw, info, reserve), keeps each section written in MEMFILE (JSON, hex per section code),
and asks for the read/write password last written in the system section (0x82, first string).
"""
import json, os, sys

CHUNK = 255
mem_path = sys.argv[1]
ident = dict(model="RADIO-1", serial="SN000001", word="W1", sw="V1.00", hw="H1.00", info="stand-in", reserve="0")
ident.update(a.split("=", 1) for a in sys.argv[2:])
try:
    with open(mem_path) as f:
        mem = {int(k): bytes.fromhex(v) for k, v in json.load(f).items()}
except OSError:
    mem = {}
pending = {}


def read(n):
    b = b""
    while len(b) < n:
        r = os.read(0, n - len(b))
        if not r:
            sys.exit(0)
        b += r
    return b


def send(t, payload):
    body = bytes([(len(payload) + 1) >> 8, (len(payload) + 1) & 255, t]) + bytes(payload)
    cs = 0
    for x in body:
        cs ^= x
    os.write(1, b"\x24" + body + bytes([cs]))


def text(s, n):
    return (s.encode()[:n]).ljust(n, b"\xff")


while True:
    if read(1) != b"\x24":
        continue
    head = read(3)
    t, p = head[2], read((head[0] << 8) | head[1])
    code = p[0]
    if code == 0xFF and p[1] == 0x00:  # start (p[3]=0) or end (p[3]=1) of a session
        if p[3] == 0:
            send(t, b"\xff\x04" + text(ident["model"], 14))
        else:
            if t == 0x57 and pending:
                mem.update(pending)
                pending = {}
                with open(mem_path, "w") as f:
                    json.dump({str(k): v.hex() for k, v in mem.items()}, f)
            send(t, b"\xfa\x00")
    elif code == 0xFF and p[1] == 0x03:  # password check
        sysblob = mem.get(0x82, b"\x00\x00")
        pwd = sysblob[2:2 + ((sysblob[0] << 8) | sysblob[1])][:8]
        send(t, b"\xfa\x00" if p[11:19].rstrip(b"\xff") == pwd else b"\xfa\x01")
    elif code == 0x8F:  # radio information, at the offsets WriFreq.explainradio reads
        info = bytearray(b"\xff" * 130)
        info[0:2] = b"\x8f\x00"
        info[3:5] = int(ident["reserve"]).to_bytes(2, "little")
        for off, key, n in ((10, "serial", 16), (26, "model", 16), (42, "word", 16), (58, "sw", 12), (70, "hw", 12), (98, "info", 32)):
            info[off:off + n] = text(ident[key], n)
        send(t, info)
    elif 0x81 <= code <= 0x8D:  # a block of a section: p[1..2] block number, then data
        blk = (p[1] << 8) | p[2]
        if t == 0x57:
            pending[code] = (pending.get(code, b"") if blk else b"") + p[3:-1]
            send(t, b"\xfa\x00")
        else:
            send(t, p[:3] + mem.get(code, b"")[blk * CHUNK:(blk + 1) * CHUNK])
