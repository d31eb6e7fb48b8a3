#!/usr/bin/env bash
# Starts SmartDataManager on this machine (Linux, Mono) with the stand-ins from stubs/:
#   a serial scale on ./COM5 in run/ answering 'P' with REPORT (default stubs/mbf6010-sample.txt;
#   stubs/dp37xx-sample.txt for a DP37xx), a DP48xx Wi-Fi scale on 127.0.0.1:5001 with cmd.exe/netsh
#   on PATH, a browser and mail program that write each address to run/opened-urls.txt, and cups
#   with a PDF printer (PDFs in ~/PDF). Without a DISPLAY it starts Xvfb on :99.
# Usage: ./start.sh [REPORT]
set -e
top=$(cd "$(dirname "$0")" && pwd)
report=$(realpath "${1:-$top/stubs/mbf6010-sample.txt}")
out=$top/src/SmartDataManager/bin/Debug/net48
run=$top/run

dotnet build "$top/src/SmartDataManager/SmartDataManager.csproj" -v q -nologo
# The Wi-Fi scale stand-in listens here; the shipped setting names the real scale's address.
sed -i 's|<value>192.168.43.1</value>|<value>127.0.0.1</value>|' "$out/SmartDataManager.exe.config"
mkdir -p "$run/urls/http:"
gcc -shared -fPIC -o "$run/libpty_ioctl.so" "$top/stubs/pty_ioctl.c" -ldl
# Mono runs an address it is asked to open as a program of that name found on PATH.
ln -sf "$top/stubs/open-url" "$run/urls/http:/www.vendor-site.example"
ln -sf "$top/stubs/open-url" "$run/urls/mailto:info@vendor-site.example?subject=Test"

if command -v cupsd >/dev/null; then
    pgrep -x cupsd >/dev/null || cupsd
    lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd && lpadmin -d PDF; }
fi
if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1600x1000x24 >/dev/null 2>&1 &
    export DISPLAY=:99
    echo "start: Xvfb on :99"
fi

cd "$run"
export DP48XX_FILE=$top/stubs/dp48xx-sample.txt
python3 "$top/stubs/serial_scale.py" "$report" COM5 &
python3 "$top/stubs/dp48xx_scale.py" "$DP48XX_FILE" &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
sleep 1
PATH=$top/stubs:$run/urls:$PATH LANG=C.UTF-8 LD_PRELOAD=$run/libpty_ioctl.so mono "$out/SmartDataManager.exe"
