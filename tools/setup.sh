#!/bin/bash
# Installs what the build, the tests and a run need on a clean Debian machine; safe to run again.
# A 32-bit Mono (runtime and libgdiplus) is unpacked into .mono32/ beside the 64-bit class libraries.
set -e
cd "$(dirname "$0")/.."
ARCH=i386
[ "$(dpkg --print-architecture)" = arm64 ] && ARCH=armhf
if [ ! -x .mono32/usr/bin/mono-sgen ] || ! command -v xvfb-run >/dev/null || [ ! -f /usr/lib/mono/4.5/mscorlib.dll ]; then
  apt-get update -q
  apt-get install -y -q mono-complete xvfb imagemagick x11-utils xdotool
  dpkg --add-architecture $ARCH
  apt-get update -q
  apt-get install -y -q libc6:$ARCH libcairo2:$ARCH libexif12:$ARCH libfontconfig1:$ARCH libgif7:$ARCH \
    libglib2.0-0:$ARCH libharfbuzz0b:$ARCH libjpeg62-turbo:$ARCH libpango-1.0-0:$ARCH \
    libpangocairo-1.0-0:$ARCH libpng16-16:$ARCH libtiff6:$ARCH libx11-6:$ARCH libgssapi-krb5-2:$ARCH zlib1g:$ARCH
  rm -rf .mono32 && mkdir -p .mono32/debs
  (cd .mono32/debs && apt-get download mono-runtime-sgen:$ARCH mono-runtime-common:$ARCH libgdiplus:$ARCH)
  for d in .mono32/debs/*.deb; do dpkg -x "$d" .mono32; done
  rm -rf .mono32/usr/lib/mono && ln -sfn /usr/lib/mono .mono32/usr/lib/mono
fi
