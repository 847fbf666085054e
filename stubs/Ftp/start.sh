#!/usr/bin/env bash
# Stands in for the FTP server that SelvoNia (017) uploads to: Debian's pyftpdlib on 127.0.0.1:STUB_PORT_BASE+21,
# serving $STUBS_RUN/ftp with write access for user selvonia (the user of OSTdb's OSMisaLinParams row).
set -eu
: "${STUBS_RUN:?}" "${STUB_PORT_BASE:?}"
port=$((STUB_PORT_BASE + 21))
dir=$STUBS_RUN/ftp
mkdir -p "$dir/input"
: > "$STUBS_RUN/ftp.log"   # emptied first: the wait below looks for the new server's line
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$port" -w -d "$dir" -u selvonia -P selvonia \
    -r "$((STUB_PORT_BASE + 100))-$((STUB_PORT_BASE + 109))" > "$STUBS_RUN/ftp.log" 2>&1 &
pid=$!
echo $pid >> "$STUBS_RUN/pids"
echo $pid > "$STUBS_RUN/ftp.pid"
for _ in $(seq 100); do grep -q "starting FTP server" "$STUBS_RUN/ftp.log" && break; kill -0 $pid 2>/dev/null || break; sleep 0.1; done
kill -0 $pid 2>/dev/null || { echo "FTP stand-in did not start: $(tail -3 "$STUBS_RUN/ftp.log")" >&2; exit 1; }
grep -q STUB_FTP_PORT "$STUBS_RUN/env" 2>/dev/null || cat >> "$STUBS_RUN/env" <<ENV
export STUB_FTP_PORT=$port
export STUB_FTP_DIR=$dir
ENV
