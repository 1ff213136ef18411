#!/bin/bash
# ./run.sh test     installs what is missing, starts the database, builds and runs the tests
# ./run.sh start    starts the database and the stand-ins, then the program
# ./run.sh example  runs the example of the library parts
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
need=""
for p in mono-devel libmono-system-windows-forms4.0-cil libmono-system-windows-forms-datavisualization4.0a-cil \
         xvfb xauth mariadb-server socat vsftpd perl gcc libc6-dev; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
bash db/setup.sh
# the serial "NT Portátil" of the controller stand-in is a pty: see stubs/ControladorExporta/ptyserial.c
so=stubs/ControladorExporta/bin/ptyserial.so
[ -f "$so" ] || { mkdir -p "$(dirname "$so")"; gcc -shared -fPIC -O2 -o "$so" stubs/ControladorExporta/ptyserial.c -ldl; }
export LD_PRELOAD=$PWD/$so
case "${1:-test}" in
  test)
    xvfb-run -a dotnet test tests/ProgramadorBBB.Tests ;;
  start)
    dotnet build ProgramadorBBB/ProgramadorBBB.csproj -nologo -v q
    # stand-ins: croqui HTTP server (port of the croqui setting) and one controller per port in the database
    dotnet build stubs/Controlador/Controlador.csproj -nologo -v q
    python3 stubs/croqui.py 8089 >/dev/null 2>&1 & pids="$!"
    portas=$(mariadb --socket=${DB_DATA:-/tmp/programadorbbb-mariadb}/mysqld.sock -uroot -N ProgramadorBBB \
      -e "SELECT DISTINCT NumPortaCentral FROM Controladores WHERE NumPortaCentral <> ''")
    rev=5999   # the first one also stands for the reverse server (parameters 11/12 of FrmCmdArea)
    for p in ${portas:-48431}; do
      mono stubs/Controlador/bin/Debug/net48/Controlador.exe "$p" $rev >/dev/null 2>&1 & pids="$pids $!"; rev=""
    done
    trap 'kill $pids 2>/dev/null' EXIT
    bash stubs/ControladorExporta/controlador.sh start "$CONTROLADOR" 21
    trap "bash '$PWD/stubs/ControladorExporta/controlador.sh' stop; kill \$pids 2>/dev/null" EXIT
    cd ProgramadorBBB/bin/Debug/net48
    if [ -n "$DISPLAY" ]; then mono ProgramadorBBB.exe; else xvfb-run -a mono ProgramadorBBB.exe; fi ;;
  example)
    dotnet build example/Exemplo.csproj -nologo -v q
    cd example/bin/Debug/net48
    if [ -n "$DISPLAY" ]; then mono Exemplo.exe "${@:2}"; else xvfb-run -a mono Exemplo.exe "${@:2}"; fi ;;
esac
