#!/bin/bash
# start.sh - runs the program against stand-ins for the devices, for trying and
# testing it on a machine without the hardware (run as root, from anywhere).
#   /dev/ttyUSB0 <-> /tmp/ui01-tx    pressure transmitter (stubs/transmitter.py)
#   /dev/ttyUSB1 <-> /tmp/ui01-ca71  process calibrator   (stubs/ca71.py)
# The transmitter's analog output is wired to the calibrator's input through /tmp/ui01-wire.
# Extra arguments go to the transmitter, e.g.: stubs/start.sh --pressure 300
# Logs: /tmp/ui01-transmitter.log, /tmp/ui01-ca71.log
set -u
STUBS=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
REPO=$(dirname "$STUBS")
SHIM=$STUBS/libptyshim.so
EXE=$REPO/src/bin/Debug/net48/UI01.exe
PIDS=()

cleanup() {
    [ ${#PIDS[@]} -gt 0 ] && kill "${PIDS[@]}" 2>/dev/null
    wait 2>/dev/null
}
trap cleanup EXIT
trap 'exit 130' INT TERM

if [ ! -f "$SHIM" ]; then
    gcc -shared -fPIC -O2 -o "$SHIM" "$STUBS/ptyshim.c" -ldl || exit 1
fi

# Two pty pairs; refuse to replace a real serial device.
for link in /dev/ttyUSB0 /dev/ttyUSB1 /tmp/ui01-tx /tmp/ui01-ca71; do
    if [ -e "$link" ] && [ ! -L "$link" ]; then
        echo "$link exists and is not a link (real hardware?); not touching it" >&2
        exit 1
    fi
    rm -f "$link"
done
socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=/tmp/ui01-tx & PIDS+=($!)
socat pty,raw,echo=0,link=/dev/ttyUSB1 pty,raw,echo=0,link=/tmp/ui01-ca71 & PIDS+=($!)
for _ in $(seq 50); do
    [ -e /dev/ttyUSB0 ] && [ -e /tmp/ui01-tx ] && [ -e /dev/ttyUSB1 ] && [ -e /tmp/ui01-ca71 ] && break
    sleep 0.1
done
[ -e /tmp/ui01-tx ] && [ -e /tmp/ui01-ca71 ] || { echo "socat did not create the ptys" >&2; exit 1; }

python3 "$STUBS/transmitter.py" /tmp/ui01-tx --watch /dev/ttyUSB0 --wire /tmp/ui01-wire "$@" >/tmp/ui01-transmitter.log 2>&1 & PIDS+=($!)
python3 "$STUBS/ca71.py" /tmp/ui01-ca71 --wire /tmp/ui01-wire >/tmp/ui01-ca71.log 2>&1 & PIDS+=($!)

if [ ! -f "$EXE" ]; then
    dotnet build "$REPO/src/UI01.csproj"
fi
if [ ! -f "$EXE" ]; then
    echo "$EXE not built; the stand-ins keep running, Ctrl-C stops them" >&2
    wait
    exit 1
fi
MONO_IOMAP=all LD_PRELOAD=$SHIM mono "$EXE"
