#!/bin/bash
# Starts the site at http://127.0.0.1:8080/ (built by dotnet build; MariaDB running with schema.sql loaded).
cd "$(dirname "$0")"
fastcgi-mono-server4 /applications=/:"$PWD/Com.Solderio.DrateLor.UI" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf -g "daemon off;" &
trap 'kill $(jobs -p)' INT TERM
wait
