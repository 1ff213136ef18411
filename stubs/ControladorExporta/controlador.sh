#!/bin/bash
# Stand-in for the controller's side of the export (FrmExportaDados), a device that can't be had:
# - FTP through Debian's vsftpd on <address>:2121 with the logins the form uses, each login in its
#   folder of the controller's disk ($D/disco/Hard Disk/...): root (the disk), xmlt<ID>
#   (RenraRex2017/XmlTemp), StartUp<ID> (StartUp), RenraRex2017<ID> (RenraRex2017), xml<ID>
#   (RenraRex2017/Xml); with "21" also anonymous on port 21 at the disk, as the form's port-21 path asks.
# - on 127.0.0.1 only, the serial "NT Portátil": a socat pty pair, one end linked as /dev/ttyUSBNT (a name
#   Mono's SerialPort.GetPortNames lists), the other read by ntportatil.py, which stores what
#   arrives in $D/portatil (D = /tmp/programadorbbb-ctl/<address>).
# Usage: [BBB_IP=127.x.y.z] controlador.sh start <ID> [21] | stop   (ID = the controller's name, as txtIdControlador)
# The address (default 127.0.0.1, the setting FTPBBB) is the controller's; one stand-in per address: start
# waits (up to 5 min) for the lock that a running one holds until it is stopped or its starter ($PPID) ends.
# Needs root (vsftpd, /etc/pam.d, /dev), perl (DB_File for pam_userdb), socat, python3.
IP=${BBB_IP:-127.0.0.1}
D=/tmp/programadorbbb-ctl/$IP
TTY=/dev/ttyUSBNT
LOCK=/tmp/programadorbbb-controlador-$IP.lock
PAM=programadorbbb-ftp-$IP
AQUI=$(cd "$(dirname "$0")" && pwd)
para() { for p in "$D"/*.pid; do [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null; rm -f "$p"; done; if [ "$IP" = 127.0.0.1 ]; then rm -f "$TTY"; fi; }
case "$1" in
stop) para ;;
start)
  exec 9>"$LOCK"; flock -w 300 9 || { echo "controller stand-in busy"; exit 1; }
  para; sleep 0.3
  ID=$2
  rm -rf "$D"; mkdir -p "$D/usuarios" "$D/vazio" "$D/portatil" "$D/disco/Hard Disk/StartUp" \
    "$D/disco/Hard Disk/RenraRex2017/XmlTemp" "$D/disco/Hard Disk/RenraRex2017/Xml"
  exec >"$D/controlador.log" 2>&1
  chown -R ftp "$D/disco/Hard Disk"; chmod 755 "$D/vazio"
  H="$D/disco/Hard Disk"
  echo "local_root=$D/disco" > "$D/usuarios/root"
  echo "local_root=$H/RenraRex2017/XmlTemp" > "$D/usuarios/xmlt$ID"
  echo "local_root=$H/StartUp" > "$D/usuarios/StartUp$ID"
  echo "local_root=$H/RenraRex2017" > "$D/usuarios/RenraRex2017$ID"
  echo "local_root=$H/RenraRex2017/Xml" > "$D/usuarios/xml$ID"
  perl -MDB_File -MFcntl -e 'tie %h, "DB_File", $ARGV[0], O_RDWR|O_CREAT, 0600, $DB_HASH or die; %h = @ARGV[1..$#ARGV]' \
    "$D/logins.db" root FTP_ROOT_PASSWORD "xmlt$ID" FTP_XMLT_PASSWORD "StartUp$ID" FTP_STARTUP_PASSWORD \
    "RenraRex2017$ID" FTP_RENRAREX2017_PASSWORD "xml$ID" FTP_XML_PASSWORD
  printf 'auth required pam_userdb.so db=%s\naccount required pam_userdb.so db=%s\n' "$D/logins" "$D/logins" \
    > /etc/pam.d/$PAM
  comum="listen=YES
listen_address=$IP
background=NO
write_enable=YES
local_umask=022
secure_chroot_dir=$D/vazio
seccomp_sandbox=NO
isolate=NO
isolate_network=NO
connect_from_port_20=NO
xferlog_enable=NO"
  cat > "$D/vsftpd2121.conf" <<CONF
$comum
listen_port=2121
anonymous_enable=NO
local_enable=YES
guest_enable=YES
guest_username=ftp
virtual_use_local_privs=YES
pam_service_name=$PAM
user_config_dir=$D/usuarios
CONF
  vsftpd "$D/vsftpd2121.conf" 9>&- & echo $! > "$D/ftp2121.pid"
  if [ "$3" = 21 ]; then
    cat > "$D/vsftpd21.conf" <<CONF
$comum
listen_port=21
local_enable=NO
anonymous_enable=YES
no_anon_password=YES
anon_root=$D/disco
anon_upload_enable=YES
anon_mkdir_write_enable=YES
anon_other_write_enable=YES
anon_umask=022
CONF
    vsftpd "$D/vsftpd21.conf" 9>&- & echo $! > "$D/ftp21.pid"
  fi
  if [ "$IP" = 127.0.0.1 ]; then
    socat pty,raw,echo=0,link="$TTY" pty,raw,echo=0,link="$D/portatil.tty" 9>&- & echo $! > "$D/socat.pid"
    for i in $(seq 1 50); do [ -e "$D/portatil.tty" ] && [ -e "$TTY" ] && break; sleep 0.1; done
    python3 "$AQUI/ntportatil.py" "$D/portatil.tty" "$D/portatil" 9>&- & echo $! > "$D/portatil.pid"
  fi
  dono=$PPID
  (while kill -0 "$dono" 2>/dev/null; do sleep 1; done) & echo $! > "$D/trava.pid"
  for i in $(seq 1 50); do (exec 3<>/dev/tcp/$IP/2121) 2>/dev/null && break; sleep 0.1; done ;;
*) echo "usage: $0 start <ID> [21] | stop"; exit 1 ;;
esac
