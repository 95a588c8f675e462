#!/bin/sh
# Builds the site and serves it at http://127.0.0.1:8080
set -e
cd "$(dirname "$0")"
npm ci --prefix src
dotnet build src
sqlite3 src/App_Data/AngularDB.sqlite < src/App_Data/schema.sql
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
exec nginx -p . -c nginx.conf
