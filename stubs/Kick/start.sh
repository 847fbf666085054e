#!/usr/bin/env bash
# Starts the cash drawer stand-in (drawer.py) on a pty linked as $STUBS_RUN/$KICK_PORT_NAME (default COM1); its pid
# goes to $STUBS_RUN/pids, KICK_DRAWER_PORT and KICK_DRAWER_LOG to $STUBS_RUN/env. libKick.so, the stand-in for
# Kick.dll, is built with gcc by 001_ValneRel/ValneRel.csproj.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
run=${STUBS_RUN:?}
mkdir -p "$run/Kick"
port=$run/${KICK_PORT_NAME:-COM1}
log=$run/Kick/drawer.log
python3 "$here/drawer.py" "$port" "$log" >"$run/Kick/drawer.out" 2>&1 &
echo $! >>"$run/pids"
for _ in $(seq 50); do [ -L "$port" ] && break; sleep 0.1; done
echo "export KICK_DRAWER_PORT=$port KICK_DRAWER_LOG=$log" >>"$run/env"
