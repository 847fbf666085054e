#!/usr/bin/env bash
# Starts MariaDB (data under $STUBS_RUN/mariadb) and the SQL Server stand-in, loads seed/*.sql in name order, writes
# HKLM\SOFTWARE\ODBC\ODBC.INI\OpenStore (Server, Database) and the NTLM_USER_FILE that Integrated Security needs.
# The SQL login sa (STUB_SQL_USER, STUB_SQL_PASSWORD) is a MariaDB account: the stand-in lets in a SQL login only as
# an account that MariaDB accepts.
# Ports: SQL Server stand-in STUB_PORT_BASE+33, MariaDB STUB_PORT_BASE+6.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$(dirname "$here")")
: "${STUBS_RUN:?}" "${STUB_PORT_BASE:?}" "${MONO_REGISTRY_PATH:?}"
sql_port=$((STUB_PORT_BASE + 33))
db_port=$((STUB_PORT_BASE + 6))
sql_user=sa sql_password=sa-Pass1
data=$STUBS_RUN/mariadb
sock=$STUBS_RUN/mariadb.sock
user=()
[ "$(id -u)" = 0 ] && user=(--user=root)

if [ ! -d "$data/mysql" ]; then
    mkdir -p "$data"
    mariadb-install-db --no-defaults --datadir="$data" --auth-root-authentication-method=normal --skip-test-db \
        "${user[@]}" > "$STUBS_RUN/mariadb-install.log" 2>&1
    fresh=1
fi
"$(command -v mariadbd || echo /usr/sbin/mariadbd)" --no-defaults --datadir="$data" --socket="$sock" --port="$db_port" --bind-address=127.0.0.1 \
    --pid-file="$STUBS_RUN/mariadb.pid" --log-error="$STUBS_RUN/mariadb.log" --lower-case-table-names=1 \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --skip-log-bin \
    --sql-mode=NO_ENGINE_SUBSTITUTION --log-bin-trust-function-creators=1 \
    --innodb-buffer-pool-size=32M --innodb-log-file-size=8M "${user[@]}" >> "$STUBS_RUN/mariadb.log" 2>&1 &
echo $! >> "$STUBS_RUN/pids"
for _ in $(seq 300); do mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1 && break; sleep 0.1; done
mariadb-admin --socket="$sock" -uroot ping >/dev/null

if [ "${fresh:-}" = 1 ]; then
    for f in "$here"/seed/*.sql; do
        { echo "SET @stub_port_base = $STUB_PORT_BASE;"; cat "$f"; } | mariadb --socket="$sock" -uroot \
            || { echo "seed $f failed" >&2; exit 1; }
    done
    mariadb --socket="$sock" -uroot -e "CREATE USER '$sql_user'@'localhost' IDENTIFIED BY '$sql_password';
        GRANT ALL PRIVILEGES ON *.* TO '$sql_user'@'localhost' WITH GRANT OPTION;"
fi

dll=$here/bin/Debug/net10.0/SqlServer.dll
[ -f "$dll" ] || dotnet build "$here/SqlServer.csproj" -nologo -v q -clp:ErrorsOnly >&2
: > "$STUBS_RUN/sqlserver.log"   # emptied first: the wait below looks for the new server's line
(cd "$STUBS_RUN" && exec dotnet "$dll" --port "$sql_port" --socket "$sock" --data "$STUBS_RUN") > "$STUBS_RUN/sqlserver.log" 2>&1 &
pid=$!
echo $pid >> "$STUBS_RUN/pids"
for _ in $(seq 200); do grep -q "stand-in on" "$STUBS_RUN/sqlserver.log" && break; kill -0 $pid 2>/dev/null || break; sleep 0.1; done
kill -0 $pid 2>/dev/null || { echo "SQL Server stand-in did not start: $(tail -3 "$STUBS_RUN/sqlserver.log")" >&2; exit 1; }

# Integrated Security: Mono's SqlClient takes the NTLM credentials (DOMAIN:user:password) from this file.
printf 'STORE:%s:stub\n' "$(id -un)" > "$STUBS_RUN/ntlm_users"
csharp -e "Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\\SOFTWARE\\ODBC\\ODBC.INI\\OpenStore\", \"Server\", \"127.0.0.1,$sql_port\");
Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\\SOFTWARE\\ODBC\\ODBC.INI\\OpenStore\", \"Database\", \"OSTdb\");" >/dev/null
cat >> "$STUBS_RUN/env" <<ENV
export STUB_SQL_PORT=$sql_port
export STUB_SQL_SERVER=127.0.0.1,$sql_port
export STUB_SQL_USER=$sql_user STUB_SQL_PASSWORD=$sql_password
export STUB_MARIADB_SOCKET=$sock
export NTLM_USER_FILE=$STUBS_RUN/ntlm_users
ENV
