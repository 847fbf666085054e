#!/usr/bin/env bash
# Installs from Debian what the build, the tests and the programs need; a fresh machine needs nothing by hand.
set -eu
packages="mono-complete xvfb xauth mariadb-server mariadb-client gss-ntlmssp python3-pyftpdlib openssl gcc libc6-dev python3 unzip xdotool"
missing=""
for p in $packages; do
    dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "install ok installed" || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $missing
fi
# The OBDAVIO stand-in's certificate, trusted in Mono's machine store.
bash "$(dirname "$0")/stubs/OBDAVIO/make-cert.sh"
