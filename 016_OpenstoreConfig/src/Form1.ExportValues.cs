using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Imaging;

using Microsoft.Win32; 

namespace OpenstoreConfig
{
	/// <summary>
	/// Description: OpenStore Config tool
	/// </summary>

	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Export a device settings.
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="config">The configuration element of the XML document</param>
        /// <param name="deviceName">The name of the device</param>
        /// <param name="comboBox">The combo box used for selecting the device</param>
        /// <param name="addComment">A comment about the setting</param>
        private void ExportDevice(XmlDocument doc, XmlElement config, string deviceName, ComboBox comboBox, bool addComment = false)
        {
            //  <device id="id">value of combobox</device>
            XmlElement deviceElement = doc.CreateElement("device");

            // InsertBefore with a null reference node appends at the end of config, so the comment
            // lands right before the device element appended below.
            if (addComment)
            {
                // The comment text is data for readers of the file. Its tabs and newlines only lay
                // it out and carry no meaning.
                config.InsertBefore(doc.CreateComment("\n\t\tdevice:\n\t\tid\t\t\t\t\t=> name of the device (CashDrawer, LineDisplay, ReceiptPrinter, SlipPrinter)\n\t\t<driver></driver>\t=> The name of the driver to use for the device (ex. TM-295)\n\t"), null);
            }
   		
    		deviceElement.SetAttribute("id", deviceName);

            XmlElement driverElement = doc.CreateElement("driver");
            // A selection is required here, because SelectedItem.ToString() throws when nothing is
            // selected.
            driverElement.InnerText = comboBox.SelectedItem.ToString();
            // Index 0 is the "none" entry. It is written as an empty driver element rather than
            // being omitted, so the device id is always present.
            if (comboBox.SelectedIndex == 0)
            {
                // None selected replace with empty
                driverElement.InnerText = "";
            }    
           
            // The driver element is nested inside the device element, so the result is <device
            // id="..."><driver>...</driver></device>.
            deviceElement.AppendChild(driverElement);
            config.AppendChild(deviceElement);
        }
        /// <summary>
        /// Export a define.
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="advancedSettings">The advancedSettings element of the XML document</param>
        /// <param name="defineName">The name of the define</param>
        /// <param name="checkbox">The checkbox</param>
        /// <param name="addComment">A comment about the setting</param>
        private void ExportDefine(XmlDocument doc, XmlElement advancedSettings, string defineName, CheckBox checkbox, bool addComment = false)
        {
            //  <define id="name">0|1</define>
            XmlElement defineElement = doc.CreateElement("define");

            // With a null reference node the comment is appended at the end of advancedSettings,
            // so it sits directly before the define element added below.
            if (addComment)
            {
                advancedSettings.InsertBefore(doc.CreateComment("\n\t\tdefine:\n\t\t<define id=\"name\">DEFINED</define>\n\t\t\tid\t\t=> name of the define (e.g. LORROLIO_NO_AUTHORIZEDSIGNATURE, LORROLIO_NO_EDITCLIENTPROFILE)\n\t\t\tDEFINED\t=> 0=not defined, 1=defined\n\t"), null);
            }

            defineElement.SetAttribute("id", defineName);

            // For ids containing "LORROLIO_NO_", a ticked box already means "not defined". For every
            // other id the box means "defined", so the value is flipped.
            bool notDefined = checkbox.Checked;
            // This is a case-sensitive search anywhere in the name. For example,
            // "LORROLIO_NO_EDITCLIENTPROFILE" with the box ticked gives 0, and "LORROLIO_X" with the box
            // ticked gives 1.
            if (defineName.IndexOf("LORROLIO_NO_", 0) == -1)
            {
                notDefined = !notDefined;
            }

            // Only "0" or "1" is ever written, which matches the legend in the comment above.
            if (notDefined)
            {
                defineElement.InnerText = "0";
            }
            else
            {
                defineElement.InnerText = "1";
            }
            advancedSettings.AppendChild(defineElement);
        }

        /// <summary>
        /// Export a WinPrintSetting setting.
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="databaseSettings">The databaseSettings element of the XML document</param>
        /// <param name="settingName">The name of the setting</param>
        /// <param name="val">The value of the setting</param>
        /// <param name="addComment">A comment about the setting</param>
        private void ExportWinPrintSetting(XmlDocument doc, XmlElement databaseSettings, string settingName, string val, bool addComment = false)
        {
            //  <WinPrintSetting id="name">value</WinPrintSetting>
            XmlElement winPrintSettingElement = doc.CreateElement("WinPrintSetting");
            
   			// The comment is appended at the current end, so it precedes the element appended
   			// after it.
   			if (addComment)
		    {
                databaseSettings.InsertBefore(doc.CreateComment("\n\t\tWinPrintSetting:\n\t\t<WinPrintSetting id=\"name\">value</WinPrintSetting>\n\t\t\tid\t\t=> name of the parameter\n\t\t\tvalue\n\t"), null);
            }

		    winPrintSettingElement.SetAttribute("id", settingName);
            // InnerText escapes markup characters, so any text in val is stored as plain text.
            winPrintSettingElement.InnerText = val;

            databaseSettings.AppendChild(winPrintSettingElement);
        }

