#!/usr/bin/env bash
# 本地 MariaDB：建库、建用户、装入 schema.sql 的表结构（BridaLin.DAL 的 SQL 以大小写混写表名，需 lower_case_table_names=1）
set -e
here="$(cd "$(dirname "$0")" && pwd)"
db="${BRIDALIN_DB:-bridalin}"; user="${BRIDALIN_DB_USER:-bridalin}"; pwd="${BRIDALIN_DB_PWD:-bridalin}"
cnf=/etc/mysql/mariadb.conf.d/99-bridalin.cnf
if [ ! -f "$cnf" ]; then
    printf '[mysqld]\nlower_case_table_names=1\n' > "$cnf"
    service mariadb stop >/dev/null 2>&1 || true
fi
service mariadb start >/dev/null
mysql -uroot -e "DROP DATABASE IF EXISTS \`$db\`; CREATE DATABASE \`$db\` DEFAULT CHARSET utf8mb4;
CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$pwd';
CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$pwd';
GRANT ALL ON \`$db\`.* TO '$user'@'localhost'; GRANT SELECT ON mysql.proc TO '$user'@'localhost'; GRANT SELECT ON mysql.proc TO '$user'@'127.0.0.1'; GRANT ALL ON \`$db\`.* TO '$user'@'127.0.0.1'; FLUSH PRIVILEGES;"
mysql -uroot "$db" < "$here/schema.sql"
