#!/bin/sh
# Builds everything and runs all tests under Mono, on a virtual display when there is none.
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
# Mono's file dialog falls back to the desktop folder when the folder it remembers is gone.
mkdir -p "$HOME/Desktop"
dotnet build SolneNex.slnx
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/SolneNex.Tests --no-build --blame-hang-timeout 5m
fi
exec dotnet test tests/SolneNex.Tests --no-build --blame-hang-timeout 5m
