#!/usr/bin/env bash
# Builds every project of the solution (and the native stand-ins) into bin/, then runs the tests
# under Mono and Xvfb, and ends with a line "N passed, N failed".
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
flock /tmp/cnc-build.lock dotnet build CncGraF.slnx -nologo -v q -clp:ErrorsOnly || exit 1
for s in stubs/*/build.sh; do
  bash "$s" "$PWD/bin" && bash "$s" "$PWD/tests/CncGraF.Tests/bin" || exit 1
done
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xml=$(mktemp)
timeout 1800 xvfb-run -a mono "$runner" tests/CncGraF.Tests/bin/CncGraF.Tests.dll -noshadow -xml "$xml" "$@"
rc=$?
python3 - "$xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    total, failed = int(a.get('total')), int(a.get('failed')) + int(a.get('errors', 0))
    print(f"{total - failed - int(a.get('skipped'))} passed, {failed} failed")
except Exception as e:
    print("0 passed, 1 failed"); sys.exit(1)
PY
exit $rc
