#!/usr/bin/env bash
# Starts the stand-in for the OBDAVIO point-of-sale service (HTTPS) that SolviNor (023) and GiftCardLib (019) call;
# stubs/start.sh runs it. Ports: STUB_PORT_BASE+42 (the URL seeded in OSParam OBDAVIOServer) and 443, the port of the
# ASMX client's default URL https://test-ws.obdavio-cms.nl/pointofsale.asmx that 019 uses; that host name is pointed at
# 127.0.0.1 in /etc/hosts (added once, nothing else touched). Writes OBDAVIO_PORT and the merchants to $STUBS_RUN/env.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
run=${STUBS_RUN:-$here/../../tests/bin/run}
port=$(( ${STUB_PORT_BASE:-14000} + 42 ))
certs=${OBDAVIO_CERT_DIR:-/var/lib/storesuite/obdavio}
host=test-ws.obdavio-cms.nl
mkdir -p "$run"
[ -f "$certs/server.pfx" ] || bash "$here/make-cert.sh"
grep -qE "^127\.0\.0\.1[[:space:]]+$host([[:space:]]|\$)" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
dll=$here/bin/Debug/net10.0/OBDAVIOStub.dll
[ -f "$dll" ] || dotnet build "$here/OBDAVIOStub.csproj" -nologo -v q -clp:ErrorsOnly >/dev/null
# 443 is one port for the whole machine: while another run's stand-in holds it, this one serves its own port alone, and
# 019's calls reach (and change the cards of) the other run's stand-in.
ports=(--port "$port")
if (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null; then echo "stubs/OBDAVIO: port 443 held by another run; serving $port alone" >&2
else ports+=(--port 443); fi
dotnet "$dll" "${ports[@]}" --cert "$certs/server.pfx" --merchants M023=key023,M019= \
    --cards "$here/cards.csv" >"$run/obdavio.log" 2>&1 &
pid=$!
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; kill -0 $pid 2>/dev/null || break; sleep 0.1; done
if kill -0 $pid 2>/dev/null; then echo $pid >>"$run/pids"; else echo "stubs/OBDAVIO: not started, see $run/obdavio.log" >&2; fi
cat >>"$run/env" <<ENV
export OBDAVIO_PORT=$port
export OBDAVIO_MERCHANT=M023
export OBDAVIO_KEY=key023
export OBDAVIO_OLD_MERCHANT=M019
ENV
