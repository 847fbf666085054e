/*
 * Declares plain value types for describing SQL Server databases and instances: a database file
 * kind, a version-check result holder, a list of versions and instance-kind flags.
 * InstanceType.OLAP is what selects the Analysis Services directory in the configuration editor.
 */
using System;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

namespace Garranix.Classes
{
  public enum DatabaseFileType
  {
    LogFile = 0,
    DataFile = 1,
    BackupFile = 2,
  }

  public class SQLVersionInfo
  {
    public bool ConnectionSucceeded;
    public string VersionString;
    public Version Version;
    public int SqlSPLevel;

    /// <summary>
    /// Copies the four arguments into the public fields unchanged; nothing checks that Version or
    /// SqlSPLevel agree with VersionString.
    /// </summary>
    public SQLVersionInfo( bool bConnectionSucceeded, string sVersion, Version vVersion, int nSqlSPLevel )
    {
      ConnectionSucceeded = bConnectionSucceeded;
      VersionString = sVersion;
      Version = vVersion;
      SqlSPLevel = nSqlSPLevel;
    }
  }

  /// <summary>
  /// Values run consecutively in release order, so within this list a larger number means a later
  /// release or service pack.
  /// </summary>
  public enum SqlServerVersion
  {
    Unknown = 0,

    SqlServer6 = 1,
    SqlServer6SP1 = 2,
    SqlServer6SP2 = 3,
    SqlServer6SP3 = 4,

    SqlServer65 = 5,
    SqlServer65SP1 = 6,
    SqlServer65SP2 = 7,
    SqlServer65SP3Bad = 8,
    SqlServer65SP3 = 9,
    SqlServer65SP4 = 10,
    SqlServer65_Site_Server3 = 11,
    SqlServer65SP5 = 12,
    SqlServer65SP5a = 13,

    SqlServer7 = 14,
    SqlServer7SP1 = 15,
    SqlServer7SP2 = 16,
    SqlServer7SP3 = 17,
    SqlServer7SP4 = 18,

    SqlServer2000 = 19,
    SqlServer2000SP1 = 20,
    SqlServer2000SP2 = 21,
    SqlServer2000SP3 = 22,
    SqlServer2000SP4 = 23,

    SqlServer2005 = 24,
    SqlServer2005SP1 = 25,
    SqlServer2005SP2 = 26,
    SqlServer2005SP3 = 27,

    SqlServer2008 = 28,
    SqlServer2008SP1 = 29,
    SqlServer2008SP2 = 30,
    SqlServer2008R2 = 31
  }

  /// <summary>
  /// Each member is a separate bit, so kinds combine, for example SQL | OLAP = 5.
  /// </summary>
  [Flags]
  public enum InstanceType {
    OLAP = 0x1,
    RS = 0x2,
    SQL = 0x4,
  }
}
