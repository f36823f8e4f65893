#!/bin/bash
# Installs with apt-get what the build and the tests need and this machine lacks.
set -e
pkgs="mono-runtime mono-devel libmono-system-windows-forms4.0-cil libmono-microsoft-visualc10.0-cil libmono-system-xml-linq4.0-cil xvfb xauth libxtst6"
missing=""
for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi
