#!/bin/bash
# Stand-in for the sales/warehouse program's PostgreSQL server: "start" makes a throwaway
# cluster on 127.0.0.1 (port OBSP_PORT, default 55432) with the database obsp loaded from
# schema.sql and data.sql; "stop" stops it and removes it. The server refuses to run as root,
# so as root it runs as the user postgres.
set -e
export LC_ALL=C.UTF-8
cd "$(dirname "$0")"
DATA=${OBSP_PGDATA:-/tmp/obsp-pg}
PORT=${OBSP_PORT:-55432}
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
jako() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

case "$1" in
start)
    rm -rf "$DATA"
    mkdir -p "$DATA"
    [ "$(id -u)" = 0 ] && chown postgres "$DATA"
    jako "$BIN/initdb" -D "$DATA" -A trust -U postgres -E UTF8 --no-locale >/dev/null
    jako "$BIN/pg_ctl" -D "$DATA" -l "$DATA/server.log" -w \
        -o "-p $PORT -c listen_addresses=127.0.0.1 -c unix_socket_directories=$DATA" start >/dev/null
    psql -q -h 127.0.0.1 -p "$PORT" -U postgres -c "CREATE DATABASE obsp"
    psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$PORT" -U postgres -d obsp -f schema.sql -f data.sql
    ;;
stop)
    jako "$BIN/pg_ctl" -D "$DATA" -m fast -w stop >/dev/null || true
    rm -rf "$DATA"
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
