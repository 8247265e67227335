#!/bin/bash
# Builds everything in the build and runs the tests under Mono (see README.md).
# With no arguments each test class runs in a process of its own. In one process for all, under
# Mono 6.8 on two cores, after the gateway tests (TCP and TLS sockets closed while receives wait on
# them) a later class's first HTTP request to its newly started stand-in was seen to wait out its
# 100 s timeout: the stand-in had closed the connection and the client never saw the close.
# Arguments (e.g. -class NAME) go to one run of the xunit runner as given.
# A run that dies of a signal or outlasts 900 s runs once more: a CI run once aborted in libgdiplus
# (a double free in GdipDeleteFont, under Mono 6.8) and Mono's crash report then hung until the
# CI's time ran out. A run that reports failed tests isn't repeated.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build ZalteRo.slnx -c Release -nologo -v q
runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472" -name xunit.console.exe | head -1)"
dll=tests/ZalteRo.Tests/bin/Release/ZalteRo.Tests.dll
out="$(mktemp)"
if [ $# -gt 0 ]; then
  runs=("$*")
else
  # The test classes: each class in the test sources with a [Fact] or [Theory] in it
  mapfile -t runs < <(python3 - <<'PY'
import pathlib, re
for f in sorted(pathlib.Path("tests/ZalteRo.Tests").rglob("*.cs")):
    if any(p in ("bin", "obj") for p in f.parts):
        continue
    text = f.read_text(encoding="utf-8-sig")
    ns = re.search(r"^namespace\s+([\w.]+)", text, re.M)
    parts = re.split(r"\bpublic (?:sealed )?class (\w+)", text)
    for name, body in zip(parts[1::2], parts[2::2]):
        if ns and ("[Fact" in body or "[Theory" in body):
            print("-class " + ns.group(1) + "." + name)
PY
  )
fi
set +e
# One X server for all the runs; -noreset keeps it from resetting (and refusing connections
# meanwhile) each time a run's last window goes.
export runner dll
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" bash -c \
  'rc=0; for r in "$@"; do for try in 1 2; do
     timeout -k 30 900 mono "$runner" "$dll" -noappdomain -parallel none $r; s=$?
     [ $s -lt 124 ] && break; echo "The run of $r ended with status $s (try $try of 2)."
   done; [ $s -eq 0 ] || rc=1; done; exit $rc' \
  runs "${runs[@]}" | tee "$out"
rc=${PIPESTATUS[0]}
set -e
# The plain closing line: N passed, N failed (summed over the runs)
python3 - "$out" <<'PY'
import re, sys
t = open(sys.argv[1], encoding="utf-8", errors="replace").read()
m = re.findall(r"Total: (\d+), Errors: (\d+), Failed: (\d+), Skipped: (\d+)", t)
if m:
    total, errors, failed, skipped = (sum(int(x[i]) for x in m) for i in range(4))
    print(f"{total - failed - skipped} passed, {failed + errors} failed, {skipped} skipped")
PY
rm -f "$out"
exit $rc
