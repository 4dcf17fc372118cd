#!/usr/bin/env bash
# Starts BririRa: builds if needed, installs what is missing, creates the database from App_Data's SQL when it is
# missing, and starts fastcgi-mono-server4 and nginx on 127.0.0.1:$PORT (default 8080). `start.sh stop` ends them.
#   SITE_DIR  the site root to serve (default 001_BririRa/web)      PORT  nginx's port (default 8080)
#   RUN_DIR   where pid files, logs, nginx.conf and the stand-ins' mail go (default .run/$PORT)   NO_BUILD=1 skips the build
# The stand-ins (stubs/StandIns) listen on 127.0.0.1:$PORT+2000 (HTTP) and $PORT+3000 (SMTP); the site finds them
# through StandIns.config (appSettings) and the database's mail settings, both written here.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
PORT=${PORT:-8080}
SITE_DIR=${SITE_DIR:-$root/001_BririRa/web}
RUN_DIR=${RUN_DIR:-$root/.run/$PORT}
mkdir -p "$RUN_DIR/tmp"

stop() {
  for p in nginx fastcgi standins; do
    if [ -f "$RUN_DIR/$p.pid" ]; then
      pid=$(cat "$RUN_DIR/$p.pid"); kill "$pid" 2>/dev/null || true
      for i in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done   # its ports are free again
    fi
    rm -f "$RUN_DIR/$p.pid"
  done
}
if [ "$1" = stop ]; then stop; echo "stopped"; exit 0; fi
stop

bash "$root/scripts/install.sh"
[ -n "$NO_BUILD" ] || bash "$root/scripts/build.sh"

STUB_PORT=$((PORT + 2000)); SMTP_PORT=$((PORT + 3000))
cat >"$SITE_DIR/StandIns.config" <<CONF
<?xml version="1.0" encoding="utf-8"?>
<!-- written by scripts/start.sh: the local stand-ins of the remote services -->
<appSettings>
  <add key="StandInUrl" value="http://127.0.0.1:$STUB_PORT/" />
</appSettings>
CONF

db="$SITE_DIR/App_Data/DSShop.db"
if [ ! -f "$db" ]; then
  python3 - "$db" "$SITE_DIR/App_Data" <<'PY'
import glob, os, sqlite3, sys
con = sqlite3.connect(sys.argv[1])
for kind in ("Schema", "Seed"):
    for f in sorted(glob.glob(os.path.join(sys.argv[2], kind + "*.sql"))):
        con.executescript(open(f, encoding="utf-8").read())
con.commit()
PY
fi
python3 - "$db" "$SMTP_PORT" <<'PY'
import sqlite3, sys
con = sqlite3.connect(sys.argv[1])
con.execute("UPDATE DS_ConfigInf SET SMTPServer = '127.0.0.1', MailPort = ?", (int(sys.argv[2]),))
con.commit()
PY

mkdir -p "$RUN_DIR/mail"
nohup mono "$root/stubs/StandIns/bin/StandIns.exe" $STUB_PORT $SMTP_PORT "$RUN_DIR/mail" >"$RUN_DIR/standins.log" 2>&1 &
echo $! >"$RUN_DIR/standins.pid"

FCGI_PORT=$((PORT + 1000))
export MONO_IOMAP=all
nohup fastcgi-mono-server4 /applications=/:"$SITE_DIR" /socket=tcp:127.0.0.1:$FCGI_PORT \
  >"$RUN_DIR/fastcgi.log" 2>&1 &
echo $! >"$RUN_DIR/fastcgi.pid"

cat >"$RUN_DIR/nginx.conf" <<CONF
worker_processes 1;
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/nginx-error.log;
events { worker_connections 256; }
http {
  access_log off;
  client_body_temp_path $RUN_DIR/tmp/body; proxy_temp_path $RUN_DIR/tmp/proxy; fastcgi_temp_path $RUN_DIR/tmp/fastcgi;
  uwsgi_temp_path $RUN_DIR/tmp/uwsgi; scgi_temp_path $RUN_DIR/tmp/scgi;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE_DIR;
    index Index.aspx index.htm;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_index Index.aspx;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
nginx -c "$RUN_DIR/nginx.conf" -p "$RUN_DIR"
for i in $(seq 1 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/Web.config" 2>/dev/null || true)
  [ -n "$code" ] && [ "$code" != 000 ] && [ "$code" != 502 ] && break
  sleep 0.5
done
echo "BririRa is running: http://127.0.0.1:$PORT/  (admin: http://127.0.0.1:$PORT/Admin/Index.aspx)"
