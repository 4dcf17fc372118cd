#!/usr/bin/env bash
# The test command: installs what is missing, builds, and runs the xunit tests (net48 under Mono).
# Extra arguments go to dotnet test (e.g. --filter FullyQualifiedName~Storefront).
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/scripts/build.sh"
dotnet test "$root/tests/BririRa.Tests.csproj" --no-build -nologo "$@"
