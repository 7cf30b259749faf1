#!/bin/bash
# Starts VelviTra against the logger stand-in: builds what is needed, makes a pseudo-terminal pair
# with socat (the serial cable), starts stubs/LoggerStub on one end and VelviTra on the other, both
# with stubs/ptyfix.so, and prints the port to type into 通信ポート.
# Arguments go to the stand-in: [--model X|A] [--word HEX] [--image FILE]
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/ptyfix.so stubs/ptyfix.c -ldl
dotnet build src -nologo -v q
dotnet build stubs/LoggerStub -nologo -v q
trap 'kill $(jobs -p) 2>/dev/null' EXIT
if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1024x768x24 &
    export DISPLAY=:99
    echo "DISPLAY=$DISPLAY"
fi
dir=/tmp/velvitra
mkdir -p $dir
rm -f $dir/logger $dir/pc
socat pty,raw,echo=0,link=$dir/logger pty,raw,echo=0,link=$dir/pc &
while [ ! -e $dir/pc ]; do sleep 0.1; done
export LD_PRELOAD=$PWD/stubs/ptyfix.so
mono stubs/LoggerStub/bin/Debug/net48/LoggerStub.exe $dir/logger "$@" &
echo "通信ポート: $dir/pc"
mono src/bin/Debug/net48/VelviTra.exe
