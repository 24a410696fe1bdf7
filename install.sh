#!/bin/bash
# Installs what the build, the tests and the program need and this machine lacks.
set -e
missing=""
for p in mono-devel libgdiplus xvfb xdg-utils poppler-utils; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi
