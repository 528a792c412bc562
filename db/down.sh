#!/bin/bash
# Stops what db/up.sh started: the SQL Server stand-in, and PostgreSQL only if up.sh was the one
# that started it. With --standin-only it leaves PostgreSQL alone.
set -uo pipefail
run=${VDRS_RUN_DIR:-/tmp/vdrs-standin}

if [ -f "$run/standin.pid" ]; then
    pid=$(cat "$run/standin.pid")
    if grep -qa SqlServerStandIn "/proc/$pid/cmdline" 2>/dev/null && kill "$pid" 2>/dev/null; then
        for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
        kill -9 "$pid" 2>/dev/null
    fi
    rm -f "$run/standin.pid"
fi

if [ "${1:-}" != "--standin-only" ] && [ -f "$run/pg-started" ]; then
    read -r ver cluster < "$run/pg-started"
    pg_ctlcluster "$ver" "$cluster" stop
    rm -f "$run/pg-started"
fi
exit 0
