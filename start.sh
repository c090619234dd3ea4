#!/usr/bin/env bash
# Builds EvsaRel, starts the stand-in RM server (stubs/RMServer) on http://localhost:8051
# puts the RM.Lib stand-in and its broker file beside the program (stubs/RM.Lib),
# and opens the program with mono (under Xvfb where there is no display).
set -e
cd "$(dirname "$0")"
dotnet build EvsaRel.slnx -c Release -v q -nologo
export LANG=pt_BR.UTF-8
app=src/bin/Release/net48
server=stubs/RMServer/bin/Release/net48
cp stubs/RM.Lib/bin/Release/net48/RM.Lib.dll stubs/RM.Lib/bin/Release/net48/RMSBroker.xml "$app/"
mono "$server/RMServer.exe" http://localhost:8051 "$server/RMServer.db" &
trap 'kill $! 2>/dev/null' EXIT
if [ -z "$DISPLAY" ]; then
  xvfb-run -a mono "$app/EvsaRel.exe"
else
  mono "$app/EvsaRel.exe"
fi
