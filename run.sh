#!/usr/bin/env bash
# Builds, starts the SQL Server stand-in (stubs/SqlServer) on the database file $DB, waits for its
# port, then runs the program, or with "test" the tests under Xvfb; the stand-in stops after.
set -e
cd "$(dirname "$0")"
dotnet build stubs/SqlServer -c Release -nologo -v q
dotnet build tests -c Release -nologo -v q
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll src/NewDataSQL.sql "${DB:-NewDataSQL.db}" &
trap 'kill $!' EXIT
until (: > /dev/tcp/127.0.0.1/1433) 2>/dev/null; do sleep 0.5; done
if [ "$1" = test ]; then
  cd tests/bin/Release/net48 && xvfb-run -a mono xunit.console.exe Training.Tests.dll -noshadow -appdomains denied
else
  cd src/bin/Release/net48 && mono Training.exe
fi
