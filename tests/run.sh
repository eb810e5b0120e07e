#!/usr/bin/env bash
# Builds everything and runs the tests under Mono in a virtual display; prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build DrabeVia.sln -nologo -v q -clp:ErrorsOnly || exit 1
runner="$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=tests/DrabeVia.Tests/bin/Debug/net48
rm -f "$out/results.xml"
# The tests run from a folder of links to the build output whose setup.dat names a free loopback port, so the
# platform-server stand-in they start cannot clash with one already running on the shipped port. The runner is
# linked there too and runs the tests in its own application domain, so that Application.StartupPath and
# AppDomain.BaseDirectory are that folder, as for the program (the program's files beside "the exe").
run="$(mktemp -d)"
# The USB-key driver stand-in is built beside the program's exe (src/bin): beside its copy here too, where Mono
# (which follows the links) looks for it.
cp src/bin/Debug/net48/libngp11v211.so "$out/"
for f in "$out"/* "$(dirname "$runner")"/*; do ln -sf "$(realpath "$f")" "$run/"; done
port="$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')"
rm "$run/setup.dat"; sed -E "s/:[0-9]+/:$port/g" "$out/setup.dat" > "$run/setup.dat"
# HOME is that folder too: Mono's file dialogs keep a recently-used list there, which runs side by side would garble.
# PATH: the logon form's connection and speed tests start cmd.exe, the stand-in in stubs/bin (as README starts the program).
HOME="$run" PATH="$PWD/stubs/bin:$PATH" PISSERVER_DIR="$(realpath stubs/PisServer/bin/Debug/net48)" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono "$run/xunit.console.exe" "$run/DrabeVia.Tests.dll" -parallel none -noshadow -noappdomain -xml "$out/results.xml" "$@"
code=$?
rm -rf "$run"
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
except Exception as e:
    print("0 passed, 1 failed"); sys.exit(1)
PY
exit $code
