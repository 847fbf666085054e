/*
 * Intercepts each SOAP response before it is deserialized, loads it into an XmlDocument, and looks
 * for a faultstring under the first child of the first child of the document's last node. When one
 * is found, its text is logged. A new reader over the document is then handed back. The static Log
 * overloads forward to Logger.Log with fixed log and debug paths.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Repository.RepositoryNameSpace;
using System.Xml;
using System.Xml.Serialization;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.IO;
using System.Security.Cryptography;
using SelvoNia;


namespace Repository
{
    public class OpenStore2 : global::RepositoryNameSpace.OpenStore
    {           
        /// <summary>
        /// Buffers the whole response so it can be read twice: once here to probe for a fault, and
        /// once by the caller through the returned reader.
        /// </summary>
        protected override XmlReader GetReaderForMessage(SoapClientMessage message, int bufferSize)
        {
            XmlReader originalReader = base.GetReaderForMessage(message, bufferSize);
            XmlDocument responseDocument = new XmlDocument();          
            responseDocument.Load(originalReader);
          
            try
            {
                XmlNode envelope;
                XmlNode body;
                XmlNode fault;

                // LastChild passes over any leading XML declaration, so the envelope, body and
                // fault are taken positionally.
                envelope = responseDocument.LastChild;

                if (envelope != null)
                {
                    body = envelope.FirstChild;
                    if (body != null)
                    {
                        fault = body.FirstChild;

                        if (fault != null)
                        {
                            XmlElement Descript = fault["faultstring"];
                            if (Descript != null)
                            {
                                string TruException = fault["faultstring"].InnerXml;
                                OpenStore2.Log("", string.Format("The Real Exception: {0}", TruException));
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {


            }


            // Load consumed the original reader, so a fresh reader over the re-serialized document
            // is returned. The empty catch above lets this line run even when probing fails.
            return XmlReader.Create(new StringReader(responseDocument.InnerXml.ToString()));
        }
            /// <summary>
            /// Both Log overloads use these paths; the one-argument overload passes an empty
            /// detailed message.
            /// </summary>
            private static string _LogPath = @"C:\OpenStore\WebOrderStatus.log";
            private static string _DebugLogPath = @"C:\OpenStore\WebOrderStatus.debug.log";


            public static void Log(string sSimpleMsg)
            {
                Logger.Log(_LogPath, sSimpleMsg, _DebugLogPath, "");
            }

            public static void Log(string sSimpleMsg, string sDetailedMsg)
            {
                Logger.Log(_LogPath, sSimpleMsg, _DebugLogPath, sDetailedMsg);
            }
        }
   }
