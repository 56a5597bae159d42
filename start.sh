#!/usr/bin/env bash
# Starts ZenmeNo: nginx on http://127.0.0.1:PORT/ passing every request to fastcgi-mono-server4.
# Usage: ./start.sh [SITE_FOLDER (default: web/ beside this script)] [PORT (default: 8080)]
# Makes SITE/App_Data/ZenmeNo.db from db/ZenmeNo.sql when it is missing. Stops both servers when it stops.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
site=$(cd "${1:-$here/web}" && pwd)
port=${2:-8080}
mkdir -p "$site/App_Data"
[ -f "$site/App_Data/ZenmeNo.db" ] || sqlite3 "$site/App_Data/ZenmeNo.db" < "$here/db/ZenmeNo.sql"
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
$( [ "$(id -u)" = 0 ] && echo 'user root;' )
worker_processes 1;
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi;
  scgi_temp_path $run/scgi;
  server {
    listen 127.0.0.1:$port;
    root $site;
    index index.aspx;
    charset utf-8;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass unix:$run/fastcgi.sock;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$site"/ /socket=unix:"$run/fastcgi.sock" &
fcgi=$!
nginx -c "$run/nginx.conf" -p "$run" &
web=$!
trap 'kill $fcgi $web 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "ZenmeNo: http://127.0.0.1:$port/"
wait
