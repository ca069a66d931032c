#!/bin/bash
# bash run.sh test:  installs what is missing, starts the stand-ins and Firebird, builds, and runs all
#                    the tests under Xvfb.
# bash run.sh start: the same set-up, then starts the program under Mono.
set -e
cd "$(dirname "$0")"
PACKAGES="mono-complete xvfb mariadb-server firebird3.0-server cups printer-driver-cups-pdf"
if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $PACKAGES
fi
bash stubs/mariadb.sh
bash stubs/drukarka.sh
if ! pgrep -x firebird >/dev/null; then
  /usr/sbin/firebird >/dev/null 2>&1 &
  for i in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 1; done
fi
. /etc/firebird/3.0/SYSDBA.password
export FIREBIRD_PASSWORD=$ISC_PASSWORD
dotnet build
if [ "$1" = start ]; then
  mono KorektaKosztuSprzedazy/bin/Debug/net48/KorektaKosztuSprzedazy.exe
else
  xvfb-run -a dotnet test --no-build
fi
