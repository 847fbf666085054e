#!/usr/bin/env bash
# Builds the pty shim (ptyshim.c, with gcc) and starts the CleanCash control-unit stand-in (controlunit.py) on a pty
# linked as $STUBS_RUN/$CLEANCASH_PORT_NAME (default COM3). Its pid goes to $STUBS_RUN/pids; CLEANCASH_PORT and
# LD_PRELOAD (the shim, so that Mono's SerialPort opens the pty) go to $STUBS_RUN/env.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
run=${STUBS_RUN:?}
mkdir -p "$run/CleanCash"
shim=$run/CleanCash/libptyshim.so
gcc -shared -fPIC -O2 -Wall -o "$shim" "$here/ptyshim.c" -ldl
port=$run/${CLEANCASH_PORT_NAME:-COM3}
python3 "$here/controlunit.py" "$port" "${CLEANCASH_UNIT_ID:-CCA2000123}" "${CLEANCASH_SIGNATURE_CODE:-5A1C}" \
    "${CLEANCASH_FIRMWARE:-1.2.3}" >"$run/CleanCash/controlunit.out" 2>&1 &
echo $! >>"$run/pids"
for _ in $(seq 50); do [ -L "$port" ] && break; sleep 0.1; done
echo "export CLEANCASH_PORT=$port LD_PRELOAD=\${LD_PRELOAD:+\$LD_PRELOAD:}$shim" >>"$run/env"
