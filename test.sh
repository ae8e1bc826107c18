#!/bin/bash
# Builds the solution and runs every test under Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build Prilelix.slnx
xvfb-run -a dotnet test Prilelix.slnx --no-build
