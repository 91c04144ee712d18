#!/bin/bash
# Builds and starts the program under the 32-bit Mono; without a display it runs on a virtual one.
set -e
cd "$(dirname "$0")/.."
bash tools/setup.sh
dotnet build SizeFixer.csproj -c Release -nologo -v q
RUN=(env MONO_CFG_DIR=/etc MONO_CONFIG=/etc/mono/config LD_LIBRARY_PATH="$PWD/.mono32/usr/lib"
     .mono32/usr/bin/mono-sgen bin/Release/net48/SizeFixer.exe "$@")
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a -s "-screen 0 1280x1024x24" "${RUN[@]}"
fi
exec "${RUN[@]}"
