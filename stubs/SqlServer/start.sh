#!/usr/bin/env bash
# Stand-in for Microsoft SQL Server and the turnero database: installs and starts PostgreSQL, loads
# the turnero database afresh, then builds and starts the TDS server on 127.0.0.1:1433 in the background.
set -euo pipefail
cd "$(dirname "$0")"

if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
version=$(ls /usr/lib/postgresql | sort -V | tail -1)
[ -d "/etc/postgresql/$version/main" ] || pg_createcluster "$version" main >/dev/null
pg_ctlcluster "$version" main status >/dev/null 2>&1 || pg_ctlcluster "$version" main start

export PGOPTIONS='-c client_min_messages=warning'
psql_postgres() { su postgres -c "psql -q -v ON_ERROR_STOP=1 $*"; }
psql_postgres "-c 'drop database if exists turnero with (force)' -c 'drop role if exists turnero'"
psql_postgres "-c \"create role turnero login password 'turnero'\" -c 'create database turnero owner turnero'"
PGPASSWORD=turnero psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U turnero -d turnero -f turnero.sql -f datos.sql

dotnet build -c Release -o bin/servidor -nologo -v q SqlServer.csproj >/dev/null
if [ -f servidor.pid ] && kill "$(cat servidor.pid)" 2>/dev/null; then tail --pid="$(cat servidor.pid)" -f /dev/null; fi
nohup dotnet bin/servidor/SqlServer.dll >servidor.log 2>&1 &
echo $! >servidor.pid
for _ in $(seq 100); do
    if (exec 3<>/dev/tcp/127.0.0.1/"${SQLSERVER_PUERTO:-1433}") 2>/dev/null; then exit 0; fi
    sleep 0.2
done
echo "the SQL Server stand-in did not start: see stubs/SqlServer/servidor.log" >&2
exit 1
