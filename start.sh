#!/usr/bin/env bash
# Starts OBNENO on http://127.0.0.1:${PORT:-8080}/ : installs what it needs, builds, creates the database from the
# T-SQL scripts when it is missing, sets up the printer stand-in (CUPS' PDF queue) and runs fastcgi-mono-server4
# behind nginx until stopped.
#   PORT (8080), FCGI_PORT (PORT+1000), WEBROOT (OBNENO/src), NO_BUILD=1 skips the build.
set -e
here=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1000))}
WEBROOT=$(cd "${WEBROOT:-$here/OBNENO/src}" && pwd)
RUN_DIR=${RUN_DIR:-/tmp/obneno-$PORT}

"$here/setup.sh"
[ -n "$NO_BUILD" ] || dotnet build "$here/OBNENO.slnx" -nologo -v q

if [ ! -f "$WEBROOT/App_Data/OBNENO.db" ]; then
  mono "$WEBROOT/bin/SqlServerStandIn.exe" "$WEBROOT/App_Data/OBNENO.db" \
    "$WEBROOT/App_Data/OBNENO.schema.sql" "$WEBROOT/App_Data/OBNENO.seed.sql"
fi

# The printer stand-in: a CUPS queue that prints into PDF files under /var/spool/cups-pdf/<user>/.
if [ "$(id -u)" = 0 ]; then
  sed -i 's|^#\?Out .*|Out /var/spool/cups-pdf/${USER}|' /etc/cups/cups-pdf.conf
  if ! lpstat -r 2>/dev/null | grep -qx 'scheduler is running'; then
    /usr/sbin/cupsd || true
    for i in $(seq 50); do lpstat -r 2>/dev/null | grep -qx 'scheduler is running' && break; sleep 0.2; done
  fi
  lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -o printer-is-shared=false
  lpadmin -d PDF
fi

mkdir -p "$RUN_DIR/temp"
cat > "$RUN_DIR/nginx.conf" <<CONF
daemon off;
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/error.log;
events {}
http {
  access_log $RUN_DIR/access.log;
  client_body_temp_path $RUN_DIR/temp/body;
  fastcgi_temp_path $RUN_DIR/temp/fastcgi;
  proxy_temp_path $RUN_DIR/temp/proxy;
  uwsgi_temp_path $RUN_DIR/temp/uwsgi;
  scgi_temp_path $RUN_DIR/temp/scgi;
  client_max_body_size 10m;
  server {
    listen 127.0.0.1:$PORT;
    root $WEBROOT;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF

fastcgi-mono-server4 /applications=/:"$WEBROOT" /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN_DIR/fastcgi.log" 2>&1 &
fcgi=$!
trap 'kill $fcgi 2>/dev/null' EXIT
trap 'exit 0' INT TERM
echo "OBNENO: http://127.0.0.1:$PORT/"
nginx -c "$RUN_DIR/nginx.conf" -p "$RUN_DIR" &
wait $!
