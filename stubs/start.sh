#!/usr/bin/env bash
# Starts every stand-in: stubs/SqlServer/start.sh first, then every other stubs/*/start.sh in name order. Each records
# its pids in $STUBS_RUN/pids and adds its export lines to $STUBS_RUN/env; stubs/stop.sh stops them.
set -eu
stubs=$(cd "$(dirname "$0")" && pwd)
export STUBS_RUN=${STUBS_RUN:-$(dirname "$stubs")/tests/bin/run}
export STUB_PORT_BASE=${STUB_PORT_BASE:-14000}
export MONO_REGISTRY_PATH=${MONO_REGISTRY_PATH:-$STUBS_RUN/registry}
mkdir -p "$STUBS_RUN" "$MONO_REGISTRY_PATH"
: >"$STUBS_RUN/pids"
echo "export STUBS_RUN=$STUBS_RUN STUB_PORT_BASE=$STUB_PORT_BASE MONO_REGISTRY_PATH=$MONO_REGISTRY_PATH" >"$STUBS_RUN/env"
for s in "$stubs"/SqlServer/start.sh "$stubs"/*/start.sh; do
    case $s in */SqlServer/start.sh) [ -n "${sql_done:-}" ] && continue; sql_done=1 ;; esac
    if [ -f "$s" ]; then bash "$s"; fi
done
