#!/usr/bin/env bash
# Builds the Calibration.dll stand-in as a shared library into the folder given ($1, default
# ../../bin). Mono resolves [DllImport("Calibration.dll")] to libCalibration.so there.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
out="${1:-$here/../../bin}"
mkdir -p "$out"
gcc -shared -fPIC -O2 -Wall -o "$out/libCalibration.so" "$here/Calibration.c"
