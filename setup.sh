#!/usr/bin/env bash
# Installs, idempotently, every Debian package that building, starting and testing OBNENO needs.
set -e
packages="mono-runtime mono-mcs libmono-system-web-mvc3.0-cil libmono-system-data-linq4.0-cil
 libmono-sqlite4.0-cil libsqlite3-0 libmono-system-drawing4.0-cil libgdiplus fonts-dejavu-core
 mono-fastcgi-server4 nginx-light cups printer-driver-cups-pdf poppler-utils"
missing=""
for p in $packages; do
  dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "install ok installed" || missing="$missing $p"
done
[ -z "$missing" ] && exit 0
export DEBIAN_FRONTEND=noninteractive
apt-get install -y --no-install-recommends $missing || { apt-get update && apt-get install -y --no-install-recommends $missing; }
