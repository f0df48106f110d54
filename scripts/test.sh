#!/usr/bin/env bash
# Builds the site, starts it on its own fresh database (port 8181, database site_test), runs the
# tests in tests/ against it, stops it, and closes with the line "N passed, N failed".
set -uo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
PORT=${TEST_PORT:-8181}
DB=${TEST_DB:-site_test}
export SITE_URL=http://127.0.0.1:$PORT SITE_DB="Host=127.0.0.1;Database=$DB;Username=site;Password=site"
export SITE_MAIL=$ROOT/.run/$PORT/mail SITE_ROOT=$ROOT/src

FRESH=1 setsid "$ROOT/scripts/start.sh" "$PORT" "$DB" > "$ROOT/.run-test.log" 2>&1 &
SITE=$!
trap 'kill -- -$SITE 2>/dev/null; wait $SITE 2>/dev/null' EXIT
for _ in $(seq 1 180); do
    [ "$(curl -s -o /dev/null -w '%{http_code}' "$SITE_URL/tr")" = 200 ] && break
    kill -0 $SITE 2>/dev/null || { cat "$ROOT/.run-test.log"; exit 1; }
    sleep 1
done
rm -rf "$SITE_MAIL"/*
dotnet test "$ROOT/tests/Web.UI.Tests" -nologo 2>&1 | tee "$ROOT/.run/test-output.log"
rc=${PIPESTATUS[0]}
line=$(grep -E "^(Passed|Failed)!" "$ROOT/.run/test-output.log" | tail -1)
passed=$(sed -nE 's/.*Passed: *([0-9]+).*/\1/p' <<< "$line")
failed=$(sed -nE 's/.*Failed: *([0-9]+),.*/\1/p' <<< "$line")
echo "${passed:-0} passed, ${failed:-0} failed"
exit $rc
