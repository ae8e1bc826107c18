#!/bin/bash
# Builds the solution and the stand-ins, starts the stand-ins, runs every test under Xvfb, and
# stops the stand-ins.
set -e
cd "$(dirname "$0")"
dotnet build Prilelix.slnx
dotnet build stubs/StandIns/StandIns.csproj
dotnet stubs/StandIns/bin/Debug/net10.0/StandIns.dll --sql 14330 \
    --schema 001_PrilelixDAL/sql/schema.sql --seed 001_PrilelixDAL/sql/seed.sql \
    --device 19000 --soap 18090 --camera 18091 > standins.log 2>&1 &
STANDINS=$!
trap 'kill $STANDINS 2>/dev/null || true' EXIT
for i in $(seq 1 60); do grep -q "stand-ins ready" standins.log && break; sleep 1; done
grep -q "stand-ins ready" standins.log || { cat standins.log; exit 1; }
xvfb-run -a dotnet test Prilelix.slnx --no-build
