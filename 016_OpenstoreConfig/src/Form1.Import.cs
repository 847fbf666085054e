/*
 * Imports configuration from an XML file into the form's controls and stored records, then saves
 * them, after first writing the current settings to backup.xml in the application directory. The
 * file must carry a dbVersion equal to the form's DBversion, or nothing is imported. Marker
 * elements pick what to import: importall, or one import element per setting or group name. Group
 * names expand into their member flags before any section is read. Each enabled section is then
 * read by element name and written into controls or passed to the Import helpers. Finally SaveInfo
 * runs, and the file can ask for exports, its own deletion and the form's disposal.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Resources;
using Microsoft.Win32;
using LORROLIO.OpenStore.OSRegistry; 

namespace OpenstoreConfig
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns false only when the file's dbVersion differs from DBversion; any other failure,
        /// such as a missing element, attribute or child, or text that is not a number where one is
        /// parsed, surfaces as an exception from the parsing or XML calls. When deleteAfterwards is
        /// true, or the file contains a selfdestruct element, the file is deleted after a
        /// successful import.
        /// </summary>
        public bool Import(string filePath, bool deleteAfterwards)
        {
            // Cleared only on the two return paths below, the version mismatch and the normal end.
            busyImporting = true;

            Cursor.Current = Cursors.WaitCursor;

            string applicationDirectory = null;
            // The backup path is built from this directory with a backslash separator, so it
            // assumes a Windows path.
            OSRegistry.GetOpenStoreAppPath(out applicationDirectory);

            string tempBackupFile = applicationDirectory + "\\backup.xml";

            // Compared case-insensitively, so importing backup.xml itself does not first overwrite
            // it with the current settings, which would lose the backup being restored.
            if (filePath.ToLower() != tempBackupFile.ToLower())
            {
                Export(tempBackupFile);
            }

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external resources that the file refers to, such as DTDs or
            // external entities, are not fetched while loading.
            xmlDoc.XmlResolver = null;

            xmlDoc.Load(filePath);

            // One flag per section or group. All start false and are set either by importall, by
            // import elements, or by the group expansion further down.
            bool import_country, import_language, import_device, import_cpl, import_async, import_errbeep,
                import_maxlinesonslip, import_slipxoffset, import_slipyoffset, import_slipbeep, import_define,
                import_cashdraweropen, import_osparam, import_ostender, import_settings, import_generalsettings,
                import_devicesettings, import_printersettings, import_prefsMain, import_allprinters,
                import_receiptprinter, import_slipprinter, import_advancedsettings, import_dbsettings,
                import_clientandloyalty, import_ostextformat, import_winprint, import_settingspertender,
                import_oeprefs, import_restarttime, import_databasesettings;


            import_country = false;
            import_language = false;
            import_device = false;
            import_cpl = false;
            import_async = false;
            import_errbeep = false;
            import_maxlinesonslip = false;
            import_slipxoffset = false;
            import_slipyoffset = false;
            import_slipbeep = false;
            import_define = false;
            import_cashdraweropen = false;
            import_osparam = false;
            import_ostender = false;
            import_settings = false;
            import_generalsettings = false;
            import_devicesettings = false;
            import_printersettings = false;
            import_prefsMain = false;
            import_allprinters = false;
            import_receiptprinter = false;
            import_slipprinter = false;
            import_advancedsettings = false;
            import_dbsettings = false;
            import_clientandloyalty = false;
            import_ostextformat = false;
            import_winprint = false;
            import_settingspertender = false;
            import_oeprefs = false;
            import_restarttime = false;
            import_databasesettings = false;

            // GetElementsByTagName matches by element name at any depth, here and in every section
            // below, so nesting in the file does not matter.
            XmlNodeList dbVersion = xmlDoc.GetElementsByTagName("dbVersion");

            // Only the first dbVersion element counts. If there is none, the indexer yields null
            // and reading InnerText throws; non-numeric text makes int.Parse throw.
            int dBVersionInt = int.Parse(dbVersion[0].InnerText);

            // Because of this check, every later test of DBversion also describes the file. For
            // example, a file with dbVersion 16 is only read by a form whose DBversion is 16, so
            // the "> 15" branches apply.
            if (dBVersionInt != DBversion)
            {
                MessageBox.Show(resource.GetString("importErrDbVersion"),
                                "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                // By now the backup has already been written, but no setting has been changed.
                busyImporting = false;
                Cursor.Current = Cursors.Default;
                return false;
            }

            bool bCloseConfig = false;

            // These four markers count by presence alone; their text is not read, except that each
            // export element's text is later used as a target path.
            if (xmlDoc.GetElementsByTagName("close").Count > 0)
                bCloseConfig = true;

            bool bExportConfig = false;

            if (xmlDoc.GetElementsByTagName("export").Count > 0)
                bExportConfig = true;

            bool bImportAll = false;

            if (xmlDoc.GetElementsByTagName("importall").Count > 0)
            {
                bImportAll = true;
            }

            bool bSelfDestruct = false;

            if (xmlDoc.GetElementsByTagName("selfdestruct").Count > 0)
                bSelfDestruct = true;

            // Sets the leaf flags directly. The group expansion below still runs afterwards, but
            // it only adds flags.
            if (bImportAll == true)
            {
                import_country = true;
                import_language = true;
                import_device = true;
                import_cpl = true;
                import_async = true;
                import_errbeep = true;
                import_maxlinesonslip = true;
                import_slipxoffset = true;
                import_slipyoffset = true;
                import_slipbeep = true;
                import_define = true;
                import_cashdraweropen = true;
                import_restarttime = true;
                import_osparam = true;
                import_ostender = true;
                import_oeprefs = true;
                import_dbsettings = true;
                import_prefsMain = true;
                import_clientandloyalty = true;
                import_ostextformat = true;
                import_winprint = true;
                import_settingspertender = true;
            }
            else // import single
            {
                // Each import element's text names one setting or one group. Names are
                // case-sensitive, so "Country" matches nothing; unknown names are ignored, and a
                // repeated name just sets the same flag again.
                XmlNodeList importSettingList = xmlDoc.GetElementsByTagName("import");

                foreach (XmlNode eachImportSetting in importSettingList)
                {
                    switch (eachImportSetting.InnerText)
                    {
                        case "country":
                            import_country = true;
                            break;
                        case "language":
                            import_language = true;
                            break;
                        case "device":
                            import_device = true;
                            break;
                        case "characters-per-line":
                            import_cpl = true;
                            break;
                        case "async-mode":
                            import_async = true;
                            break;
                        case "error-beep-interval":
                            import_errbeep = true;
                            break;
                        case"max-lines-on-slip":
                            import_maxlinesonslip = true;
                            break;
                        case"left-margin":
                            import_slipxoffset = true;
                            break;
                        case"upper-margin":
                            import_slipyoffset = true;
                            break;
                        case"insert-slip-beep-interval":
                            import_slipbeep = true;
                            break;
                        case"define":
                            import_define = true;
                            break;
                        case"check-cashdrawer":
                            import_cashdraweropen = true;
                            break;
                        case"restart-time":
                            import_restarttime = true;
                            break;
                        case"OSParam":
                            import_osparam = true;
                            break;
                        case"OESIParam":
                            import_oeprefs = true;
                            break;
                        case"OSTender":
                            import_ostender = true;
                            break;
                        case "OSFormatText":
                            import_ostextformat = true;
                            break;
                            
                        case"winprint-settings":
                            import_winprint = true;
                            break;
                        case"settings-per-tender":
                            import_settingspertender = true;
                            break;
                        case"DBSettings":
                            import_dbsettings = true;
                            break;
                        case"config":
                            import_settings = true;
                            break;
                        case"general-settings":
                            import_generalsettings = true;
                            break;
                        case"device-settings":
                            import_devicesettings = true;
                            break;
                        case"printer-settings":
                            import_printersettings = true;
                            break;
                        case"all-printers":
                            import_allprinters = true;
                            break;
                        case"receipt-printer":
                            import_receiptprinter = true;
                            break;
                        case"slip-printer":
                            import_slipprinter = true;
                            break;
                        case"advanced-settings":
                            import_advancedsettings = true;
                            break;
                        case"database-settings":
                            import_databasesettings = true;
                            break;
                        case"client-profile-and-loyalty-settings":
                            import_clientandloyalty = true;
                            break;
                        default:
                            break;
                    }
                }
            }


            // Group expansion runs from top to bottom, and its order matters: a flag set by an
            // earlier block is seen by the later blocks. For example, "config" sets
            // device-settings, which sets printer-settings. That sets receipt and slip, which add
            // async and the three slip values, and all-printers, which adds characters-per-line
            // and the error beep. Moving the printer-settings block above device-settings would
            // stop that chain.
            if (import_settings)
                {
                    import_generalsettings = true;
                    import_devicesettings = true;
                    import_advancedsettings = true;
                }

                if (import_generalsettings)
                {
                    import_country = true;
                    import_language = true;
                    import_prefsMain = true;
                    import_restarttime = true;
                }

                if (import_devicesettings)
                {
                    import_device = true;
                    import_printersettings = true;
                    import_cashdraweropen = true;
                }

                if (import_printersettings)
                {
                    import_allprinters = true;
                    import_receiptprinter = true;
                    import_slipprinter = true;
                }

                if (import_receiptprinter)
                {
                    import_async = true;
                }

                if (import_slipprinter)
                {
                    import_maxlinesonslip = true;
                    import_slipxoffset = true;
                    import_slipyoffset = true;
                }

                if (import_allprinters)
                {
                    import_cpl = true;
                    import_errbeep = true;
                }

                // advanced-settings also pulls in the DBSettings section through
                // import_dbsettings, which is separate from import_databasesettings below.
                if (import_advancedsettings)
                {
                    import_define = true;
                    import_oeprefs = true;
                    import_dbsettings = true;
                }

                // import_databasesettings is set only by its own import name, not by importall.
                if (import_databasesettings)
                {
                    import_osparam = true;
                    import_ostender = true;
                }

            if (import_country)
            {
                XmlNodeList countryList = xmlDoc.GetElementsByTagName("country");

                foreach (XmlNode eachCountry in countryList)
                {
                    XmlAttributeCollection xAttCol = eachCountry.Attributes;

                    // Each country element is passed on in document order; the text must parse as
                    // an invariant-culture integer.
                    ImportCountry(Convert.ToInt32(eachCountry.InnerText, NumberFormatInfo.InvariantInfo));
                }
            }

            if (import_language)
            {
                XmlNodeList languageList = xmlDoc.GetElementsByTagName("language");

                ArrayList langList = new ArrayList();

                foreach (XmlNode eachLanguage in languageList)
                {
                    XmlAttributeCollection xAttCol = eachLanguage.Attributes;

                    int inputValue = Convert.ToInt32(eachLanguage.InnerText, NumberFormatInfo.InvariantInfo);

                    // Only languages whose text is 1 are collected, by their id attribute. For
                    // example, <language id="x">1</language> is kept and a value of 0 is skipped.
                    // ImportLanguages is called once with the whole list, and not at all if the
                    // list is empty.
                    if (inputValue == 1)
                    {
                        langList.Add(xAttCol.GetNamedItem("id").InnerText);
                    }
                }

                if (langList.Count > 0)
                    ImportLanguages(langList);
            }

            if (import_prefsMain)
            {
                XmlNodeList screenWidthList = xmlDoc.GetElementsByTagName("screenwidth");

                foreach (XmlNode eachWidth in screenWidthList)
                {
                    ImportScreenWidth(Convert.ToInt32(eachWidth.InnerText, NumberFormatInfo.InvariantInfo));
                }
            }

            if (import_restarttime)
            {
                XmlNodeList restartTimeList = xmlDoc.GetElementsByTagName("restart-time");

                foreach (XmlNode restartTextNode in restartTimeList)
                {
                    // Each restart-time element must have enabled, hours, minutes and seconds
                    // children; a missing one makes SelectSingleNode return null, and reading
                    // InnerText then throws.
                    XmlNode restartTimeEnabled = restartTextNode.SelectSingleNode("enabled");
                    bool rtEnabled = IsDBValueTrue(restartTimeEnabled.InnerText);
                    dateTimePickerRestartTime.Checked = rtEnabled;

                    XmlNode restartTimeHours = restartTextNode.SelectSingleNode("hours");
                    int hours = Convert.ToInt32(restartTimeHours.InnerText, NumberFormatInfo.InvariantInfo);

                    XmlNode restartTimeMins = restartTextNode.SelectSingleNode("minutes");
                    int mins = Convert.ToInt32(restartTimeMins.InnerText, NumberFormatInfo.InvariantInfo);

                    XmlNode restartTimeSecs = restartTextNode.SelectSingleNode("seconds");
                    int secs = Convert.ToInt32(restartTimeSecs.InnerText, NumberFormatInfo.InvariantInfo);

                    // Only the time of day matters; today's date fills the rest. Hours outside
                    // 0–23, or minutes or seconds outside 0–59, make the DateTime constructor
                    // throw ArgumentOutOfRangeException.
                    dateTimePickerRestartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hours, mins, secs);
                }
            }

            if (import_device)
            {
                XmlNodeList deviceList = xmlDoc.GetElementsByTagName("device");

                foreach (XmlNode eachDevice in deviceList)
                {
                    XmlAttributeCollection xAttCol = eachDevice.Attributes;

                    string deviceGroup = xAttCol.GetNamedItem("id").InnerText;

                    // The id attribute names the device group and the driver child gives the
                    // device name; both must exist.
                    XmlNode xNode = eachDevice.SelectSingleNode("driver");

                    string deviceName = xNode.InnerText;

                    ImportDevice(deviceGroup, deviceName);
                }
            }

            if (import_cpl)
            {
                XmlNodeList charsPerLineList = xmlDoc.GetElementsByTagName("characters-per-line");

                foreach (XmlNode eachCpl in charsPerLineList)
                {
                    // When several elements match, the last one wins. Setting a NumericUpDown
                    // value outside its Minimum and Maximum throws ArgumentOutOfRangeException;
                    // the same holds for every numeric control below.
                    numericUpDownCharsPerLine.Value =
                        Convert.ToInt32(eachCpl.InnerText, NumberFormatInfo.InvariantInfo);
                }
            }

            if (import_async)
            {
                XmlNodeList asyncList = xmlDoc.GetElementsByTagName("async-mode");

                foreach (XmlNode eachAsync in asyncList)
                {
                    ImportAsyncMode(Convert.ToInt32(eachAsync.InnerText, NumberFormatInfo.InvariantInfo));
                }
            }

            if (import_errbeep)
            {
                XmlNodeList errBeepList = xmlDoc.GetElementsByTagName("error-beep-interval");

                foreach (XmlNode eachErrBeep in errBeepList)
                {
                    numericUpDownErrorAlert.Value =
                        Convert.ToInt32(eachErrBeep.InnerText, NumberFormatInfo.InvariantInfo);
                }
            }

            if (import_maxlinesonslip)
            {
                XmlNodeList maxLinesList = xmlDoc.GetElementsByTagName("max-lines-on-slip");

                foreach (XmlNode eachMaxLines in maxLinesList)
                {
                    numericUpDownSlipPrinterMaxLines.Value =
                        Convert.ToInt32(eachMaxLines.InnerText, NumberFormatInfo.InvariantInfo);
                }
            }

            if (import_slipxoffset)
            {
                XmlNodeList slipXoffsetList = xmlDoc.GetElementsByTagName("left-margin");

                foreach (XmlNode eachSlipXoff in slipXoffsetList)
                {
                    numericUpDownSlipXOffset.Value =
                        Convert.ToInt32(eachSlipXoff.InnerText, NumberFormatInfo.InvariantInfo);
                }
            }

            if (import_slipyoffset)
            {
                XmlNodeList slipYoffsetList = xmlDoc.GetElementsByTagName("upper-margin");

                foreach (XmlNode eachSlipYoff in slipYoffsetList)
                {
                    numericUpDownSlipYOffset.Value =
                        Convert.ToInt32(eachSlipYoff.InnerText, NumberFormatInfo.InvariantInfo);
                }
            }

            if (import_slipbeep)
            {
                XmlNodeList slipBeepList = xmlDoc.GetElementsByTagName("insert-slip-beep-interval");

                foreach (XmlNode eachSlipBeep in slipBeepList)
                {
                    numericUpDownSlipInsertAlert.Value =
                        Convert.ToInt32(eachSlipBeep.InnerText, NumberFormatInfo.InvariantInfo);
                }
            }

            if (import_define)
            {
                XmlNodeList defineList = xmlDoc.GetElementsByTagName("define");

                foreach (XmlNode eachDefine in defineList)
                {
                    XmlAttributeCollection xAttCol = eachDefine.Attributes;

                    string defineName = xAttCol.GetNamedItem("id").InnerText;

                    // IsDBValueTrue turns the stored text into the flag handed to ImportDefine;
                    // the same helper is used for every boolean read below.
                    bool defaultValue = IsDBValueTrue(eachDefine.InnerText);

                    ImportDefine(defineName, defaultValue);
                }
            }

            if (import_cashdraweropen)
            {
                XmlNodeList cashDrawerCheckList = xmlDoc.GetElementsByTagName("check-cashdrawer");

                foreach (XmlNode eachCashDrawerCheck in cashDrawerCheckList)
                {
                    checkBoxCashdrawerCheck.Checked = IsDBValueTrue(eachCashDrawerCheck.InnerText);
                }
            }

            if (import_osparam)
            {
                XmlNodeList osParamList = xmlDoc.GetElementsByTagName("OSParam");

                foreach (XmlNode eachOsParam in osParamList)
                {
                    XmlAttributeCollection xAttCol = eachOsParam.Attributes;
                    string paramName = xAttCol.GetNamedItem("id").InnerText;

                    // Known ids go to their own controls; any other id falls to the default case
                    // and is handed to ImportOSParam as a boolean. Each continue moves on to the
                    // next OSParam node.
                    switch (paramName)
                    {
                        case "NumberOfReceipts":
                            numericUpDownPrefNumberOfReceipts.Value =
                                Convert.ToInt32(eachOsParam.InnerText, NumberFormatInfo.InvariantInfo);
                            continue;
                        case "AnalyseInfoNoOfReceipts":
                            numericUpDown4.Value =
                                Convert.ToInt32(eachOsParam.InnerText, NumberFormatInfo.InvariantInfo);
                            continue;
                        case "PrintEmployeeReceipt":
                            // From version 15 on, the employee-receipt checkbox follows this
                            // parameter: any text other than "-1" checks it.
                            if (DBversion >= 15)
                            {
                                checkBox1.Checked = eachOsParam.InnerText != "-1";
                                continue;
                            }
                            continue;
                        case "SalesPersonReceiptPrefix":
                            textBoxPrefix.Text = eachOsParam.InnerText;
                            continue;
                        case "PrintEmployee":
                            // Values 0, 1 and 2 pick number, full name or first name; any other
                            // value, such as "-1", leaves all three radio buttons unchecked.
                            radioButtonPrefPrintEmployeeFirstName.Checked = eachOsParam.InnerText == "2";
                            radioButtonPrefPrintEmployeeFullName.Checked = eachOsParam.InnerText == "1";
                            radioButtonPrefPrintEmployeeNumber.Checked = eachOsParam.InnerText == "0";
                            // Below version 15 there is no separate receipt parameter, so
                            // PrintEmployee also drives the checkbox. For example, "-1" unchecks
                            // it and disables the group, while "0" checks it and keeps the group
                            // enabled.
                            if (!(DBversion < 15))
                                continue;
                            checkBox1.Checked = eachOsParam.InnerText != "-1";
                            groupBoxPrintEmployee.Enabled = checkBox1.Checked;
                            continue;
                        // The third-party values are texts; setting them marks the third-party tab.
                        case "FashionChequeMerchantId":
                            textBoxMerchantID.Text = eachOsParam.InnerText;
                            continue;
                        case "OBDAVIOMerchantId":
                            textBoxMerchantIDTCS.Text = eachOsParam.InnerText;
                            continue;
                        case "OBDAVIOKey":
                            textBoxOBDAVIOKey.Text = eachOsParam.InnerText;
                            continue;
                        case "ValrilixUserName":
                            textBoxValrilixUsername.Text = eachOsParam.InnerText;
                            continue;
                        case "ValrilixPassword":
                            textBoxValrilixPassword.Text = eachOsParam.InnerText;
                            continue;
                        case "FreeBeesSiteId":
                            textBoxFreeBeesSitetId.Text = eachOsParam.InnerText;
                            continue;
                        case "FreeBeesURLType":
                            // As SaveInfo stores it: 1 restricted, 2 other, 3 new, anything else xrc. The
                            // export writes xrc as 2 too, but only other with a FreeBeesURL beside it.
                            radioButtonFBRestricted.Checked = eachOsParam.InnerText == "1";
                            radioButtonFBOther.Checked = eachOsParam.InnerText == "2" && xmlDoc.SelectSingleNode("//OSParam[@id='FreeBeesURL']") != null;
                            radioButtonFBNew.Checked = eachOsParam.InnerText == "3";
                            // Checked whenever none of the other three is, for example for values
                            // 0, 4 or "2" without a URL entry.
                            radioButtonFBxrcURL.Checked = !radioButtonFBRestricted.Checked && !radioButtonFBOther.Checked && !radioButtonFBNew.Checked;
                            continue;
                        case "FreeBeesURL":
                            textBoxURL.Text = eachOsParam.InnerText;
                            continue;
                        case "CleanCashDealerNumber":
                            textBoxDealerNumber.Text = eachOsParam.InnerText;
                            continue;
                        case "CleanCashCOM":
                            textBoxCleanCashCOM.Text = eachOsParam.InnerText;
                            continue;
                        // "0" unchecks the box and disables the group, "1" selects total and "2"
                        // selects denomination. Any other non-zero value checks the box but
                        // selects neither radio button.
                        case "SessionCount":
                            radioButtonSessionCountDenom.Checked = eachOsParam.InnerText == "2";
                            radioButtonSessionCountTotal.Checked = eachOsParam.InnerText == "1";
                            checkBoxSessionCount.Checked = eachOsParam.InnerText != "0";
                            groupBox6.Enabled = checkBoxSessionCount.Checked;
                            continue;
                        default:
                            bool isSet = IsDBValueTrue(eachOsParam.InnerText);

                            ImportOSParam(paramName, isSet);
                            continue;
                    }
                }
            }

            if (import_clientandloyalty)
            {
                // Reads the same OSParam elements a second time and picks out only the client and
                // loyalty ids; every other id is skipped by the default case.
                XmlNodeList clientAndLoyaltyList = xmlDoc.GetElementsByTagName("OSParam");

                foreach (XmlNode eachOsParam in clientAndLoyaltyList)
                {
                    XmlAttributeCollection xAttCol = eachOsParam.Attributes;
                    string paramName = xAttCol.GetNamedItem("id").InnerText;

                    switch (paramName)
                    {
                        case "EnterClientNumber":
                            checkBoxPrefEnterClientNumber.Checked = IsDBValueTrue(eachOsParam.InnerText);
                            continue;
                        case "ClientProfileInfo":
                            checkBoxDisplayClientInfo.Checked = IsDBValueTrue(eachOsParam.InnerText);
                            continue;
                        case "ClientProfileInfoG":
                            // Both checkboxes are cleared first, so a clear bit, or a version of
                            // 15 or lower, leaves them unchecked.
                            checkBoxBlankEmail.Checked = false;
                            checkBoxBlankPostalCode.Checked = false;
                            if (DBversion > 15)
                            {
                                int validations =
                                    Convert.ToInt32(eachOsParam.InnerText);

                                // The value is a bit mask. For example, 3 checks both boxes, 2
                                // checks only blank e-mail, and 1 checks only blank postal code.
                                if ((validations & 1) == 1)
                                {
                                    checkBoxBlankPostalCode.Checked = true;
                                }
                                if ((validations & 2) == 2)
                                {
                                    checkBoxBlankEmail.Checked = true;
                                }

                                continue;
                            }
                            continue;
                        case "ClientProfile":
                            checkBoxPrefClientProfile.Checked = IsDBValueTrue(eachOsParam.InnerText);
                            continue;
                        case "ClientDefaultSelection":
                            // Values 0 to 4 each select one radio button; any other value leaves
                            // the current selection unchanged.
                            if (eachOsParam.InnerText == "4")
                            {
                                radioButtonCPEmail.Checked = true;
                                continue;
                            }
                            if (eachOsParam.InnerText == "3")
                            {
                                radioButtonCPLastName2.Checked = true;
                                continue;
                            }
                            if (eachOsParam.InnerText == "2")
                            {
                                radioButtonCPLastName.Checked = true;
                                continue;
                            }
                            if (eachOsParam.InnerText == "1")
                            {
                                radioButtonCPPostalCode.Checked = true;
                                continue;
                            }
                            if (!(eachOsParam.InnerText == "0"))
                                continue;
                            radioButtonCPClientNumber.Checked = true;
                            continue;
                        case "ClientAddress":
                            checkBoxCPPrintAddress.Checked = IsDBValueTrue(eachOsParam.InnerText);
                            continue;
                        case "ClientMobile":
                            checkBoxCPMobile.Checked = IsDBValueTrue(eachOsParam.InnerText);
                            continue;
                        case "DebtorNumber":
                            checkBoxCPPrintDebtorNumber.Checked = IsDBValueTrue(eachOsParam.InnerText);
                            continue;
                        case "Remark1":
                            checkBoxCPPrintRemark1.Checked = IsDBValueTrue(eachOsParam.InnerText);
                            continue;
                        case "Remark2":
                            checkBoxCPPrintRemark2.Checked = IsDBValueTrue(eachOsParam.InnerText);
                            continue;
                        case "TaxNumber":
                            checkBoxCPPrintTaxNumber.Checked = IsDBValueTrue(eachOsParam.InnerText);
                            continue;
                        case "Email":
                            checkBoxCPEmail.Checked = IsDBValueTrue(eachOsParam.InnerText);
                            continue;
                        case "Loyalty":
                            // After version 15 the value is a bit mask for four checkboxes. For
                            // example, 5 (bits 1 and 4) checks transaction total and total points.
                            // Bits that are clear leave their checkbox as it was, because nothing
                            // here unchecks them.
                            if (DBversion > 15)
                            {
                                int loyaltyOptions = Convert.ToInt32(eachOsParam.InnerText);

                                if ((loyaltyOptions & 1) == 1)
                                {
                                    checkBoxLoyTransTotal.Checked = true;
                                }
                                if ((loyaltyOptions & 2) == 2)
                                {
                                    checkBoxLoyTransValue.Checked = true;
                                }
                                if ((loyaltyOptions & 4) == 4)
                                {
                                    checkBoxLoyTotalPoints.Checked = true;
                                }
                                if ((loyaltyOptions & 8) == 8)
                                {
                                    checkBoxLoyTotalValue.Checked = true;
                                }
                                continue;
                            }
                            // Up to version 15 the value picks a single radio button from 0 to 5;
                            // any other value changes nothing.
                            if (eachOsParam.InnerText == "5")
                            {
                                radioButtonLoyTransactionTotalAmount.Checked = true;
                                continue;
                            }
                            if (eachOsParam.InnerText == "4")
                            {
                                radioButtonLoyTotalAmount.Checked = true;
                                continue;
                            }
                            if (eachOsParam.InnerText == "3")
                            {
                                radioButtonLoyTransactionTotal.Checked = true;
                                continue;
                            }
                            if (eachOsParam.InnerText == "2")
                            {
                                radioButtonLoyTotal.Checked = true;
                                continue;
                            }
                            if (eachOsParam.InnerText == "1")
                            {
                                radioButtonLoyTransaction.Checked = true;
                                continue;
                            }
                            if (!(eachOsParam.InnerText == "0"))
                                continue;
                            radioButtonLoyDisable.Checked = true;
                            continue;
                        case "LoyaltyValuePerKPoints":
                            // Parsing as Int64 and printing it again normalises the number, for
                            // example "007" becomes "7"; non-numeric text throws FormatException.
                            // The version picks which of the two text boxes receives it.
                            if (DBversion <= 15)
                            {
                                textBoxPointsPerKPoints.Text = Int64.Parse(eachOsParam.InnerText).ToString();
                                continue;
                            }
                            textBoxPointsPerKPoints2.Text = Int64.Parse(eachOsParam.InnerText).ToString();
                            continue;
                        case "MacroExpressLCSale":
                            textboxLoyaltyChequeBarCodeSale.Text = eachOsParam.InnerText;
                            continue;
                        case "MacroExpressLCReturn":
                            textboxLoyaltyChequeBarCodeReturn.Text = eachOsParam.InnerText;
                            // Here break leaves the switch, and the loop then moves on just as
                            // continue would.
                            break;
                        default:
                            continue;
                    }
                }
            }

            if (import_oeprefs)
            {
                XmlNodeList oeParamList = xmlDoc.GetElementsByTagName("OESIParam");

                foreach (XmlNode eachOEParam in oeParamList)
                {
                    XmlAttributeCollection xAttCol = eachOEParam.Attributes;
                    string fieldName = xAttCol.GetNamedItem("id").InnerText;

                    // The raw text is passed on unparsed, keyed by the id attribute.
                    ImportOESIParam(fieldName, eachOEParam.InnerText);
                }
            }

            if (import_dbsettings)
            {
                XmlNodeList dbList = xmlDoc.GetElementsByTagName("DBSettings");

                foreach (XmlNode eachDb in dbList)
                {
                    // Each child is matched by element name; unknown names are ignored, and with
                    // several DBSettings elements the last value for a field wins.
                    foreach (XmlNode eachElement in eachDb.ChildNodes)
                    {
                        switch (eachElement.Name)
                        {
                            case "Server":
                                textBoxDbServer.Text = eachElement.InnerText;
                                break;
                            case "Database":
                                textBoxDbName.Text = eachElement.InnerText;
                                break;
                            case "Username":
                                textBoxDbUsername.Text = eachElement.InnerText;
                                break;
                            case "Password":
                                textBoxDbPassword.Text = eachElement.InnerText;
                                break;
                            case "Integrated-Autentication":
                                checkBoxDbIntegratedAuthentication.Checked = 
                                    IsDBValueTrue(eachElement.InnerText);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            if (import_ostender)
            {
                XmlNodeList osTenderList = xmlDoc.GetElementsByTagName("OSTender");

                foreach (XmlNode eachOsTender in osTenderList)
                {
                    XmlAttributeCollection xAttCol = eachOsTender.Attributes;
                    string tenderName = xAttCol.GetNamedItem("id").InnerText;

                    // The text is read as a boolean through IsDBValueTrue and passed on with the
                    // tender id.
                    bool showInTenderWindow = IsDBValueTrue(eachOsTender.InnerText);

                    ImportOSTender(tenderName, showInTenderWindow);
                }
            }

            if (import_ostextformat)
            {
                XmlNodeList osTextFormat = xmlDoc.GetElementsByTagName("OSFormatText");

                // Clearing first makes the import replace the whole set of format texts, so a file
                // with no usable OSFormatText elements leaves the set empty.
                VirtualOSFormatText.Records.Clear();

                foreach (XmlNode eachOSTextFormatNode in osTextFormat)
                {
                    XmlAttributeCollection xAttCol = eachOSTextFormatNode.Attributes;

                    // Elements without attributes are skipped. Any element with attributes must
                    // carry LanguageID, Section and LineNumber, or GetNamedItem returns null and
                    // reading InnerText throws.
                    if (xAttCol.Count > 0)
                    {
                        OSFormatTextRecord OSFormatTextRecordObj = new OSFormatTextRecord();

                        OSFormatTextRecordObj.LanguageID =
                            Convert.ToInt32(xAttCol.GetNamedItem("LanguageID").InnerText, NumberFormatInfo.InvariantInfo);
                        OSFormatTextRecordObj.Section = xAttCol.GetNamedItem("Section").InnerText;
                        OSFormatTextRecordObj.LineNumber =
                            Convert.ToInt32(xAttCol.GetNamedItem("LineNumber").InnerText, NumberFormatInfo.InvariantInfo);
                        OSFormatTextRecordObj.FormatText = eachOSTextFormatNode.InnerText;

                        VirtualOSFormatText.AddRecord(OSFormatTextRecordObj);
                    }
                }
                // Set even when no record was added, since the clear above has already changed the
                // set.
                OSFormatTextChanged = true;
            }

            // WinPrintSetting
            if (import_winprint)
            {
                XmlNodeList winprintList = xmlDoc.GetElementsByTagName("WinPrintSetting");

                foreach (XmlNode eachOsRow in winprintList)
                {
                    XmlAttributeCollection xAttCol = eachOsRow.Attributes;

                    string fieldName = xAttCol.GetNamedItem("id").InnerText;

                    switch (fieldName)
                    {
                        case "TopMarginMM":
                            // int.Parse uses the current culture here, unlike the invariant
                            // parsing in the sections above.
                            numericUpDownTopMargin.Value = int.Parse(eachOsRow.InnerText);
                            continue;
                        case "LeftMarginMM":
                            numericUpDownLeftMargin.Value = int.Parse(eachOsRow.InnerText);
                            continue;
                        case "RightMarginMM":
                            numericUpDownRightMargin.Value = int.Parse(eachOsRow.InnerText);
                            continue;
                        case "PageLengthLines":
                            numericUpDownWinPrintMaxLines.Value = int.Parse(eachOsRow.InnerText);
                            continue;
                        case "BottomMarginMM":
                            numericUpDownBottomMargin.Value = int.Parse(eachOsRow.InnerText);
                            // Here break leaves the switch, and the loop then moves on just as
                            // continue does in the other cases.
                            break;
                        default:
                            break;
                    }
                }
            }

            if (import_settingspertender)
            {
                XmlNodeList stPerTenderList = xmlDoc.GetElementsByTagName("SettingsPerTender");

                foreach (XmlNode eachStPerTender in stPerTenderList)
                {
                    XmlAttributeCollection xAttCol = eachStPerTender.Attributes;

                    string tenderName = xAttCol.GetNamedItem("tender-name").InnerText;
                    string parameterName = xAttCol.GetNamedItem("param-name").InnerText;

                    // Tenders with no matching row in the grid are skipped.
                    DataGridViewRow tenderRow = GetTenderRow(tenderName);

                    if (tenderRow != null)
                    {
                        // Zero means "no column", which is safe because the mapped columns run
                        // from 2 to 6. An unknown param-name keeps zero and the element is
                        // ignored.
                        int cellIndex = 0;

                        switch (parameterName)
                        {
                            case "IsCashDrawerOpen":
                                cellIndex = 2;
                                break;
                            case "IsDebitCard":
                                cellIndex = 3;
                                break;
                            case "IsPrintStoreCopy":
                                cellIndex = 4;
                                break;
                            case "IsClientMandatory":
                                cellIndex = 5;
                                break;
                            case "IsPrintToSlip":
                                cellIndex = 6;
                                break;
                            default:
                                break;
                        }

                        if (cellIndex > 0)
                        {
                            // Only the exact text "1" counts as true; "true", "-1" or "0" all give
                            // false.
                            bool cellValue = eachStPerTender.InnerText == "1";

                            // Read-only cells keep their current value.
                            if (!tenderRow.Cells[cellIndex].ReadOnly)
                                tenderRow.Cells[cellIndex].Value = cellValue;
                        }
                    }
                }
            }

            // Runs once, after every selected section has been written into the controls and
            // records, so the imported values are stored in one pass.
            SaveInfo();

            // Each export element's text is used as a target path, and the exports run after
            // SaveInfo.
            if (bExportConfig == true)
            {
                XmlNodeList exportList = xmlDoc.GetElementsByTagName("export");

                foreach (XmlNode eachExport in exportList)
                {
                    Export(eachExport.InnerText);
                }
            }

            // The file is deleted only after the import and any exports have finished.
            if ((bSelfDestruct == true) || (deleteAfterwards == true))
            {
                File.Delete(filePath);
            }

            busyImporting = false;

            // Disposes the form after the busy flag is cleared; the method still returns true
            // afterwards.
            if (bCloseConfig == true)
            {
                Dispose(true);
            }
            
            return true;
        }
    }
}
