#!/usr/bin/env bash
# Starts the program wired to the stand-in radio (stubs/RadioStub) on a socat pty pair.
# Usage: bash stubs/start.sh [IMAGE]  (IMAGE: the stand-in's memory image, default radio.img)
set -eu
image=$(realpath "${1:-radio.img}")
cd "$(dirname "$0")/.."
dotnet build -nologo -v q src/LorvoLix
dotnet build -nologo -v q stubs/RadioStub
gcc -shared -fPIC -o stubs/ptyioctl.so stubs/ptyioctl.c -ldl
dir=$(mktemp -d)
socat pty,raw,echo=0,link="$dir/A" pty,raw,echo=0,link="$dir/B" &
trap 'kill $(jobs -p)' EXIT
while [ ! -e "$dir/A" ] || [ ! -e "$dir/B" ]; do sleep 0.1; done
mono stubs/RadioStub/bin/Debug/net48/RadioStub.exe "$dir/B" "$image" &
LD_PRELOAD="$PWD/stubs/ptyioctl.so" mono src/LorvoLix/bin/Debug/net48/LorvoLix.exe "$dir/A"
