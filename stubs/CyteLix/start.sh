#!/usr/bin/env bash
# Starts the CyteLix web-service stand-in (see Program.cs) on 127.0.0.1:$STUB_PORT_BASE+150.
# Called by stubs/start.sh (built by test.sh / dotnet build StoreSuite.sln first).
set -eu
here=$(cd "$(dirname "$0")" && pwd)
port=$(( ${STUB_PORT_BASE:-14000} + 150 ))
dotnet "$here/bin/Debug/net10.0/CyteLixStub.dll" "$port" "$here/accounts.txt" >"$STUBS_RUN/cytelix.log" 2>&1 &
echo $! >>"$STUBS_RUN/pids"
echo "export CYTELIX_PORT=$port" >>"$STUBS_RUN/env"
for i in $(seq 50); do grep -q "stand-in on" "$STUBS_RUN/cytelix.log" && exit 0; sleep 0.2; done
echo "CyteLix stand-in did not start" >&2; exit 1
