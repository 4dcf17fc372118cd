#!/usr/bin/env bash
# Installs the Debian packages BririRa needs (Mono, fastcgi-mono-server4, nginx, SQLite, libgdiplus) when missing.
set -e
need=""
for p in mono-complete mono-fastcgi-server4 nginx libsqlite3-0 libgdiplus curl; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
[ -z "$need" ] && exit 0
SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
export DEBIAN_FRONTEND=noninteractive
$SUDO apt-get update -q
$SUDO apt-get install -y -q --no-install-recommends $need
