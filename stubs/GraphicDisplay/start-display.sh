#!/usr/bin/env bash
# Starts the display stand-in for GraphicDisplay_SetupTool behind a pty pair made by socat: the near end is
# linked as /dev/ttyUSB<N> (the setup tool lists it), the far end as STORAGE/display.tty, where GraphicDisplay.exe
# answers and logs every command to stdout. Ctrl-C (or TERM) stops both.
# usage: stubs/GraphicDisplay/start-display.sh [N] [STORAGE-FOLDER] [--defaults FILE] [--memory BYTES]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
n=${1:-0}
storage=${2:-$here/bin/storage}
shift $(( $# < 2 ? $# : 2 ))
exe=$here/bin/Debug/net48/GraphicDisplay.exe
[ -f "$exe" ] || dotnet build "$here/GraphicDisplay.csproj" >&2
mkdir -p "$storage"
rm -f "$storage/display.tty"
socat pty,raw,echo=0,link=/dev/ttyUSB$n pty,raw,echo=0,link="$storage/display.tty" &
socat_pid=$!
trap 'kill $socat_pid ${display_pid:-} 2>/dev/null || true' EXIT INT TERM
for i in $(seq 50); do [ -e "$storage/display.tty" ] && [ -e /dev/ttyUSB$n ] && break; sleep 0.1; done
echo "display stand-in on /dev/ttyUSB$n"
mono "$exe" "$storage/display.tty" "$storage" "$@" &
display_pid=$!
wait $display_pid
