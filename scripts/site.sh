#!/usr/bin/env bash
# Serves one ASP.NET site folder (markup, web.config, bin/) at http://127.0.0.1:<port>/ through Mono's
# fastcgi-mono-server4 behind nginx (xsp4 does not start under Mono 6.8).
#   bash scripts/site.sh <folder>/web <port>        start (returns once the site answers)
#   bash scripts/site.sh <folder>/web <port> stop   stop
set -euo pipefail
dir=$(readlink -f "$1"); port=$2; fport=$((port + 20000))
run=/tmp/sbcc-site-$port
if [ "${3:-}" = stop ]; then
  for f in nginx fastcgi; do
    pid=$(cat "$run/$f.pid" 2>/dev/null || true)
    [ -n "$pid" ] && kill "$pid" 2>/dev/null && tail --pid="$pid" -f /dev/null 2>/dev/null || true
  done
  exit 0
fi
mkdir -p "$run"
cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/error.log;
events { worker_connections 256; }
http {
  access_log $run/access.log;
  client_body_temp_path $run/body; fastcgi_temp_path $run/fastcgi; proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi; scgi_temp_path $run/scgi;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$port;
    root $dir;
    index default.aspx Default.aspx index.html;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$fport;
    }
  }
}
CONF
# The code logs through 009's EventLogger: Mono's file event log with the product's sources registered.
bash "$(dirname "$0")/eventlog.sh" "$run/eventlog" >/dev/null
MONO_IOMAP=all MONO_EVENTLOG_TYPE=local:$run/eventlog nohup fastcgi-mono-server4 /applications=/:"$dir" /socket=tcp:127.0.0.1:$fport \
  > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"
nginx -c "$run/nginx.conf"
for i in $(seq 1 120); do
  code=$(curl -s -o /dev/null -w "%{http_code}" "http://127.0.0.1:$port/" || true)
  [ "$code" != 502 ] && [ "$code" != 000 ] && break
  sleep 1
done
if [ "$code" = 502 ] || [ "$code" = 000 ]; then echo "site $dir did not answer on port $port" >&2; exit 1; fi
echo "site $dir at http://127.0.0.1:$port/"
