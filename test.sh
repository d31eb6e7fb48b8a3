#!/usr/bin/env bash
# Installs what is missing (Debian's mono-complete and xvfb, and cups with printer-driver-cups-pdf for
# start.sh's printer), builds the program and its tests, and runs the tests under Mono, in Xvfb where
# there is no DISPLAY.
set -e
top=$(cd "$(dirname "$0")" && pwd)
need=
for package in mono-complete xvfb cups printer-driver-cups-pdf; do
    dpkg -s $package >/dev/null 2>&1 || need="$need $package"
done
if [ -n "$need" ]; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
dotnet build "$top/tests/Tests.csproj" -nologo
out=$top/tests/bin/Debug/net48
gcc -shared -fPIC -o "$out/libpty_ioctl.so" "$top/stubs/pty_ioctl.c" -ldl
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
x=; [ -n "$DISPLAY" ] || x="xvfb-run -a"
cd "$out"
LANG=C.UTF-8 LD_PRELOAD=$out/libpty_ioctl.so $x mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" Tests.dll -noshadow
