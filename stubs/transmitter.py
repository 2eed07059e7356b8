#!/usr/bin/env python3
"""transmitter.py - stand-in for the pressure transmitter (Modbus RTU slave).

For trying and testing the program on a machine without the hardware: it
serves the transmitter's holding registers on one end of a socat pty pair
while the program opens the other end. Its analog output is wired to the CA71
stand-in (stubs/ca71.py) through the file given with --wire.

Usage: python3 stubs/transmitter.py DEVICE_END [--watch PROGRAM_END]
                                   [--pressure PA] [--id N] [--wire FILE]
"""
import argparse
import math
import os
import random
import select
import struct
import sys
import termios
import time
import tty

NREGS = 2048
PA_PER_UNIT = [100.0, 1.0, 100.0, 1000.0, 9.80665, 9.80665, 249.08891, 133.322387]
BAUDS = [termios.B9600, termios.B19200, termios.B38400, termios.B57600, termios.B115200]
NAN = float("nan")

regs = [0] * NREGS


# --- register encodings -------------------------------------------------

def set_u16(addr, value):
    regs[addr] = value & 0xFFFF
    regs[addr + 1] = 0


def set_float(addr, value):
    hi, lo = struct.unpack(">HH", struct.pack(">f", value))
    regs[addr], regs[addr + 1] = hi, lo


def get_float(addr):
    return struct.unpack(">f", struct.pack(">HH", regs[addr], regs[addr + 1]))[0]


def set_text(addr, nregs, text):
    data = text.encode("ascii").ljust(nregs * 2, b"\0")[:nregs * 2]
    for i in range(nregs):
        regs[addr + i] = data[2 * i] | (data[2 * i + 1] << 8)


def init_registers(station):
    set_text(32, 16, "PX-SIM")
    set_text(48, 16, "SN26121801")
    set_text(64, 16, "1.02")
    set_u16(80, 0xBEEF)
    set_u16(82, station)
    set_u16(84, 0)
    set_u16(86, 0)
    set_u16(88, 0)
    for addr, value in [(90, 10.0), (92, 0.0), (96, 25.0), (100, 0.0),
                        (108, 20.0), (110, 5.0), (112, 1.0), (114, 1.0),
                        (118, 25.0), (140, 0.0), (142, 4.0),
                        (344, 2500.0), (348, -2500.0), (352, 0.0),
                        (360, 0.0), (364, 1.0), (366, 1.0)]:
        set_float(addr, value)
    for addr, value in [(94, 0), (104, 1), (106, 0), (116, 2048), (120, 3),
                        (128, 0), (130, 0), (134, 1900), (136, 400), (138, 800),
                        (356, 0), (358, 0), (362, 0), (368, 0),
                        (636, 2026), (638, 1218), (640, 1)]:
        set_u16(addr, value)
    for i, v in enumerate([1300, 2200, 3100, 4000]):
        set_u16(144 + 2 * i, v)
    for i, v in enumerate([1600, 2400, 3200, 4000]):
        set_u16(152 + 2 * i, v)
    for i, v in enumerate([2.5, 5.0, 7.5, 10.0]):
        set_float(160 + 2 * i, v)
    for i, v in enumerate([8.0, 12.0, 16.0, 20.0]):
        set_float(168 + 2 * i, v)
    for start, count in [(176, 22), (220, 22), (264, 20), (370, 22), (414, 22)]:
        for i in range(count):
            set_float(start + 2 * i, NAN)


# --- simulated pressure ---------------------------------------------------

def update_pressure(base_pa):
    t = time.time()
    sim = base_pa * (1 + 0.03 * math.sin(2 * math.pi * t / 30)) + random.gauss(0, abs(base_pa) * 0.002)
    unit = regs[128] if regs[128] < len(PA_PER_UNIT) else 0
    reading = sim * get_float(364) + get_float(352) * PA_PER_UNIT[unit]
    if abs(reading / PA_PER_UNIT[unit]) < get_float(360):
        reading = 0.0
    for u, ppu in enumerate(PA_PER_UNIT):
        set_float(1024 + 4 * u, reading / ppu)
    pmax, pmin = get_float(344), get_float(348)
    span = (pmax - pmin) if pmax != pmin else 1.0
    set_float(132, 0.5 + 4.0 * (sim - pmin) / span)


