#!/usr/bin/env bash
# Starts the bid maker on this Debian machine (run as root):
#   installs what is missing, starts MariaDB with the project's schema and the platform's seed data,
#   starts the platform-server stand-in (stubs/ApiServer) behind nginx (https with a CA made here and
#   trusted by Mono), points the program's fixed hosts at this machine, starts the FTP server, and then
#   runs the program under Xvfb.
#   bash start.sh                  everything, then the program
#   bash start.sh --services-only  everything but the program (the stand-in keeps running)
set -euo pipefail
cd "$(dirname "$0")"
root="$(pwd)"
export DEBIAN_FRONTEND=noninteractive MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
api_port=8080                       # the seed's tb_SystemConfig addresses (登录地址, CA登录地址) name this port
hosts="ebidding.client.example ebiddingtest.client.example www.vendor.example notice.example"
tls=/etc/bridalin-tls
log=/var/log/bridalin
mkdir -p "$log"

[ "$(id -u)" -eq 0 ] || { echo "start.sh must run as root"; exit 1; }

# 1. packages
need=()
for p in mono-devel libmono-system-windows-forms4.0-cil ca-certificates-mono xvfb xauth mariadb-server nginx vsftpd \
         openssl curl zip fonts-droid-fallback libreoffice-writer-nogui; do
    dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
    echo "installing: ${need[*]}"
    apt-get update -qq && apt-get install -y -qq "${need[@]}" >/dev/null
fi

# 2. build what is missing (the stand-in needs BridaLin.BLL.dll beside it)
if [ -z "${BRIDALIN_NO_BUILD:-}" ] && { [ ! -f bin/ApiServer.exe ] || [ ! -f bin/BridaLin.BLL.dll ] || [ ! -f bin/BridaLin.BidMaker.UI.exe ]; }; then
    dotnet build BridaLin.sln -c Release -nologo -clp:ErrorsOnly || echo "warning: the solution does not build completely"
    [ -f bin/ApiServer.exe ] || dotnet build stubs/ApiServer/ApiServer.csproj -c Release -nologo -clp:ErrorsOnly
fi

