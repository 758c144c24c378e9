#!/usr/bin/env bash
# Builds the usb1.dll/usb2.dll stand-in (usb.c) into the given bin folder as libusb1.so and libusb2.so,
# the names Mono tries for DllImport("usb1.dll") and ("usb2.dll") beside the calling assembly.
# Usage: stubs/usb/build.sh <bin folder>...
set -e
here="$(cd "$(dirname "$0")" && pwd)"
for out in "${@:-$here/../../bin}"; do
  mkdir -p "$out"
  gcc -shared -fPIC -O2 -Wall -o "$out/libusb1.so" "$here/usb.c" -lpthread
  cp "$out/libusb1.so" "$out/libusb2.so"
done
