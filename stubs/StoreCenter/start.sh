#!/usr/bin/env bash
# Starts the store-center web stand-in (018 ImportHistory) on 127.0.0.1:STUB_PORT_BASE+18, serving the history of the
# test store in tests/data/importhistory/center and handing /WcfServiceQuery/ on to the WCF Query stand-in (011,
# STUB_PORT_BASE+151); seed/30-importhistory.sql points OESI_Param OESI_OSCWWWServer at it.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$(dirname "$here")")
: "${STUBS_RUN:?}" "${STUB_PORT_BASE:?}"
port=$((STUB_PORT_BASE + 18))
dll=$here/bin/Debug/net10.0/StoreCenter.dll
[ -f "$dll" ] || dotnet build "$here/StoreCenter.csproj" -nologo -v q -clp:ErrorsOnly >&2
: > "$STUBS_RUN/storecenter.log"   # emptied first: the wait below looks for the new server's line
dotnet "$dll" "$port" "$root/tests/data/importhistory/center" "127.0.0.1:$((STUB_PORT_BASE + 151))" > "$STUBS_RUN/storecenter.log" 2>&1 &
pid=$!
echo $pid >> "$STUBS_RUN/pids"
for _ in $(seq 200); do grep -q "StoreCenter on" "$STUBS_RUN/storecenter.log" && break; kill -0 $pid 2>/dev/null || break; sleep 0.1; done
kill -0 $pid 2>/dev/null || { echo "StoreCenter stand-in did not start: $(tail -3 "$STUBS_RUN/storecenter.log")" >&2; exit 1; }
grep -q STUB_STORECENTER "$STUBS_RUN/env" 2>/dev/null || echo "export STUB_STORECENTER=127.0.0.1:$port" >> "$STUBS_RUN/env"
