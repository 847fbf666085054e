/*
 * Edits the memory settings in a Reporting Services instance's rsreportserver.config. The
 * constructor finds the file under the instance's RS install path taken from the registry and
 * loads it into an XmlDocument. The four properties read and write elements under
 * /Configuration/Service in that in-memory document, and Apply writes the document back to the
 * same path. Changes made through the setters are lost unless Apply is called.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml;

namespace Garranix.Classes
{
    public class TORLADORReportingServices
    {
        private readonly string _xmlPath;
        private readonly XmlDocument _xmldoc;
        
        public TORLADORReportingServices(string sInstance)
        {
            // GetPath returns null when the instance has no RS entry, and Path.Combine then throws
            // ArgumentNullException before the existence check runs.
            _xmlPath = Path.Combine(
                RSDSQLServerInstance.GetInstance(sInstance).GetPath(InstanceType.RS),
                "ReportServer", "rsreportserver.config");

            if(!File.Exists(_xmlPath))
            {
                throw new FileNotFoundException("File not found: " + _xmlPath);
            }

            _xmldoc = new XmlDocument();
            _xmldoc.Load(_xmlPath);
        }

        public int WorkingSetMaximum 
        {
            get 
            {
                var i = XmlEditor.GetValue(_xmldoc, "/Configuration/Service/WorkingSetMaximum").ToInt32();
                // -1 is returned whenever ToInt32 gives null, so a stored value of -1 cannot be
                // told apart from that case.
                return (i == null) ? -1 : (int)i;
            }
            set
            {
                XmlEditor.SetValue(_xmldoc, "/Configuration/Service/WorkingSetMaximum", value.ToString());
            }
        }

        public int WorkingSetMinimum
        {
            get
            {
                var i = XmlEditor.GetValue(_xmldoc, "/Configuration/Service/WorkingSetMinimum").ToInt32();
                return (i == null) ? -1 : (int)i;
            }
            set
            {
                XmlEditor.SetValue(_xmldoc, "/Configuration/Service/WorkingSetMinimum", value.ToString());
            }
        }

        public int MemoryThreshold 
        {
            get
            {
                var i = XmlEditor.GetValue(_xmldoc, "/Configuration/Service/MemoryThreshold").ToInt32();
                return (i == null) ? -1 : (int)i;
            }
            set
            {
                XmlEditor.SetValue(_xmldoc, "/Configuration/Service/MemoryThreshold", value.ToString());
            }
        }

        public int MemorySafetyMargin
        {
            get 
            {
                var i = XmlEditor.GetValue(_xmldoc, "/Configuration/Service/MemorySafetyMargin").ToInt32();
                return (i == null) ? -1 : (int)i;
            }
            set
            {
                XmlEditor.SetValue(_xmldoc, "/Configuration/Service/MemorySafetyMargin", value.ToString());
            }
        }

        /// <summary>
        /// Retries the save with two seconds between attempts. The thirtieth failure rethrows the
        /// original exception, after 29 waits or about 58 seconds.
        /// </summary>
        public void Apply()
        {
            var retries = 0;

            while (true)
            {
                try
                {
                    TheLog.WriteLine("Saving xml file");
                    _xmldoc.Save(_xmlPath);
                }
                catch (Exception ex)
                {
                    TheLog.WriteLine("Save failed, retrying: {0}", ex.Message);

                    ++retries;
                    if (retries >= 30)
                    {
                        throw;
                    }

                    Thread.Sleep(2000);
                    continue;
                }

                break;
            }
        }

        ~TORLADORReportingServices()
        {
        }
    }
}
