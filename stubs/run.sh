#!/bin/bash
# Starts the LED module stand-in (stubs/LedModule) on one end of a socat pty pair, the other end
# linked as /dev/ttyACM0 for mellelin, runs the given command with the pty serial library
# (stubs/ptyserial.c) preloaded, then stops what it started. The stand-in's lines go to
# $LED_MODULE_LOG. Usage: stubs/run.sh <command> [args...]
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
work=${LED_MODULE_WORK:-/tmp/ledmodule}
mkdir -p "$work"
gcc -shared -fPIC -O2 -o "$work/ptyserial.so" "$stubs/ptyserial.c" -ldl
dotnet build "$stubs/LedModule/LedModule.csproj" -o "$work/bin" -v q -nologo >/dev/null
export LED_MODULE_LOG=$work/module.log
rm -f "$work/module-end" "$LED_MODULE_LOG"
[ ! -L /dev/ttyACM0 ] || rm /dev/ttyACM0
socat pty,link=/dev/ttyACM0,raw,echo=0 pty,link="$work/module-end",raw,echo=0 &
socat_pid=$!
trap 'kill $module_pid $socat_pid 2>/dev/null || true' EXIT
for i in $(seq 50); do [ -e "$work/module-end" ] && [ -e /dev/ttyACM0 ] && break; sleep 0.1; done
dotnet "$work/bin/LedModule.dll" "$work/module-end" 5 54 3 7 >"$LED_MODULE_LOG" 2>&1 &
module_pid=$!
for i in $(seq 100); do grep -q '^ready' "$LED_MODULE_LOG" 2>/dev/null && break; sleep 0.1; done
grep -q '^ready' "$LED_MODULE_LOG"
LD_PRELOAD=$work/ptyserial.so "$@"
