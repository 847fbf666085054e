#!/usr/bin/env bash
# Stands in for the SQL Server installation of this machine as 009 finds it: the registry entries SQL Server setup writes
# for the default instance MSSQLSERVER that the SQL Server stand-in serves (its version 15.0.2000.5, data and backup
# folders, Reporting and Analysis Services folders) and those services' config files, all under $STUBS_RUN/sqlserver.
# No process.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
: "${STUBS_RUN:?}" "${MONO_REGISTRY_PATH:?}"
dir=$STUBS_RUN/sqlserver
mkdir -p "$dir/MSSQL/Backup" "$dir/Reporting Services/ReportServer" "$dir/OLAP/Config"
cp "$here/rsreportserver.config" "$dir/Reporting Services/ReportServer/"
cp "$here/msmdsrv.ini" "$dir/OLAP/Config/"
DIR=$dir csharp -e '
var dir = Environment.GetEnvironmentVariable("DIR");
const string root = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server";
Microsoft.Win32.Registry.SetValue(root, "InstalledInstances", new[] { "MSSQLSERVER" }, Microsoft.Win32.RegistryValueKind.MultiString);
Microsoft.Win32.Registry.SetValue(root + @"\Instance Names\SQL", "MSSQLSERVER", "MSSQL15.MSSQLSERVER");
Microsoft.Win32.Registry.SetValue(root + @"\Instance Names\RS", "MSSQLSERVER", "MSRS15.MSSQLSERVER");
Microsoft.Win32.Registry.SetValue(root + @"\Instance Names\OLAP", "MSSQLSERVER", "MSAS15.MSSQLSERVER");
Microsoft.Win32.Registry.SetValue(root + @"\MSSQL15.MSSQLSERVER\MSSQLServer\CurrentVersion", "CurrentVersion", "15.0.2000.5");
Microsoft.Win32.Registry.SetValue(root + @"\MSSQL15.MSSQLSERVER\Setup", "SQLDataRoot", dir + "/MSSQL");
Microsoft.Win32.Registry.SetValue(root + @"\MSSQL15.MSSQLSERVER\MSSQLServer", "BackupDirectory", dir + "/MSSQL/Backup");
Microsoft.Win32.Registry.SetValue(root + @"\MSRS15.MSSQLSERVER\Setup", "SQLPath", dir + "/Reporting Services");
Microsoft.Win32.Registry.SetValue(root + @"\MSAS15.MSSQLSERVER\Setup", "SQLPath", dir + "/OLAP");
' >/dev/null