# the program's Word templates (the opening record WordTemplate/ProjectEncryp.doc) beside the exe
mkdir -p bin/WordTemplate && cp -n BridaLin.BidMaker.UI/WordTemplate/* bin/WordTemplate/

# 3. database (BRIDALIN_DB, default bridalin): the project's schema once (BridaLin.DAL/setup-db.sh, or .ci/db.sh where present), then the platform tables and the seed each start
db="${BRIDALIN_DB:-bridalin}"
service mariadb start >/dev/null
if ! mysql -uroot -N -e "select 1 from information_schema.tables where table_schema='$db' and table_name='tb_bidsection'" | grep -q 1; then
    if [ -f .ci/db.sh ]; then bash .ci/db.sh; else bash BridaLin.DAL/setup-db.sh; fi
fi
mysql -uroot "$db" < stubs/ApiServer/platform.sql
mysql -uroot "$db" < stubs/ApiServer/seed.sql
sed -i "s/Database=[^;]*;/Database=$db;/g" bin/ApiServer.exe.config

# 4. the platform-server stand-in on 127.0.0.1:$api_port
if [ -f /run/bridalin-apiserver.pid ] && kill -0 "$(cat /run/bridalin-apiserver.pid)" 2>/dev/null; then
    kill "$(cat /run/bridalin-apiserver.pid)"; sleep 1
fi
nohup mono bin/ApiServer.exe "$api_port" >"$log/apiserver.log" 2>&1 &
echo $! > /run/bridalin-apiserver.pid
for i in $(seq 1 30); do
    curl -s -o /dev/null -X POST -d '""' "http://127.0.0.1:$api_port/ApiServiceForMainUrl/api/Common/GetIpAddr" && break
    sleep 1
done

# 5. the program's fixed hosts point here
grep -q "# bridalin stand-in" /etc/hosts || echo "127.0.0.1 $hosts # bridalin stand-in" >> /etc/hosts

# 6. TLS: a CA made here, a certificate for the hosts, the CA in the system store and Mono's store
mkdir -p "$tls"
if [ ! -f "$tls/ca.crt" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=BridaLin Local Platform CA" \
        -keyout "$tls/ca.key" -out "$tls/ca.crt" 2>/dev/null
fi
if [ ! -f "$tls/server.crt" ]; then
    san=$(for h in $hosts; do printf 'DNS:%s,' "$h"; done)
    openssl req -newkey rsa:2048 -nodes -subj "/CN=ebidding.client.example" -keyout "$tls/server.key" -out "$tls/server.csr" 2>/dev/null
    printf 'subjectAltName=%sIP:127.0.0.1\nextendedKeyUsage=serverAuth\n' "$san" > "$tls/server.ext"
    openssl x509 -req -in "$tls/server.csr" -CA "$tls/ca.crt" -CAkey "$tls/ca.key" -CAcreateserial -days 825 \
        -extfile "$tls/server.ext" -out "$tls/server.crt" 2>/dev/null
fi
cp "$tls/ca.crt" /usr/local/share/ca-certificates/bridalin-local-ca.crt
update-ca-certificates >/dev/null 2>&1
cert-sync --quiet /etc/ssl/certs/ca-certificates.crt

# 7. nginx: https on 443 (and 8000 / 30443 for the ToolTest variants), http on 18090 (notice service) and on
#    203.0.113.69:8090 (the opinion service's fixed address, added to the loopback device)
opinion_ip=203.0.113.69
ip addr show dev lo | grep -q "$opinion_ip/" || ip addr add "$opinion_ip/32" dev lo || echo "warning: cannot add $opinion_ip to lo"
opinion_listen=""
ip addr show dev lo | grep -q "$opinion_ip/" && opinion_listen="listen $opinion_ip:8090;"
cat > /etc/nginx/conf.d/bridalin.conf <<EOF
server {
    listen 127.0.0.1:443 ssl;
    listen 127.0.0.1:8000 ssl;
    listen 127.0.0.1:30443 ssl;
    listen 127.0.0.1:18090;
    $opinion_listen
    server_name $hosts;
    ssl_certificate $tls/server.crt;
    ssl_certificate_key $tls/server.key;
    client_max_body_size 500m;
    location / {
        proxy_pass http://127.0.0.1:$api_port;
        proxy_set_header Host 127.0.0.1:$api_port;
        proxy_set_header X-Forwarded-Host \$host;
        proxy_set_header X-Real-IP \$remote_addr;
        proxy_read_timeout 300s;
    }
}
EOF
nginx -t
if [ -f /run/nginx.pid ] && kill -0 "$(cat /run/nginx.pid)" 2>/dev/null; then nginx -s reload; else nginx; fi

# 8. FTP (vsftpd): the account tb_SystemConfig 'FTP账号' names, and the tender packages under /srv/bidftp/<project>/
id bidftp >/dev/null 2>&1 || useradd -m -d /srv/bidftp -s /usr/sbin/nologin bidftp
echo 'bidftp:Ftp@12345' | chpasswd
grep -qx /usr/sbin/nologin /etc/shells || echo /usr/sbin/nologin >> /etc/shells
sed -i 's/^#\?write_enable=.*/write_enable=YES/; s/^#\?local_umask=.*/local_umask=022/' /etc/vsftpd.conf
grep -q '^pasv_min_port' /etc/vsftpd.conf || printf 'pasv_min_port=40000\npasv_max_port=40100\n' >> /etc/vsftpd.conf
# the client asks for /<project>/<file> (rooted at the account's home) and names files in Chinese
for kv in chroot_local_user=YES allow_writeable_chroot=YES utf8_filesystem=YES; do
    grep -q "^${kv%%=*}=" /etc/vsftpd.conf && sed -i "s/^${kv%%=*}=.*/$kv/" /etc/vsftpd.conf || echo "$kv" >> /etc/vsftpd.conf
