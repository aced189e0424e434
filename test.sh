#!/usr/bin/env bash
# Builds the whole solution and runs the tests under Xvfb, with a throwaway MariaDB.
set -euo pipefail
source "$(dirname "$0")/scripts/services.sh"
cd "$ROOT"
dotnet build DalnoTec.sln -c Debug -nologo -v q
DBDIR="$(mktemp -d /tmp/dalnotec-test-db.XXXXXX)/data"
start_mariadb "$DBDIR"
start_xvfb
start_services "$(dirname "$DBDIR")/services" 12525 13128
# a test stuck on a dialog is ended (and fails the run) instead of hanging CI
LOG="$(dirname "$DBDIR")/test.log"
dotnet test tests/DalnoTec.Tests/DalnoTec.Tests.csproj -c Debug --no-build -nologo --blame-hang-timeout 5m --blame-hang-dump-type none "$@" | tee "$LOG"
# the summary in the plain form: "N passed, N failed"
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' "$LOG" | tail -1
