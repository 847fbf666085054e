#!/usr/bin/env bash
# Starts the stand-in for the giftcard_6_4 service that ValriLix.LIAB (020) calls; stubs/start.sh runs it.
# Port STUB_PORT_BASE+41; writes VALRILIX_URL, VALRILIX_USER and VALRILIX_PASSWORD to $STUBS_RUN/env.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
run=${STUBS_RUN:-$here/../../tests/bin/run}
port=$(( ${STUB_PORT_BASE:-14000} + 41 ))
mkdir -p "$run"
dll=$here/bin/Debug/net10.0/ValriLixStub.dll
[ -f "$dll" ] || dotnet build "$here/ValriLixStub.csproj" -nologo -v q -clp:ErrorsOnly >/dev/null
dotnet "$dll" --port "$port" --user pos --password pos-secret --cards "$here/cards.csv" >"$run/valrilix.log" 2>&1 &
echo $! >>"$run/pids"
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.1; done
cat >>"$run/env" <<ENV
export VALRILIX_URL=http://127.0.0.1:$port/giftcard_6_4.asmx
export VALRILIX_USER=pos
export VALRILIX_PASSWORD=pos-secret
ENV
