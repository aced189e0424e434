# Shared by test.sh and start.sh: starts MariaDB and Xvfb when they are not running,
# and stops at exit only what it started.
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
STARTED_PIDS=()
export MONO_IOMAP=all
export PATH="$ROOT/stubs/bin:$PATH"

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
