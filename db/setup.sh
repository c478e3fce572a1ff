#!/bin/sh
# Starts MariaDB on loopback when it is not running, creates the database user that the program
# and the tests log in with (branding/branding), and loads the sample database "branding"
# (db/schema.sql, the stand-ins' stubs/stubs.sql and db/sample.sql) when it is missing.
set -e
cd "$(dirname "$0")/.."
if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1 || true
    for i in $(seq 30); do
        mysqladmin ping >/dev/null 2>&1 && break
        sleep 1
    done
    mysqladmin ping >/dev/null
fi
mysql -u root -e "CREATE USER IF NOT EXISTS 'branding'@'localhost' IDENTIFIED BY 'branding';
                  GRANT ALL PRIVILEGES ON \`branding%\`.* TO 'branding'@'localhost';"
if ! mysql -u root -e "USE branding" 2>/dev/null; then
    mysql -u root -e "CREATE DATABASE branding CHARACTER SET utf8mb4"
    cat db/schema.sql stubs/stubs.sql db/sample.sql | mysql -u root branding
    echo "Loaded the sample database 'branding'."
fi