        /// <summary>
        /// Export a OSParam setting.
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="databaseSettings">The databaseSettings element of the XML document</param>
        /// <param name="settingName">The name of the setting</param>
        /// <param name="val">The value of the setting</param>
        /// <param name="addComment">A comment about the setting</param>
        private void ExportOSParam(XmlDocument doc, XmlElement databaseSettings, string settingName, string val, bool addComment = false)
        {
            //  <OSParam id="name">value</OSParam>
            XmlElement OSParamElement = doc.CreateElement("OSParam");
            
   			// The comment is appended at the current end of databaseSettings, so it documents the
   			// OSParam element that follows.
   			if (addComment)
		    {
                databaseSettings.InsertBefore(doc.CreateComment("\n\t\tOSParam:\n\t\t<OSParam id=\"name\">value</OSParam>\n\t\t\tid\t\t=> name of the parameter (e.g. EnterClientNumber, PaidInOutCompany)\n\t\t\tvalue\t=> 0=off, 1=on, or different value, (0=First name, 1= full name, 2 = number)\n\t"), null);
            }

		    OSParamElement.SetAttribute("id", settingName);
            // The value is written unchanged. Multi-valued parameters (for example 0, 1 or 2) rely
            // on the caller passing the right string.
            OSParamElement.InnerText = val;

            databaseSettings.AppendChild(OSParamElement);
        }

        /// <summary>
        /// Export a FreeBeesTerminalId setting.
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="databaseSettings">The databaseSettings element of the XML document</param>
        /// <param name="OSTerminalId">The OSTerminalId of the terminal element</param>
        /// <param name="freeBeesTerminalId">The FreeBeesTerminalId of the selected terminal element</param>
        /// <param name="addComment">A comment about the setting</param>
        private void ExportFreeBeesTerminal(XmlDocument doc, XmlElement databaseSettings, string OSTerminalId, string freeBeesTerminalId, bool addComment = false)
        {
            //  <FreeBeesTerminalId id="OSTerminalId">FreeBeesTerminalId</FreeBeesTerminalId>
            XmlElement element = doc.CreateElement("FreeBeesTerminalId");

            // The comment is placed at the end and is followed directly by this element.
            if (addComment)
            {
                databaseSettings.InsertBefore(doc.CreateComment("\n\t\tFreeBeesTerminalId:\n\t\t<FreeBeesTerminalId id=\"OSTerminalId\">FreeBeesTerminalId</FreeBeesTerminalId>\n"), null);
            }

            // The id holds the terminal's own id, and the text holds the linked id. Nothing is
            // checked here, so duplicate ids produce duplicate elements.
            element.SetAttribute("id", OSTerminalId);
            element.InnerText = freeBeesTerminalId;

            databaseSettings.AppendChild(element);
        }
        

 		/// <summary>
        /// Export a OSParam setting
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="databaseSettings">The databaseSettings element of the XML document</param>
        /// <param name="settingName">The name of the setting</param>
        /// <param name="checkbox">The checkbox</param>
        /// <param name="addComment">A comment about the setting</param>
        private void ExportOSParam(XmlDocument doc, XmlElement databaseSettings, string settingName, CheckBox checkbox, bool addComment = false)
        {
            //  <OSParam id="name">0|1</OSParam>
            if (checkbox.Checked)
            {
                // A ticked box maps to "1" and an unticked box to "0". The addComment flag is
                // passed straight through, so the comment is written at most once per call.
                ExportOSParam(doc, databaseSettings, settingName, "1", addComment);
            }
            else
            {
                ExportOSParam(doc, databaseSettings, settingName, "0", addComment);
            }
        }

         /// <summary>
        /// Export a OSParam2 setting
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="databaseSettings">The databaseSettings element of the XML document</param>
        /// <param name="settingName">The name of the setting</param>
        /// <param name="checkbox">The checkbox</param>
        /// <param name="addComment">A comment about the setting</param>
        private void ExportOSParam2(XmlDocument doc, XmlElement databaseSettings, string settingName, CheckBox checkbox, bool addComment = false)
        {
            //  <OSParam id="name">0|1</OSParam>
            if (checkbox.Checked)
            {
                // This method writes exactly the same OSParam element as the CheckBox overload of
                // ExportOSParam.
                ExportOSParam(doc, databaseSettings, settingName, "1", addComment);
            }
            else
            {
                ExportOSParam(doc, databaseSettings, settingName, "0", addComment);
            }
        }

