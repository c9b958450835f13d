#!/usr/bin/env bash
# Builds the stand-ins into stubs/bin: Update.exe and setup.exe (one program, Launcher.cs) and libShell32.so.
set -e
cd "$(dirname "$0")"
mkdir -p bin
mcs -nologo -out:bin/Update.exe Launcher.cs
cp bin/Update.exe bin/setup.exe
gcc -shared -fPIC -O2 -o bin/libShell32.so Shell32.c
