#!/bin/bash
# The start command: makes sure PostgreSQL runs and the VDRS database exists (db/up.sh creates it
# from db/VDRS.sql when it is missing and starts the SQL Server stand-in), builds the program if
# anything changed, and runs ElbeRel.exe with Mono from its output folder, where it finds its
# config files. The database and the stand-in keep running after the program ends; db/down.sh
# stops them.
set -euo pipefail
cd "$(dirname "$0")"

bash db/up.sh
dotnet build src/ElbeRel.csproj -nologo -v q

cd src/bin/Debug/net48
export MONO_IOMAP=all
exec mono ElbeRel.exe "$@"
