#!/usr/bin/env bash
# Starts the SQL Server stand-in on a fresh file, runs the tests, stops it.
d=$(mktemp -d)
python3 stubs/sqlserver.py 14330 $d/db tsbInspectT.Repository/sql/tsbInspect.sql tsbInspectT.DAT/sql/actWay.sql &
dotnet test tests; r=$?
kill $!; exit $r
