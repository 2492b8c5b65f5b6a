#!/bin/bash
# Builds the whole solution and runs every test on this machine. It installs with apt-get
# what is missing (Mono, Xvfb with xauth, PostgreSQL, CUPS with its PDF printer), starts on loopback what
# the tests need (a virtual display, the PDF printer, the stand-in database and the stand-in
# shop web service) and stops it all again. Exits non-zero when the build or a test fails.
set -euo pipefail
cd "$(dirname "$0")"

SUDO=""
[ "$(id -u)" = 0 ] || SUDO=sudo
missing=()
command -v mono >/dev/null || missing+=(mono-complete)
command -v Xvfb >/dev/null || missing+=(xvfb)
command -v xauth >/dev/null || missing+=(xauth)
ls /usr/lib/postgresql/*/bin/initdb >/dev/null 2>&1 || missing+=(postgresql)
command -v psql >/dev/null || missing+=(postgresql-client)
command -v cupsd >/dev/null || missing+=(cups)
[ -e /usr/lib/cups/backend/cups-pdf ] || missing+=(printer-driver-cups-pdf)
if [ ${#missing[@]} -gt 0 ]; then
    $SUDO apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq "${missing[@]}" >/dev/null
fi

dotnet build EnterpriseApps.sln -nologo -v q

export SHOP_PORT=${SHOP_PORT:-18080} SHOP_KEY=${SHOP_KEY:-TESTKEY}
export SHOP_URL="http://localhost:$SHOP_PORT/"
export OBSP_HOST=localhost OBSP_PORT=${OBSP_PORT:-55432} OBSP_USER=postgres OBSP_DATABASE=obsp
export MONO_IOMAP=all LANG=pl_PL.UTF-8

pids=()
started_cups=""
cleanup() {
    for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done
    stubs/ObspDatabase/pg.sh stop
    if [ -n "$started_cups" ]; then $SUDO kill $(pidof cupsd) 2>/dev/null || true; fi
}
trap cleanup EXIT

# A virtual display for the declaration program's windows.
display=":$(( 90 + RANDOM % 100 ))"
Xvfb "$display" -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
pids+=($!)
export DISPLAY=$display

# The CUPS PDF printer as the default printer, for print and print preview.
if ! pidof cupsd >/dev/null; then
    $SUDO cupsd
    started_cups=1
    for i in $(seq 50); do [ -S /run/cups/cups.sock ] && break; sleep 0.1; done
fi
lpstat -p PDF >/dev/null 2>&1 || $SUDO lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
$SUDO lpadmin -d PDF

stubs/ObspDatabase/pg.sh start
mono stubs/ShopWebService/bin/Debug/net48/ShopWebService.exe "$SHOP_PORT" "$SHOP_KEY" >/dev/null &
pids+=($!)
for i in $(seq 50); do (echo > "/dev/tcp/127.0.0.1/$SHOP_PORT") 2>/dev/null && break; sleep 0.2; done

dotnet test EnterpriseApps.sln --no-build -nologo -m:1
