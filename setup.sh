#!/usr/bin/env bash
# Sourced by start.sh and test.sh: installs what a fresh machine lacks, builds the program and its
# tests, and starts the services that it prints and stores through.
set -e
cd "$(dirname "${BASH_SOURCE[0]}")"
root=$PWD

packages="mono-complete libsqlite3-0 xvfb xauth cups printer-driver-cups-pdf gcc socat poppler-utils mariadb-server"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $missing >/dev/null
fi

dotnet build -nologo -v q tests/Tests.csproj
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ioctl_shim.so stubs/ioctl_shim.c -ldl
gcc -shared -fPIC -O2 -o stubs/bin/gdiplus_print.so stubs/gdiplus_print_shim.c -Wl,--no-as-needed -l:libgdiplus.so.0 -l:libcairo.so.2 -ldl
sed 's|<dllmap dll="gdiplus" target="libgdiplus.so.0" os="!windows"/>|<dllmap dll="gdiplus" target="libgdiplus.so.0" os="!windows"><dllentry dll="'"$PWD"'/stubs/bin/gdiplus_print.so" name="GdipDrawString" target="GdipDrawString"/></dllmap>|' /etc/mono/config >stubs/bin/mono.config

# The USB ticket printer: a cups-pdf queue under the program's default printer name.
pgrep -x cupsd >/dev/null || cupsd
until lpstat -r >/dev/null 2>&1; do sleep 0.2; done
lpstat -p POS104 >/dev/null 2>&1 || lpadmin -p POS104 -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null

# The monthly-pass server: MariaDB with the schema, sql_mode '' (the program's INSERT writes '' into
# the integer idPension) and the program's default login, root with an empty password, over TCP.
mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null
mysql -e "SET GLOBAL sql_mode=''; ALTER USER root@localhost IDENTIFIED VIA mysql_native_password USING PASSWORD('') OR unix_socket;"
mysql <src/DBMySQL/pensiones.sql

# Runs mono in the current folder with the stand-ins loaded, on Xvfb when there is no display.
run_mono() {
    export MONO_IOMAP=all MONO_CONFIG=$root/stubs/bin/mono.config LD_PRELOAD=$root/stubs/bin/ioctl_shim.so
    if [ -n "$DISPLAY" ]; then
        exec mono "$@"
    fi
    exec xvfb-run -a -s "-screen 0 1024x768x24" mono "$@"
}
