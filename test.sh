#!/usr/bin/env bash
# Builds everything and runs all tests on a clean checkout.
set -euo pipefail
cd "$(dirname "$0")"

dotnet build Huxley.slnx
dotnet test tests/Tests.csproj --no-build
