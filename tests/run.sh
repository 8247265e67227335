#!/bin/bash
# Builds everything in the build and runs the tests under Mono (see README.md).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build ZalteRo.slnx -c Release -nologo -v q
runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472" -name xunit.console.exe | head -1)"
out="$(mktemp)"
set +e
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/ZalteRo.Tests/bin/Release/ZalteRo.Tests.dll -noappdomain -parallel none "$@" | tee "$out"
rc=${PIPESTATUS[0]}
set -e
# The plain closing line: N passed, N failed
python3 - "$out" <<'PY'
import re, sys
t = open(sys.argv[1], encoding="utf-8", errors="replace").read()
m = re.findall(r"Total: (\d+), Errors: (\d+), Failed: (\d+), Skipped: (\d+)", t)
if m:
    total, errors, failed, skipped = map(int, m[-1])
    print(f"{total - failed - skipped} passed, {failed + errors} failed, {skipped} skipped")
PY
rm -f "$out"
exit $rc
