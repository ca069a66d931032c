#!/bin/bash
# Stand-in for the ERP's MS SQL Server: MariaDB in MS SQL mode on 127.0.0.1:3307 with the database
# erp (user korekta, password korekta), loaded from erp.sql beside this file.
set -e
DIR=/tmp/korekta-mariadb
if [ ! -d $DIR/mysql ]; then
  mkdir -p $DIR
  mariadb-install-db --user=root --datadir=$DIR --auth-root-authentication-method=normal >/dev/null
fi
if ! mariadb-admin --socket=$DIR/sock ping >/dev/null 2>&1; then
  mariadbd --user=root --datadir=$DIR --socket=$DIR/sock --port=3307 --bind-address=127.0.0.1 --sql-mode=MSSQL >$DIR/log 2>&1 &
  for i in $(seq 60); do mariadb-admin --socket=$DIR/sock ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb --socket=$DIR/sock -e "CREATE DATABASE IF NOT EXISTS erp CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS 'korekta'@'localhost' IDENTIFIED BY 'korekta'; GRANT ALL ON erp.* TO 'korekta'@'localhost';"
mariadb --socket=$DIR/sock --default-character-set=utf8mb4 erp < "$(dirname "$0")/erp.sql"
