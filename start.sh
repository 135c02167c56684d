#!/usr/bin/env bash
# Builds, creates the database from db/ when it is missing, and starts the screen:
# fastcgi-mono-server4 on 127.0.0.1:9000 behind nginx on http://127.0.0.1:8080/UID02158A.aspx.
# "./start.sh stop" stops both.
set -e
cd "$(dirname "$0")"
mkdir -p .run
if [ "${1:-}" = stop ]; then
	kill "$(cat .run/mono.pid)" 2>/dev/null || true
	nginx -p "$PWD/" -c nginx.conf -s stop 2>/dev/null || true
	exit 0
fi
dotnet build -nologo -v q
[ -f db/UID02158A.db ] || cat db/schema.sql db/seed.sql | sqlite3 db/UID02158A.db
fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9000 > .run/mono.log 2>&1 &
echo $! > .run/mono.pid
nginx -p "$PWD/" -c nginx.conf
echo "Open http://127.0.0.1:8080/UID02158A.aspx?ZZLiveBlock=LB-ADMIN"