done
service vsftpd restart >/dev/null
# the tender files: the package (IsPdf 2) holds ProjectInfo.xml as the platform serves it and the files of
# stubs/ApiServer/tender/ (the tender PDF Temp_000.pdf, the opening list OpenList.xml and the evaluation method EvalMethod.xml),
# the PDF version (IsPdf 1) is the PDF itself; a section's own folder adds e.g. the chapter files of the older chapter editor
# (BidFiles/BasicBid/FileChapter.xml with .doc/.pdf) or a goods clearing list (OpenList.xml, ClearListEntity.xml)
mysql -uroot -N "$db" -e "select s.SectionSourceID, s.ProjectID, f.FileName, f.IsPdf from pf_tenderfile f join tb_bidsection s on s.SectionSourceID=f.SectionSourceID where f.IsPdf in ('1','2')" |
while IFS=$'\t' read -r sid pid fname ispdf; do
    dir=/srv/bidftp/$pid
    mkdir -p "$dir"
    if [ "$ispdf" = 1 ]; then cp stubs/ApiServer/tender/Temp_000.pdf "$dir/$fname"; continue; fi
    pkg=$(mktemp -d); mkdir -p "$pkg/$sid"
    req="<ToolDepositServiceDto><BidSectionId>$sid</BidSectionId><IsPrePart>0</IsPrePart></ToolDepositServiceDto>"
    curl -s -X POST -H 'Content-Type: application/json' --data-binary "\"$req\"" \
        "http://127.0.0.1:$api_port/services/api/ToolService/PushTendProjectInfo?xml=" > "$pkg/$sid/ProjectInfo.xml"
    find stubs/ApiServer/tender -maxdepth 1 -type f -exec cp {} "$pkg/$sid/" \;
    # a section's own tender files (stubs/ApiServer/tender/<SectionSourceID>/) are laid over the common ones
    [ -d "stubs/ApiServer/tender/$sid" ] && cp -r "stubs/ApiServer/tender/$sid/." "$pkg/$sid/"
    rm -f "$dir/$fname"; (cd "$pkg" && zip -qr "$dir/$fname" "$sid")
    rm -rf "$pkg"
done
# the bid files of the seed that are already on the file server (stubs/ApiServer/bid/<AttPath>, tb_attachment of the bid file, AttFileType 3)
mysql -uroot -N "$db" -e "select TendProjectid, AttPath from tb_attachment where AttFileType=3" |
while IFS=$'\t' read -r pid att; do
    [ -f "stubs/ApiServer/bid/$att" ] || continue
    mkdir -p "/srv/bidftp/$pid"; cp "stubs/ApiServer/bid/$att" "/srv/bidftp/$pid/$att"
done
chown -R bidftp:bidftp /srv/bidftp

echo "stand-in: https://ebidding.client.example/ApiServiceForMainUrl/api/... and .../services/api/ToolService/... (log $log/apiserver.log)"
[ "${1:-}" = "--services-only" ] && exit 0

# 9. the program
if [ ! -f bin/BridaLin.BidMaker.UI.exe ]; then
    echo "bin/BridaLin.BidMaker.UI.exe is not built yet; the services are running"
    exit 1
fi
# the program's ini (Program.Main writes TenderUrl/ToolAzure into it; OprateIniHelper cannot write without the file);
# without an update manifest (UpdateList.xml) ToolTest=1 skips the self-update check (its hosts use port 8000)
if [ ! -f bin/config.txt ]; then
    printf '[Root]\nSkin=1\n' > bin/config.txt
    [ -f bin/UpdateList.xml ] || printf 'ToolTest=1\n' >> bin/config.txt
fi
cd bin
exec xvfb-run -a mono BridaLin.BidMaker.UI.exe "$@"
