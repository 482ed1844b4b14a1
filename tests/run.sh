#!/usr/bin/env bash
# Builds the program and its tests, starts the stand-ins of stubs/ on this machine (the ports that
# tests/LanraTo.Tests/App.config names), runs every test under Xvfb and prints "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
dotnet build tests/LanraTo.Tests/LanraTo.Tests.csproj -nologo -v q -clp:ErrorsOnly
python3 stubs/firebase_server.py 18090 & firebase=$!
python3 stubs/object_store.py 18091 & store=$!
$([ "$(id -u)" = 0 ] || echo sudo) bash stubs/sshd.sh 2222 lanrato lanrato-run
trap 'kill $firebase $store $(cat /tmp/lanrato-sshd-2222/sshd.pid) 2>/dev/null || true' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/18090 && exec 3<>/dev/tcp/127.0.0.1/18091) 2>/dev/null; do sleep 0.2; done
runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
results=$(mktemp)
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/LanraTo.Tests/bin/Debug/net48/LanraTo.Tests.dll \
    -noshadow -parallel none -xml "$results" || true
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
runs = ET.parse(sys.argv[1]).getroot().findall("assembly")
passed = sum(int(a.get("passed")) for a in runs)
failed = sum(int(a.get("failed")) + int(a.get("errors", 0)) for a in runs)
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or not passed else 0)
PY
