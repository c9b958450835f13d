#!/usr/bin/env bash
# Builds the stand-ins, the program and its tests, then runs the tests under Mono and Xvfb with a fresh HOME.
set -e
cd "$(dirname "$0")/.."
bash stubs/build.sh
dotnet build tests/ClientStarter.Tests
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
home=$(mktemp -d)
trap 'rm -rf "$home"' EXIT
HOME=$home timeout 600 xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/ClientStarter.Tests/bin/Debug/net48/ClientStarter.Tests.dll -noshadow
