#!/bin/bash
# Starts WSMeter against the measuring device's stand-in (stubs/DeviceStub) on this machine:
# ./run.sh [program arguments]
cd "$(dirname "$0")"
dotnet build WSMeter.sln -nologo -v q || exit 1
OUT=src/WSMeter/bin/Debug/net48
[ -f $OUT/config.xml ] || cp stubs/config.xml $OUT/
mono stubs/DeviceStub/bin/Debug/net48/DeviceStub.exe 5554 40x30x20:5.2:4601234567890 60x40x35:12.75:4607654321098 &
trap "kill $!" EXIT
cd $OUT && mono WSMeter.exe "$@"
