#!/usr/bin/env bash
# Stops the stand-ins that stubs/start.sh started (the pids in $STUBS_RUN/pids, last started first).
here=$(cd "$(dirname "$0")" && pwd)
STUBS_RUN=${STUBS_RUN:-$(dirname "$here")/tests/bin/run}
[ -f "$STUBS_RUN/pids" ] || exit 0
pids=$(tac "$STUBS_RUN/pids")
for p in $pids; do kill "$p" 2>/dev/null; done
for p in $pids; do
    for _ in $(seq 100); do kill -0 "$p" 2>/dev/null || break; sleep 0.1; done
    kill -9 "$p" 2>/dev/null
done
rm -f "$STUBS_RUN/pids"
exit 0
