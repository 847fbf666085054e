#!/usr/bin/env bash
# Makes the certificate of the OBDAVIO stand-in (stubs/OBDAVIO): a CA of its own and a server certificate for the host
# name of the OBDAVIO client's default URL, localhost and 127.0.0.1; trusts the CA in Mono's machine store (cert-sync,
# as root). setup.sh runs it; stubs/OBDAVIO/start.sh runs it when the certificate is missing. Run once per machine.
set -eu
dir=${OBDAVIO_CERT_DIR:-/var/lib/storesuite/obdavio}
[ -f "$dir/server.pfx" ] && exit 0
mkdir -p "$dir"
cd "$dir"
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=StoreSuite stand-in CA" -keyout ca.key -out ca.crt \
    -addext basicConstraints=critical,CA:TRUE -addext keyUsage=critical,keyCertSign,cRLSign 2>/dev/null
openssl req -newkey rsa:2048 -nodes -subj "/CN=test-ws.obdavio-cms.nl" -keyout server.key -out server.csr 2>/dev/null
printf 'subjectAltName=DNS:test-ws.obdavio-cms.nl,DNS:localhost,IP:127.0.0.1\nextendedKeyUsage=serverAuth\n' > server.ext
openssl x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 -extfile server.ext -out server.crt 2>/dev/null
openssl pkcs12 -export -out server.pfx -inkey server.key -in server.crt -passout pass:
cert-sync --quiet ca.crt
