#!/bin/bash
# Uruchamia MariaDB (pakiet Debiana) na 127.0.0.1:3306 i zakłada użytkownika programu
# taltarel / taltarel z prawem tworzenia baz. Można wywoływać wielokrotnie.
set -e
if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
    (mariadbd-safe --bind-address=127.0.0.1 --port=3306 >/dev/null 2>&1 &)
    for i in $(seq 1 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "CREATE USER IF NOT EXISTS 'taltarel'@'localhost' IDENTIFIED BY 'taltarel';
CREATE USER IF NOT EXISTS 'taltarel'@'127.0.0.1' IDENTIFIED BY 'taltarel';
GRANT ALL PRIVILEGES ON *.* TO 'taltarel'@'localhost';
GRANT ALL PRIVILEGES ON *.* TO 'taltarel'@'127.0.0.1';
FLUSH PRIVILEGES;"
