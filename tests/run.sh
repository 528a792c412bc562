#!/bin/bash
# The test command: builds the program and its tests, starts PostgreSQL and the SQL Server
# stand-in on a fresh VDRS database, runs the tests with Mono under Xvfb and stops what it
# started. Its last line is "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
root=$(pwd)

# One run at a time on this machine: the runs share the database and the stand-in's port.
exec 9>/tmp/elberel-tests.lock
flock 9

dotnet build tests/ElbeRel.Tests -nologo -v q || exit 1

bash db/up.sh --fresh 9>&- || exit 1
trap 'bash "$root/db/down.sh"' EXIT

runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=tests/ElbeRel.Tests/bin/Debug/net48
export MONO_IOMAP=all
export ELBEREL_PRINT_DIR="$root/$out/printed"
rm -rf "$ELBEREL_PRINT_DIR" "$out/results.xml"

run_tests() {
    (cd "$out" && xvfb-run -a -s "-screen 0 1280x1024x24" timeout -s QUIT -k 20 300 mono "$runner" ElbeRel.Tests.dll -noshadow -parallel none -xml results.xml)
}
run_tests
code=$?
# A run that hangs (a modal dialog that no test answers waits forever) gets a thread dump from
# SIGQUIT after 5 minutes, is killed and is run once more.
if [ $code -eq 124 ] || [ $code -eq 137 ]; then
    echo "The test run hung; running it once more."
    bash db/up.sh --fresh 9>&- >/dev/null || exit 1
    run_tests
    code=$?
fi

python3 - "$out/results.xml" "$code" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    passed, failed = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors"))
except Exception:
    passed, failed = 0, 1
if int(sys.argv[2]) != 0 and failed == 0:
    failed = 1
print("%d passed, %d failed" % (passed, failed))
sys.exit(1 if failed else 0)
PY
