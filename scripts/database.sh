#!/usr/bin/env bash
# Starts or stops the databases Core reaches as SQL Server: a private MariaDB (Debian's
# mariadb-server, not the system service) on 127.0.0.1 with a fresh data folder under
# .work/database, the schema of Core/db loaded (the numbered files into FenixDemo in order,
# sat.sql into SAT), and the SQL Server stand-in (stubs/SqlServerStandIn) in front of it.
# Beside them, the printer: a private CUPS scheduler (Debian's cups-daemon, not the system service)
# with its folders under .work/database/cups, listening only on the socket cups.sock there, with one
# queue "Caja" that keeps its jobs and their documents (PreserveJobFiles) in the spool folder.
#   scripts/database.sh start   -> writes .work/connection.env (CORE_CONNECTION, CORE_SAT_CONNECTION,
#                                  CUPS_SERVER)
#   scripts/database.sh stop
# Settings (environment): CFDI_MARIADB_PORT (13306), CFDI_SQL_PORT (14330),
# CFDI_DB_USER (sa), CFDI_DB_PASSWORD (Cfdi.Demo.2026), CFDI_DB_WORK (.work/database).
set -uo pipefail
cd "$(dirname "$0")/.."
ROOT=$PWD
W=${CFDI_DB_WORK:-$ROOT/.work/database}
export CFDI_MARIADB_PORT=${CFDI_MARIADB_PORT:-13306} CFDI_SQL_PORT=${CFDI_SQL_PORT:-14330}
DB_USER=${CFDI_DB_USER:-sa}
DB_PASSWORD=${CFDI_DB_PASSWORD:-Cfdi.Demo.2026}
PORTAL_DB=FenixDemo
SAT_DB=SAT
PROJECT=stubs/SqlServerStandIn/SqlServerStandIn.csproj
EXE=stubs/SqlServerStandIn/bin/Debug/net48/SqlServerStandIn.exe
SOCK=$W/mariadb.sock
MARIADBD=$(command -v mariadbd || echo /usr/sbin/mariadbd)
CUPS=$(realpath -m "$W/cups")
export CUPS_SERVER=$CUPS/cups.sock

alive() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }
port_open() { timeout 2 bash -c "exec 3<>/dev/tcp/127.0.0.1/$1" 2>/dev/null; }
sql() { timeout 120 mariadb --no-defaults -S "$SOCK" -uroot "$@"; }

# Waits up to $2 seconds for the command in $1; on failure prints the log $3 and stops.
wait_for() {
    for _ in $(seq "$2"); do eval "$1" && return 0; sleep 1; done
    echo "database.sh: timed out waiting for: $1" >&2; tail -n 30 "$3" >&2; stop; exit 1
}

stop_pid() {
    alive "$1" || { rm -f "$1"; return 0; }
    local pid; pid=$(cat "$1"); kill "$pid" 2>/dev/null
    for _ in $(seq 30); do kill -0 "$pid" 2>/dev/null || break; sleep 1; done
    kill -9 "$pid" 2>/dev/null; rm -f "$1"
}

stop() {
    stop_pid "$W/standin.pid"
    stop_pid "$W/mariadb.pid"
    stop_pid "$W/cupsd.pid"
}

load() {
    [ -f "$2" ] || { echo "database.sh: $2 not found" >&2; return; }
    sql "$1" <"$2" || { echo "database.sh: loading $2 failed" >&2; stop; exit 1; }
}