        /// <summary>
        /// Export a OESIParam setting.
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="advancedSettings">The advancedSettings element of the XML document</param>
        /// <param name="settingName">The name of the setting</param>
        /// <param name="val">The value of the setting</param>
        /// <param name="addComment">A comment about the setting</param>
        private void ExportOESIParam(XmlDocument doc, XmlElement advancedSettings, string settingName, string val, bool addComment = false)
        {
            //  <OESIParam id="name">value</OESIParam>
            XmlElement OESIParamElement = doc.CreateElement("OESIParam");

            // The comment is appended before the OESIParam element, which is added at the end of
            // advancedSettings.
            if (addComment)
            {
                advancedSettings.InsertBefore(doc.CreateComment("\n\t\tOESIParam:\n\t\t<OESIParam id=\"name\">value</OESIParam>\n\t\t\tid\t\t=> name of the parameter (e.g. OESI_OSCWWWServer)\n\t\t\tvalue\t=> 0=off, 1=on, or different value\n\t"), null);
            }

            OESIParamElement.SetAttribute("id", settingName);
            OESIParamElement.InnerText = val;

            advancedSettings.AppendChild(OESIParamElement);
        }

        /// <summary>
        /// Export a OSTender setting.
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="databaseSettings">The databaseSettings element of the XML document</param>
        /// <param name="settingName">The name of the setting</param>
        /// <param name="val">The value of the setting</param>
        /// <param name="addComment">A comment about the setting</param>
        private void ExportOSTender(XmlDocument doc, XmlElement databaseSettings, string settingName, string val, bool addComment = false)
        {
            //  <OSTender id="name">value</OSTender>
            XmlElement OSTenderElement = doc.CreateElement("OSTender");

            // The comment is appended at the end, right before this OSTender element.
            if (addComment)
            {
                databaseSettings.InsertBefore(doc.CreateComment("\n\t\tOSTender:\n\t\t<OSTender id=\"name\">value</OSTender>\n\t\t\tid\t\t=> name of the parameter (e.g. AmericanExpress, Visa)\n\t\t\tvalue\t=> 0=off, 1=on\n\t"), null);
            }

            OSTenderElement.SetAttribute("id", settingName);
            OSTenderElement.InnerText = val;

            databaseSettings.AppendChild(OSTenderElement);
        }

        /// <summary>
        /// Export a settings per tender type.
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="databaseSettings">The databaseSettings element of the XML document</param>
        /// <param name="tenderName">The name of the tender</param>
        /// <param name="settingName">The name of the setting</param>
        /// <param name="val">The value of the setting</param>
        private void ExportSettingsPerTender(XmlDocument doc, XmlElement databaseSettings, string tenderName, string settingName, string val)
        {
            //  <SettingsPerTender tender-name="name" param-name="x">value</SettingsPerTender>
            XmlElement settingPerTenderElement = doc.CreateElement("SettingsPerTender");
            // This element never gets an explanatory comment. Each pairing of tender and parameter
            // becomes its own element, distinguished only by its two attributes.
            settingPerTenderElement.SetAttribute("tender-name", tenderName);
            settingPerTenderElement.SetAttribute("param-name", settingName);
            settingPerTenderElement.InnerText = val;

            databaseSettings.AppendChild(settingPerTenderElement);
        }

        /// <summary>
        /// Export a FormatText.
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="databaseSettings">The databaseSettings element of the XML document</param>
        /// <param name="LanguageID">The index number of the language to which the FormatText applies</param>
        /// <param name="Section">The name of the section to identify the FormatText</param>
        /// <param name="LineNr">The linenumber if multiple lines should be inserted</param>
        /// <param name="FormatText">The text extracted</param>
        /// <param name="addComment">A comment about the setting</param>
        private void ExportOSFormatText(XmlDocument doc, XmlElement databaseSettings, int LanguageID, string Section, int LineNr, string FormatText, bool addComment = false)
        {
            //  <OSFormatText LanguageID="-1" Section="Name" LineNumber="1">FormatText</OSFormatText>
            XmlElement OSFormatTextElement = doc.CreateElement("OSFormatText");

            if (addComment)
            {
                // The sample in this comment shows an attribute named LineNr, while the element
                // below uses LineNumber.
                databaseSettings.InsertBefore(doc.CreateComment("\n\t\tOSFormatText:\n\t\t<OSFormatText LanguageID=\"-1\" Section=\"Name\" LineNr=\"0\">FormatText</OSFormatText>\n\t"), null);
            }

            // The numbers are turned into text with ToString(). For example, a LanguageID of -1 is
            // written as LanguageID="-1".
            OSFormatTextElement.SetAttribute("LanguageID", LanguageID.ToString());
            OSFormatTextElement.SetAttribute("Section", Section);
            OSFormatTextElement.SetAttribute("LineNumber", LineNr.ToString());

            OSFormatTextElement.InnerText = FormatText;

            databaseSettings.AppendChild(OSFormatTextElement);
        }

