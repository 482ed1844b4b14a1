#!/usr/bin/env bash
# Starts LanraTo under Xvfb with the stand-ins it needs on this machine: the Firebase server
# (127.0.0.1:18090), the object store (127.0.0.1:18091) and an SSH host for RUN (127.0.0.1:2222),
# and points the program's settings at them (LanraTo.local.config beside the program).
set -e
cd "$(dirname "$0")/.."
dotnet build src/LanraTo.csproj -nologo -v q -clp:ErrorsOnly
python3 stubs/firebase_server.py 18090 & firebase=$!
python3 stubs/object_store.py 18091 & store=$!
$([ "$(id -u)" = 0 ] || echo sudo) bash stubs/sshd.sh 2222 lanrato lanrato-run
trap 'kill $firebase $store $(cat /tmp/lanrato-sshd-2222/sshd.pid) 2>/dev/null || true' EXIT
cat > src/bin/Debug/net48/LanraTo.local.config <<CONF
<appSettings>
  <add key="FirebaseAuthUrl" value="http://127.0.0.1:18090/v1" />
  <add key="FirestoreUrl" value="http://127.0.0.1:18090/v1/projects/lanrato/databases/(default)/documents" />
  <add key="FirebaseStorageUrl" value="http://127.0.0.1:18090/v0/b/lanrato.appspot.com/o" />
  <add key="StoreUrl" value="http://127.0.0.1:18092/" />
  <add key="SshHost" value="127.0.0.1" />
  <add key="SshPort" value="2222" />
  <add key="SshUser" value="lanrato" />
  <add key="SshPassword" value="lanrato-run" />
</appSettings>
CONF
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1400x800x24" mono src/bin/Debug/net48/LanraTo.exe "$@"
