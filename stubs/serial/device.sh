#!/usr/bin/env bash
# Stand-in for the serial device and its cable: a socat pty pair in DIR, one end linked as DIR/COM<PORT>
# (Mono's SerialPort opens "COM5" as that file in the working directory), the other as DIR/device,
# the device's own end. Also builds DIR/modemlines.so, to be loaded with LD_PRELOAD by the program.
# Usage: bash stubs/serial/device.sh DIR [PORT]   (PORT defaults to 5; socat stays in the background)
set -e
dir=$(cd "${1:-.}" && pwd)
port=${2:-5}
here=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -O2 -o "$dir/modemlines.so" "$here/modemlines.c" -ldl
pkill -f "pty,link=$dir/COM$port,raw" || true
rm -f "$dir/COM$port" "$dir/device"
socat "pty,link=$dir/COM$port,raw,echo=0" "pty,link=$dir/device,raw,echo=0" </dev/null >/dev/null 2>&1 &
for i in $(seq 50); do [ -e "$dir/COM$port" ] && [ -e "$dir/device" ] && break; sleep 0.1; done
echo "device end: $dir/device"
