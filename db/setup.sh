#!/bin/bash
# Starts MariaDB on 127.0.0.1:3306 with its own data folder (once), creates the databases and the
# logins that the program's connection strings name, and loads every db/*.sql in name order.
# Every .sql file is re-runnable: tables with IF NOT EXISTS, procedures with CREATE OR REPLACE.
set -e
cd "$(dirname "$0")"
DATA=${DB_DATA:-/tmp/programadorbbb-mariadb}
SOCK=$DATA/mysqld.sock
if ! mariadb-admin --socket="$SOCK" -uroot ping >/dev/null 2>&1; then
  if [ ! -d "$DATA/mysql" ]; then
    mkdir -p "$DATA"
    mariadb-install-db --user=root --datadir="$DATA" --auth-root-authentication-method=normal >/dev/null
  fi
  (mariadbd --user=root --datadir="$DATA" --socket="$SOCK" --bind-address=127.0.0.1 --port=3306 \
     --pid-file="$DATA/mysqld.pid" --log-error="$DATA/error.log" \
     --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >/dev/null 2>&1 &)
  for i in $(seq 1 60); do
    mariadb-admin --socket="$SOCK" -uroot ping >/dev/null 2>&1 && break
    sleep 0.5
  done
fi
SQL="mariadb --socket=$SOCK -uroot --default-character-set=utf8mb4"
$SQL < logins.sql
shopt -s nullglob
for f in [0-9]*.sql; do
  $SQL ProgramadorBBB < "$f"
done
echo "MariaDB ready on 127.0.0.1:3306 (database ProgramadorBBB)"
