#!/usr/bin/env bash
# Starts one of the three Power Timer programs with the stand-ins it needs from stubs/:
#   ./start.sh uninstall    UninstallPowerTimer.exe, with the MsiExec.exe stand-in on PATH
#   ./start.sh driver       ConsoleAppInstallDriverPackage.exe, with the DPInst.exe stand-in
#                           put in /Power Timer/DeviceUSBDrivers/Driver64 and Driver32
#   ./start.sh test         builds everything and runs all the tests
#   ./start.sh app [--firmware V] [--mode N] [--setting N] [--pc-version V]
#                           PowerTimerPCSoftwareApplication.exe with the device on /dev/ttyUSB0
#                           (socat, the serial driver shim and the device stand-in), the FTP
#                           update server on 127.0.0.1:2121 (vsftpd) and the bootloader stand-in.
#                           --firmware sets the device's firmware version, --pc-version the PC
#                           application version that the FTP server offers.
set -u
root=$(cd "$(dirname "$0")" && pwd)
exe() { echo "$root/$1/bin/Debug/net48/$2.exe"; }
[ -f "$(exe PowerTimerPCSoftwareApplication PowerTimerPCSoftwareApplication)" ] || dotnet build "$root/PowerTimer.sln" -nologo -v q || exit 1
export PATH="$root/stubs:$PATH:/usr/sbin"
export MONO_IOMAP=all

case "${1:-}" in
uninstall)
    exec mono "$(exe UninstallPowerTimer UninstallPowerTimer)"
    ;;
driver)
    for bits in 64 32; do
        mkdir -p "/Power Timer/DeviceUSBDrivers/Driver$bits"
        cp "$root/stubs/DPInst.exe" "/Power Timer/DeviceUSBDrivers/Driver$bits/"
    done
    exec mono "$(exe ConsoleAppInstallDriverPackage ConsoleAppInstallDriverPackage)"
    ;;
app)
    shift
    device_options=()
    pc_version=""
    while [ $# -ge 2 ]; do
        case "$1" in
        --pc-version) pc_version=$2 ;;
        *) device_options+=("$1" "$2") ;;
        esac
        shift 2
    done
    run=$(mktemp -d /tmp/powertimer.XXXXXX)
    pids=""
    trap 'kill $pids 2>/dev/null; wait 2>/dev/null; rm -rf "$run" /dev/ttyUSB0' EXIT
    gcc -shared -fPIC -o "$run/libptyshim.so" "$root/stubs/ptyshim.c" -ldl || exit 1

    socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link="$run/device" &
    pids="$pids $!"
    for try in $(seq 50); do [ -e "$run/device" ] && break; sleep 0.1; done
    mono "$(exe stubs/PowerTimerDevice PowerTimerDevice)" --port "$run/device" "${device_options[@]}" &
    pids="$pids $!"

    mkdir -p "$run/ftp" "$run/empty"
    cp "$root"/stubs/ftp/* "$run/ftp/"
    [ -z "$pc_version" ] || echo "$pc_version" > "$run/ftp/PCAppVersion.txt"
    # 256 KiB at vsftpd's anon_max_rate of 64 KiB/s: the download progress shows for 4 seconds
    truncate -s 256K "$run/ftp/PowerTimerSetup.msi"
    chmod 755 "$run" "$run/ftp"
    chmod 644 "$run"/ftp/*
    vsftpd "$root/stubs/vsftpd.conf" -oanon_root="$run/ftp" -osecure_chroot_dir="$run/empty" &
    pids="$pids $!"

    cd "$root/PowerTimerPCSoftwareApplication/bin/Debug/net48" || exit 1
    if [ -n "${DISPLAY:-}" ]; then
        LD_PRELOAD="$run/libptyshim.so" mono PowerTimerPCSoftwareApplication.exe
    else
        # a window manager activates the window, as a desktop does (Activated starts the connection)
        xvfb-run -a sh -c 'openbox & LD_PRELOAD="$0" mono PowerTimerPCSoftwareApplication.exe' "$run/libptyshim.so"
    fi
    ;;
test)
    # builds everything and runs all the tests; the form tests open the device's pseudo-terminal
    # through the serial driver shim and answer dialogs under a window manager
    run=$(mktemp -d /tmp/powertimer.XXXXXX)
    trap 'rm -rf "$run"' EXIT
    gcc -shared -fPIC -o "$run/libptyshim.so" "$root/stubs/ptyshim.c" -ldl || exit 1
    xvfb-run -a sh -c 'openbox & LD_PRELOAD="$0" dotnet test "$1" --blame-hang-timeout 5m --blame-hang-dump-type none' "$run/libptyshim.so" "$root/PowerTimer.sln"
    ;;
*)
    echo "usage: $0 uninstall | driver | test | app [--firmware V] [--mode N] [--setting N] [--pc-version V]" >&2
    exit 2
    ;;
esac
