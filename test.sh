#!/bin/bash
# Builds the whole solution and runs all tests (they start the site themselves on free ports).
set -e
cd "$(dirname "$0")"
dotnet build ObriFen.slnx -nologo -v q
dotnet test tests/ObriFen.Tests/ObriFen.Tests.csproj -nologo -v q --logger "console;verbosity=normal"
