#!/usr/bin/env bash
# Runs the command it is given with the internet stand-in (this folder) as its proxy: starts it on
# stubs/Internet/sitios, sets HTTP_PROXY, HTTPS_PROXY and SSL_CERT_FILE, runs the command, stops it.
aqui=$(cd "$(dirname "$0")" && pwd)
tmp=$(mktemp -d)
salida=$(dotnet build "$aqui" -nologo -v q 2>&1) || { echo "$salida" >&2; exit 1; }
dotnet "$aqui/bin/Debug/net10.0/Internet.dll" "$aqui/sitios" "$tmp/certificado.pem" > "$tmp/puerto" &
servidor=$!
until [ -s "$tmp/puerto" ]; do
  kill -0 $servidor 2>/dev/null || exit 1
  sleep 0.1
done
export HTTP_PROXY=http://127.0.0.1:$(head -n 1 "$tmp/puerto") SSL_CERT_FILE=$tmp/certificado.pem
export HTTPS_PROXY=$HTTP_PROXY
"$@"
estado=$?
kill $servidor
rm -rf "$tmp"
exit $estado
