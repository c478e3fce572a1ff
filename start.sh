#!/bin/sh
# Starts the program with the sample database and the stand-ins of stubs/ (see README.md).
set -e
cd "$(dirname "$0")"
db/setup.sh
dotnet build src/BrandingPlayer.csproj -c Release -nologo -v q -clp:ErrorsOnly
echo "Flow address for the preferences: file://$PWD/stubs/flow.json"
PATH="$PWD/stubs/path:$PATH" exec mono src/bin/Release/net48/BrandingPlayer.exe
