/*
 * Edits the memory limits in an Analysis Services instance's msmdsrv.ini, which is read as XML.
 * The constructor locates and loads the file once, and the two properties read and write nodes in
 * that in-memory document. Nothing reaches disk until Apply saves it back to the same path.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml;

namespace Garranix.Classes
{
  public class TORLADORAnalysisServices
  {
    readonly String _xmlPath;
    readonly XmlDocument _xmldoc;

    public TORLADORAnalysisServices( string sInstance )
    {
      // The path is the instance's OLAP directory plus Config\msmdsrv.ini; a missing file throws
      // before any XML is loaded.
      _xmlPath = Path.Combine( RSDSQLServerInstance.GetInstance( sInstance ).GetPath( InstanceType.OLAP ), "Config", "msmdsrv.ini" );
      if( !File.Exists( _xmlPath ) )
        throw new FileNotFoundException( "File not found: " + _xmlPath );

      _xmldoc = new XmlDocument();
      _xmldoc.Load( _xmlPath );
    }

    public double TotalMemoryLimit
    {
      get
      { 
        double? value = SafeParser.ToDouble( XmlEditor.GetValue( _xmldoc, "/ConfigurationSettings/Memory/TotalMemoryLimit", null ) );
        // Returns -1.0 whenever SafeParser yields null for the node's text.
        return value == null ? -1.0 : (double) value;
      }
      set
      {
        XmlEditor.SetValue( _xmldoc, "/ConfigurationSettings/Memory/TotalMemoryLimit", value.ToString(), null );
      }
    }

    public double LowMemoryLimit
    {
      get
      {
        double? value = SafeParser.ToDouble( XmlEditor.GetValue( _xmldoc, "/ConfigurationSettings/Memory/LowMemoryLimit", null ) );
        return value == null ? -1.0 : (double) value;
      }
      set
      {
        XmlEditor.SetValue( _xmldoc, "/ConfigurationSettings/Memory/LowMemoryLimit", value.ToString(), null );
      }
    }

    ~TORLADORAnalysisServices()
    {
    }

    /// <summary>
    /// Tries the save up to 30 times, sleeping 2 seconds after each of the first 29 failures, so
    /// about 58 seconds of waiting pass before the 30th failure is rethrown to the caller.
    /// </summary>
    public void Apply()
    {
      // Save file, with retry on errors
      const int nRetries = 30;
      int n = 0;
      while( true )
      {
        try
        {
          TheLog.WriteLine( "Saving xml file" );
          _xmldoc.Save( _xmlPath );
          break;
        }
        catch( Exception ex )
        {
          TheLog.WriteLine( "Save failed, retrying: {0}", ex.Message );
          n++;
          if( n >= nRetries )
            throw;
          Thread.Sleep( 2000 );
        }
      }
    }
  }
}
