#!/bin/bash
# Builds the program and the stand-ins, starts the stand-ins, runs the program under Mono on the
# current display, and stops the stand-ins when it ends.
set -e
cd "$(dirname "$0")"
dotnet build 002_PrilelixEasyControl/Prilelix.EasyControl.csproj
dotnet build stubs/StandIns/StandIns.csproj
dotnet stubs/StandIns/bin/Debug/net10.0/StandIns.dll --sql 14330 \
    --schema 001_PrilelixDAL/sql/schema.sql --seed 001_PrilelixDAL/sql/seed.sql \
    --device 19000 --soap 18090 --camera 18091 > standins.log 2>&1 &
STANDINS=$!
trap 'kill $STANDINS 2>/dev/null || true' EXIT
for i in $(seq 1 60); do grep -q "stand-ins ready" standins.log && break; sleep 1; done
MONO_IOMAP=all mono 002_PrilelixEasyControl/bin/Debug/net48/Prilelix.EasyControl.exe
