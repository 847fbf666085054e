#!/usr/bin/env bash
# Starts every stand-in: SqlServer/start.sh first, then every other */start.sh in name order. Each records its pids in
# $STUBS_RUN/pids and appends its export lines to $STUBS_RUN/env; programs and tests `source $STUBS_RUN/env`.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
export STUBS_RUN=${STUBS_RUN:-$root/tests/bin/run}
export STUB_PORT_BASE=${STUB_PORT_BASE:-14000}
export MONO_REGISTRY_PATH=${MONO_REGISTRY_PATH:-$STUBS_RUN/registry}
mkdir -p "$STUBS_RUN" "$MONO_REGISTRY_PATH"
cat > "$STUBS_RUN/env" <<ENV
export STUBS_RUN=$STUBS_RUN
export STUB_PORT_BASE=$STUB_PORT_BASE
export MONO_REGISTRY_PATH=$MONO_REGISTRY_PATH
export STUBS_HOME=$here
ENV
bash "$here/SqlServer/start.sh"
for s in "$here"/*/start.sh; do
    [ "$s" = "$here/SqlServer/start.sh" ] || bash "$s"
done
