#!/usr/bin/env bash
# Makes the certificates of one run of the TMS/cloud stand-in into folder $1 (not committed):
#   CAcertSrv.pem           test CA; the engine checks the stand-in's certificate against it
#   tms.syvinex.Client.crt  client certificate that TMS_Control loads (it has no key beside it)
#   server.pfx              the stand-in's certificate for 127.0.0.1 and its key (password "standin")
set -euo pipefail
out="$1"
mkdir -p "$out"
cd "$out"
tmp=$(mktemp -d)
openssl req -x509 -newkey rsa:2048 -nodes -days 2 -subj "/CN=V-UPE Test CA" \
  -keyout "$tmp/ca.key" -out CAcertSrv.pem 2>/dev/null
openssl req -newkey rsa:2048 -nodes -subj "/CN=127.0.0.1" -keyout "$tmp/srv.key" -out "$tmp/srv.csr" 2>/dev/null
printf 'subjectAltName=IP:127.0.0.1,DNS:localhost\nextendedKeyUsage=serverAuth\n' > "$tmp/srv.ext"
openssl x509 -req -in "$tmp/srv.csr" -CA CAcertSrv.pem -CAkey "$tmp/ca.key" -CAcreateserial -CAserial "$tmp/ca.srl" -days 2 \
  -extfile "$tmp/srv.ext" -out "$tmp/srv.crt" 2>/dev/null
# Mono reads PKCS#12 with the older SHA1/3DES protection only.
openssl pkcs12 -export -in "$tmp/srv.crt" -inkey "$tmp/srv.key" -passout pass:standin \
  -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -out server.pfx
openssl req -newkey rsa:2048 -nodes -subj "/CN=V-UPE Terminal" -keyout "$tmp/cli.key" -out "$tmp/cli.csr" 2>/dev/null
openssl x509 -req -in "$tmp/cli.csr" -CA CAcertSrv.pem -CAkey "$tmp/ca.key" -CAcreateserial -CAserial "$tmp/ca.srl" -days 2 \
  -out tms.syvinex.Client.crt 2>/dev/null
rm -rf "$tmp"
