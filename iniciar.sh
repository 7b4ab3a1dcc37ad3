#!/usr/bin/env bash
# Starts the web service stand-in (stubs/IssObrasStub) on 127.0.0.1:$PORTA (5080 by default) and
# the program with its UrlBase setting pointed at it; the stand-in stops when the program closes.
set -euo pipefail
cd "$(dirname "$0")"
PORTA=${PORTA:-5080}
dotnet build -nologo -v q stubs/IssObrasStub >/dev/null
dotnet build -nologo -v q src >/dev/null

mono stubs/IssObrasStub/bin/Debug/net48/IssObrasStub.exe "$PORTA" &
trap 'kill $!' EXIT

config=src/bin/Debug/net48/MELREMEX.Obras.BluePrint.exe.config
sed -i "s#<value>.*</value>#<value>http://127.0.0.1:$PORTA/issobrasws</value>#" "$config"
mono src/bin/Debug/net48/MELREMEX.Obras.BluePrint.exe
