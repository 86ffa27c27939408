#!/bin/sh
# Installs (Debian packages) and starts what SolneNex needs on this machine; safe to run again.
#  - the "MySQL server" of the older layer: MariaDB on port 3306;
#  - the "SQL Server" of the newer layer: MariaDB on port 3307 behind the stand-in's proxy on port
#    1433 (stubs/sqlserver), reached through unixODBC (DSN from data/config.ini, section ODBC);
#  - each server gets its schema file from SolneNex/data;
#  - the mail server of frmChangePW (smtp.gmail.com): the stand-in in stubs/smtp on this machine.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=${SOLNENEX_RUN:-/var/tmp/solnenex}
INI="$ROOT/SolneNex/data/config.ini"
ini() { sed -n "/^\[$1\]/,/^\[/s/^value=//p" "$INI" | head -1; }
DBN=$(ini DBN); DSN=$(ini ODBC)
PKGS="python3 mono-devel ca-certificates-mono openssl mariadb-server mariadb-client odbc-mariadb unixodbc xvfb xauth"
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
start_db mysql 3306 "$ROOT/SolneNex/data/mysql.sql"
start_db sqlserver 3307 "$ROOT/SolneNex/data/sqlserver.sql" "SET sql_mode='MSSQL';"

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

# The mail server of frmChangePW (smtp.gmail.com, port 25, STARTTLS): that name points at this
# machine, where stubs/smtp answers with a certificate made for it and trusted by the system and by
# Mono; each message it takes is kept in $RUN/smtp/mail.
SMTP="$RUN/smtp"; mkdir -p "$SMTP/mail"
grep -q "[[:space:]]smtp.gmail.com\$" /etc/hosts || echo "127.0.0.1 smtp.gmail.com" >>/etc/hosts
[ -f "$SMTP/cert.pem" ] || openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=smtp.gmail.com \
  -addext subjectAltName=DNS:smtp.gmail.com -keyout "$SMTP/key.pem" -out "$SMTP/cert.pem" 2>/dev/null
if ! cmp -s "$SMTP/cert.pem" /usr/local/share/ca-certificates/solnenex-smtp.crt; then
  cp "$SMTP/cert.pem" /usr/local/share/ca-certificates/solnenex-smtp.crt
  update-ca-certificates >/dev/null 2>&1
  cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
fi
up() { python3 -c "import socket; socket.create_connection(('127.0.0.1', 25), 1)" 2>/dev/null; }
if ! up; then
  python3 "$ROOT/stubs/smtp/smtp.py" "$SMTP/cert.pem" "$SMTP/key.pem" "$SMTP/mail" >>"$SMTP/smtp.log" 2>&1 &
  for i in $(seq 30); do up && break; sleep 1; done
fi
