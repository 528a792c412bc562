#!/bin/bash
# Starts the database side of ElbeRel: PostgreSQL (installed with apt-get when missing, run as
# the postgres user), the database vdrs from db/VDRS.sql, and stubs/SqlServer, the stand-in for
# Microsoft SQL Server that speaks TDS on 127.0.0.1:1433 (VDRS_TDS_PORT) and hands the work on
# to PostgreSQL.
#   db/up.sh           create the database only when it is missing
#   db/up.sh --fresh   drop it and create it anew from db/VDRS.sql
# db/down.sh stops the stand-in, and PostgreSQL if this script started it.
set -euo pipefail
cd "$(dirname "$0")/.."
root=$(pwd)
fresh=0
[ "${1:-}" = "--fresh" ] && fresh=1

run=${VDRS_RUN_DIR:-/tmp/vdrs-standin}
tds_port=${VDRS_TDS_PORT:-1433}
mkdir -p "$run"

# ---- PostgreSQL (Debian's, through pg_ctlcluster; not whatever else is on the PATH)
if ! ls /usr/lib/postgresql/*/bin/pg_ctl >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
ver=$(ls /usr/lib/postgresql | sort -V | tail -1)
if [ -z "$(pg_lsclusters -h | awk -v v="$ver" '$1 == v')" ]; then
    pg_createcluster "$ver" main >/dev/null
fi
read -r _ cluster pg_port status _ < <(pg_lsclusters -h | awk -v v="$ver" '$1 == v' | head -1)
if [ "$status" != "online" ]; then
    pg_ctlcluster "$ver" "$cluster" start
    echo "$ver $cluster" > "$run/pg-started"
fi
for _ in $(seq 60); do
    "/usr/lib/postgresql/$ver/bin/pg_isready" -q -h 127.0.0.1 -p "$pg_port" && break
    sleep 0.5
done

as_postgres() { (cd / && runuser -u postgres -- "/usr/lib/postgresql/$ver/bin/psql" -X -q -v ON_ERROR_STOP=1 -p "$pg_port" "$@"); }

# ---- the stand-in's login and the database
bash "$root/db/down.sh" --standin-only
as_postgres -d postgres -c "DO \$\$ BEGIN
    IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'vdrs') THEN CREATE ROLE vdrs LOGIN PASSWORD 'vdrs'; END IF;
END \$\$;"
exists=$(as_postgres -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'vdrs'")
if [ "$fresh" = 1 ] && [ "$exists" = 1 ]; then
    as_postgres -d postgres -c "DROP DATABASE vdrs WITH (FORCE)"
    exists=
fi
if [ "$exists" != 1 ]; then
    as_postgres -d postgres -c "CREATE DATABASE vdrs OWNER vdrs ENCODING 'UTF8' TEMPLATE template0"
    PGPASSWORD=vdrs "/usr/lib/postgresql/$ver/bin/psql" -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$pg_port" \
        -U vdrs -d vdrs -f "$root/db/VDRS.sql" >/dev/null
fi

# ---- the SQL Server stand-in
dotnet build "$root/stubs/SqlServer" -c Release -nologo -v q >"$run/build.log" 2>&1 || { cat "$run/build.log"; exit 1; }
VDRS_TDS_PORT=$tds_port VDRS_PG_PORT=$pg_port \
    nohup dotnet "$root/stubs/SqlServer/bin/Release/net10.0/SqlServerStandIn.dll" >"$run/standin.log" 2>&1 &
echo $! > "$run/standin.pid"
for _ in $(seq 100); do
    if ! kill -0 "$(cat "$run/standin.pid")" 2>/dev/null; then cat "$run/standin.log"; exit 1; fi
    (echo > "/dev/tcp/127.0.0.1/$tds_port") 2>/dev/null && { echo "SQL Server stand-in up on 127.0.0.1:$tds_port (PostgreSQL $ver port $pg_port, database vdrs)"; exit 0; }
    sleep 0.2
done
echo "SQL Server stand-in did not open port $tds_port; see $run/standin.log" >&2
exit 1
