#!/usr/bin/env bash
# Starts the demo's private MariaDB on 127.0.0.1:3307 (data in db/data) unless it already answers,
# and loads db/demo.sql when it makes the database.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
data="$here/data"
sock="$data/mysqld.sock"
client() { mariadb --socket="$sock" -uroot "$@"; }
if client -e 'SELECT 1' >/dev/null 2>&1; then exit 0; fi
if [ ! -d "$data/mysql" ]; then
  mkdir -p "$data"
  mariadb-install-db --user=root --datadir="$data" --lower-case-table-names=1 >/dev/null
fi
(mariadbd --user=root --datadir="$data" --socket="$sock" --port=3307 --bind-address=127.0.0.1 \
  --lower-case-table-names=1 --skip-name-resolve --pid-file="$data/mysqld.pid" >"$data/mysqld.log" 2>&1 &)
for _ in $(seq 60); do client -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
if ! client -e 'USE demo' >/dev/null 2>&1; then
  client -e "CREATE DATABASE demo; CREATE USER IF NOT EXISTS 'demo'@'%' IDENTIFIED BY 'demo'; GRANT ALL ON demo.* TO 'demo'@'%';"
  client demo < "$here/demo.sql"
fi
