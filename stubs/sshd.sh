#!/usr/bin/env bash
# Starts Debian's openssh-server (a real SSH host, for RUN through OSLink) on 127.0.0.1:PORT, with
# a user made for it and its password, as the settings name them. Needs root, openssh-server and
# node. Usage: stubs/sshd.sh PORT USER PASSWORD
set -e
port=$1 user=$2 password=$3
dir=/tmp/lanrato-sshd-$port
id "$user" >/dev/null 2>&1 || useradd -m -s /bin/bash "$user"
echo "$user:$password" | chpasswd
mkdir -p /run/sshd "$dir"
[ -f "$dir/host_key" ] || ssh-keygen -q -t ed25519 -N '' -f "$dir/host_key"
cat > "$dir/sshd_config" <<CONF
ListenAddress 127.0.0.1
Port $port
HostKey $dir/host_key
PidFile $dir/sshd.pid
PasswordAuthentication yes
UsePAM no
AllowUsers $user
CONF
[ -f "$dir/sshd.pid" ] && kill "$(cat "$dir/sshd.pid")" 2>/dev/null || true
/usr/sbin/sshd -f "$dir/sshd_config"
