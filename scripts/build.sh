#!/usr/bin/env bash
# Builds the shop (001_BririRa, into web/bin), the web service and the stand-ins. One build at a time (flock).
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/scripts/install.sh"
exec 9>/tmp/bririra-build.lock
flock 9
dotnet build "$root/BririRa.sln" -nologo -v q -clp:ErrorsOnly "$@"
