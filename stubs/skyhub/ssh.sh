#!/usr/bin/env bash
# STAND-IN for the SkyHub on-board computer, SSH/SFTP side: Debian's OpenSSH server on 127.0.0.1 with the user
# 'skyhub' (password 'skyhub') chrooted into a small SkyHub file system made from busybox and dash, so that nothing the program
# runs over SSH touches this machine. It holds /etc/skyhub/serial_number, /data/, log files in the home folder and small
# scripts for skyhub --version, service, reboot, dpkg and uname -m; no licence (/etc/skyhub/skyhub.lic). /data/ is a
# 1 GiB tmpfs where mounting is allowed.
# Usage: ssh.sh start [port]   |   ssh.sh stop
set -euo pipefail
root=/srv/skyhub-standin
state=/var/lib/skyhub-standin
port=${2:-2222}

stop() {
  [ -f "$state/sshd.pid" ] && kill "$(cat "$state/sshd.pid")" 2>/dev/null || true; rm -f "$state/sshd.pid"
  umount "$root/data" 2>/dev/null || true
}

script() { install -D -m 755 /dev/stdin "$root$1"; }

start() {
  stop
  for tool in sshd:openssh-server busybox:busybox-static; do
    command -v "${tool%%:*}" >/dev/null || PATH="$PATH:/usr/sbin" command -v "${tool%%:*}" >/dev/null || {
      apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${tool#*:}" >/dev/null; }
  done
  id skyhub >/dev/null 2>&1 || useradd -M -d /home/skyhub -s /bin/sh skyhub
  echo 'skyhub:skyhub' | chpasswd

  rm -rf "$root"
  mkdir -p "$root"/{bin,sbin,dev,tmp,data,etc/skyhub,usr/bin,usr/local/bin,home/skyhub,var/local/deb-repository}
  mount -t tmpfs -o size=1g tmpfs "$root/data" 2>/dev/null || true # a SkyHub-sized /data/ where the machine allows it
  cp "$(command -v busybox)" "$root/bin/busybox"
  # its shell is Debian's dash: busybox-static's own shell runs its applets (uname, dpkg, reboot) before the scripts below
  cp /bin/dash "$root/bin/sh"; for lib in $(ldd /bin/dash | grep -o '/[^ ]*'); do install -D "$lib" "$root$lib"; done
  for applet in ash cat ls mkdir rm cp mv tar df grep uniq sleep echo true false gzip gunzip head tail find; do ln -s busybox "$root/bin/$applet"; done
  [ -e "$root/dev/null" ] || mknod -m 666 "$root/dev/null" c 1 3
  chmod 1777 "$root/tmp"
  echo 'skyhub:x:'"$(id -u skyhub)"':'"$(id -g skyhub)"'::/home/skyhub:/bin/sh' > "$root/etc/passwd"
  echo 'SH3A7K-0042' > "$root/etc/skyhub/serial_number"
  script /bin/bash <<'SH'
#!/bin/sh
exec /bin/sh "$@"
SH
  script /bin/uname <<'SH'
#!/bin/sh
case "$1" in -m) echo aarch64 ;; *) echo Linux ;; esac
SH
  script /usr/local/bin/skyhub <<'SH'
#!/bin/sh
[ "$1" = --version ] && echo "skyhub 3.2.0"
SH
  script /usr/bin/service <<'SH'
#!/bin/sh
echo "$1: $2"
SH
  script /sbin/reboot <<'SH'
#!/bin/sh
echo "The system is going down for reboot NOW!"
SH
  script /usr/bin/dpkg <<'SH'
#!/bin/sh
echo "dpkg: $*"
SH
  today=$(date +%Y-%m-%d); yesterday=$(date -d yesterday +%Y-%m-%d)
  for name in "skyhub_$today.log" "gpr_$today.sgy" "telemetry_$today.csv" "notes_$yesterday.txt" "altimeter_$yesterday.log" "sensors_$today.usr" "old_2020-01-01.log"; do
    head -c $(( (RANDOM % 64 + 8) * 1024 )) /dev/urandom | base64 > "$root/home/skyhub/$name"
  done
  chown -R skyhub: "$root/home/skyhub" "$root/data"

  mkdir -p "$state" /run/sshd
  [ -f "$state/host_key" ] || ssh-keygen -q -t ed25519 -N '' -f "$state/host_key"
  cat > "$state/sshd_config" <<CONF
Port $port
ListenAddress 127.0.0.1
HostKey $state/host_key
PidFile $state/sshd.pid
PasswordAuthentication yes
KbdInteractiveAuthentication no
UsePAM no
PermitRootLogin no
AllowUsers skyhub
Subsystem sftp internal-sftp
Match User skyhub
  ChrootDirectory $root
CONF
  /usr/sbin/sshd -f "$state/sshd_config"
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  *) echo "usage: $0 start [port] | stop" >&2; exit 2 ;;
esac
