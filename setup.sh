#!/bin/bash
# Installs what this project needs on a new Debian machine (run as root): Mono with its FastCGI server and nginx,
# the mail sink (aiosmtpd), and the NuGet packages of the solution.
set -e
cd "$(dirname "$0")"
need=""
for p in mono-complete mono-fastcgi-server4 nginx-light python3-aiosmtpd; do
  dpkg -s $p >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
dotnet restore ObriFen.slnx >/dev/null
