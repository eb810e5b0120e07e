#!/usr/bin/env bash
# Builds everything and runs the tests under Mono in a virtual display; prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build DrabeVia.sln -nologo -v q -clp:ErrorsOnly || exit 1
runner="$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=tests/DrabeVia.Tests/bin/Debug/net48
rm -f "$out/results.xml"
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "$out/DrabeVia.Tests.dll" -parallel none -noshadow -xml "$out/results.xml"
code=$?
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
except Exception as e:
    print("0 passed, 1 failed"); sys.exit(1)
PY
exit $code
