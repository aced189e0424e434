#!/usr/bin/env bash
# Builds if needed, starts MariaDB if it is not running, and runs DalnoTec under Mono on the display.
set -euo pipefail
source "$(dirname "$0")/scripts/services.sh"
cd "$ROOT"
dotnet build DalnoTec/DalnoTec.csproj -c Debug -nologo -v q
EXE="$ROOT/DalnoTec/bin/Debug/net48/DalnoTec.exe"
if [ ! -f "$EXE" ]; then
  echo "DalnoTec.exe is not built yet: the program does not compile as a whole (see README, 'Files still out of the build')." >&2
  exit 1
fi
start_mariadb "${DALNOTEC_DATA:-$HOME/.dalnotec/mariadb}"
start_xvfb
start_services "$HOME/.dalnotec/services"
start_printer
cd "$(dirname "$EXE")"
# Linux has no "runas": make the empty first-run file that the program's elevated copy would make
# (Program.cs), so that a user who is not root gets the first-run setup instead of a relaunch.
[ -e mysql.txt ] || : > mysql.txt
# The first-run setup (FrmWizard) restarts the program: the server and display stay up while the
# restarted copy, marked by DALNOTEC_START, still runs.
status=0
DALNOTEC_START=$$ mono "$EXE" "$@" || status=$?
while grep -qsz "^DALNOTEC_START=$$\$" /proc/[0-9]*/environ; do sleep 1; done
exit $status
