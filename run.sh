#!/bin/bash
# Starts the site: the SQL Server stand-in (the schema loaded into a fresh database on first start, or with
# --fresh), the mail sink, and Mono's FastCGI server behind nginx serving ObriFen.Web/src on 127.0.0.1.
# Ports, folders and the site folder can be set through the environment (the tests do so).
cd "$(dirname "$0")"
ROOT=$PWD
SITE_DIR=${SITE_DIR:-$ROOT/ObriFen.Web/src}
DATA_DIR=${DATA_DIR:-$ROOT/data}
SQL_PORT=${SQL_PORT:-14330}
MAIL_PORT=${MAIL_PORT:-2525}
WEB_PORT=${WEB_PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
mkdir -p "$DATA_DIR/nginx"
[ -f ObriFen.Web/src/bin/ObriFen.Web.dll ] && [ -f stubs/SqlServer/bin/SqlServer.dll ] || dotnet build ObriFen.slnx -nologo -v q || exit 1
SQLSERVER="dotnet $ROOT/stubs/SqlServer/bin/SqlServer.dll"
if [ "$1" = "--fresh" ] || [ ! -f "$DATA_DIR/ObriFen.db" ]; then
  rm -f "$DATA_DIR/ObriFen.db"
  $SQLSERVER --data "$DATA_DIR" --load "$SITE_DIR/App_Data/ObriFen.sql" --db ObriFen || exit 1
fi
trap 'kill $(jobs -p) 2>/dev/null' EXIT INT TERM
$SQLSERVER --data "$DATA_DIR" --port $SQL_PORT &
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:$MAIL_PORT -c aiosmtpd.handlers.Debugging stdout > "$DATA_DIR/mail.log" 2>&1 &
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$SITE_DIR" /socket=tcp:127.0.0.1:$FCGI_PORT > "$DATA_DIR/fastcgi.log" 2>&1 &
cat > "$DATA_DIR/nginx/nginx.conf" <<CONF
daemon off;
pid $DATA_DIR/nginx/nginx.pid;
error_log $DATA_DIR/nginx/error.log;
events {}
http {
  log_format st '\$status \$request_method \$request_uri';
  access_log $DATA_DIR/nginx/access.log st;
  client_body_temp_path $DATA_DIR/nginx/body;
  fastcgi_temp_path $DATA_DIR/nginx/fastcgi;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$WEB_PORT;
    root $SITE_DIR;
    charset utf-8;
    rewrite ^/Admin/(.*)\$ /admin/\$1 last;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param HTTP_HOST \$http_host;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
nginx -c "$DATA_DIR/nginx/nginx.conf" &
echo "Site:          http://127.0.0.1:$WEB_PORT/"
echo "Admin login:   http://127.0.0.1:$WEB_PORT/admin/Default.aspx  (admin / admin888)"
echo "Member login:  http://127.0.0.1:$WEB_PORT/User/Login.aspx"
echo "Register:      http://127.0.0.1:$WEB_PORT/Individual/RegionGeRen.aspx (person), /User/Company/Reg_Enterprise.aspx (company), /User/Organization/Inter_reg.aspx (institution)"
echo "Search:        http://127.0.0.1:$WEB_PORT/User/SearchResult.aspx (jobs), /User/SearchCompany.aspx (resumes), /SearchAgencies.aspx, /HrSearch.aspx"
echo "Mail received: $DATA_DIR/mail.log"
wait
