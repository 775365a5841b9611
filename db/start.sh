#!/usr/bin/env bash
# Starts the project's MariaDB on 127.0.0.1:3307 with its own data dir (.mariadb/) and loads
# db/talnerix_gpdb.sql when the schema is missing. Safe to run again while the server is up.
set -euo pipefail
cd "$(dirname "$0")/.."
export PATH="$PATH:/usr/sbin"
DATA="$PWD/.mariadb"
SOCK="$DATA/mariadb.sock"
PORT=3307
if ! command -v mariadbd >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server mariadb-client >/dev/null
fi
if ! mariadb-admin --socket="$SOCK" -uroot ping >/dev/null 2>&1; then
    if [ ! -d "$DATA/data/mysql" ]; then
        mkdir -p "$DATA/data"
        mariadb-install-db --user=root --datadir="$DATA/data" --auth-root-authentication-method=normal --skip-test-db >"$DATA/install.log" 2>&1
    fi
    nohup mariadbd --no-defaults --user=root --datadir="$DATA/data" --bind-address=127.0.0.1 --port=$PORT \
        --socket="$SOCK" --pid-file="$DATA/mariadb.pid" --lower-case-table-names=1 --skip-name-resolve \
        >"$DATA/mariadb.log" 2>&1 &
    for _ in $(seq 60); do
        mariadb-admin --socket="$SOCK" -uroot ping >/dev/null 2>&1 && break
        sleep 1
    done
fi
if [ -z "$(mariadb --socket="$SOCK" -uroot -N -e "SHOW DATABASES LIKE 'talnerix_gpdb'")" ]; then
    mariadb --socket="$SOCK" -uroot < db/talnerix_gpdb.sql
fi
echo "MariaDB is up on 127.0.0.1:$PORT"
