#!/bin/bash
# Builds the program, starts the board stand-in on the port COM7 beside the exe, then starts the program against it.
# Usage: [BOARD_OPTIONS=--two-channel] bash start.sh [quavilor]   (xvfb-run -a bash start.sh where there is no display)
set -e
cd "$(dirname "$0")"
dotnet build -v q -nologo StdTimeCtrlBoard/StdTimeCtrlBoard.csproj
dotnet build -v q -nologo stubs/BoardStandIn.csproj
gcc -shared -fPIC -o stubs/libptyioctl.so stubs/ptyioctl.c -ldl
cd StdTimeCtrlBoard/bin/Debug
sed -i "s#<add key=\"Custom\"[^>]*>#<add key=\"Custom\" value=\"$1\" />#" StdTimeCtrlBoard.exe.config
mono ../../../stubs/bin/Debug/BoardStandIn.exe COM7 $BOARD_OPTIONS & BOARD=$!
trap 'kill $BOARD' EXIT
export MONO_IOMAP=all LD_PRELOAD=$PWD/../../../stubs/libptyioctl.so
mono StdTimeCtrlBoard.exe