start_mariadb() {
    rm -rf "$W/data"; mkdir -p "$W/data"
    local me; me=$(id -un)
    timeout 120 mariadb-install-db --no-defaults --datadir="$W/data" --user="$me" \
        --auth-root-authentication-method=socket --auth-root-socket-user="$me" \
        --skip-test-db >"$W/install.log" 2>&1 || { cat "$W/install.log" >&2; exit 1; }
    setsid "$MARIADBD" --no-defaults --datadir="$W/data" --user="$me" --socket="$SOCK" \
        --pid-file="$W/mariadb.pid" --log-error="$W/mariadb.log" \
        --bind-address=127.0.0.1 --port="$CFDI_MARIADB_PORT" --skip-name-resolve \
        --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
        --innodb-buffer-pool-size=64M --skip-log-bin --log-bin-trust-function-creators=1 \
        </dev/null >/dev/null 2>&1 &
    echo $! >"$W/mariadb.pid"
    wait_for "sql -e 'SELECT 1' >/dev/null 2>&1" 60 "$W/mariadb.log"
    sql <<EOF || { stop; exit 1; }
CREATE DATABASE \`$PORTAL_DB\`;
CREATE DATABASE \`$SAT_DB\`;
CREATE USER '$DB_USER'@'%' IDENTIFIED BY '$DB_PASSWORD';
GRANT ALL ON *.* TO '$DB_USER'@'%' WITH GRANT OPTION;
EOF
    local f
    for f in Core/db/[0-9]*.sql; do load "$PORTAL_DB" "$f"; done
    load "$SAT_DB" Core/db/sat.sql
}

start_standin() {
    if [ ! -f "$EXE" ] || [ -n "$(find stubs/SqlServerStandIn -name '*.cs' -newer "$EXE")" ]; then
        if command -v flock >/dev/null; then
            flock /tmp/build.lock dotnet build "$PROJECT" -nologo -v q >"$W/build.log" 2>&1
        else
            dotnet build "$PROJECT" -nologo -v q >"$W/build.log" 2>&1
        fi || { cat "$W/build.log" >&2; stop; exit 1; }
    fi
    setsid mono "$EXE" </dev/null >"$W/standin.log" 2>&1 &
    echo $! >"$W/standin.pid"
    wait_for "port_open $CFDI_SQL_PORT" 60 "$W/standin.log"
}

start_cups() {
    rm -rf "$CUPS"; mkdir -p "$CUPS/spool" "$CUPS/cache" "$CUPS/state" "$CUPS/tmp"
    printf '%s\n' "Listen $CUPS_SERVER" "Browsing No" "WebInterface No" "PreserveJobFiles Yes" \
        "DefaultAuthType None" "<Policy default>" "<Limit All>" "Order deny,allow" "</Limit>" "</Policy>" >"$CUPS/cupsd.conf"
    printf '%s\n' "ServerRoot $CUPS" "RequestRoot $CUPS/spool" "CacheDir $CUPS/cache" "StateDir $CUPS/state" \
        "TempDir $CUPS/tmp" "ErrorLog $CUPS/error_log" "AccessLog $CUPS/access_log" "PageLog $CUPS/page_log" \
        "Printcap $CUPS/printcap" "SystemGroup root" >"$CUPS/cups-files.conf"
    setsid /usr/sbin/cupsd -f -c "$CUPS/cupsd.conf" -s "$CUPS/cups-files.conf" </dev/null >"$CUPS/cupsd.out" 2>&1 &
    echo $! >"$W/cupsd.pid"
    wait_for "lpstat -r 2>/dev/null | grep -qx 'scheduler is running'" 30 "$CUPS/error_log"
    lpadmin -p Caja -E -v file:///dev/null || { stop; exit 1; }
}

start() {
    mkdir -p "$W" "$ROOT/.work"
    alive "$W/mariadb.pid" || { stop_pid "$W/standin.pid"; start_mariadb; }
    alive "$W/standin.pid" || start_standin
    alive "$W/cupsd.pid" || start_cups
    local server="Data Source=127.0.0.1,$CFDI_SQL_PORT;User ID=$DB_USER;Password=$DB_PASSWORD;Encrypt=False"
    {
        echo "export CORE_CONNECTION='$server;Initial Catalog=$PORTAL_DB;'"
        echo "export CORE_SAT_CONNECTION='$server;Initial Catalog=$SAT_DB;'"
        echo "export CUPS_SERVER='$CUPS_SERVER'"
    } >"$ROOT/.work/connection.env"
    cat "$ROOT/.work/connection.env"
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
