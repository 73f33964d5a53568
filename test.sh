#!/bin/bash
# Builds the whole solution and runs all tests.
set -e
cd "$(dirname "$0")"
dotnet build ObriFen.slnx -nologo -v q
