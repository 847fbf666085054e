#!/usr/bin/env bash
# Starts the web-order SOAP stand-in (see Program.cs) on 127.0.0.1:$STUB_PORT_BASE+152 with the orders of orders.xml.
# Called by stubs/start.sh (built by test.sh / dotnet build StoreSuite.sln first).
set -eu
here=$(cd "$(dirname "$0")" && pwd)
port=$(( ${STUB_PORT_BASE:-14000} + 152 ))
dotnet "$here/bin/Debug/net10.0/WebOrdersStub.dll" "$port" "$here/orders.xml" weborders wo-Pass1 >"$STUBS_RUN/weborders.log" 2>&1 &
echo $! >>"$STUBS_RUN/pids"
echo "export WEBORDERS_PORT=$port WEBORDERS_USER=weborders WEBORDERS_PASSWORD=wo-Pass1" >>"$STUBS_RUN/env"
for i in $(seq 50); do grep -q "stand-in on" "$STUBS_RUN/weborders.log" && exit 0; sleep 0.2; done
echo "web-order stand-in did not start" >&2; exit 1
