#!/usr/bin/env bash
# Starts the WCF Query stand-in (see Program.cs) under Mono on 127.0.0.1:$STUB_PORT_BASE+151, querying the head-office
# database OSCdb on the SQL Server stand-in; 011 reaches it through the store center stand-in (OESI_OSCWWWServer).
# Creates the registry key HKLM\Software\LORROLIO\Openstore that 011 keeps its connection state in.
# Called by stubs/start.sh after SqlServer/start.sh (built by test.sh / dotnet build StoreSuite.sln first).
set -eu
here=$(cd "$(dirname "$0")" && pwd)
source "$STUBS_RUN/env"
port=$(( STUB_PORT_BASE + 151 ))
csharp -e 'Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\LORROLIO\Openstore").Close();' >/dev/null
mono "$here/bin/Debug/net48/WcfQueryStub.exe" "$port" \
    "Data Source=$STUB_SQL_SERVER;Initial Catalog=OSCdb;Integrated Security=sspi;" >"$STUBS_RUN/wcfquery.log" 2>&1 &
echo $! >>"$STUBS_RUN/pids"
echo "export WCFQUERY_PORT=$port" >>"$STUBS_RUN/env"
for i in $(seq 100); do grep -q "stand-in on" "$STUBS_RUN/wcfquery.log" && exit 0; sleep 0.2; done
echo "WCF Query stand-in did not start" >&2; exit 1
