#!/usr/bin/env bash
# Starts the SQL Server stand-in: MariaDB in its MSSQL mode on 127.0.0.1:33306, its data under
# /tmp, then (re)loads stubs/baza.sql (the accounting system's tables and sample data) and the
# program's own view, src/vwTworZstSprzEX.sql. Running it again reloads the data.
set -euo pipefail
cd "$(dirname "$0")/.."
KATALOG=/tmp/sprzedaz-mariadb
GNIAZDO=$KATALOG/mysqld.sock

if ! mariadb-admin --no-defaults --socket=$GNIAZDO -u root ping > /dev/null 2>&1; then
    if [ ! -d $KATALOG/dane/mysql ]; then
        mkdir -p $KATALOG
        mariadb-install-db --no-defaults --skip-test-db --auth-root-authentication-method=normal \
            --user=root --datadir=$KATALOG/dane > $KATALOG/install.log
    fi
    # T-SQL's square brackets need the MSSQL mode; one query writes one alias as DOK and Dok.
    setsid mariadbd --no-defaults --user=root --datadir=$KATALOG/dane --socket=$GNIAZDO \
        --pid-file=$KATALOG/mysqld.pid --port=33306 --bind-address=127.0.0.1 \
        --character-set-server=utf8mb4 --sql-mode=MSSQL --lower-case-table-names=1 \
        > $KATALOG/mysqld.log 2>&1 < /dev/null &
    for i in $(seq 30); do
        mariadb-admin --no-defaults --socket=$GNIAZDO -u root ping > /dev/null 2>&1 && break
        sleep 1
    done
fi

mariadb --no-defaults --socket=$GNIAZDO -u root --default-character-set=utf8mb4 < stubs/baza.sql
mariadb --no-defaults --socket=$GNIAZDO -u root --default-character-set=utf8mb4 dbo < src/vwTworZstSprzEX.sql
