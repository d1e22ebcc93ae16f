#!/usr/bin/env bash
# ./run.sh build | start | stop | test
# start: MariaDB (port 3388), fastcgi-mono-server4 (9088) and nginx (8088) on 127.0.0.1, with the
# schema and the sample rows loaded; test: build, start, run the tests, stop.
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
run=$root/.run
url=http://127.0.0.1:8088/SMS_ManagerSettings.aspx

build() {
    npm install --no-audit --no-fund --silent
    mkdir -p src/Scripts
    cp node_modules/jquery/dist/jquery.min.js src/Scripts/
    dotnet build Site.csproj -c Release -v q -nologo
}

start() {
    mkdir -p "$run/nginx"
    [ -d "$run/db" ] || mariadb-install-db --user=root --datadir="$run/db" --auth-root-authentication-method=socket >"$run/db-install.log"
    mariadbd --user=root --datadir="$run/db" --socket="$run/db.sock" --pid-file="$run/db.pid" \
        --bind-address=127.0.0.1 --port=3388 --log-error="$run/db.log" &
    for _ in $(seq 60); do mariadb-admin --socket="$run/db.sock" ping >/dev/null 2>&1 && break; sleep 1; done
    mariadb --socket="$run/db.sock" -e "CREATE DATABASE IF NOT EXISTS erp;
        CREATE USER IF NOT EXISTS 'erp'@'127.0.0.1' IDENTIFIED BY 'erp';
        GRANT ALL ON erp.* TO 'erp'@'127.0.0.1';"
    mariadb --socket="$run/db.sock" erp <src/App_Data/schema.sql
    mariadb --socket="$run/db.sock" erp <stubs/sample_data.sql
    fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9088 >"$run/fastcgi.log" 2>&1 &
    echo $! >"$run/fastcgi.pid"
    cat >"$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/nginx/body;
    fastcgi_temp_path $run/nginx/fastcgi;
    proxy_temp_path $run/nginx/proxy;
    server {
        listen 127.0.0.1:8088;
        location / {
            root $root/src;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9088;
        }
    }
}
CONF
    nginx -p "$run/nginx" -c "$run/nginx.conf" -e "$run/nginx/error.log"
    for _ in $(seq 120); do curl -sf -o /dev/null "$url" && break; sleep 1; done
    curl -sf -o /dev/null "$url"
    echo "Open $url"
}

stop() {
    [ -f "$run/nginx.pid" ] && nginx -p "$run/nginx" -c "$run/nginx.conf" -e "$run/nginx/error.log" -s stop || true
    [ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" 2>/dev/null || true
    [ -f "$run/db.pid" ] && kill "$(cat "$run/db.pid")" 2>/dev/null || true
    rm -f "$run/fastcgi.pid"
}

case "${1:-}" in
build) build ;;
start) build; start ;;
stop) stop ;;
test)
    build
    start
    trap stop EXIT
    dotnet test tests/SmsSettings.Tests -v q -nologo
    node --test tests/script.test.js
    ;;
*) echo "usage: $0 build|start|stop|test" >&2; exit 2 ;;
esac
