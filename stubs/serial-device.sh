#!/usr/bin/env bash
# Stand-in for the serial device: socat links two pseudo-terminals, the program's end at
# $UART_PORT and the device's end at $UART_DEVICE, and ptyshim.so is preloaded so that
# SerialPort opens a pty. Runs the command it is given (under Xvfb without a display).
set -eu
here=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl
export UART_PORT=${UART_PORT:-/tmp/uart-port} UART_DEVICE=${UART_DEVICE:-/tmp/uart-device}
rm -f "$UART_PORT" "$UART_DEVICE"
socat pty,raw,echo=0,link="$UART_PORT" pty,raw,echo=0,link="$UART_DEVICE" &
socat_pid=$!
trap 'kill $socat_pid' EXIT
while [ ! -e "$UART_PORT" ] || [ ! -e "$UART_DEVICE" ]; do sleep 0.1; done
echo "serial device: type $UART_PORT into the port box; the device's end is $UART_DEVICE"
[ -n "${DISPLAY:-}" ] || set -- xvfb-run -a "$@"
LD_PRELOAD="$here/ptyshim.so" "$@"
