#!/bin/sh
# Builds the SQL Server stand-in into stubs/SqlServer/bin/ (needs mono-complete and libsqlite3-0).
cd "$(dirname "$0")" && mkdir -p bin && mcs -nologo -r:System.Data.dll -r:Mono.Data.Sqlite.dll -out:bin/SqlServerStandIn.exe *.cs
