#!/usr/bin/env python3
"""Stand-in for the two-way radio: a simulated radio on a pseudo-terminal.

It speaks ZalriLinSerialPort's protocol from the radio's side (handshake, password, connect,
read, write, end) and keeps its memory, 250 blocks of 64 bytes, in an image file. The program
reaches it through the path given with --port, a symlink to the pty.

  python3 stubs/radio/radio.py --port /tmp/radio --image /tmp/radio.img \
      --serial SN00001 --model R1 --range 400-480 --password 1234
"""
import argparse
import os
import pty
import select
import signal
import sys
import tty

ACK, NAK = 0x06, 0x15
HAND = bytes.fromhex("5A4E5748")
BLOCKS, BLOCK = 250, 64
# Device-information fields: option -> (block, offset, length), ASCII padded with zeros.
FIELDS = {
    "password": (3, 48, 16), "date": (8, 0, 8),
    "model": (16, 0, 16), "hw": (16, 16, 16), "imei": (16, 32, 16), "serial": (16, 48, 16),
    "sw": (17, 0, 32), "poc": (17, 32, 32), "baseband": (18, 0, 48), "range": (19, 0, 24),
}


class Radio:
    def __init__(self, fd, image, stop_after):
        self.fd, self.image = fd, image
        self.memory = bytearray(BLOCKS * BLOCK)
        if os.path.exists(image):
            with open(image, "rb") as f:
                data = f.read(BLOCKS * BLOCK)
            self.memory[:len(data)] = data
        self.unlocked = False
        self.frames_left = stop_after

    def field(self, name):
        block, offset, length = FIELDS[name]
        start = block * BLOCK + offset
        return bytes(self.memory[start:start + length]).rstrip(b"\0")

    def set_field(self, name, text):
        block, offset, length = FIELDS[name]
        start = block * BLOCK + offset
        self.memory[start:start + length] = text.encode("ascii")[:length].ljust(length, b"\0")

    def save(self):
        with open(self.image, "wb") as f:
            f.write(self.memory)

    def read(self, count, timeout=2.0):
        """Reads exactly count bytes, or None when the PC stops sending part way."""
        data = b""
        while len(data) < count:
            if not select.select([self.fd], [], [], timeout)[0]:
                return None
            data += os.read(self.fd, count - len(data))
        return data

    def send(self, data):
        os.write(self.fd, bytes(data))

    def data_frame_allowed(self):
        """Counts read and write frames for --stop-after; False once the radio has gone quiet."""
        if self.frames_left is None:
            return True
        self.frames_left -= 1
        return self.frames_left >= 0

    def serve_one(self):
        cmd = self.read(1, timeout=None)[0]
        if cmd == HAND[0]:
            rest = self.read(len(HAND))
            if rest is not None and rest[:-1] == HAND[1:] and rest[-1:] in (b"R", b"W"):
                self.unlocked = False
                self.send([ACK])
        elif cmd == ord("P"):
            body = self.read(17)
            if body is None:
                return
            given = body[1:].rstrip(b"\0")
            own = self.field("password")
            self.unlocked = body[0] == 1 or not own or given == own
            self.send([ACK if self.unlocked else NAK])
        elif cmd == ord("C"):
            self.send([ACK if self.unlocked else NAK])
        elif cmd == ord("R"):
            head = self.read(3)
            if head is None or not self.unlocked or not self.data_frame_allowed():
                return
            address, length = head[0] << 8 | head[1], head[2]
            frame = bytes([ord("W")]) + head + self.memory[address:address + length]
            self.send(frame + bytes([sum(frame) & 0xFF]))
        elif cmd == ord("W"):
            head = self.read(3)
            body = self.read(head[2] + 1) if head is not None else None
            if body is None or not self.data_frame_allowed():
                return
            frame = bytes([cmd]) + head + body[:-1]
            if not self.unlocked or sum(frame) & 0xFF != body[-1]:
                self.send([NAK])
                return
            address = head[0] << 8 | head[1]
            self.memory[address:address + head[2]] = body[:-1]
            self.save()
            self.send([ACK])
        elif cmd == ord("E"):
            self.unlocked = False
            self.save()
            self.send([ACK])


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", required=True, help="symlink to create for the pty")
    parser.add_argument("--image", required=True, help="memory image; created blank when missing")
    parser.add_argument("--stop-after", type=int, help="stop answering after this many read/write frames")
    for name in FIELDS:
        if name != "date":
            parser.add_argument("--" + name, help="put into memory at the map's address")
    args = parser.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)
    radio = Radio(master, args.image, args.stop_after)
    for name in FIELDS:
        value = getattr(args, name, None)
        if value is not None:
            radio.set_field(name, value)
    radio.save()

    if os.path.lexists(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)

    def stop(*_):
        if os.path.islink(args.port):
            os.remove(args.port)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("radio ready at", args.port, flush=True)
    while True:
        radio.serve_one()


if __name__ == "__main__":
    main()
