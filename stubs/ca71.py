#!/usr/bin/env python3
"""ca71.py - stand-in for the CA71-type process calibrator (ASCII commands).

For trying and testing the program on a machine without the hardware: it
answers the calibrator's commands on one end of a socat pty pair while the
program opens the other end. Commands end in CR LF; queries get one reply
line, setting commands get no reply. Its input is wired to the transmitter stand-in's
analog output (stubs/transmitter.py) through the file given with --wire: while
the measure function is DC voltage or current, OD answers the volts or
milliamps last put out there, unless an SD came after it.

Usage: python3 stubs/ca71.py DEVICE_END [--measure VALUE] [--wire FILE]
"""
import argparse
import math
import os
import random
import sys
import tty

state = {"MF": 2, "MR": 0, "SF": 1, "SR": 0, "source": 0.0, "error": 0, "measured": 5.0,
         "wire": None, "wire_seen": None, "wired": None}
VOLT_FUNCTIONS, CURRENT_FUNCTION = (1, 2, 3, 4), 7


def read_wire():
    """Takes up what the transmitter put out since the wire file was last seen."""
    try:
        mtime = os.stat(state["wire"]).st_mtime_ns
        if mtime != state["wire_seen"]:
            with open(state["wire"]) as f:
                state["wired"] = [float(v) for v in f.read().split()]
            state["wire_seen"] = mtime
    except (TypeError, OSError):   # not wired, or nothing put out yet
        state["wired"] = state["wire_seen"] = None
LIMITS = {"MF": 8, "MR": 100, "SF": 9, "SR": 100}


def format_value(value):
    """Sign, magnitude with 4 decimals, exponent: "+5.0000E+0"."""
    if abs(value) > 99999:
        return " 99999.E+3"
    mantissa, exp = f"{abs(value):.4E}".split("E")
    exp = int(exp)
    return f"{'-' if value < 0 else '+'}{mantissa}E{'-' if exp < 0 else '+'}{abs(exp)}"


def command(line):
    """Handles one command line; returns the reply text or None."""
    key, arg = line[:2], line[2:]
    if key in LIMITS:
        if arg == "?":
            return f"{key}{state[key]}"
        if arg.isdigit() and int(arg) < LIMITS[key]:
            state[key] = int(arg)
        else:
            state["error"] = 11
        return None
    if key == "SD":
        try:
            value = float(arg)
        except ValueError:
            value = math.nan
        if not math.isfinite(value):
            state["error"] = 12
            return None
        state["source"] = state["measured"] = value   # output wired back to the input
        state["wired"] = None
        return None
    if line == "OD":
        value = state["measured"]
        if state["wired"] and state["MF"] in VOLT_FUNCTIONS:
            value = state["wired"][0]
        elif state["wired"] and state["MF"] == CURRENT_FUNCTION:
            value = state["wired"][1]
        return format_value(value + random.uniform(-0.0002, 0.0002))
    if line == "OE":
        reply, state["error"] = f"ERR{state['error']}", 0
        return reply
    state["error"] = 10
    return None


def main():
    ap = argparse.ArgumentParser(description="ASCII stand-in for the CA71 process calibrator")
    ap.add_argument("device")
    ap.add_argument("--measure", type=float, default=5.0, help="initial measured value")
    ap.add_argument("--wire", help="file that carries the transmitter stand-in's analog output")
    args = ap.parse_args()
    state["measured"], state["wire"] = args.measure, args.wire

    fd = os.open(args.device, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    print(f"CA71 stand-in on {args.device}: measured value {args.measure}", flush=True)
    buf = b""
    while True:
        buf += os.read(fd, 256)
        while b"\n" in buf:
            raw, buf = buf.split(b"\n", 1)
            line = raw.decode("ascii", "replace").strip().upper()
            if not line:
                continue
            read_wire()
            reply = command(line)
            print(f"{line!r} -> {reply!r} (error {state['error']})", flush=True)
            if reply is not None:
                os.write(fd, (reply + "\r\n").encode("ascii"))


if __name__ == "__main__":
    try:
        main()
    except KeyboardInterrupt:
        sys.exit(0)
