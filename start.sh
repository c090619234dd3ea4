#!/usr/bin/env bash
# Builds EvsaRel and starts it with mono (under Xvfb where there is no display).
set -e
cd "$(dirname "$0")"
dotnet build EvsaRel.slnx -c Release -v q -nologo
app=src/bin/Release/net48
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a mono "$app/EvsaRel.exe"
fi
exec mono "$app/EvsaRel.exe"
