#!/bin/sh
# Installs (Debian packages) and starts what SolneNex needs on this machine; safe to run again.
#  - the "MySQL server" of the older layer: MariaDB on port 3306;
#  - the "SQL Server" of the newer layer: MariaDB on port 3307 behind the stand-in's proxy on port
#    1433 (stubs/sqlserver), reached through unixODBC (DSN from data/config.ini, section ODBC);
#  - each server gets its schema file from 017_SolneNex/data.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=${SOLNENEX_RUN:-/var/tmp/solnenex}
INI="$ROOT/017_SolneNex/data/config.ini"
ini() { sed -n "/^\[$1\]/,/^\[/s/^value=//p" "$INI" | head -1; }
DBN=$(ini DBN); DSN=$(ini ODBC)
PKGS="python3 mono-devel mariadb-server mariadb-client odbc-mariadb unixodbc xvfb xauth"
if ! dpkg -s $PKGS >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $PKGS
fi

# start_db NAME PORT SCHEMA: one MariaDB server with its own data folder, names compared
# without case, the project's user and database, and the schema loaded.
start_db() {
  dir="$RUN/$1"; mkdir -p "$dir"
  [ -d "$dir/data/mysql" ] || mariadb-install-db --no-defaults --user=root --datadir="$dir/data" >"$dir/install.log"
  if ! mariadb-admin --socket="$dir/sock" ping >/dev/null 2>&1; then
    mariadbd --no-defaults --user=root --datadir="$dir/data" --socket="$dir/sock" --port=$2 \
      --bind-address=127.0.0.1 --lower-case-table-names=1 --character-set-server=utf8mb4 \
      --pid-file="$dir/pid" --log-error="$dir/error.log" >/dev/null 2>&1 &
    for i in $(seq 60); do mariadb-admin --socket="$dir/sock" ping >/dev/null 2>&1 && break; sleep 1; done
  fi
  mariadb --socket="$dir/sock" <<SQL
DROP USER IF EXISTS ''@'localhost';
CREATE USER IF NOT EXISTS 'YOUR_DB_USER'@'%' IDENTIFIED BY 'YOUR_DB_PASSWORD';
CREATE DATABASE IF NOT EXISTS $DBN CHARACTER SET utf8mb4;
GRANT ALL ON $DBN.* TO 'YOUR_DB_USER'@'%';
SQL
  { echo "$4"; cat "$3"; } | mariadb --socket="$dir/sock" "$DBN"
}
start_db mysql 3306 "$ROOT/017_SolneNex/data/mysql.sql"
start_db sqlserver 3307 "$ROOT/017_SolneNex/data/sqlserver.sql" "SET sql_mode='MSSQL';"

# The SQL Server stand-in: a proxy on port 1433 in front of the server on 3307 that rewrites the
# T-SQL forms MariaDB lacks (SELECT TOP n, IF @@ROWCOUNT = 0).
if ! mariadb-admin --protocol=tcp --host=127.0.0.1 --port=1433 ping >/dev/null 2>&1; then
  python3 "$ROOT/stubs/sqlserver/proxy.py" 1433 3307 >>"$RUN/sqlserver/proxy.log" 2>&1 &
  for i in $(seq 30); do mariadb-admin --protocol=tcp --host=127.0.0.1 --port=1433 ping >/dev/null 2>&1 && break; sleep 1; done
fi

# The DSN of the newer layer, at the stand-in's proxy: T-SQL's bracketed names through sql_mode
# MSSQL.
cat > /etc/odbc.ini <<ODBC
[$DSN]
Driver=MariaDB Unicode
Server=127.0.0.1
Port=1433
Database=$DBN
User=YOUR_DB_USER
Password=YOUR_DB_PASSWORD
InitStmt=SET sql_mode='MSSQL'
ODBC
