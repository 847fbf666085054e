#!/usr/bin/env bash
# Stops the stand-ins that stubs/start.sh started (the pids in $STUBS_RUN/pids).
stubs=$(cd "$(dirname "$0")" && pwd)
run=${STUBS_RUN:-$(dirname "$stubs")/tests/bin/run}
[ -f "$run/pids" ] || exit 0
while read -r pid; do kill "$pid" 2>/dev/null; done <"$run/pids"
rm -f "$run/pids"
