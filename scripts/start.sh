#!/usr/bin/env bash
# Starts the site on http://127.0.0.1:PORT/ and keeps it in the foreground (Ctrl-C stops it):
# builds src/, makes the database from db/schema.sql where it is missing (FRESH=1 makes it anew),
# then runs fastcgi-mono-server4 behind nginx, both on loopback. Mail is written to .run/PORT/mail.
# Usage: scripts/start.sh [port] [database]      (defaults: 8080 site)
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
PORT=${1:-8080}
DB=${2:-site}
RUN=$ROOT/.run/$PORT
FCGI_PORT=$((PORT + 1000))

pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
psql_admin() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"; }
[ -n "$(psql_admin -c "SELECT 1 FROM pg_roles WHERE rolname = 'site'")" ] ||
    psql_admin -c "CREATE ROLE site LOGIN PASSWORD 'site'"
[ -z "${FRESH:-}" ] || psql_admin -c "DROP DATABASE IF EXISTS \"$DB\""
if [ -z "$(psql_admin -c "SELECT 1 FROM pg_database WHERE datname = '$DB'")" ]; then
    psql_admin -c "CREATE DATABASE \"$DB\" OWNER site ENCODING 'UTF8' TEMPLATE template0"
    PGPASSWORD=site psql -h 127.0.0.1 -U site -d "$DB" -v ON_ERROR_STOP=1 -q -f "$ROOT/db/schema.sql"
fi

dotnet build "$ROOT/src/Web.UI.csproj" -nologo -v q

mkdir -p "$RUN/mail" "$RUN/tmp" "$ROOT/src/files"
cat > "$ROOT/src/connectionStrings.config" <<XML
<connectionStrings>
  <add name="DatabaseEntities" connectionString="Host=127.0.0.1;Database=$DB;Username=site;Password=site" />
</connectionStrings>
XML
cat > "$ROOT/src/smtp.config" <<XML
<smtp deliveryMethod="SpecifiedPickupDirectory" from="web@localhost">
  <specifiedPickupDirectory pickupDirectoryLocation="$RUN/mail" />
</smtp>
XML
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
    include /etc/nginx/mime.types;
    access_log off;
    client_max_body_size 20m;
    client_body_temp_path $RUN/tmp/body;
    fastcgi_temp_path $RUN/tmp/fastcgi;
    proxy_temp_path $RUN/tmp/proxy;
    uwsgi_temp_path $RUN/tmp/uwsgi;
    scgi_temp_path $RUN/tmp/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $ROOT/src;
        location ~* \.(css|js|png|jpe?g|gif|ico|pdf|zip|docx?|xlsx?)\$ {
            try_files \$uri =404;
        }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF

nginx -c "$RUN/nginx.conf" &
NGINX=$!
trap 'kill $NGINX 2>/dev/null' EXIT
echo "The site: http://127.0.0.1:$PORT/ (database $DB)"
fastcgi-mono-server4 /applications=/:"$ROOT/src/" /socket=tcp:127.0.0.1:$FCGI_PORT
