#!/bin/sh
# Builds and starts the program under Mono from its output folder (where data/ lies), on a virtual
# display when there is none.
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build SolneNex/SolneNex.csproj
cd SolneNex/bin/Debug/net48
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono SolneNex.exe
fi
exec mono SolneNex.exe