# --- factory function block -----------------------------------------------

state = {"unlocked": False, "dac_mode": False, "output": None,
         "thresholds": [3900, 200, 4095, 0], "wire": None}


def put_out(counts):
    """The analog stage's output for DAC counts, a little off the ideal 400..4000 counts
    -> 0..10 V and 800..4000 counts -> 4..20 mA so that calibration has something to
    correct. Written as "volts milliamps" to the wire file that the CA71 stand-in reads."""
    volts = (counts - 400) / 360.0 * 1.012 + 0.015
    milliamps = counts / 200.0 * 0.994 + 0.03
    print(f"  analog stage: {volts:.4f} V, {milliamps:.4f} mA", flush=True)
    if state["wire"]:
        with open(state["wire"] + ".new", "w") as f:
            f.write(f"{volts:.6f} {milliamps:.6f}\n")
        os.replace(state["wire"] + ".new", state["wire"])


def ref_to_counts(value, refs, counts):
    """Linear interpolation of DAC counts from the 4-point reference table."""
    i = 0 if value < refs[1] else (1 if value < refs[2] else 2)
    return round(counts[i] + (value - refs[i]) * (counts[i + 1] - counts[i]) / (refs[i + 1] - refs[i]))


def run_function():
    """Runs the function in registers 768/769; returns an exception code or 0."""
    main, sub, values = regs[768], regs[769], regs[770:780]
    print(f"FUNC main={main} sub={sub} values={values[:3]}", flush=True)
    if main == 1 and sub == 1:
        state["unlocked"] = True
        print("  factory functions unlocked", flush=True)
        return 0
    if main != 2 or sub > 6:
        return 1
    if not state["unlocked"]:
        return 3
    if sub in (0, 1):
        state["dac_mode"] = sub == 1
        print(f"  DAC mode {'on' if sub else 'off'}", flush=True)
    elif sub == 2:
        channel, kind, counts = values[0], values[1], values[2]
        state["output"] = (channel, kind, counts)
    elif sub == 3:
        channel, kind, raw = values[0], values[1], values[2]
        if kind == 0:
            volts = raw / 1000.0
            counts = ref_to_counts(volts, [get_float(160 + 2 * i) for i in range(4)], regs[144:152:2])
        else:
            milliamps = (raw - 20000) / 1000.0
            counts = ref_to_counts(milliamps, [get_float(168 + 2 * i) for i in range(4)], regs[152:160:2])
        state["output"] = (channel, kind, counts)
    elif sub == 4:
        state["output"] = ("raw", None, values[0])
    elif sub == 5:
        regs[770:774] = state["thresholds"]
    elif sub == 6:
        state["thresholds"] = list(values[:4])
    if sub in (2, 3, 4):
        channel, kind, counts = state["output"]
        print(f"  analog output: channel={channel} type={['volt', 'current'][kind] if kind in (0, 1) else kind} "
              f"DAC={counts}", flush=True)
        put_out(counts)
    if sub in (5, 6):
        print(f"  thresholds={state['thresholds']}", flush=True)
    return 0


# --- Modbus RTU -------------------------------------------------------------

def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame(body):
    return body + struct.pack("<H", crc16(body))


def exception(station, fc, code):
    print(f"EXCEPTION fc={fc} code={code}", flush=True)
    return frame(bytes([station, fc | 0x80, code]))


def frame_length(buf):
    """Length of the request at the start of buf, or None if not yet known."""
    if len(buf) < 2:
        return None
    if buf[1] in (15, 16):
        return 9 + buf[6] if len(buf) >= 7 else None
    return 8


