#!/usr/bin/env bash
# 启动网站：fastcgi-mono-server4 运行 ASP.NET，nginx 在前面转发，aiosmtpd 作邮件服务器替身（127.0.0.1:25，
# 代码发往 smtp.163.com:25，安装步骤已把该名字指向本机）。Ctrl-C 全部停止。
# 用法：bash start.sh [网站目录，默认 src] [端口，默认 8080]
# 环境变量：FCGI_PORT（默认 端口+1），MAIL_DIR（收到的邮件，Maildir 格式，默认 网站目录/App_Data/Mail）
set -u
SITE=$(cd "${1:-$(dirname "$0")/src}" && pwd)
PORT=${2:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1))}
MAIL_DIR=${MAIL_DIR:-$SITE/App_Data/Mail}
RUN=$(mktemp -d)
chmod 755 "$RUN"  # nginx 的 worker（nobody）要写入其中的临时目录（大的请求体和响应）
pids=()
stop() {
    trap - INT TERM EXIT
    kill "${pids[@]}" 2>/dev/null
    wait 2>/dev/null
    rm -rf "$RUN"
    exit 0
}
trap stop INT TERM EXIT

mkdir -p "$MAIL_DIR"/tmp "$MAIL_DIR"/new "$MAIL_DIR"/cur
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox "$MAIL_DIR" &
pids+=($!)

fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:"$FCGI_PORT" > "$RUN/fastcgi.log" 2>&1 &
pids+=($!)

cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $RUN/body;
    fastcgi_temp_path $RUN/fastcgi;
    proxy_temp_path $RUN/proxy;
    uwsgi_temp_path $RUN/uwsgi;
    scgi_temp_path $RUN/scgi;
    client_max_body_size 10m;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF
nginx -c "$RUN/nginx.conf" -e "$RUN/error.log" &
pids+=($!)

echo "网站已启动：http://127.0.0.1:$PORT/  （Ctrl-C 停止）"
wait
