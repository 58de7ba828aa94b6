#!/usr/bin/env bash
# Starts IxriVex against the stand-in: builds the solution, starts stubs/StandIn (stand-in for the
# exchanges and the vendor's server) on a free local port, writes the built IxriVex.exe.config from
# App.config with every host setting pointed at that port, and runs the program under Mono on an X
# display (Xvfb when none is set), with stubs/fonts.conf as the font settings.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build IxriVex.sln -v q -nologo
out=$PWD/IxriVex/bin/Debug/net48
port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
mono stubs/StandIn/bin/Debug/net48/StandIn.exe "$port" &
standin=$!
trap 'kill $standin 2>/dev/null || true' EXIT
sed -E -e "s#(key=\"ApiUrl_([a-z0-9]+)\" value=\")[^\"]*#\1http://127.0.0.1:$port/\2#" \
       -e "s#(key=\"BaseDomain\" value=\")[^\"]*#\1http://127.0.0.1:$port/vendor/#" \
       -e "s#(key=\"NtpServer\" value=\")[^\"]*#\1127.0.0.1:$port#" \
       IxriVex/App.config > "$out/IxriVex.exe.config"
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    trap 'kill $standin $! 2>/dev/null || true' EXIT
    export DISPLAY=:98
fi
export FONTCONFIG_FILE=$PWD/stubs/fonts.conf
cd "$out"
MONO_IOMAP=all mono IxriVex.exe
