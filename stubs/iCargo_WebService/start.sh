#!/usr/bin/env bash
# 替身 (stand-in) 的启动脚本：产品后台 iCargo_WebService 由 fastcgi-mono-server4 运行，nginx 在 127.0.0.1:$ICARGO_PORT (默认 8080) 上转发。
# bash start.sh       建库 (若 App_Data/iCargo.db 不存在)、启动并等到服务应答
# bash start.sh stop  停止
set -eu
here=$(cd "$(dirname "$0")" && pwd)
run="$here/run"
port="${ICARGO_PORT:-8080}"
stop() {
  [ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null || true
  [ -f "$run/mono.pid" ] && kill "$(cat "$run/mono.pid")" 2>/dev/null || true
  rm -f "$run/nginx.pid" "$run/mono.pid"
}
stop
[ "${1:-}" = stop ] && exit 0
mkdir -p "$run" "$here/App_Data"
[ -f "$here/App_Data/iCargo.db" ] || sqlite3 "$here/App_Data/iCargo.db" < "$here/schema.sql"
rm -f "$run/fastcgi.sock"
fastcgi-mono-server4 /applications=/iCargo_WebService:"$here" /socket=unix /filename="$run/fastcgi.sock" > "$run/mono.log" 2>&1 &
echo $! > "$run/mono.pid"
cat > "$run/nginx.conf" <<CONF
user root;
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi;
  scgi_temp_path $run/scgi;
  server {
    listen 127.0.0.1:$port;
    root $here;
    location /iCargo_WebService/ {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME $here\$fastcgi_script_name;
      fastcgi_pass unix:$run/fastcgi.sock;
    }
  }
}
CONF
nginx -c "$run/nginx.conf" -p "$run" -e "$run/nginx.log"
for i in $(seq 1 120); do
  curl -sf "http://127.0.0.1:$port/iCargo_WebService/Service.asmx?wsdl" > /dev/null && { echo "iCargo_WebService: http://127.0.0.1:$port/iCargo_WebService/Service.asmx"; exit 0; }
  sleep 1
done
echo "iCargo_WebService did not answer; see $run/mono.log and $run/nginx.log" >&2
stop
exit 1
