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
xml=$(mktemp); log=$(mktemp)
# A home of its own: Mono keeps the file dialogs' last folder in ~/.mono/mwf_config; one left by
# an earlier run in a folder now gone makes each Open/Save answer "does not exist" (the program's
# dialogs set no folder of their own), and the tests' answer to the dialog waits for ever.
HOME=$(mktemp -d) timeout 1800 xvfb-run -a mono "$runner" tests/CncGraF.Tests/bin/CncGraF.Tests.dll -noshadow -verbose -xml "$xml" "$@" > "$log" 2>&1 &
pid=$!
# Mono's AppDomain unload can deadlock after the last test; then the counts come from the log.
while kill -0 $pid 2>/dev/null; do
  if grep -q "^  Finished:" "$log"; then
    for i in $(seq 60); do kill -0 $pid 2>/dev/null && sleep 1; done
    kill -0 $pid 2>/dev/null && { pkill -P $pid; kill $pid; pkill -f "xunit.console.exe tests/CncGraF.Tests/bin/CncGraF.Tests.dll -noshadow -verbose -xml $xml"; }
    break
  fi
  sleep 2
done
wait $pid; rc=$?
grep -v "\[STARTING\]\|\[FINISHED\]" "$log"
python3 - "$xml" "$log" <<'PY'
import sys, re, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    total, failed, skipped = int(a.get('total')), int(a.get('failed')) + int(a.get('errors', 0)), int(a.get('skipped'))
except Exception:
    text = open(sys.argv[2], errors='replace').read()
    total, failed, skipped = len(re.findall(r'\[FINISHED\]', text)), len(re.findall(r'\[FAIL\]', text)), 0
    if total == 0 or not re.search(r'^  Finished:', text, re.M): total, failed = total + 1, failed + 1   # no run, or ended by the time-out
    for name in set(re.findall(r'^\s+(\S+) \[STARTING\]', text, re.M)) - set(re.findall(r'^\s+(\S+) \[FINISHED\]', text, re.M)):
        print(f"[NOT FINISHED] {name}")
print(f"{total - failed - skipped} passed, {failed} failed")
sys.exit(1 if failed else 0)
PY
PY_RC=$?
[ $PY_RC -ne 0 ] && exit 1
exit 0
