/*
 * Writes the settings edited on the configuration form back to where the application reads them:
 * registry values, defines, printer and device entries, rows in the OSParam and OSTender tables,
 * and two files. SaveInfo first confirms through GetRestartInfo that an install is present, and
 * ends the process if not. It then handles one group per tab, each guarded by that tab's Modified
 * flag. Inside a group, most writes also require the control to be enabled, so a disabled control
 * leaves its stored value as it was. The database writes share one SqlConnection, and many are
 * gated by DBversion. The method ends by calling LoadInfo, so the form is refilled from what was
 * stored.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;
using System.Resources;
using System.Xml.Serialization;
using Microsoft.Win32;
using LORROLIO.OpenStore.OSRegistry;

namespace OpenstoreConfig {
    public partial class Form1 : Form {
        /// <summary>
        /// Runs all save steps in a fixed order and calls Progress.PerformStep between them. The
        /// number of steps taken depends on which flags, versions and branches apply, so the bar
        /// does not always reach the same point. Registry writes finish before the database is
        /// touched, and the file saves come last. A failure in the database part does not stop the
        /// later file saves or the reload.
        /// </summary>
        private void SaveInfo() {
            // Holds the progress caption passed to the progress callback when a remote machine is
            // the target.
            string strText;
            RegistryKey local;
            // Running and StartTime only receive GetRestartInfo's out values. The decision below
            // uses only the boolean that GetRestartInfo returns.
            bool Running = false;

            DateTime StartTime = DateTime.MinValue;

            // A non-empty remoteMachineName turns on the progress display, through delegates run
            // with Control.Invoke on the thread that owns the form's handle. The bar starts at 0,
            // and the later PerformStep calls advance it from there.
            if (remoteMachineName.Length > 0) {
                strText = "Openstore config - Saving configuration";
                Invoke(m_SetProgressTextCallback,
                       new object [] { strText });
                Invoke(m_SetProgressVisibleCallback,
                       new object [] { true });
                Invoke(m_SetProgressValueCallback,
                       new object [] { 0 });
            }

            // Shows the wait cursor for the whole save. Nothing in this method restores it, so the
            // later LoadInfo call and message loop decide when it changes back.
            Cursor.Current = Cursors.WaitCursor;
            // local is the LocalMachine base key opened for remoteMachineName. The device tab uses
            // it below to create or open the POS device and display subkeys.
            local = OSRegistry.OpenBaseKey(RegistryHive.LocalMachine, remoteMachineName);

            // When GetRestartInfo returns false, the progress display is hidden, an error box is
            // shown, and the current process is killed. None of the save steps run in that case,
            // because Kill ends the process before the else branch could start.
            if (!LORROLIO.OpenStore.OSRegistry.OSRegistry.GetRestartInfo(out Running, out StartTime)) {
                Invoke(m_SetProgressVisibleCallback,
                       new object [] { false });
                MessageBox.Show(resource.GetString("MSG_NO_OPENSTORE"), "Openstore Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Process.GetCurrentProcess().Kill();
            } else {
                // Each PerformStep adds the bar's Step to its value. Most sections step before
                // their guard is checked, so the bar still moves when nothing in that section is
                // written.
                Progress.PerformStep();
                // Most of these defines are negative flags. A checked box deletes the
                // LORROLIO_NO_* define and an unchecked box adds it.
                if (AdvancedTabModified) {
                    // The Enabled check comes before the Checked check. A disabled checkbox
                    // neither adds nor deletes its define, so whatever is stored stays as it is.
                    if (checkBoxAuthorizedSignature.Enabled) {
                        if (checkBoxAuthorizedSignature.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.DeleteDefine("LORROLIO_NO_AUTHORIZEDSIGNATURE");
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.AddDefine("LORROLIO_NO_AUTHORIZEDSIGNATURE");
                        }
                    }

                    Progress.PerformStep();
                    // Negative define: checked deletes it and unchecked adds it, the same as the
                    // signature flag above.
                    if (checkBoxEditClientProfile.Enabled) {
                        if (checkBoxEditClientProfile.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.DeleteDefine("LORROLIO_NO_EDITCLIENTPROFILE");
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.AddDefine("LORROLIO_NO_EDITCLIENTPROFILE");
                        }
                    }
                    
                    Progress.PerformStep();
                    // Negative define again; a checked box removes it.
                    if (checkBoxLayaway.Enabled) {
                        if (checkBoxLayaway.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.DeleteDefine("LORROLIO_NO_LAYAWAY");
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.AddDefine("LORROLIO_NO_LAYAWAY");
                        }
                    }
                    
                    Progress.PerformStep();
                    // Negative define handled the same way as the ones above.
                    if (checkBoxNSFPayment.Enabled) {
                        if (checkBoxNSFPayment.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.DeleteDefine("LORROLIO_NO_NSFPAYMENT");
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.AddDefine("LORROLIO_NO_NSFPAYMENT");
                        }
                    }
                    
                    Progress.PerformStep();
                    // Negative define; checked deletes, unchecked adds.
                    if (checkBoxTaxModify.Enabled) {
                        if (checkBoxTaxModify.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.DeleteDefine("LORROLIO_NO_TAXMODIFY");
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.AddDefine("LORROLIO_NO_TAXMODIFY");
                        }
                    }
                    
                    Progress.PerformStep();
                    // Negative define; the checked state removes it.
                    if (checkBoxTrainingMode.Enabled) {
                        if (checkBoxTrainingMode.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.DeleteDefine("LORROLIO_NO_TRAININGMODE");
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.AddDefine("LORROLIO_NO_TRAININGMODE");
                        }
                    }

                    Progress.PerformStep();
                    // Negative define. The checkbox identifier is spelled differently from the
                    // define string, and both are used as they stand.
                    if (checkBoxUnkownBillNumbers.Enabled) {
                        if (checkBoxUnkownBillNumbers.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.DeleteDefine("LORROLIO_NO_UNKNOWNBILLNUMBERS");
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.AddDefine("LORROLIO_NO_UNKNOWNBILLNUMBERS");
                        }
                    }

                    Progress.PerformStep();
                    // The polarity flips here: this define and the two after it are positive, so a
                    // checked box adds the define and an unchecked box deletes it.
                    if (checkBoxPITPOS.Enabled) {
                        if (checkBoxPITPOS.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.AddDefine("LORROLIO_PITPOS");
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.DeleteDefine("LORROLIO_PITPOS");
                        }
                    }
                    
                    Progress.PerformStep();
                    // Positive define: checking the box adds DEBUG, and unchecking removes it.
                    if (checkBoxDebug.Enabled) {
                        if (checkBoxDebug.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.AddDefine("DEBUG");
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.DeleteDefine("DEBUG");
                        }
                    }
                
                    Progress.PerformStep();
                    // Positive define, handled like the two above.
                    if (checkBoxAskForSalesperson.Enabled) {
                        if (checkBoxAskForSalesperson.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.AddDefine("LORROLIO_ASKFORSALESPERSON");
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.DeleteDefine("LORROLIO_ASKFORSALESPERSON");
                        }
                    }
                    
                    Progress.PerformStep();
                    // The US slip mode checkbox maps to the negative define
                    // LORROLIO_NO_SLIPPRINTER, so checking the box deletes that define.
                    if (checkBoxUSSlipMode.Enabled) {
                        if (checkBoxUSSlipMode.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.DeleteDefine("LORROLIO_NO_SLIPPRINTER");
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.AddDefine("LORROLIO_NO_SLIPPRINTER");
                        }
                    }

                    Progress.PerformStep();
                    // All database connection fields go in one SetDatabaseInfo call: server, name,
                    // user, password and the integrated-authentication flag. Only the server box's
                    // Enabled state decides whether any of them are written.
                    if (textBoxDbServer.Enabled) {
                        LORROLIO.OpenStore.OSRegistry.OSRegistry.SetDatabaseInfo(textBoxDbServer.Text, textBoxDbName.Text, textBoxDbUsername.Text, textBoxDbPassword.Text, checkBoxDbIntegratedAuthentication.Checked);
                    }
                }
            
                Progress.PerformStep();
                // Printer settings use read-modify-write. The current parameters are fetched
                // first, so fields the form does not show keep their stored values when the struct
                // is written back.
                if (PrinterSettingsTabModified) {
                    // The default values are placeholders only. GetPrinterParams and
                    // GetPrinterManagerParams fill these structs through their out parameters
                    // before any field is changed.
                    DbPrinterParams printerParams = default(DbPrinterParams);
                    DbPrinterManagerParams printerManagerParams = default(DbPrinterManagerParams);

                    LORROLIO.OpenStore.OSRegistry.OSRegistry.GetPrinterParams(out printerParams);
                    Progress.PerformStep();
                    // asynchMode codes: auto is 0, on is 1 and off is 2. If none of the three
                    // radio buttons is checked, the value read from the registry is kept.
                    if (radioButtonAsyncAuto.Checked) {
                        printerParams.asynchMode = 0;
                    } else if (radioButtonAsyncOn.Checked) {
                        printerParams.asynchMode = 1;
                    } else if (radioButtonAsyncOff.Checked) {
                        printerParams.asynchMode = 2;
                    }
                    // NumericUpDown.Value is a decimal, and the int cast drops any fraction. For
                    // example, 40.7 would be stored as 40.
                    printerParams.linesChars = (int)numericUpDownCharsPerLine.Value;
                    
                    // Both controls must be enabled for the write. Otherwise the struct changed
                    // above is thrown away and the stored printer parameters stay as they were.
                    if (radioButtonAsyncAuto.Enabled && numericUpDownCharsPerLine.Enabled) {
                        LORROLIO.OpenStore.OSRegistry.OSRegistry.SetPrinterParams(printerParams);
                    }
                    
                    Progress.PerformStep();
                    // The manager parameters are read first for the same reason as above. The slip
                    // line limit and offsets are stored as strings made by decimal.ToString, so
                    // they follow the current culture's number format.
                    LORROLIO.OpenStore.OSRegistry.OSRegistry.GetPrinterManagerParams(out printerManagerParams);
                    printerManagerParams.slipMaxLines = numericUpDownSlipPrinterMaxLines.Value.ToString();
                    printerManagerParams.slipXOffset = numericUpDownSlipXOffset.Value.ToString();
                    printerManagerParams.slipYOffset = numericUpDownSlipYOffset.Value.ToString();
                    
                    Progress.PerformStep();
                    // An alert value of 0 is stored as 999999 instead of 0; any other value passes
                    // through unchanged. For example, 30 is stored as 30, and 0 becomes 999999.
                    int i = (int)numericUpDownSlipInsertAlert.Value;
                    if (i == 0) {
                        i = 999999;
                    }
                    printerManagerParams.beepNewPaperInterval = i;
                    // The error alert interval follows the same zero rule as the paper insert
                    // interval above.
                    int j = (int)numericUpDownErrorAlert.Value;
                    if (j == 0) {
                        j = 999999;
                    }
                    printerManagerParams.beepErrorInterval = j;
                
                    // Written only when both the max-lines and X-offset controls are enabled. The
                    // Y offset and beep intervals ride along in the same struct, so they are saved
                    // only under that same condition.
                    if (numericUpDownSlipPrinterMaxLines.Enabled && numericUpDownSlipXOffset.Enabled) {
                        LORROLIO.OpenStore.OSRegistry.OSRegistry.SetPrinterManagerParams(printerManagerParams);
                    }
                }

                Progress.PerformStep();
                // Device settings are written straight to registry subkeys of the base key opened
                // above. CreateSubKey opens the subkey if it exists and creates it if not.
                if (DevicesTabModified) {
                    RegistryKey CashDrawerRegKey = local.CreateSubKey("SOFTWARE\\LORROLIO\\POSDevices\\CashDrawer\\OPOS");
                    string strVal = comboBoxCashDrawer.SelectedItem.ToString();
                    if (strVal == "<none>") {
                        strVal = "";
                    }
                    // The ProgID is written only when it differs from the stored value. GetValue
                    // returns null when the value is missing, and the value is then written.
                    if (CashDrawerRegKey.GetValue("ProgID")?.ToString() != strVal) {
                        CashDrawerRegKey.SetValue("ProgID", strVal);
                    }

                    Progress.PerformStep();
                    RegistryKey LineDisplayRegKey = local.CreateSubKey("SOFTWARE\\LORROLIO\\POSDevices\\LineDisplay\\OPOS");
                    strVal = comboBoxLineDisplay.SelectedItem.ToString();
                    if (strVal == "<none>") {
                        strVal = "";
                    }
                    if (LineDisplayRegKey.GetValue("ProgID")?.ToString() != strVal) {
                        LineDisplayRegKey.SetValue("ProgID", strVal);
                    }
                
                    Progress.PerformStep();
                    // The receipt printer ProgID is handled the same way.
                    RegistryKey ReceiptPrinterRegKey = local.CreateSubKey("SOFTWARE\\LORROLIO\\POSDevices\\ReceiptPrinter\\OPOS");
                    strVal = comboBoxReceiptPrinter.SelectedItem.ToString();
                    if (strVal == "<none>") {
                        strVal = "";
                    }
                    if (ReceiptPrinterRegKey.GetValue("ProgID")?.ToString() != strVal) {
                        ReceiptPrinterRegKey.SetValue("ProgID", strVal);
                    }

                    Progress.PerformStep();
                    // The slip printer ProgID is handled the same way.
                    RegistryKey SlipPrinterRegKey = local.CreateSubKey("SOFTWARE\\LORROLIO\\POSDevices\\SlipPrinter\\OPOS");
                    strVal = comboBoxSlipPrinter.SelectedItem.ToString();
                    if (strVal == "<none>") {
                        strVal = "";
                    }
                    if (SlipPrinterRegKey.GetValue("ProgID")?.ToString() != strVal) {
                        SlipPrinterRegKey.SetValue("ProgID", strVal);
                    }

                    Progress.PerformStep();
                    // Both cash drawer settings are set together, to 1 when checked and 0 when
                    // unchecked, so they cannot differ after a save.
                    if (checkBoxCashdrawerCheck.Enabled) {
                        if (checkBoxCashdrawerCheck.Checked) {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.SetCheckCashDrawer(1);
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.SetCheckCashDrawerClosedStatusPhase(1);
                        } else {
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.SetCheckCashDrawer(0);
                            LORROLIO.OpenStore.OSRegistry.OSRegistry.SetCheckCashDrawerClosedStatusPhase(0);
                        }
                    }

                    
                    if (local != null) {
                        // The monitor display settings live under the application's own key in the
                        // same hive. They are written when the Devices tab was modified, and they
                        // are not guarded by Enabled.
                        RegistryKey regKey = local.CreateSubKey("SOFTWARE\\LORROLIO\\Openstore");

                        if (regKey != null) {
                            // Any exception in this block is caught and ignored. Values written
                            // before the failing line stay saved, and later ones are skipped. For
                            // example, a non-numeric value in the Top box leaves the colours saved
                            // but the size and fonts unchanged.
                            try {
                                // RegistryKey.SetValue stores a bool as a string value, "True" or
                                // "False", because it is neither an int nor a string.
                                regKey.SetValue("MonitorDisplayEnabled", checkBoxEnableMonitorDisplay.Checked);
                                regKey.SetValue("MonitorDisplaySerratedEdge", checkBox3.Checked);
                                int BGColor;
                                // ToArgb packs alpha into the top byte, and the mask keeps only
                                // the RGB part. For example, opaque red 0xFFFF0000 becomes
                                // 0x00FF0000, which is 16711680. Stored as an int, the colour
                                // becomes a DWORD value.
                                BGColor = buttonDisplayBGColor.BackColor.ToArgb() & 0x00FFFFFF;
                                int FGColor;
                                FGColor = buttonDisplayFGColor.BackColor.ToArgb() & 0x00FFFFFF;
                                regKey.SetValue("DisplayBGColor", BGColor);
                                regKey.SetValue("DisplayFGColor", FGColor);
                                // The location is saved as the combo box index, which is -1 when
                                // nothing is selected.
                                regKey.SetValue("MonitorDisplayLocation", comboBoxDisplayLocation.SelectedIndex);
                                // The timeout, position and size boxes are parsed with int.Parse.
                                // Empty or non-numeric text throws into the catch below.
                                regKey.SetValue("MonitorDisplayTimer", int.Parse(comboBoxDisplayTimeOut.Text));
                                regKey.SetValue("DisplayTop", int.Parse(textBoxTop.Text));
                                regKey.SetValue("DisplayLeft", int.Parse(textBoxLeft.Text));
                                regKey.SetValue("DisplayWidth", int.Parse(textBoxWidth.Text));
                                regKey.SetValue("DisplayHeight", int.Parse(textBoxHeight.Text));
                                // The three font names come from the selected combo items. A combo
                                // with no selection throws here, and the remaining font values are
                                // skipped.
                                regKey.SetValue("DisplayFont", FontcomboBox.SelectedItem.ToString());
                                regKey.SetValue("DisplayNrFont", NrFontcomboBox.SelectedItem.ToString());
                                regKey.SetValue("DisplayTotalFont", TotalFontcomboBox.SelectedItem.ToString());
                            } catch (Exception) {
                            }

                            // Close is outside the try, so the key is released even when the catch
                            // above ignored a failure.
                            regKey.Close();
                        }                
                    }
                }
                
                Progress.PerformStep();
                // The General tab writes country, language order, screen width and restart time,
                // each only while its control is enabled.
                if (GeneralTabModified) {
                    if (comboBoxCountry.Enabled) {
                        // The country setting is written from the data held by the selected
                        // DualItem, so the combo box must hold DualItem entries and have a
                        // selection.
                        InternationalData intl = new InternationalData();
                        intl.WriteToRegistry(((DualItem)comboBoxCountry.SelectedItem).data, true);
                    }

                    Progress.PerformStep();
                    if (checkedListBoxLanguageOrder.Enabled) {
                        // Language files are collected in list order, and only checked rows are
                        // kept. With items A, B and C where A and C are checked, the list sent is
                        // A then C. With nothing checked, an empty list is sent.
                        ArrayList langFiles = new ArrayList();
                        for (int i = 0; i < checkedListBoxLanguageOrder.Items.Count; i++) {
                            if (checkedListBoxLanguageOrder.GetItemCheckState(i) == CheckState.Checked) {
                                DualItem itm = (DualItem)checkedListBoxLanguageOrder.Items[i];
                                langFiles.Add(itm.data.ToString());
                            }
                        }
                        LORROLIO.OpenStore.OSRegistry.OSRegistry.SetLangOptFiles(langFiles);
                    }

                    Progress.PerformStep();
                    if (radioButtonFullScreen.Enabled) {
                        // Whether full screen is on is read from the radio button's Enabled state.
                        // The width written comes from GetSelectedScreenWidth, cast to uint.
                        LORROLIO.OpenStore.OSRegistry.OSRegistry.SetScreenSizeX((uint)GetSelectedScreenWidth());
                    }
                    
                    if (dateTimePickerRestartTime.Enabled) {
                        // The restart setting passes both the picker's Checked state and its time.
                        // An unchecked picker therefore still stores a time along with the off
                        // flag.
                        LORROLIO.OpenStore.OSRegistry.OSRegistry.SetRestartInfo(dateTimePickerRestartTime.Checked, dateTimePickerRestartTime.Value);
                    }
                }

                Progress.PerformStep();
                // Database writes happen only if the database loaded correctly earlier. All of
                // them sit in one try block: the first exception shows a warning and skips every
                // database write after it.
                if (DBLoadedCorrectly)
                {
                    try
                    {
                        string conString = null;
                        
                        // The connection string depends on how the database was loaded, either
                        // Windows integrated security or a SQL login. Both forms use a 30-second
                        // connect timeout.
                        if (DBLoadedLocalViaIntegratedSecurity)
                        {
                            conString = "Connect Timeout=30;Server=" + server + ";Database=" + database + ";Integrated Security=true";
                        }
                        else
                        {
                            string databaseUser = "sa";
                            string databasePassword = databaseUser + "<DB_PASSWORD>";

                            bool bIsLORROLIOServerInterBase = false;
                            // A server name containing "\LORROLIO", matched without regard to case,
                            // selects the other password for the same user.
                            if (server.IndexOf(@"\LORROLIO", StringComparison.OrdinalIgnoreCase) > -1) {
                                bIsLORROLIOServerInterBase = true;
                            }

                            if (bIsLORROLIOServerInterBase) {
                                databasePassword = databaseUser + "<DB_PASSWORD_INSTANCE>";
                            }

                            conString = "Connect Timeout=30;Server=" + server + ";Database=" + database + ";User ID=" + databaseUser + ";Password=" + databasePassword;
                        }

                        // This one open connection serves every command until it is closed after
                        // the Advanced tab step.
                        System.Data.SqlClient.SqlConnection SQLConn = new System.Data.SqlClient.SqlConnection(conString);
                        SQLConn.Open();

                        Progress.PerformStep();
                        // Client profile settings are OSParam updates. An UPDATE whose ParamName
                        // has no row changes nothing and raises no error.
                        if (ClientProfileTabModified) {
                            if (checkBoxPrefEnterClientNumber.Enabled) {
                                // SkipClientProfile is stored inverted: a checked box writes "F"
                                // and an unchecked box writes "T".
                                string Value = "T";
                                if (checkBoxPrefEnterClientNumber.Checked) {
                                    Value = "F";
                                }
                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='SkipClientProfile'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                // ExecuteScalar runs the UPDATE and its result is ignored. Only
                                // the change to the table matters here.
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            if (checkBoxPrefClientProfile.Enabled) {
                                string Value = "F";
                                if (checkBoxPrefClientProfile.Checked) {
                                    Value = "T";
                                }
                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='UseClientProfile'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            // ClientDefaultSelection codes: email is 4, the second last-name
                            // option is 3, last name is 2, postal code is 1, and no choice is 0.
                            // The first checked button in that order decides the code.
                            if (radioButtonCPLastName.Enabled) {
                                string Value = "0";

                                if (radioButtonCPEmail.Checked) {
                                    Value = "4";
                                } else if (radioButtonCPLastName2.Checked) {
                                    Value = "3";
                                } else if (radioButtonCPLastName.Checked) {
                                    Value = "2";
                                } else if (radioButtonCPPostalCode.Checked) {
                                    Value = "1";
                                }

                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='ClientDefaultSelection'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            // Checkbox-to-parameter writes like this one store "T" when checked
                            // and "F" when unchecked.
                            if (checkBoxCPPrintAddress.Enabled) {
                                string Value = "F";
                                if (checkBoxCPPrintAddress.Checked) {
                                    Value = "T";
                                }
                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='ClientAddress'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            if (checkBoxCPMobile.Enabled) {
                                string Value = "F";
                                if (checkBoxCPMobile.Checked) {
                                    Value = "T";
                                }
                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='ClientMobile'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            if (checkBoxCPPrintDebtorNumber.Enabled) {
                                string Value = "F";
                                if (checkBoxCPPrintDebtorNumber.Checked) {
                                    Value = "T";
                                }
                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='DebtorNumber'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }
                        
                            Progress.PerformStep();
                            if (checkBoxCPPrintRemark1.Enabled) {
                                string Value = "F";
                                if (checkBoxCPPrintRemark1.Checked) {
                                    Value = "T";
                                }
                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='Remark1'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }
                        
                            Progress.PerformStep();
                            if (checkBoxCPPrintRemark2.Enabled) {
                                string Value = "F";
                                if (checkBoxCPPrintRemark2.Checked) {
                                    Value = "T";
                                }
                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='Remark2'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }
                        
                            Progress.PerformStep();
                            if (checkBoxDisplayClientInfo.Enabled) {
                                string Value = "F";
                                if (checkBoxDisplayClientInfo.Checked) {
                                    Value = "T";
                                }
                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='ClientProfileInfo'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }                        

                            // From DBversion 16 on, the blank-field options are stored as bit
                            // flags in ClientProfileInfoG: postal code is 1 and email is 2, so
                            // both give 3. This write ignores the Enabled state. A null DBversion
                            // fails both comparisons and skips it.
                            if (DBversion > 15 && DBversion != null) {
                                int v = 0;
                                if (checkBoxBlankPostalCode.Checked) {
                                    v |= 1;
                                }
                                if (checkBoxBlankEmail.Checked) {
                                    v |= 2;
                                }
                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + v + "' WHERE ParamName='ClientProfileInfoG'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            if (checkBoxCPPrintTaxNumber.Enabled) {
                                string Value = "F";
                                if (checkBoxCPPrintTaxNumber.Checked) {
                                    Value = "T";
                                }
                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='TaxNumber'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }
                        
                            Progress.PerformStep();
                            if (checkBoxCPEmail.Enabled) {
                                string Value = "F";
                                if (checkBoxCPEmail.Checked) {
                                    Value = "T";
                                }
                                string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='Email'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            // Newer databases, above version 15, store the loyalty display as a
                            // bitmask. The flags are transaction total 1, transaction value 2,
                            // total points 4 and total value 8. For example, transaction total
                            // plus total points gives 5.
                            if (DBversion > 15 && DBversion != null) {
                                if (checkBoxLoyTransTotal.Enabled) {
                                    int v = 0;
                                    if (checkBoxLoyTransTotal.Checked) {
                                        v |= 1;
                                    }
                                    if (checkBoxLoyTransValue.Checked) {
                                        v |= 2;
                                    }
                                    if (checkBoxLoyTotalPoints.Checked) {
                                        v |= 4;
                                    }
                                    if (checkBoxLoyTotalValue.Checked) {
                                        v |= 8;
                                    }
                                    string SQLStatement = "UPDATE OSParam SET ParamValue='" + v + "' WHERE ParamName='Loyalty'";
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                                Progress.PerformStep();
                            } else {
                                // Older databases store a single loyalty code. The two separate
                                // checks can set 5 or 4, but a checked button in the if/else chain
                                // after them replaces that with 3, 2 or 1. With only the
                                // transaction-total-amount button checked, the result is "5".
                                if (radioButtonLoyTransactionTotal.Enabled) {
                                    string Value = "0";

                                    if (radioButtonLoyTransactionTotalAmount.Checked) {
                                        Value = "5";
                                    }
                                    if (radioButtonLoyTotalAmount.Checked) {
                                        Value = "4";
                                    }
                                    if (radioButtonLoyTransactionTotal.Checked) {
                                        Value = "3";
                                    } else if (radioButtonLoyTotal.Checked) {
                                        Value = "2";
                                    } else if (radioButtonLoyTransaction.Checked) {
                                        Value = "1";
                                    } 

                                    string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='Loyalty'";
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                                Progress.PerformStep();
                            }

                            // The points value is used only for version 15 and earlier. An empty
                            // box is first set to "0" on the form itself. long.Parse then
                            // normalises the text, so "007" becomes "7". Non-numeric text throws
                            // and ends the database section.
                            if (DBversion <= 15 && DBversion != null) {
                                if (textBoxPointsPerKPoints.Enabled) {
                                    if (textBoxPointsPerKPoints.Text.Length == 0) {
                                        textBoxPointsPerKPoints.Text = "0";
                                    }
                                    string Value = long.Parse(textBoxPointsPerKPoints.Text).ToString();
                                    string SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='LoyaltyValuePerKPoints'";
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                            }
                            Progress.PerformStep();
                            // The two barcode macros are passed as SQL parameters, so the text is
                            // stored exactly as typed.
                            if (textboxLoyaltyChequeBarCodeSale.Enabled) {
                                string Value = textboxLoyaltyChequeBarCodeSale.Text;
                                string SQLStatement = "UPDATE OSParam SET ParamValue=@Value WHERE ParamName='MacroExpressLCSale'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.Parameters.AddWithValue("@Value", Value);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            if (textboxLoyaltyChequeBarCodeReturn.Enabled) {
                                string Value = textboxLoyaltyChequeBarCodeReturn.Text;
                                string SQLStatement = "UPDATE OSParam SET ParamValue=@Value WHERE ParamName='MacroExpressLCReturn'";
                                System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.Parameters.AddWithValue("@Value", Value);
                                SQLCommand.ExecuteScalar();
                            }
                        }

                        Progress.PerformStep();
                        // Third-party settings need a database above version 10. A null DBversion
                        // skips them.
                        if (ThirdPartySettingsTabModified) {
                            if (DBversion > 10 && DBversion != null) {
                                Progress.PerformStep();
                                if (textBoxFreeBeesSitetId.Enabled) {
                                    string SQLStatement = "UPDATE OSParam SET ParamValue=@Value WHERE ParamName='FreeBeesSiteId'";
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.Parameters.AddWithValue("@Value", textBoxFreeBeesSitetId.Text);
                                    SQLCommand.ExecuteScalar();
                                }

                                // By default the custom URL row is deleted and the URL type set to
                                // 0. Restricted gives 1 and new gives 3. Other gives 2 and
                                // replaces the delete with an upsert that stores the URL text. The
                                // type update runs before the URL statement.
                                string SQLStatementURL = "DELETE FROM OSParam WHERE ParamName='FreeBeesURL'";
                                string SQLStatementURLType = "UPDATE OSParam SET ParamValue=0 WHERE ParamName='FreeBeesURLType'";
                                if (radioButtonFBRestricted.Checked) {
                                    SQLStatementURLType = "UPDATE OSParam SET ParamValue=1 WHERE ParamName='FreeBeesURLType'";
                                } else if (radioButtonFBNew.Checked) {
                                    SQLStatementURLType = "UPDATE OSParam SET ParamValue=3 WHERE ParamName='FreeBeesURLType'";
                                }
                                if (radioButtonFBOther.Checked) {
                                    SQLStatementURLType = "UPDATE OSParam SET ParamValue=2 WHERE ParamName='FreeBeesURLType'";
                                    SQLStatementURL = "IF EXISTS (SELECT * FROM OSParam WHERE ParamName='FreeBeesURL') UPDATE OSParam SET ParamValue=@URL WHERE ParamName='FreeBeesURL' ELSE INSERT INTO OSParam(ParamCategoryId, ParamName, ParamDesc, ParamLevelId, DataTypeId, ParamValue, SeqOrder)VALUES(1, 'FreeBeesURL', 'FreeBees URL', 1, 1, @URL, 1)";
                                }

                                System.Data.SqlClient.SqlCommand SQLCommandURLType = new System.Data.SqlClient.SqlCommand(SQLStatementURLType, SQLConn);
                                SQLCommandURLType.ExecuteScalar();
                                System.Data.SqlClient.SqlCommand SQLCommandURL = new System.Data.SqlClient.SqlCommand(SQLStatementURL, SQLConn);
                                // The @URL parameter is added whichever statement was chosen. Only
                                // the upsert text refers to it.
                                SQLCommandURL.Parameters.AddWithValue("@URL", textBoxURL.Text);
                                SQLCommandURL.ExecuteScalar();

                                Progress.PerformStep();

                                if (textBoxMerchantID.Enabled) {
                                    string SQLStatement = "UPDATE OSParam SET ParamValue=@Value WHERE ParamName='FashionChequeMerchantId'";
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.Parameters.AddWithValue("@Value", textBoxMerchantID.Text);
                                    SQLCommand.ExecuteScalar();
                                }

                                if (textBoxMerchantIDTCS.Enabled) {
                                    // The IF EXISTS pattern updates the row when present and
                                    // otherwise inserts it with fixed category, level, data type
                                    // and sequence values. The following credential and key fields
                                    // use the same pattern, with their own fixed numbers.
                                    string SQLStatement = "IF EXISTS (SELECT * FROM OSParam WHERE ParamName='OBDAVIOMerchantId') UPDATE OSParam SET ParamValue=@Value WHERE ParamName='OBDAVIOMerchantId' ELSE INSERT INTO OSParam(ParamCategoryId, ParamName, ParamDesc, ParamLevelId, DataTypeId, ParamValue, SeqOrder)VALUES(1, 'OBDAVIOMerchantId', 'OBDAVIO Merchant Id', 1, 3, @Value, 1)";
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.Parameters.AddWithValue("@Value", textBoxMerchantIDTCS.Text);
                                    SQLCommand.ExecuteScalar();
                                }

                                if (textBoxValrilixUsername.Enabled) {
                                    string SQLStatement = "IF EXISTS (SELECT * FROM OSParam WHERE ParamName='ValrilixUserName') UPDATE OSParam SET ParamValue=@Value WHERE ParamName='ValrilixUserName' ELSE INSERT INTO OSParam(ParamCategoryId, ParamName, ParamDesc, ParamLevelId, DataTypeId, ParamValue, SeqOrder)VALUES(1, 'ValrilixUserName', 'Valrilix: Username', 5, 3, @Value, 1)";
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.Parameters.AddWithValue("@Value", textBoxValrilixUsername.Text);
                                    SQLCommand.ExecuteScalar();
                                }

                                if (textBoxValrilixPassword.Enabled) {
                                    string SQLStatement = "IF EXISTS (SELECT * FROM OSParam WHERE ParamName='ValrilixPassword') UPDATE OSParam SET ParamValue=@Value WHERE ParamName='ValrilixPassword' ELSE INSERT INTO OSParam(ParamCategoryId, ParamName, ParamDesc, ParamLevelId, DataTypeId, ParamValue, SeqOrder)VALUES(1, 'ValrilixPassword', 'Valrilix: Password', 5, 3, @Value, 1)";
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.Parameters.AddWithValue("@Value", textBoxValrilixPassword.Text);
                                    SQLCommand.ExecuteScalar();
                                }

                                if (textBoxOBDAVIOKey.Enabled) {
                                    string SQLStatement = "IF EXISTS (SELECT * FROM OSParam WHERE ParamName='OBDAVIOKey') UPDATE OSParam SET ParamValue=@Value WHERE ParamName='OBDAVIOKey' ELSE INSERT INTO OSParam(ParamCategoryId, ParamName, ParamDesc, ParamLevelId, DataTypeId, ParamValue, SeqOrder)VALUES(1, 'OBDAVIOKey', 'OBDAVIO key', 1, 3, @Value, 1)";
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.Parameters.AddWithValue("@Value", textBoxOBDAVIOKey.Text);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();

                                if (textBoxDealerNumber.Enabled) {
                                    string SQLStatement;
                                    string tmpstring = textBoxDealerNumber.Text;
                                    // A dealer number of "-", even with surrounding spaces, clears
                                    // the stored value to an empty string. Any other text is
                                    // stored untrimmed through the parameter.
                                    if (tmpstring.Trim() == "-") {
                                        SQLStatement = "UPDATE OSParam SET ParamValue='' WHERE ParamName='CleanCashDealerNumber'";
                                    } else {
                                        SQLStatement = "UPDATE OSParam SET ParamValue=@Value WHERE ParamName='CleanCashDealerNumber'";
                                    }
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.Parameters.AddWithValue("@Value", textBoxDealerNumber.Text);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();

                                if (textBoxCleanCashCOM.Enabled) {
                                    string SQLStatement = "UPDATE OSParam SET ParamValue=@Value WHERE ParamName='CleanCashCOM'";
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.Parameters.AddWithValue("@Value", textBoxCleanCashCOM.Text);
                                    SQLCommand.ExecuteScalar();
                                }
                                Progress.PerformStep();
                            }
                        }

                        // The receipt count is written whenever this tab was modified, with no
                        // Enabled check. The decimal Value is turned into text inside the
                        // statement.
                        if (DBSettingsTabModified) {
                            string SQLStatement = "UPDATE OSParam SET ParamValue='" + numericUpDownPrefNumberOfReceipts.Value.ToString() + "' WHERE ParamName='NumberofReceiptsToPrint'";
                            System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                            SQLCommand.ExecuteScalar();
                        
                            Progress.PerformStep();
                            if (checkBoxPrefPaidInOutCompany.Enabled) {
                                string Value = "0";
                                if (checkBoxPrefPaidInOutCompany.Checked) {
                                    Value = "1";
                                }
                                // CompanyNeeded and TaxNeeded use "1" and "0" instead of "T" and
                                // "F".
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='CompanyNeeded'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }
                        
                            Progress.PerformStep();
                            if(checkBoxPrefPaidInOutTax.Enabled) {
                                string Value = "0";
                                if (checkBoxPrefPaidInOutTax.Checked) {
                                    Value = "1";
                                }
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='TaxNeeded'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            if(textBoxPrefix.Enabled) {
                                SQLStatement = "UPDATE OSParam SET ParamValue=@Value WHERE ParamName='SalesPersonReceiptPrefix'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.Parameters.AddWithValue("@Value", textBoxPrefix.Text);
                                SQLCommand.ExecuteScalar();
                            }

                            // From version 15 on, EmployeeReceiptWithName is written from the
                            // radio buttons: first name is 2, full name is 1, otherwise 0. This
                            // step has no Enabled check.
                            if (DBversion >= 15 && DBversion != null) {
                                string Value = "0";
                                if (radioButtonPrefPrintEmployeeFirstName.Checked) {
                                    Value = "2";
                                } else if (radioButtonPrefPrintEmployeeFullName.Checked) {
                                    Value = "1";
                                }

                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='EmployeeReceiptWithName'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            if(checkBox1.Enabled) {
                                // Before version 15, checkBox1 shares EmployeeReceiptWithName with
                                // the radio choice, and an unchecked box overrides it with -1.
                                // Version 15 and up, and a null DBversion, take the else branch
                                // and write "T" or "F" to PrintEmployeeReceiptWithName.
                                if (DBversion < 15 && DBversion != null) {
                                    string Value = "0";
                                    if (radioButtonPrefPrintEmployeeFirstName.Checked) {
                                        Value = "2";
                                    } else if (radioButtonPrefPrintEmployeeFullName.Checked) {
                                        Value = "1";
                                    }
                                    if (!checkBox1.Checked) {
                                        Value = "-1";
                                    }

                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='EmployeeReceiptWithName'";
                                } else {
                                    string Value = "F";
                                    if (checkBox1.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='PrintEmployeeReceiptWithName'";
                                }
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            // AskClientInfoWithReturn is written inside this block. It therefore
                            // depends on the store-copy checkbox being enabled, not on its own
                            // checkbox's Enabled state.
                            if(checkBoxPrefPrintStoreCopy.Enabled) {
                                string Value = "F";
                                if (checkBoxPrefPrintStoreCopy.Checked) {
                                    Value = "T";
                                }
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='PrintStoreCopy'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                                
                                Progress.PerformStep();
                                Value = "F";
                                if (checkBoxReturnClientInfo.Checked) {
                                    Value = "T";
                                }
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='AskClientInfoWithReturn'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            if(checkBoxPrefPrintYouSaved.Enabled) {
                                // SkipYouSaved is stored inverted: checked writes "F" and
                                // unchecked writes "T".
                                string Value = "T";
                                if (checkBoxPrefPrintYouSaved.Checked) {
                                    Value = "F";
                                }
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='SkipYouSaved'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            if (checkBoxVanVoor.Enabled) {
                                string Value = "F";
                                if (checkBoxVanVoor.Checked) {
                                    Value = "T";
                                }
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='TotaalVanVoor'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            if (checkBoxSurpressDiscount.Enabled) {
                                string Value = "F";
                                if (checkBoxSurpressDiscount.Checked) {
                                    Value = "T";
                                }
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='SuppressDiscount'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            if(checkBoxCopyLastReceipt.Enabled) {
                                string Value = "F";
                                if (checkBoxCopyLastReceipt.Checked) {
                                    Value = "T";
                                }
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='PrintLastReceipt'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            if(checkBoxPrefHideOtherTerminals.Enabled) {
                                string Value = "F";
                                if (checkBoxPrefHideOtherTerminals.Checked) {
                                    Value = "T";
                                }
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='HideOtherTerminals'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            // Client history needs both the checkbox and its group box to be
                            // enabled.
                            if(checkBoxClientHistory.Enabled && groupBoxClientHistory.Enabled) {
                                string Value = "F";
                                if (checkBoxClientHistory.Checked) {
                                    Value = "T";
                                }
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='ClientHistoryEnabled'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            if (checkBoxCompEFT.Enabled) {
                                string Value = "F";
                                if (checkBoxCompEFT.Checked) {
                                    Value = "T";
                                }
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='CompatibilityModeEFTPayment'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            // Before version 15, the EFT checkboxes set OSTender.IsSerialized.
                            // Some checkboxes cover several tenders at once through an IN list.
                            if (DBversion < 15 && DBversion != null) {
                                if (checkBoxPrefEFTAmericanExpress.Enabled) {
                                    string Value = "F";
                                    if (checkBoxPrefEFTAmericanExpress.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsSerialized='" + Value + "' WHERE TenderName='AmericanExpress'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if (checkBoxPrefEFTChipknipChipperEtc.Enabled) {
                                    string Value = "F";
                                    if (checkBoxPrefEFTChipknipChipperEtc.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsSerialized='" + Value + "' WHERE TenderName IN ('Chipknip', 'Chipper', 'EFT', 'PIN', 'Proton')";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                            
                                Progress.PerformStep();
                                if (checkBoxPrefEFTCreditcard.Enabled) {
                                    string Value = "F";
                                    if (checkBoxPrefEFTCreditcard.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsSerialized='" + Value + "' WHERE TenderName='CreditCards'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                            
                                Progress.PerformStep();
                                if (checkBoxPrefEFTDinersClub.Enabled) {
                                    string Value = "F";
                                    if (checkBoxPrefEFTDinersClub.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsSerialized='" + Value + "' WHERE TenderName='DinersCard'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                                Progress.PerformStep();
                                if (checkBoxPrefEFTEDCMaestro.Enabled) {
                                    string Value = "F";
                                    if (checkBoxPrefEFTEDCMaestro.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsSerialized='" + Value + "' WHERE TenderName='EDCMaestro'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if (checkBoxPrefEFTEurocardMastercard.Enabled) {
                                    string Value = "F";
                                    if (checkBoxPrefEFTEurocardMastercard.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsSerialized='" + Value + "' WHERE TenderName='EuroCard'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if (checkBoxPrefEFTVisa.Enabled) {
                                    string Value = "F";
                                    if (checkBoxPrefEFTVisa.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsSerialized='" + Value + "' WHERE TenderName='Visa'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                            }
                        
                            // Employee login is stored only for databases of version 7 and up.
                            if (DBversion >= 7 && DBversion != null) {
                                if (checkBoxIsNeededEmployeeLogin.Enabled) {
                                    string Value = "F";
                                    if (checkBoxIsNeededEmployeeLogin.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='IsNeededEmployeeLogin'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                            }

                            // This checkbox writes the PanickButton parameter, using the name
                            // exactly as spelled in the table.
                            if(checkBoxOpenDrawer.Enabled) {
                                string Value = "F";
                                if (checkBoxOpenDrawer.Checked) {
                                    Value = "T";
                                }
                                SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='PanickButton'";
                                SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                SQLCommand.ExecuteScalar();
                            }

                            Progress.PerformStep();
                            // Before version 10, store copies are OSParam values and cash-drawer
                            // opening is set per tender group in OSTender. Version 10 and up use
                            // the else-if branch instead. A null DBversion runs neither.
                            if (DBversion < 10 && DBversion != null) {
                                if (checkBoxPrefOnAccountStoreCopy.Enabled) {
                                    string Value = "F";
                                    if (checkBoxPrefOnAccountStoreCopy.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='OnAccountStoreCopy'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if (checkBoxPrefOnApprovalStoreCopy.Enabled) {
                                    string Value = "F";
                                    if (checkBoxPrefOnApprovalStoreCopy.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='OnApprovalStoreCopy'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if (checkBoxEFTCashDrawer.Enabled) {
                                    string Value = "F";
                                    if (checkBoxEFTCashDrawer.Checked) {
                                        Value = "T";
                                    }
                                    // One checkbox sets IsCashDrawerOpen for all five electronic
                                    // tenders listed.
                                    SQLStatement = "UPDATE OSTender SET IsCashDrawerOpen='" + Value + "' WHERE TenderName IN ('Chipknip', 'Chipper', 'EFT', 'PIN', 'Proton')";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if (checkBoxCCCashDrawer.Enabled) {
                                    string Value = "F";
                                    if (checkBoxCCCashDrawer.Checked) {
                                        Value = "T";
                                    }
                                    // The card checkbox covers the six card tenders in one
                                    // statement.
                                    SQLStatement = "UPDATE OSTender SET IsCashDrawerOpen='" + Value + "' WHERE TenderName IN ('AmericanExpress', 'CreditCards', 'DinersCard', 'EDCMaestro', 'EuroCard', 'Visa')";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if (checkBoxCreditnoteCashdrawer.Enabled) {
                                    string Value = "F";
                                    if (checkBoxCreditnoteCashdrawer.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsCashDrawerOpen='" + Value + "' WHERE TenderName = 'CreditNote'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if (checkBoxOnAccountCashdrawer.Enabled) {
                                    string Value = "F";
                                    if (checkBoxOnAccountCashdrawer.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsCashDrawerOpen='" + Value + "' WHERE TenderName = 'OnAccount'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if (checkBoxOnApprovalCashdrawer.Enabled) {
                                    string Value = "F";
                                    if (checkBoxOnApprovalCashdrawer.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsCashDrawerOpen='" + Value + "' WHERE TenderName = 'OnApproval'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                            } else if (DBversion >= 10 && DBversion != null) {
                                // The on-approval client-mandatory value goes to both the OSTender
                                // row and the OSParam entry, with the same "T" or "F".
                                if (checkBoxOnApprovalIsClientMandatory.Enabled) {
                                    string Value = "F";
                                    if (checkBoxOnApprovalIsClientMandatory.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsClientMandatory='" + Value + "' WHERE TenderName='OnApproval'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();

                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='OnApprovalClientMandatory'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if(checkBoxOnAccountIsClientMandatory.Enabled) {
                                    string Value = "F";
                                    if (checkBoxOnAccountIsClientMandatory.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsClientMandatory='" + Value + "' WHERE TenderName='OnAccount'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if(checkBoxOnApprovalEnabled.Enabled) {
                                    string Value = "F";
                                    if (checkBoxOnApprovalEnabled.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='OnApprovalEnabled'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if(checkBoxHeaderToSlip.Enabled) {
                                    string Value = "F";
                                    if (checkBoxHeaderToSlip.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='HeaderToSlip'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if(checkBoxFooterToSlip.Enabled) {
                                    string Value = "F";
                                    if (checkBoxFooterToSlip.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='FooterToSlip'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                if(checkBoxCopyToSlip.Enabled) {
                                    string Value = "F";
                                    if (checkBoxCopyToSlip.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='CopyToSlip'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if(checkBoxOnAccountIsClientMandatory.Enabled) {
                                    string Value = "F";
                                    if (checkBoxOnAccountIsClientMandatory.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsClientMandatory='" + Value + "' WHERE TenderName='OnAccount'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                            
                                Progress.PerformStep();
                                if (checkBoxEBG.Enabled) {
                                    string Value = "F";
                                    if (checkBoxEBG.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='EBGEnabled'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                if (checkBoxTenderCountCompact.Enabled) {
                                    string Value = "F";
                                    if (checkBoxTenderCountCompact.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='TenderCountCompact'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if(checkBoxXZReport.Enabled) {
                                    string Value = "F";
                                    if (checkBoxXZReport.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='XZReport'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                            
                                Progress.PerformStep();
                                if(checkBoxRoundTotal.Enabled) {
                                    string Value = "F";
                                    if (checkBoxRoundTotal.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='RoundTotal'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                            
                                Progress.PerformStep();
                                if(checkBox2.Enabled) {
                                    string Value = "F";
                                    if (checkBox2.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='UsePrePrintedGiftCertificate'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                            
                                if(checkBoxKeyPadEnabled.Enabled) {
                                    string Value = "F";
                                    if (checkBoxKeyPadEnabled.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='KeyPadEnabled'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                                Progress.PerformStep();
                                if(checkBoxSessionCount.Enabled) {
                                    // SessionCount is 0 when the box is unchecked. When checked,
                                    // it is 1 for total and 2 for denomination; denomination is
                                    // checked second, so it wins if both are set. Checked with
                                    // neither selected stays 0.
                                    string Value = "0";
                                    if (checkBoxSessionCount.Checked) {
                                        if (radioButtonSessionCountTotal.Checked) {
                                            Value = "1";
                                        }
                                        if (radioButtonSessionCountDenom.Checked) {
                                            Value = "2";
                                        }
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='SessionCount'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                                Progress.PerformStep();
                                // The receipt count for analysis is written as the decimal's text
                                // form.
                                if(numericUpDown4.Enabled) {
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + numericUpDown4.Value.ToString() + "' WHERE ParamName='AnalyseInfoNoOfReceipts'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                                Progress.PerformStep();
                                if(checkBoxScanPercentage.Enabled) {
                                    string Value = "F";
                                    if (checkBoxScanPercentage.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='AnalyseInfo'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                // In version 10 and up, store copies become per-tender flags in
                                // OSTender.IsPrintStoreCopy. The on-approval value is also
                                // mirrored to OSParam.
                                if (checkBoxPrefOnAccountStoreCopy.Enabled) {
                                    string Value = "F";
                                    if (checkBoxPrefOnAccountStoreCopy.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsPrintStoreCopy='" + Value + "' WHERE TenderName='OnAccount'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }

                                Progress.PerformStep();
                                if (checkBoxPrefOnApprovalStoreCopy.Enabled) {
                                    string Value = "F";
                                    if (checkBoxPrefOnApprovalStoreCopy.Checked) {
                                        Value = "T";
                                    }
                                    SQLStatement = "UPDATE OSTender SET IsPrintStoreCopy='" + Value + "' WHERE TenderName='OnApproval'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();

                                    SQLStatement = "UPDATE OSParam SET ParamValue='" + Value + "' WHERE ParamName='OnApprovalStoreCopy'";
                                    SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.ExecuteScalar();
                                }
                            }
                        }

                        Progress.PerformStep();
                        // The Advanced tab's server address goes to a separate parameter table.
                        // Its own try block ignores failures here, so closing the connection and
                        // the tender step still run.
                        if (AdvancedTabModified) {
                            try {
                                if (textBoxAdvOSCIP.Enabled) {
                                    string SQLStatement = "UPDATE OESI_Param SET ParamValue=@Value WHERE ParamName='OESI_OSCWWWServer'";
                                    System.Data.SqlClient.SqlCommand SQLCommand = new System.Data.SqlClient.SqlCommand(SQLStatement, SQLConn);
                                    SQLCommand.Parameters.AddWithValue("@Value", textBoxAdvOSCIP.Text);
                                    SQLCommand.ExecuteScalar();
                                }
                            } catch (Exception) {
                                // Some fields might not longer exist in the db
                            }
                        }

                        Progress.PerformStep();
                        // The shared connection is closed here. The tender grid step below reopens
                        // it only when needed.
                        SQLConn.Close();

                        // Tender settings need version 15 or above, a modified tender tab and an
                        // enabled grid. SetTenderSettings receives the reopened connection, the
                        // current thread culture's LCID and the grid itself.
                        if (DBversion >= 15 && DBversion != null) {
                            if (TenderSettingsTabModified) {
                                if (dataGridViewTenders.Enabled) {
                                    SQLConn.Open();
                                    OpenStoreConfig.TenderSettings.SetTenderSettings(SQLConn, System.Threading.Thread.CurrentThread.CurrentCulture.LCID, dataGridViewTenders);
                                }
                            }
                        }
                        Progress.PerformStep();
                    } catch (Exception e) {
                        // Every database failure ends up here. It shows the resource message plus
                        // the exception text as a warning, and the method then continues with the
                        // steps below.
                        MessageBox.Show(resource.GetString("databaseError2") + "\r\nMessage: " + e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // The format text is saved after the try block, so it is written even when a
                    // database step failed, but only when the database had loaded correctly.
                    if (OSFormatTextChanged) {
                        SaveVirtualOSFormatText();
                    }
                }

                Progress.PerformStep();
                // The WinPrint settings file is written, and its Modified flag is reset here. This
                // method does not reset the other tab flags.
                if (WinPrintSettingsTabModified) {
                    SaveWinPrintIniFile();
                    WinPrintSettingsTabModified = false;
                }

                // Hides the progress display that was shown for a remote machine at the start.
                if (remoteMachineName.Length > 0) {
                    Invoke(m_SetProgressVisibleCallback,
                           new object [] { false });
                }

                // LoadInfo refills the form from the stored settings, so the form shows what was
                // actually saved. Values that failed to save appear with their old contents. The
                // warning label is then shown.
                LoadInfo();
                labelWarningMessage.Visible = true;
            }

        }
    }
}
