#!/bin/bash
# Builds the page and serves it at http://localhost:8080/Default.aspx (run from the repo root)
dotnet build src || exit 1
MONO_REGISTRY_PATH=stubs/registry fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:9000 &
m=$!
nginx -p "$PWD" -c nginx.conf &
trap "kill $m $!" EXIT
wait
