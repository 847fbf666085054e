using System;
using System.Xml;

namespace Garranix.Classes
{
    /// <summary>Reads and writes the text of one node of an XML document by XPath.</summary>
    public static class XmlEditor
    {
        /// <summary>The node's text, or null when no node matches.</summary>
        public static string GetValue(XmlDocument doc, string xpath, XmlNamespaceManager ns = null)
        {
            XmlNode node = SelectNode(doc, xpath, ns);
            return node == null ? null : node.InnerText;
        }

        /// <summary>Throws when no node matches, so a setting is never lost without notice.</summary>
        public static void SetValue(XmlDocument doc, string xpath, string value, XmlNamespaceManager ns = null)
        {
            XmlNode node = SelectNode(doc, xpath, ns);
            if (node == null)
            {
                throw new InvalidOperationException("Node not found: " + xpath);
            }
            node.InnerText = value;
        }

        private static XmlNode SelectNode(XmlDocument doc, string xpath, XmlNamespaceManager ns)
        {
            return ns == null ? doc.SelectSingleNode(xpath) : doc.SelectSingleNode(xpath, ns);
        }
    }
}