        /// <summary>
        /// Export a OSTender setting.
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="databaseSettings">The databaseSettings element of the XML document</param>
        /// <param name="settingName">The name of the setting</param>
        /// <param name="checkbox">The checkbox</param>
        /// <param name="addComment">A comment about the setting</param>
        private void ExportOSTender(XmlDocument doc, XmlElement databaseSettings, string settingName, CheckBox checkbox, bool addComment = false)
        {
            //  <OSTender id="name">0|1</OSTender>
            if (checkbox.Checked)
            {
                // A ticked box maps to "1" and an unticked box to "0", through the string
                // overload.
                ExportOSTender(doc, databaseSettings, settingName, "1", addComment);
            }
            else
            {
                ExportOSTender(doc, databaseSettings, settingName, "0", addComment);
            }
        }

        /// <summary>
        /// Export a advanced DB settings.
        /// </summary>
        /// <param name="doc">The XML document</param>
        /// <param name="advancedSettings">The advancedSettings element of the XML document</param>
        /// <param name="bNoVerification">No verification of the fields is needed</param>
        void ExportAdvancedDBSettings(XmlDocument doc, XmlElement advancedSettings, bool bNoVerification)
        {
            // Only one DBSettings element is created per call, so calling this more than once adds
            // further blocks.
            XmlElement DBSettingsElement = doc.CreateElement("DBSettings");

           
        		// Unlike the other exporters, this comment is written every time. It does not
        		// depend on an addComment flag.
        		advancedSettings.InsertBefore(doc.CreateComment("\n\t\tDBSettings (example):\n\t\t<DBSettings><Server>(local)</Server><Database>OSTdb</Database><Integrated-Autentication>1</Integrated-Autentication></DBSettings>\n\t"), null);
         

            // DBSettings is attached before its children are added. This works because the
            // children are appended to the same node reference afterwards.
            advancedSettings.AppendChild(DBSettingsElement);

            // When bNoVerification is true, every field is exported. Otherwise disabled controls
            // are left out, so DBSettings may end up partly or fully empty.
            if (bNoVerification || textBoxDbServer.Enabled)
            {
                XmlElement ServerElement = doc.CreateElement("Server");
                ServerElement.InnerText = textBoxDbServer.Text;
                DBSettingsElement.AppendChild(ServerElement);
            }
            if (bNoVerification || textBoxDbName.Enabled)
            {
                XmlElement DatabaseElement = doc.CreateElement("Database");
                DatabaseElement.InnerText = textBoxDbName.Text;
                DBSettingsElement.AppendChild(DatabaseElement);
            }
            if (bNoVerification || textBoxDbUsername.Enabled)
            {
                XmlElement UsernameElement = doc.CreateElement("Username");
                UsernameElement.InnerText = textBoxDbUsername.Text;
                DBSettingsElement.AppendChild(UsernameElement); ;
            }
            if (bNoVerification || textBoxDbPassword.Enabled)
            {
                XmlElement PasswordElement = doc.CreateElement("Password");
                PasswordElement.InnerText = textBoxDbPassword.Text;
                DBSettingsElement.AppendChild(PasswordElement);
            }
            // This is exported as "0" or "1" under the element name Integrated-Autentication,
            // spelled exactly as in the comment above. Any reader must use that same spelling.
            if (bNoVerification || checkBoxDbIntegratedAuthentication.Enabled)
            {
                XmlElement IntegratedAuthenticationElement = doc.CreateElement("Integrated-Autentication");
                IntegratedAuthenticationElement.InnerText = "0";
                if (checkBoxDbIntegratedAuthentication.Checked)
                {
                    IntegratedAuthenticationElement.InnerText = "1";
                }
                DBSettingsElement.AppendChild(IntegratedAuthenticationElement);
            }
        }

        /// <summary>
        /// Check if value is in the list
        /// </summary>
        /// <param name="list">The list to check in</param>
        /// <param name="val">The value to compare</param>
        private bool IsExportValueInList(ArrayList list, string val)
        {
            // Every item in the list must be a string, because the foreach casts each item and a
            // non-string item would throw.
            foreach (string s in list)
            {
                // The == operator on strings is an ordinal, case-sensitive comparison. A null val
                // matches only null entries.
                if (s == val)
                {
                    return true;
                }
            }
            // An empty list, or a list with no match, returns false.
            return false;
        }
    }
	}
