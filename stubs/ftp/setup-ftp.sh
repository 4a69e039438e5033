#!/bin/bash
# Local FTP server for the transfer tests: vsftpd on 127.0.0.1, one local user whose home is the
# FTP root (chrooted, writable), passive ports on 127.0.0.1. Runs as root on Debian, non-interactive,
# and may be run again (it reuses the user and leaves a running server alone).
# Settings (env, with defaults) must match what tests/FtpTransferTests.cs uses.
set -e
FTP_PORT="${BRIDALIN_FTP_PORT:-2121}"
FTP_USER="${BRIDALIN_FTP_USER:-ftptest}"
FTP_PASS="${BRIDALIN_FTP_PASS:-FtpTest2026}"
FTP_ROOT="${BRIDALIN_FTP_ROOT:-/srv/ftptest}"
CONF=/etc/vsftpd-bridalin.conf

if ! command -v vsftpd >/dev/null 2>&1 && [ ! -x /usr/sbin/vsftpd ]; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -qq
    apt-get install -y -qq vsftpd >/dev/null
fi

if ! id "$FTP_USER" >/dev/null 2>&1; then
    useradd -d "$FTP_ROOT" -s /bin/sh "$FTP_USER"
fi
echo "$FTP_USER:$FTP_PASS" | chpasswd
grep -qx /bin/sh /etc/shells || echo /bin/sh >> /etc/shells
mkdir -p "$FTP_ROOT" /var/run/vsftpd/empty
chown "$FTP_USER" "$FTP_ROOT"

cat > "$CONF" <<CONF
listen=YES
listen_ipv6=NO
listen_address=127.0.0.1
listen_port=$FTP_PORT
background=YES
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
chroot_local_user=YES
allow_writeable_chroot=YES
pasv_enable=YES
pasv_address=127.0.0.1
pasv_min_port=40200
pasv_max_port=40299
pam_service_name=vsftpd
secure_chroot_dir=/var/run/vsftpd/empty
seccomp_sandbox=NO
isolate=NO
isolate_network=NO
utf8_filesystem=YES
xferlog_enable=NO
CONF

# Start only if nothing answers on the port yet.
if ! (exec 3<>"/dev/tcp/127.0.0.1/$FTP_PORT") 2>/dev/null; then
    /usr/sbin/vsftpd "$CONF"
    i=0
    while ! (exec 3<>"/dev/tcp/127.0.0.1/$FTP_PORT") 2>/dev/null; do
        i=$((i + 1))
        [ "$i" -gt 50 ] && { echo "vsftpd did not start on port $FTP_PORT" >&2; exit 1; }
        sleep 0.1
    done
fi
echo "vsftpd on ftp://127.0.0.1:$FTP_PORT user $FTP_USER root $FTP_ROOT"