def handle(req, base_pa):
    """Returns the reply bytes for a valid request to this station."""
    station, fc = req[0], req[1]
    if fc == 3:
        addr, count = struct.unpack(">HH", req[2:6])
        if not 1 <= count <= 125:
            return exception(station, fc, 3)
        if addr + count > NREGS:
            return exception(station, fc, 2)
        update_pressure(base_pa)
        print(f"READ @{addr} x{count}", flush=True)
        data = struct.pack(f">{count}H", *regs[addr:addr + count])
        return frame(bytes([station, 3, len(data)]) + data)
    if fc == 16:
        addr, count, nbytes = struct.unpack(">HHB", req[2:7])
        if not 1 <= count <= 123 or nbytes != 2 * count:
            return exception(station, fc, 3)
        if addr + count > NREGS:
            return exception(station, fc, 2)
        values = list(struct.unpack(f">{count}H", req[7:7 + nbytes]))
        print(f"WRITE @{addr} x{count} {values}", flush=True)
        regs[addr:addr + count] = values
        if addr <= 1026 < addr + count and regs[1026] == 0x330D:
            print("REBOOT (factory functions locked)", flush=True)
            state["unlocked"] = False
        if addr <= 768 < addr + count:
            code = run_function()
            if code:
                return exception(station, fc, code)
        return frame(req[:6])
    return exception(station, fc, 1)


def framing_of(fd):
    """(baud index, stop bits index) the program's end is set to. A pty keeps no
    parity, so of the framing only the stop bits can be checked: N81, E81 and O81
    are index 0 here, the framings with two stop bits 1."""
    attrs = termios.tcgetattr(fd)
    cflag, ospeed = attrs[2], attrs[5]
    baud = BAUDS.index(ospeed) if ospeed in BAUDS else -1
    return baud, 1 if cflag & termios.CSTOPB else 0


def main():
    ap = argparse.ArgumentParser(description="Modbus RTU stand-in for the pressure transmitter")
    ap.add_argument("device")
    ap.add_argument("--watch", help="the program's end of the pty pair (checks baud/framing)")
    ap.add_argument("--pressure", type=float, default=250.0, help="simulated pressure in Pa")
    ap.add_argument("--id", type=int, default=1, help="station ID")
    ap.add_argument("--wire", help="file that carries the analog output to the CA71 stand-in")
    args = ap.parse_args()
    state["wire"] = args.wire
    if args.wire and os.path.exists(args.wire):
        os.remove(args.wire)   # nothing put out yet

    init_registers(args.id)
    comm = {"id": regs[82], "baud": regs[84], "framing": regs[86]}
    fd = os.open(args.device, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    watch_fd = None
    print(f"transmitter stand-in on {args.device}: station {comm['id']}, 9600 N81, "
          f"pressure {args.pressure} Pa, watching {args.watch or 'nothing'}", flush=True)

    buf, last = b"", time.monotonic()
    while True:
        ready, _, _ = select.select([fd], [], [], 0.01)
        if ready:
            buf += os.read(fd, 512)
            last = time.monotonic()
        elif buf and time.monotonic() - last > 0.05:
            print(f"DROP partial {buf.hex(' ')}", flush=True)
            buf = b""
        while True:
            n = frame_length(buf)
            if n is None or len(buf) < n:
                break
            req, buf = buf[:n], buf[n:]
            if crc16(req[:-2]) != struct.unpack("<H", req[-2:])[0]:
                print(f"DROP bad CRC {req.hex(' ')}", flush=True)
                buf = b""
                break
            if req[0] == 0 or req[0] != comm["id"]:
                continue
            if args.watch:
                try:
                    if watch_fd is None:
                        watch_fd = os.open(args.watch, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
                    seen = framing_of(watch_fd)
                    if seen != (comm["baud"], comm["framing"] % 2):
                        print(f"SILENT: program uses baud/stop bits index {seen}, "
                              f"device {comm['baud']}/{comm['framing']}", flush=True)
                        continue
                except OSError as e:
                    print(f"cannot check {args.watch}: {e}", flush=True)
            os.write(fd, handle(req, args.pressure))
            new = {"id": regs[82], "baud": regs[84], "framing": regs[86]}
            if new != comm:
                print(f"COMM settings now {new}", flush=True)
                comm = new


if __name__ == "__main__":
    try:
        main()
    except KeyboardInterrupt:
        sys.exit(0)
