#!/usr/bin/env bash
# Starts the stand-in cable (a socat pty pair) and the stand-in radio in the background, then the
# program with the ioctl preload library; stops the stand-ins when the program ends.
# Arguments after the script go to the radio stand-in (e.g. --band V or --password 1234).
# Build first: see README.md.
set -u
top=$(cd "$(dirname "$0")/.." && pwd)
cable=${TMPDIR:-/tmp}/jalbetix-cable
mkdir -p "$cable"
export MONO_IOMAP=all LD_PRELOAD="$top/stubs/libioctlpreload.so"
socat pty,raw,echo=0,link="$cable/radio" pty,raw,echo=0,link="$cable/COM-radio" &
cable_pid=$!
for i in $(seq 50); do [ -e "$cable/COM-radio" ] && break; sleep 0.1; done
mono "$top/stubs/RadioStandIn/bin/Release/net48/RadioStandIn.exe" --port "$cable/radio" --list "$cable/COM-radio" "$@" &
radio_pid=$!
sleep 1
trap 'kill $radio_pid $cable_pid 2>/dev/null' EXIT
cd "$top/src/bin/Release/net48"
if [ -n "${DISPLAY:-}" ]; then
    mono JALBETIX.CALMEZA81.exe
else
    xvfb-run -a mono JALBETIX.CALMEZA81.exe
fi
