# Shared by test.sh and start.sh: starts MariaDB and Xvfb when they are not running,
# and stops at exit only what it started.
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
STARTED_PIDS=()
export MONO_IOMAP=all
export PATH="$ROOT/stubs/bin:$PATH"
# The mysql client that MyFunctions.UpdateUser starts reaches the local server over TCP, as on Windows.
export MYSQL_HOST="${MYSQL_HOST:-127.0.0.1}"

stop_started() {
  for pid in "${STARTED_PIDS[@]}"; do kill "$pid" 2>/dev/null || true; done
  for pid in "${STARTED_PIDS[@]}"; do
    for _ in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
  done
}
trap stop_started EXIT

port_open() { (exec 3<>/dev/tcp/127.0.0.1/"$1") 2>/dev/null; }

# start_mariadb DATADIR: a server on 127.0.0.1:3306 run as /usr/sbin/mysqld (FrmSplash looks for "mysqld")
start_mariadb() {
  port_open 3306 && return 0
  local dir="$1"
  mkdir -p "$dir"
  if [ ! -d "$dir/mysql" ]; then
    mysql_install_db --user="$(id -un)" --datadir="$dir" --auth-root-authentication-method=normal >"$dir.install.log" 2>&1
  fi
  /usr/sbin/mysqld --no-defaults --user="$(id -un)" --datadir="$dir" --bind-address=127.0.0.1 --port=3306 \
    --socket="$dir/mysqld.sock" --pid-file="$dir/mysqld.pid" --lower-case-table-names=1 >"$dir.log" 2>&1 &
  STARTED_PIDS+=($!)
  for _ in $(seq 1 100); do port_open 3306 && return 0; sleep 0.2; done
  echo "MariaDB did not start; see $dir.log" >&2; return 1
}

start_xvfb() {
  if [ -n "${DISPLAY:-}" ] && xdpyinfo >/dev/null 2>&1; then return 0; fi
  export DISPLAY=:99
  xdpyinfo >/dev/null 2>&1 && return 0
  Xvfb :99 -screen 0 1366x768x24 -nolisten tcp >/dev/null 2>&1 &
  STARTED_PIDS+=($!)
  for _ in $(seq 1 50); do xdpyinfo >/dev/null 2>&1 && return 0; sleep 0.2; done
  echo "Xvfb did not start" >&2; return 1
}

# start_services DIR [SMTP_PORT] [PROXY_PORT]: stand-ins for the outside services the program reaches, on
# the first free ports from those given (each caller gets its own, e.g. test runs side by side).
# - SMTP: Debian's aiosmtpd on 127.0.0.1 keeps every message in the maildir DIR/mail; CodeTecMail sends
#   there instead of its mail host because CODETEC_SMTP names it.
# - The maker's site (update XML) and the SMS API: stubs/services/outside.py, an HTTP proxy on 127.0.0.1
#   that Mono uses through http_proxy/https_proxy; SMS messages are kept in DIR/sms.jsonl. Its TLS
#   certificate for the SMS API host is made once (~/.dalnotec) and added to this user's Mono trust store.
start_services() {
  local dir="$1" smtp="${2:-2525}" proxy="${3:-3128}" cert="$HOME/.dalnotec/api.twilio.com.pem"
  while port_open "$smtp"; do smtp=$((smtp + 1)); done
  while port_open "$proxy" || [ "$proxy" = "$smtp" ]; do proxy=$((proxy + 1)); done
  mkdir -p "$dir/mail/cur" "$dir/mail/new" "$dir/mail/tmp" "$(dirname "$cert")"
  export CODETEC_SMTP="127.0.0.1:$smtp" http_proxy="http://127.0.0.1:$proxy" https_proxy="http://127.0.0.1:$proxy" \
    no_proxy="127.0.0.1,localhost" DALNOTEC_SERVICES="$dir"
  /usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$smtp" -c aiosmtpd.handlers.Mailbox "$dir/mail" >"$dir/smtp.log" 2>&1 &
  STARTED_PIDS+=($!)
  if [ ! -f "$cert" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=api.twilio.com -addext subjectAltName=DNS:api.twilio.com \
      -keyout "$cert.key" -out "$cert.crt" 2>/dev/null
    cat "$cert.crt" "$cert.key" >"$cert" && rm "$cert.key"
    cert-sync --quiet --user "$cert.crt"
  fi
  /usr/bin/python3 "$ROOT/stubs/services/outside.py" "$proxy" "$dir" "$cert" >"$dir/outside.log" 2>&1 &
  STARTED_PIDS+=($!)
  for _ in $(seq 1 50); do port_open "$smtp" && port_open "$proxy" && return 0; sleep 0.2; done
  echo "The service stand-ins did not start; see $dir/*.log" >&2; return 1
}

# start_printer: CUPS with the PDF printer "PDF" as the default printer; print jobs leave PDFs in ~/PDF.
start_printer() {
  if ! lpstat -r 2>/dev/null | grep -qx "scheduler is running"; then
    cupsd -f >/dev/null 2>&1 &
    STARTED_PIDS+=($!)
    for _ in $(seq 1 50); do lpstat -r 2>/dev/null | grep -qx "scheduler is running" && break; sleep 0.2; done
  fi
  lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
  lpstat -d 2>/dev/null | grep -q ": PDF$" || lpadmin -d PDF
}
