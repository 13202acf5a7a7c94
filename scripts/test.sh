#!/usr/bin/env bash
# The README's test command: builds everything, starts MariaDB, the SQL Server stand-in and the print queue,
# runs Core's example against them, runs the tests (the demo's under Xvfb) and stops the servers.
# Writes the closing line "N passed, N failed" to .work/summary.txt and prints it.
set -uo pipefail
cd "$(dirname "$0")/.."
mkdir -p .work
export MONO_IOMAP=all
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

dotnet build CFDI.sln -nologo -v q || { echo "0 passed, 1 failed" | tee .work/summary.txt; exit 1; }

bash scripts/database.sh start || { echo "0 passed, 1 failed" | tee .work/summary.txt; exit 1; }
trap 'bash scripts/database.sh stop' EXIT
. .work/connection.env

status=0
mono Core/Example/bin/Debug/net48/Example.exe "$CORE_CONNECTION" || status=1

xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/Tests.csproj --no-build -nologo 2>&1 | tee .work/test.log
[ "${PIPESTATUS[0]}" -eq 0 ] || status=1

passed=$(grep -oE 'Passed: +[0-9]+' .work/test.log | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE 'Failed: +[0-9]+' .work/test.log | awk '{s+=$2} END {print s+0}')
[ "$status" -eq 0 ] || [ "${failed:-0}" -gt 0 ] || failed=1
echo "${passed:-0} passed, ${failed:-0} failed" | tee .work/summary.txt
exit $status
