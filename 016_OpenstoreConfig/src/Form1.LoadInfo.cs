/*
 * Fills every tab of the configuration form from the current machine's stored settings, then marks
 * the form as unmodified. LoadInfo reads in a fixed order: registry values for the monitor
 * display, printer and printer-manager parameters, devices, country, language, screen size and
 * restart time. If database connection details exist, it then runs queries against the parameter
 * and tender tables, and finally reads the registry defines. Shared form fields carry state
 * between steps: DBversion gates many controls, DBLoadedCorrectly records whether the database
 * reads succeeded, and bAllowEditClientProfile and bCleanCashEnabled are set by earlier rows and
 * read later. Failing to read the restart information ends the whole process, while database
 * errors only disable the affected tabs and show a warning.
 */
namespace OpenstoreConfig 
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Threading;
    using System.Text;
    using System.Xml.XPath;
    using System.Resources;
    using System.Reflection;
    using System.Data.SqlClient;
    using System.IO;
    using System.Security.Permissions;

    using LORROLIO.OpenStore.OSRegistry;
    using OpenStoreConfig;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Most controls start disabled or set to defaults and are turned on only when their
        /// setting is actually found. A value missing from the registry or the database therefore
        /// leaves its control unusable rather than showing a guessed value. The step order matters:
        /// several later steps read control states or fields set by earlier ones.
        /// </summary>
        private void LoadInfo()
        {
            // Zero-initialised so the structs have values before the out calls to GetPrinterParams
            // and GetPrinterManagerParams fill them.
            DbPrinterParams printerParams = default(DbPrinterParams);
            DbPrinterManagerParams printerManagerParams = default(DbPrinterManagerParams);
            string msg;
            // Only when a remote machine name is set are the progress text, visibility and
            // starting value pushed through Invoke with the stored callbacks; a purely local load
            // leaves the progress bar as it is. The matching hide is at the very end of the method
            // and in the restart-info failure branch.
            if (remoteMachineName.Length != 0)
            {
                msg = "Openstore config - Loading configuration";
                this.Invoke(m_SetProgressTextCallback, new object[] {msg});
                this.Invoke(m_SetProgressVisibleCallback, new object[] {true});
                this.Invoke(m_SetProgressValueCallback, new object[] {0});
            }
            // The wait cursor is set here and not restored anywhere in this method.
            Cursor.Current = Cursors.WaitCursor;
            // These calls set the starting enabled state of each tab. The database, advanced,
            // client-profile and tender-settings tabs start disabled; of those, only the
            // tender-settings tab is switched back on in this method, when its settings load from
            // the database.
            EnableCountryTab(true);
            EnableLanguageTab(true);
            EnableScreenSize(true);
            EnableRestart(true);

            Progress.PerformStep();
            EnableDevicesTab(true);
            EnablePrinterTab(true);
            EnableDBTab(false);
            Progress.PerformStep();
            EnableThirdPartyTab(true);
            EnableAdvancedTab(false);
            EnableClientProfileTab(false);
            EnableTenderSettingsTab(false);

            buttonUtilitiesRegisterComponents.Enabled = true;
            buttonUtilitiesSystemInfo.Enabled = true;

            Progress.PerformStep();
            // Printer step: WinPrint ini settings load before the registry-based printer values
            // below.
            LoadWinPrintIniFile();
            Progress.PerformStep();

            UInt32 check;
            check = 0;
            // If the check-cash-drawer value can't be read, the checkbox is disabled. It is ticked
            // only when the value is exactly 1, so 0, 2 or any other number leaves it unticked.
            if(!OSRegistry.GetCheckCashDrawer(out check))
            {
                checkBoxCashdrawerCheck.Enabled = false;
            }
            checkBoxCashdrawerCheck.Checked = (check == 0x00000001) ? true : false;
            Progress.PerformStep();
            // Defaults for the monitor-display controls. They stay in force if the registry base
            // key or the application key can't be opened, or if the read below throws before
            // reaching a given value.
            checkBoxEnableMonitorDisplay.Checked = false;
            buttonDisplayBGColor.BackColor = Color.FromArgb(255, 255, 235);
            buttonDisplayFGColor.BackColor = Color.Black;
            comboBoxDisplayLocation.SelectedIndex = 0;
            comboBoxDisplayTimeOut.Text = "10";

            textBoxTop.Enabled = false;
            textBoxLeft.Enabled = false;
            textBoxWidth.Enabled = false;
            textBoxHeight.Enabled = false;
            checkBox3.Checked = true;

            groupBoxMonitorDisplay.Enabled = false;

            // The base key is opened for remoteMachineName, so the same code reads another
            // machine's registry when a name is set. A null key skips the whole block and keeps
            // the defaults above.
            Microsoft.Win32.RegistryKey localMachine = OSRegistry.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, remoteMachineName);
            if (localMachine != null)
            {
                // CreateSubKey opens the key for writing and creates it if it doesn't exist yet,
                // so a machine without the key gets an empty one and every GetValue below falls
                // back to its default.
                Microsoft.Win32.RegistryKey lorrolioKey = localMachine.CreateSubKey("SOFTWARE\\LORROLIO\\Openstore");
                if (lorrolioKey != null)
                {
                    try
                    {
                        // Booleans are stored as the strings "True" and "False" and compared
                        // exactly, so "true" in lower case reads as off.
                        string str = lorrolioKey.GetValue("MonitorDisplayEnabled", "False").ToString();
                        if (str == "True") checkBoxEnableMonitorDisplay.Checked = true;
                        else checkBoxEnableMonitorDisplay.Checked = false;

                        // The colour defaults are DWORDs holding only RGB. The (int) casts below
                        // throw if a value was stored as another registry type, and the catch then
                        // leaves every later value in this block at the defaults set earlier.
                        object val1 = lorrolioKey.GetValue("DisplayBGColor", 0x00ffffeb);
                        object val2 = lorrolioKey.GetValue("DisplayFGColor", 0);

                        int val1Int = (int)val1;
                        int val2Int = (int)val2;

                        // Forces the alpha byte to 255 so the colour is opaque whatever the stored
                        // top byte is. For example, a stored 0x000000 becomes 0xff000000 (opaque
                        // black), and a stored 0x00ffffeb becomes 0xffffffeb.
                        val1Int = val1Int | (unchecked((int)0xff000000));
                        val2Int = val2Int | (unchecked((int)0xff000000));

                        buttonDisplayBGColor.BackColor = Color.FromArgb(val1Int);
                        buttonDisplayFGColor.BackColor = Color.FromArgb(val2Int);

                        textBoxTop.Text = lorrolioKey.GetValue("DisplayTop", 0).ToString();
                        textBoxLeft.Text = lorrolioKey.GetValue("DisplayLeft", 0).ToString();
                        textBoxWidth.Text = lorrolioKey.GetValue("DisplayWidth", 0).ToString();
                        textBoxHeight.Text = lorrolioKey.GetValue("DisplayHeight", 0).ToString();

                        // Setting SelectedItem to a font name that isn't in the combo's item list
                        // leaves nothing selected rather than throwing.
                        FontcomboBox.SelectedItem = lorrolioKey.GetValue("DisplayFont", "Courier New").ToString();
                        NrFontcomboBox.SelectedItem = lorrolioKey.GetValue("DisplayNrFont", "Arial Rounded MT Bold").ToString();
                        TotalFontcomboBox.SelectedItem = lorrolioKey.GetValue("DisplayTotalFont", "Arial Rounded MT Bold").ToString();

                        str = lorrolioKey.GetValue("MonitorDisplaySerratedEdge", "True").ToString();
                        if (str == "True") checkBox3.Checked = true;
                        else checkBox3.Checked = false;

                        // Index 3 is the only location choice that enables the four position and
                        // size boxes; for indexes 0 to 2 they stay disabled as set above. An index
                        // outside the combo's range makes the assignment throw, and the catch then
                        // skips the timeout value.
                        comboBoxDisplayLocation.SelectedIndex = (int)lorrolioKey.GetValue("MonitorDisplayLocation", 0);
                        if (comboBoxDisplayLocation.SelectedIndex == 3)
                        {
                            textBoxTop.Enabled = true;
                            textBoxLeft.Enabled = true;
                            textBoxWidth.Enabled = true;
                            textBoxHeight.Enabled = true;
                        }
                        // The timer value is cast to int, so a stored 30 shows as "30"; a value of
                        // another registry type throws into the catch, leaving the "10" set
                        // earlier.
                        comboBoxDisplayTimeOut.Text = ((int)lorrolioKey.GetValue("MonitorDisplayTimer", 10)).ToString();
                    }
                    catch (Exception)
                    {
                        ;
                    }

                    lorrolioKey.Close();
                    // The monitor-display group follows the enable checkbox only when the key was
                    // opened; otherwise it stays disabled as set earlier.
                    groupBoxMonitorDisplay.Enabled = checkBoxEnableMonitorDisplay.Checked;
                }
                localMachine.Close();
            }

            OSRegistry.GetPrinterParams(out printerParams);

            Progress.PerformStep();
            // The async mode is passed as an int to ImportAsyncMode, which sets the matching
            // control.
            ImportAsyncMode((int)printerParams.asynchMode);

            OSRegistry.GetPrinterManagerParams(out printerManagerParams);

            numericUpDownCharsPerLine.Value = (Decimal)printerParams.linesChars;
            Progress.PerformStep();

            // The slip printer's maximum line count is clamped to the range 20 to 99 before it
            // reaches the numeric box. For example, 15 becomes 20, 120 becomes 99 and 45 stays 45.
            // The value is parsed with the invariant culture, so a non-numeric value throws here,
            // outside any catch.
            Int32 val = Convert.ToInt32(printerManagerParams.slipMaxLines, NumberFormatInfo.InvariantInfo);
            if (val < 20)
            {
                val = 20;
            }
            else if (val > 99)
            {
                val = 99;
            }
            Progress.PerformStep();
            numericUpDownSlipPrinterMaxLines.Value = (Decimal)val;

            // The WinPrint line limit is not read on its own; it copies the clamped slip value, so
            // both boxes start equal.
            numericUpDownWinPrintMaxLines.Value = numericUpDownSlipPrinterMaxLines.Value;

            numericUpDownSlipXOffset.Value = (Decimal)Convert.ToInt32(printerManagerParams.slipXOffset, NumberFormatInfo.InvariantInfo);
            numericUpDownSlipYOffset.Value = (Decimal)Convert.ToInt32(printerManagerParams.slipYOffset, NumberFormatInfo.InvariantInfo);
            // A stored interval of 999999 is shown as 0; any other value is shown as is, so it
            // must fit the numeric box's range or the assignment throws.
            numericUpDownSlipInsertAlert.Value = (Decimal)printerManagerParams.beepNewPaperInterval;
            if (numericUpDownSlipInsertAlert.Value == 999999)
            {
                numericUpDownSlipInsertAlert.Value = 0;
            }

            Progress.PerformStep();
            numericUpDownErrorAlert.Value = (Decimal)printerManagerParams.beepErrorInterval;
            if (numericUpDownErrorAlert.Value == 999999)
            {
                numericUpDownErrorAlert.Value = 0;
            }

            // Each call fills one device combo. The receipt and slip printers both pass the
            // "POSPrinter" class and differ only in the name argument.
            FillDeviceCombo(comboBoxCashDrawer, "CashDrawer", "CashDrawer");
            FillDeviceCombo(comboBoxLineDisplay, "LineDisplay", "LineDisplay");
            FillDeviceCombo(comboBoxReceiptPrinter, "ReceiptPrinter", "POSPrinter");
            FillDeviceCombo(comboBoxSlipPrinter, "SlipPrinter", "POSPrinter");

            Progress.PerformStep();

            // Country, language files and screen width each go through an Import method that sets
            // the matching control from the raw value. The out flag from GetLangOptFiles is not
            // used afterwards.
            Int64 currentCountry = 0;
            OSRegistry.GetCurrentCountry(out currentCountry);
            ImportCountry((int)currentCountry);
            Progress.PerformStep();

            bool isAdditional = false;
            ArrayList langOptArray = OSRegistry.GetLangOptFiles(out isAdditional);
            ImportLanguages(langOptArray);
            Progress.PerformStep();

            UInt32 width = 0;
            OSRegistry.GetScreenSizeX(out width);
            ImportScreenWidth((int)width);

            Progress.PerformStep();
            bool enableRestart = false;
            DateTime restartTime = DateTime.MinValue;
            // Without restart information the tool treats the installation as absent. It hides the
            // progress bar, shows the localised stop message and kills its own process, so nothing
            // after this call runs.
            if (!OSRegistry.GetRestartInfo(out enableRestart, out restartTime))
            {
                this.Invoke(m_SetProgressVisibleCallback, new object[] {false});
                MessageBox.Show(resource.GetString("MSG_NO_OPENSTORE"), "Openstore Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Process.GetCurrentProcess().Kill();
                return;
            }

            Progress.PerformStep();
            dateTimePickerRestartTime.Value = restartTime;
            dateTimePickerRestartTime.Checked = enableRestart;

            // GetDatabaseInfo writes the connection details into form fields. When it fails, every
            // database-dependent tab is disabled and DBversion keeps whatever value it already
            // had, which the version checks after the database block still read.
            if (!OSRegistry.GetDatabaseInfo(out server, out database, out username, out password, out trustedConnection))
            {
                Progress.PerformStep();
                EnableDBTab(false);
                EnableAdvancedTab(false);
                EnableClientProfileTab(false);
                EnableEFTTab(false);
                EnableTenderSettingsTab(false);
                textBoxAdvOSCIP.Enabled = false;
            }
            else
            {
                Progress.PerformStep();
                // The details read from the registry are shown in the database tab before OpenDB
                // runs, so the user sees them even if the connection then fails.
                textBoxDbServer.Text = server;
                textBoxDbName.Text = database;
                textBoxDbUsername.Text = username;
                textBoxDbPassword.Text = password;
                checkBoxDbIntegratedAuthentication.Checked = trustedConnection;

                string sql;
                sql = null;
                string connectionString = "";

                SqlConnection cs = null;

                // DBLoadedCorrectly stays false unless OpenDB succeeds, and each failing query
                // block below sets it back to false. DBLoadedLocalViaIntegratedSecurity is given a
                // value here, but OpenDB's out parameter overwrites it.
                DBLoadedCorrectly = false;
                DBLoadedLocalViaIntegratedSecurity = true;
                Progress.PerformStep();

                int? version;
                // OpenDB writes the server, database, user and password fields again, and also
                // returns an open connection, the connection string that the later blocks use for
                // their own connections, and the schema version.
                if (OpenDB(out server, out database, out username, out password, out trustedConnection, out cs, out connectionString, out version, out DBLoadedLocalViaIntegratedSecurity))
                {
                    Progress.PerformStep();
                    DBLoadedCorrectly = true;
                    // version.Value throws if OpenDB returned success with a null version. From
                    // here on, DBversion selects the schema-specific paths: 10 and above adds
                    // tender columns, 15 and above switches to the tender-settings grid, and above
                    // 15 moves client-profile editing into the database.
                    DBversion = version.Value;

                    // Above version 15, the edit-client-profile checkbox is hidden and ticked. The
                    // registry define behind it is instead written by the AllowEditClientProfile
                    // row below, and the define check near the end of the method is skipped for
                    // these versions.
                    if (DBversion > 15 && DBversion != null)
                    {
                        checkBoxEditClientProfile.Visible = false;
                        checkBoxEditClientProfile.Checked = true;
                    }

                    try
                    {
                        sql = "SELECT ParamName,ParamValue from OSParam";
                        SqlCommand myCommand = new SqlCommand(sql, cs);
                        // The client-profile tab is disabled before the rows are read. Individual
                        // controls are then enabled one by one as their parameter rows appear.
                        EnableClientProfileTab(false);

                        SqlDataReader myReader = myCommand.ExecuteReader();
                        // ProgressBar.PerformStep stops at the bar's maximum, so a long parameter
                        // table can't push the bar past full.
                        while (myReader.Read())
                        {
                            Progress.PerformStep();
                            string s = myReader[0].ToString();
                            // Each row is dispatched by its parameter name. Names not listed are
                            // ignored, and a listed name with no row leaves its control disabled.
                            // The query has no ORDER BY, so cases that read state set by another
                            // case depend on the row order the server returns.
                            switch (s)
                            {
                                case "ConnectToStoreCenter":
                                    groupBoxClientHistory.Visible = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "ClientHistoryEnabled":
                                    checkBoxClientHistory.Enabled = true;
                                    checkBoxClientHistory.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "CompatibilityModeEFTPayment":
                                    checkBoxCompEFT.Enabled = true;
                                    checkBoxCompEFT.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "OnAccountStoreCopy":
                                    checkBoxPrefOnAccountStoreCopy.Enabled = true;
                                    checkBoxPrefOnAccountStoreCopy.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "OnApprovalStoreCopy":
                                    checkBoxPrefOnApprovalStoreCopy.Enabled = true;
                                    checkBoxPrefOnApprovalStoreCopy.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "SkipClientProfile":
                                    checkBoxPrefEnterClientNumber.Enabled = true;
                                    // The stored flag is inverted: a stored true for skipping the
                                    // client profile shows as an unticked enter-client-number box,
                                    // and a stored false shows it ticked.
                                    checkBoxPrefEnterClientNumber.Checked = !IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "NumberofReceiptsToPrint":
                                    numericUpDownPrefNumberOfReceipts.Enabled = true;
                                    // Convert.ToInt32 with the invariant culture throws on a
                                    // non-numeric value or one outside the box's range. That
                                    // exception ends the whole row loop and goes to the catch
                                    // below.
                                    numericUpDownPrefNumberOfReceipts.Value = (Decimal)Convert.ToInt32(myReader[1], NumberFormatInfo.InvariantInfo);
                                    break;
                                case "FashionChequeMerchantId":
                                    textBoxMerchantID.Enabled = true;
                                    textBoxMerchantID.Text = myReader[1].ToString();
                                    break;
                                case "OBDAVIOMerchantId":
                                    textBoxMerchantIDTCS.Enabled = true;
                                    textBoxMerchantIDTCS.Text = myReader[1].ToString();
                                    break;
                                case "OBDAVIOKey":
                                    textBoxOBDAVIOKey.Enabled = true;
                                    textBoxOBDAVIOKey.Text = myReader[1].ToString();
                                    break;
                                case "ValrilixUserName":
                                    textBoxValrilixUsername.Enabled = true;
                                    textBoxValrilixUsername.Text = myReader[1].ToString();
                                    break;
                                case "ValrilixPassword":
                                    textBoxValrilixPassword.Enabled = true;
                                    textBoxValrilixPassword.Text = myReader[1].ToString();
                                    break;
                                case "FreeBeesSiteId":
                                    textBoxFreeBeesSitetId.Enabled = true;
                                    textBoxFreeBeesSitetId.Text = myReader[1].ToString();
                                    break;
                                case "FreeBeesURLType":
                                    // Any value other than "1", "2" or "3" leaves the first option
                                    // selected with the URL box disabled.
                                    radioButtonFBxrcURL.Checked = true;
                                    // Only one of the four radio buttons is ticked after this
                                    // block. The URL box is enabled only for "2", the case that
                                    // uses the free-text URL.
                                    radioButtonFBRestricted.Checked = false;
                                    radioButtonFBOther.Checked = false;
                                    radioButtonFBNew.Checked = false;

                                    textBoxURL.Enabled = false;
                                    switch (myReader[1].ToString())
                                    {
                                        case "1":
                                            radioButtonFBxrcURL.Checked = false;
                                            radioButtonFBRestricted.Checked = true;
                                            radioButtonFBOther.Checked = false;
                                            radioButtonFBNew.Checked = false;

                                            textBoxURL.Enabled = false;
                                            break;
                                        case "2":
                                            radioButtonFBxrcURL.Checked = false;
                                            radioButtonFBRestricted.Checked = false;
                                            radioButtonFBOther.Checked = true;
                                            radioButtonFBNew.Checked = false;

                                            textBoxURL.Enabled = true;
                                            break;
                                        case "3":
                                            radioButtonFBxrcURL.Checked = false;
                                            radioButtonFBRestricted.Checked = false;
                                            radioButtonFBOther.Checked = false;
                                            radioButtonFBNew.Checked = true;

                                            textBoxURL.Enabled = false;
                                            break;
                                    }
                                    break;
                                case "FreeBeesURL":
                                    // The URL text is loaded without touching its enabled state,
                                    // which is decided only by the URL-type row.
                                    textBoxURL.Text = myReader[1].ToString();
                                    break;

                                case "CleanCashEnabled":
                                    // The presence of the row alone turns this flag on, whatever
                                    // its value. The flag decides near the end of the method
                                    // whether groupBox9 stays visible.
                                    bCleanCashEnabled = true;
                                    break;
                                case "CleanCashDealerNumber":
                                    textBoxDealerNumber.Enabled = true;
                                    textBoxDealerNumber.Text = myReader[1].ToString();
                                    break;
                                case "CleanCashCOM":
                                    textBoxCleanCashCOM.Enabled = true;
                                    textBoxCleanCashCOM.Text = myReader[1].ToString();
                                    break;

                                case "AnalyseInfoNoOfReceipts":
                                    numericUpDown4.Enabled = true;
                                    // Same parsing as the receipt count: a non-numeric value
                                    // throws and ends the row loop.
                                    numericUpDown4.Value = (Decimal)Convert.ToInt32(myReader[1], NumberFormatInfo.InvariantInfo);
                                    break;
                                case "CompanyNeeded":
                                    checkBoxPrefPaidInOutCompany.Enabled = true;
                                    checkBoxPrefPaidInOutCompany.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "TaxNeeded":
                                    checkBoxPrefPaidInOutTax.Enabled = true;
                                    checkBoxPrefPaidInOutTax.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "UseClientProfile":
                                    checkBoxPrefClientProfile.Enabled = true;
                                    checkBoxPrefClientProfile.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "PrintEmployeeReceiptWithName":
                                    // Enable on database version 15 or higher
                                    if (!(DBversion >= 15 && DBversion != null))
                                        break;
                                    checkBox1.Enabled = true;
                                    checkBox1.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "SalesPersonReceiptPrefix":
                                    textBoxPrefix.Enabled = true;
                                    textBoxPrefix.Text = myReader[1].ToString();
                                    break;
                                case "EmployeeReceiptWithName":
                                    // Always enable on database version below 15
                                    if (DBversion < 15 && DBversion != null)
                                    {
                                        checkBox1.Enabled = true;
                                        checkBox1.Checked = true;
                                    }
                                    groupBoxPrintEmployee.Enabled = true;
                                    radioButtonPrefPrintEmployeeFirstName.Enabled = true;
                                    radioButtonPrefPrintEmployeeFullName.Enabled = true;
                                    radioButtonPrefPrintEmployeeNumber.Enabled = true;
                                    // Values other than "2", "1", "0" and "-1" enable the group
                                    // without selecting any option. On version 15 and above, "-1"
                                    // also selects nothing, and the group stays enabled.
                                    switch (myReader[1].ToString())
                                    {
                                        // First Name
                                        case "2":
                                            radioButtonPrefPrintEmployeeFirstName.Checked = true;
                                            break;
                                        // Full Name
                                        case "1":
                                            radioButtonPrefPrintEmployeeFullName.Checked = true;
                                            break;
                                        // Employee Number
                                        case "0":
                                            radioButtonPrefPrintEmployeeNumber.Checked = true;
                                            break;
                                        // Nothing
                                        case "-1":
                                            // apply not on database version 15 or higher
                                            if (DBversion < 15 && DBversion != null)
                                            {
                                                checkBox1.Checked = false;
                                                groupBoxPrintEmployee.Enabled = false;
                                            }
                                            break;
                                    }
                                    break;


                                case "PrintStoreCopy":
                                    // skipCheckedChanged is true only while this Checked
                                    // assignment runs. Any CheckedChanged handler that the
                                    // assignment fires synchronously sees it set, and sees it
                                    // cleared for user clicks.
                                    skipCheckedChanged = true;
                                    checkBoxPrefPrintStoreCopy.Enabled = true;
                                    checkBoxPrefPrintStoreCopy.Checked = IsDBValueTrue(myReader[1].ToString());
                                    skipCheckedChanged = false;
                                    break;
                                case "AskClientInfoWithReturn":
                                    checkBoxReturnClientInfo.Enabled = true;
                                    checkBoxReturnClientInfo.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "SkipYouSaved":
                                    checkBoxPrefPrintYouSaved.Enabled = true;
                                    // Inverted like SkipClientProfile: a stored true for skipping
                                    // hides the "you saved" print option by leaving it unticked.
                                    checkBoxPrefPrintYouSaved.Checked = !IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "TotaalVanVoor":
                                    checkBoxVanVoor.Enabled = true;
                                    checkBoxVanVoor.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "SuppressDiscount":
                                    checkBoxSurpressDiscount.Enabled = true;
                                    checkBoxSurpressDiscount.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "PrintLastReceipt":
                                    checkBoxCopyLastReceipt.Enabled = true;
                                    checkBoxCopyLastReceipt.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "HideOtherTerminals":
                                    checkBoxPrefHideOtherTerminals.Enabled = true;
                                    checkBoxPrefHideOtherTerminals.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "ClientDefaultSelection":
                                    radioButtonCPClientNumber.Enabled = true;
                                    radioButtonCPPostalCode.Enabled = true;
                                    radioButtonCPLastName.Enabled = true;
                                    radioButtonCPLastName2.Enabled = true;
                                    radioButtonCPEmail.Enabled = true;
                                    // Values "0" to "4" each select one search field; any other
                                    // value enables the five options with none of them selected.
                                    switch (myReader[1].ToString())
                                    {
                                        case "4":
                                            radioButtonCPEmail.Checked = true;
                                            break;
                                        case "3":
                                            radioButtonCPLastName2.Checked = true;
                                            break;
                                        case "2":
                                            radioButtonCPLastName.Checked = true;
                                            break;
                                        case "1":
                                            radioButtonCPPostalCode.Checked = true;
                                            break;
                                        case "0":
                                            radioButtonCPClientNumber.Checked = true;
                                            break;
                                    }
                                    break;

                                case "ClientAddress":
                                    checkBoxCPPrintAddress.Enabled = true;
                                    checkBoxCPPrintAddress.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "ClientMobile":
                                    checkBoxCPMobile.Enabled = true;
                                    checkBoxCPMobile.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "DebtorNumber":
                                    checkBoxCPPrintDebtorNumber.Enabled = true;
                                    checkBoxCPPrintDebtorNumber.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "Remark1":
                                    checkBoxCPPrintRemark1.Enabled = true;
                                    checkBoxCPPrintRemark1.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "Remark2":
                                    checkBoxCPPrintRemark2.Enabled = true;
                                    checkBoxCPPrintRemark2.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "TaxNumber":
                                    checkBoxCPPrintTaxNumber.Enabled = true;
                                    checkBoxCPPrintTaxNumber.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "Email":
                                    checkBoxCPEmail.Enabled = true;
                                    checkBoxCPEmail.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "ClientProfileInfo":
                                    checkBoxDisplayClientInfo.Enabled = true;
                                    checkBoxDisplayClientInfo.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "AllowEditClientProfile":
                                    // to allow on database version V16 or higher
                                    if (DBversion > 15 && DBversion != null)
                                    {
                                        // On versions above 15, loading has a side effect: the
                                        // registry define blocking client-profile edits is removed
                                        // or added to match the database value. The flag set here
                                        // is also read by the ClientProfileInfoG row, but only if
                                        // this row is read first.
                                        bAllowEditClientProfile = IsDBValueTrue(myReader[1].ToString());
                                        if (bAllowEditClientProfile)
                                            OSRegistry.DeleteDefine("LORROLIO_NO_EDITCLIENTPROFILE");
                                        else
                                            OSRegistry.AddDefine("LORROLIO_NO_EDITCLIENTPROFILE");
                                    }
                                    break;
                                case "ClientProfileInfoG":
                                    // to allow on database version V16 or higher
                                    if (DBversion > 15 && DBversion != null)
                                    {
                                        checkBoxBlankEmail.Enabled = true;

                                        // The postal-code box starts ticked and locked when
                                        // editing is allowed. Otherwise it starts unticked and
                                        // editable. This depends on bAllowEditClientProfile as set
                                        // by an earlier AllowEditClientProfile row, or on the
                                        // field's previous value if that row has not been read
                                        // yet.
                                        if (bAllowEditClientProfile)
                                        {
                                            checkBoxBlankPostalCode.Checked = true;
                                            checkBoxBlankPostalCode.Enabled = false;
                                        }
                                        else
                                        {
                                            checkBoxBlankPostalCode.Checked = false;
                                            checkBoxBlankPostalCode.Enabled = true;
                                        }

                                        checkBoxBlankEmail.Checked = false;

                                        // The value is a bit mask: bit 1 ticks the postal-code box
                                        // and bit 2 ticks the email box. For example, 3 ticks both
                                        // and 2 ticks only email. Bits only add ticks, so a
                                        // locked, ticked postal-code box stays ticked even with
                                        // bit 1 clear.
                                        int flags = Convert.ToInt32(myReader[1].ToString());
                                        if ((flags & 1) == 1) checkBoxBlankPostalCode.Checked = true;
                                        if ((flags & 2) == 2) checkBoxBlankEmail.Checked = true;

                                        // If the client-info display box was already ticked by an
                                        // earlier ClientProfileInfo row, both boxes are locked in
                                        // whatever state the mask gave them.
                                        if (checkBoxDisplayClientInfo.Checked)
                                        {
                                            checkBoxBlankPostalCode.Enabled = false;
                                            checkBoxBlankEmail.Enabled = false;
                                        }
                                    }
                                    break;
                                case "Loyalty":
                                    // to allow on database version V16 or higher
                                    if (DBversion > 15 && DBversion != null)
                                    {
                                        checkBoxLoyTransTotal.Enabled = true;
                                        checkBoxLoyTransValue.Enabled = true;
                                        checkBoxLoyTotalPoints.Enabled = true;
                                        checkBoxLoyTotalValue.Enabled = true;

                                        // Bit mask with four flags: 1 transaction total, 2
                                        // transaction value, 4 total points and 8 total value. For
                                        // example, 5 ticks transaction total and total points.
                                        // Clear bits don't untick, so boxes keep any earlier tick.
                                        int flags = Convert.ToInt32(myReader[1].ToString());

                                        if ((flags & 1) == 1) checkBoxLoyTransTotal.Checked = true;
                                        if ((flags & 2) == 2) checkBoxLoyTransValue.Checked = true;
                                        if ((flags & 4) == 4) checkBoxLoyTotalPoints.Checked = true;
                                        if ((flags & 8) == 8) checkBoxLoyTotalValue.Checked = true;
                                    }
                                    else
                                    {
                                        radioButtonLoyDisable.Enabled = true;
                                        radioButtonLoyTotal.Enabled = true;
                                        radioButtonLoyTransaction.Enabled = true;
                                        radioButtonLoyTransactionTotal.Enabled = true;
                                        radioButtonLoyTotalAmount.Enabled = true;
                                        radioButtonLoyTransactionTotalAmount.Enabled = true;
                                        // Versions 15 and below store one choice from "0" to "5"
                                        // instead of a mask. Any other value enables all six
                                        // options with none of them selected.
                                        switch (myReader[1].ToString())
                                        {
                                            case "5":
                                                radioButtonLoyTransactionTotalAmount.Checked = true;
                                                break;
                                            case "4":
                                                radioButtonLoyTotalAmount.Checked = true;
                                                break;
                                            case "3":
                                                radioButtonLoyTransactionTotal.Checked = true;
                                                break;
                                            case "2":
                                                radioButtonLoyTotal.Checked = true;
                                                break;
                                            case "1":
                                                radioButtonLoyTransaction.Checked = true;
                                                break;
                                            case "0":
                                                radioButtonLoyDisable.Checked = true;
                                                break;
                                        }
                                    }
                                    break;
                                case "LoyaltyValuePerKPoints":
                                    // to allow on database version below V16
                                    if (DBversion <= 15 && DBversion != null)
                                    {
                                        textBoxPointsPerKPoints.Enabled = true;
                                        // Parsing as long and printing it back normalises the
                                        // text, so "0250" shows as "250". A non-numeric value
                                        // throws and ends the row loop.
                                        textBoxPointsPerKPoints.Text = long.Parse(myReader[1].ToString()).ToString();
                                    }
                                    break;
                                case "MacroExpressLCSale":
                                    textboxLoyaltyChequeBarCodeSale.Enabled = true;
                                    textboxLoyaltyChequeBarCodeSale.Text = myReader[1].ToString();
                                    break;
                                case "MacroExpressLCReturn":
                                    textboxLoyaltyChequeBarCodeReturn.Enabled = true;
                                    textboxLoyaltyChequeBarCodeReturn.Text = myReader[1].ToString();
                                    break;
                                case "IsNeededEmployeeLogin":
                                    checkBoxIsNeededEmployeeLogin.Enabled = true;
                                    checkBoxIsNeededEmployeeLogin.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "PanickButton":
                                    checkBoxOpenDrawer.Enabled = true;
                                    checkBoxOpenDrawer.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "EBGEnabled":
                                    checkBoxEBG.Enabled = true;
                                    checkBoxEBG.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "TenderCountCompact":
                                    checkBoxTenderCountCompact.Enabled = true;
                                    checkBoxTenderCountCompact.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "XZReport":
                                    checkBoxXZReport.Enabled = true;
                                    checkBoxXZReport.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "RoundTotal":
                                    checkBoxRoundTotal.Enabled = true;
                                    checkBoxRoundTotal.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "UsePrePrintedGiftCertificate":
                                    checkBox2.Enabled = true;
                                    checkBox2.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "SessionCount":
                                    checkBoxSessionCount.Enabled = true;
                                    checkBoxSessionCount.Checked = true;
                                    groupBox6.Enabled = true;
                                    // "2" selects denominations and "1" selects totals. "0" turns
                                    // the feature off and disables its group. Any other value
                                    // leaves the box ticked and the group enabled with no option
                                    // chosen.
                                    switch (myReader[1].ToString())
                                    {
                                        case "2":
                                            radioButtonSessionCountDenom.Checked = true;
                                            break;
                                        case "1":
                                            radioButtonSessionCountTotal.Checked = true;
                                            break;
                                        case "0":
                                            checkBoxSessionCount.Checked = false;
                                            groupBox6.Enabled = false;
                                            break;
                                    }
                                    break;
                                case "AnalyseInfo":
                                    checkBoxScanPercentage.Enabled = true;
                                    checkBoxScanPercentage.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "OnApprovalEnabled":
                                    checkBoxOnApprovalEnabled.Enabled = true;
                                    checkBoxOnApprovalEnabled.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "HeaderToSlip":
                                    checkBoxHeaderToSlip.Enabled = true;
                                    checkBoxHeaderToSlip.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "FooterToSlip":
                                    checkBoxFooterToSlip.Enabled = true;
                                    checkBoxFooterToSlip.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "CopyToSlip":
                                    checkBoxCopyToSlip.Enabled = true;
                                    checkBoxCopyToSlip.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                                case "KeyPadEnabled":
                                    checkBoxKeyPadEnabled.Enabled = true;
                                    checkBoxKeyPadEnabled.Checked = IsDBValueTrue(myReader[1].ToString());
                                    break;
                            }
                        }
                        // Runs after all rows are read, so the outcome doesn't depend on where the
                        // PrintStoreCopy row fell. Without a store copy, the return-client-info
                        // option is forced off and locked.
                        if (!checkBoxPrefPrintStoreCopy.Checked)
                        {
                            checkBoxReturnClientInfo.Checked = false;
                            checkBoxReturnClientInfo.Enabled = false;
                        }
                        cs.Close();
                    }
                    catch (Exception ex)
                    {
                        EnableClientProfileTab(false);
                        DBLoadedCorrectly = false;
                        MessageBox.Show(resource.GetString("databaseError1") + "\r\nMessage: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    Progress.PerformStep();

                    try
                    {
                        // Each remaining block opens a new connection from the saved string, so a
                        // failure in one block doesn't prevent the next from trying.
                        cs = new SqlConnection(connectionString);
                        cs.Open();

                        Progress.PerformStep();
                        // Only schemas below version 15 record per-tender serialization. These
                        // flags feed the older EFT checkboxes, and the groups enabled here are
                        // hidden again for version 15 and above near the end of the method.
                        if (DBversion < 15 && DBversion != null)
                        {
                            sql = "SELECT TenderName,IsSerialized FROM OSTender";
                            SqlCommand myCommand = new SqlCommand(sql, cs);
                            SqlDataReader myReader = myCommand.ExecuteReader();

                            Progress.PerformStep();
                            EnableEFTTab(false);
                            EnableTenderSettingsTab(false);
                            groupBoxEFT.Enabled = true;
                            groupBoxEFTServerG.Enabled = true;
                            groupBoxCashDrawer.Enabled = true;
                            while (myReader.Read())
                            {
                                string s = myReader[0].ToString();
                                Progress.PerformStep();

                                switch (s)
                                {
                                    #region foo
                                    case "AmericanExpress":
                                        checkBoxPrefEFTAmericanExpress.Enabled = true;
                                        checkBoxPrefEFTAmericanExpress.Checked = IsDBValueTrue(myReader[1].ToString());
                                        break;

                                    case "Chipknip":
                                    case "Chipper":
                                    case "EFT":
                                    case "PIN":
                                    case "Proton":
                                        checkBoxPrefEFTChipknipChipperEtc.Enabled = true;
                                        // Five tender names share one checkbox, and each row is
                                        // ORed into its current state, so one true row is enough.
                                        // For example, Chipknip false followed by PIN true leaves
                                        // it ticked, and a later false row can't untick it.
                                        checkBoxPrefEFTChipknipChipperEtc.Checked = checkBoxPrefEFTChipknipChipperEtc.Checked | IsDBValueTrue(myReader[1].ToString());
                                        break;

                                    case "CreditCards":
                                        checkBoxPrefEFTCreditcard.Enabled = true;
                                        checkBoxPrefEFTCreditcard.Checked = IsDBValueTrue(myReader[1].ToString());
                                        break;

                                    case "DinersCard":
                                        checkBoxPrefEFTDinersClub.Enabled = true;
                                        checkBoxPrefEFTDinersClub.Checked = IsDBValueTrue(myReader[1].ToString());
                                        break;

                                    case "EDCMaestro":
                                        checkBoxPrefEFTEDCMaestro.Enabled = true;
                                        checkBoxPrefEFTEDCMaestro.Checked = IsDBValueTrue(myReader[1].ToString());
                                        break;

                                    case "EuroCard":
                                        checkBoxPrefEFTEurocardMastercard.Enabled = true;
                                        checkBoxPrefEFTEurocardMastercard.Checked = IsDBValueTrue(myReader[1].ToString());
                                        break;

                                    case "Visa":
                                        checkBoxPrefEFTVisa.Enabled = true;
                                        checkBoxPrefEFTVisa.Checked = IsDBValueTrue(myReader[1].ToString());
                                        break;
                                        #endregion
                                }
                            }
                            // The reader is closed before the connection is reused. Without
                            // multiple active result sets, a SqlConnection allows only one open
                            // reader at a time, so the next command on cs would fail.
                            myReader.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        EnableEFTTab(false);
                        DBLoadedCorrectly = false;
                        MessageBox.Show(resource.GetString("databaseError1") + "\r\nMessage: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    Progress.PerformStep();
                    try
                    {
                        // Versions 10 and above select two extra columns. The reads of columns 2
                        // and 3 below use the same version check, so they run only when those
                        // columns were selected.
                        if (DBversion >= 10  && DBversion != null)
                            sql = "SELECT TenderName, IsCashDrawerOpen,IsPrintStoreCopy,IsClientMandatory from OSTender";
                        else
                            sql = "SELECT TenderName, IsCashDrawerOpen from OSTender";

                        SqlCommand myCommand = new SqlCommand(sql, cs);
                        SqlDataReader myReader = myCommand.ExecuteReader();

                        Progress.PerformStep();
                        while (myReader.Read())
                        {
                            Progress.PerformStep();
                            string tenderName = myReader[0].ToString();
                            bool opensCashDrawer = IsDBValueTrue(myReader[1].ToString());
                            bool printsStoreCopy = false;
                            if (DBversion >= 10 && DBversion != null)
                                printsStoreCopy = IsDBValueTrue(myReader[2].ToString());
                            bool clientMandatory = false;
                            if (DBversion >= 10 && DBversion != null)
                                clientMandatory = IsDBValueTrue(myReader[3].ToString());

                            switch (tenderName)
                            {
                                case "AmericanExpress":
                                    checkBoxCCCashDrawer.Enabled = true;
                                    // All the credit-card tenders write the same checkbox without
                                    // combining values, so the last such row returned decides it.
                                    // For example, Visa true read after Diners false leaves it
                                    // ticked.
                                    checkBoxCCCashDrawer.Checked = opensCashDrawer;
                                    break;

                                case "Chipknip":
                                case "Chipper":
                                case "EFT":
                                case "PIN":
                                case "Proton":
                                    checkBoxEFTCashDrawer.Enabled = true;
                                    checkBoxEFTCashDrawer.Checked = opensCashDrawer;
                                    break;

                                case "CreditCards":
                                    checkBoxCCCashDrawer.Enabled = true;
                                    checkBoxCCCashDrawer.Checked = opensCashDrawer;
                                    break;

                                case "DinersCard":
                                    checkBoxCCCashDrawer.Enabled = true;
                                    checkBoxCCCashDrawer.Checked = opensCashDrawer;
                                    break;

                                case "EDCMaestro":
                                    checkBoxCCCashDrawer.Enabled = true;
                                    checkBoxCCCashDrawer.Checked = opensCashDrawer;
                                    break;

                                case "EuroCard":
                                    checkBoxCCCashDrawer.Enabled = true;
                                    checkBoxCCCashDrawer.Checked = opensCashDrawer;
                                    break;

                                case "Visa":
                                    checkBoxCCCashDrawer.Enabled = true;
                                    checkBoxCCCashDrawer.Checked = opensCashDrawer;
                                    break;

                                case "CreditNote":
                                    checkBoxCreditnoteCashdrawer.Enabled = true;
                                    checkBoxCreditnoteCashdrawer.Checked = opensCashDrawer;
                                    break;

                                case "OnAccount":
                                    checkBoxOnAccountCashdrawer.Enabled = true;
                                    checkBoxOnAccountCashdrawer.Checked = opensCashDrawer;
                                    // On version 10 and above, the store-copy flags from the
                                    // tender table overwrite any value the parameter rows gave
                                    // these checkboxes, because this block runs later.
                                    if (DBversion >= 10 && DBversion != null)
                                    {
                                        checkBoxPrefOnAccountStoreCopy.Enabled = true;
                                        checkBoxPrefOnAccountStoreCopy.Checked = printsStoreCopy;
                                        checkBoxOnAccountIsClientMandatory.Enabled = true;
                                        checkBoxOnAccountIsClientMandatory.Checked = clientMandatory;
                                    }
                                    break;

                                case "OnApproval":
                                    checkBoxOnApprovalCashdrawer.Enabled = true;
                                    checkBoxOnApprovalCashdrawer.Checked = opensCashDrawer;
                                    if (DBversion >= 10 && DBversion != null)
                                    {
                                        checkBoxPrefOnApprovalStoreCopy.Enabled = true;
                                        checkBoxPrefOnApprovalStoreCopy.Checked = printsStoreCopy;
                                        checkBoxOnApprovalIsClientMandatory.Enabled = true;
                                        checkBoxOnApprovalIsClientMandatory.Checked = clientMandatory;
                                    }
                                    break;
                            }
                        }
                        // Closed so that GetTenderSettings can run its own commands on the same
                        // connection.
                        myReader.Close();
                        Progress.PerformStep();

                        // The grid is cleared on every load and filled only for version 15 and
                        // above. Older schemas get an empty grid.
                        dataGridViewTenders.Rows.Clear();
                        if (DBversion >= 15 && DBversion != null)
                        {
                            List<TenderSettings.SettingsItem> tenderSettings = new List<TenderSettings.SettingsItem>();
                            // The current thread's culture id is passed in. The tab is enabled
                            // only when the call reports success, but the loop below adds whatever
                            // items the list holds either way.
                            if (TenderSettings.GetTenderSettings(cs, Thread.CurrentThread.CurrentCulture.LCID, out tenderSettings))
                            {
                                EnableTenderSettingsTab(true);
                            }
                            Progress.PerformStep();
                            foreach (TenderSettings.SettingsItem item in tenderSettings)
                            {
                                // Columns 2 to 6 follow one pattern: each holds a tender flag.
                                // Flags whose matching Enabled property is false are shown grey
                                // and read-only, so the user can't change them.
                                int row = dataGridViewTenders.Rows.Add(item.TenderName);
                                dataGridViewTenders.Rows[row].Cells[1].Value = item.TenderDesc;

                                dataGridViewTenders.Rows[row].Cells[2].Value = item.IsCashDrawerOpen;
                                if (!item.IsCashDrawerOpenEnabled)
                                {
                                    dataGridViewTenders.Rows[row].Cells[2].Style.BackColor = Color.LightGray;
                                    dataGridViewTenders.Rows[row].Cells[2].ReadOnly = true;
                                }
                                Progress.PerformStep();

                                dataGridViewTenders.Rows[row].Cells[3].Value = item.IsDebitCard;
                                if (!item.IsDebitCardEnabled)
                                {
                                    dataGridViewTenders.Rows[row].Cells[3].Style.BackColor = Color.LightGray;
                                    dataGridViewTenders.Rows[row].Cells[3].ReadOnly = true;
                                }

                                dataGridViewTenders.Rows[row].Cells[4].Value = item.IsPrintStoreCopy;
                                if (!item.IsPrintStoreCopyEnabled)
                                {
                                    dataGridViewTenders.Rows[row].Cells[4].Style.BackColor = Color.LightGray;
                                    dataGridViewTenders.Rows[row].Cells[4].ReadOnly = true;
                                }

                                dataGridViewTenders.Rows[row].Cells[5].Value = item.IsClientMandatory;
                                if (!item.IsClientMandatoryEnabled)
                                {
                                    dataGridViewTenders.Rows[row].Cells[5].Style.BackColor = Color.LightGray;
                                    dataGridViewTenders.Rows[row].Cells[5].ReadOnly = true;
                                }

                                dataGridViewTenders.Rows[row].Cells[6].Value = item.IsPrintToSlip;
                                if (!item.IsPrintToSlipEnabled)
                                {
                                    dataGridViewTenders.Rows[row].Cells[6].Style.BackColor = Color.LightGray;
                                    dataGridViewTenders.Rows[row].Cells[6].ReadOnly = true;
                                }
                            }
                        }
                        cs.Close();
                        Progress.PerformStep();
                    }
                    catch (Exception ex)
                    {
                        EnableEFTTab(false);
                        DBLoadedCorrectly = false;
                        MessageBox.Show(resource.GetString("databaseError1") + "\r\nMessage: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    Progress.PerformStep();
                    // Reads one server address from a second parameter table. If the table or the
                    // row is missing, the query or the column read throws and the catch leaves the
                    // box disabled.
                    try
                    {
                        textBoxAdvOSCIP.Enabled = false;
                        cs = new SqlConnection(connectionString);
                        cs.Open();
                        Progress.PerformStep();
                        sql = "SELECT ParamValue from OESI_Param WHERE ParamName='OESI_OSCWWWServer'";
                        SqlCommand myCommand = new SqlCommand(sql, cs);
                        SqlDataReader myReader = myCommand.ExecuteReader();
                        // The result of Read is not checked. When no row matches, reading column 0
                        // throws InvalidOperationException, which reaches the catch below.
                        myReader.Read();
                        textBoxAdvOSCIP.Text = myReader[0].ToString();
                        textBoxAdvOSCIP.Enabled = true;
                        cs.Close();
                        Progress.PerformStep();
                    }
                    catch (Exception)
                    {
                        textBoxAdvOSCIP.Enabled = false;
                    }

                    Progress.PerformStep();

                    // Sections are reloaded only if the database-settings tab was modified or the
                    // combo is still empty. The selection handler is then called directly, with a
                    // null EventArgs, so the controls that depend on the section refresh even if
                    // the selected index didn't change.
                    LoadVirtualOSFormatText();

                    if (DBSettingsTabModified || comboBoxSection.Items.Count == 0)
                    {
                        LoadPossibleSections();
                    }
                    Progress.PerformStep();
                    comboBoxSection_SelectedIndexChanged(comboBoxSection, null);
                }
            }

            // The defines are read from the registry whether or not the database loaded. Most
            // boxes are ticked when their "NO_" define is absent. For example, if the no-layaway
            // define is present, the layaway box shows unticked. The PITPOS, DEBUG and
            // ask-for-salesperson boxes instead follow their define directly.
            groupBoxDefines.Enabled = true;
            checkBoxAuthorizedSignature.Checked = !OSRegistry.IsDefined("LORROLIO_NO_AUTHORIZEDSIGNATURE");
            checkBoxAuthorizedSignature.Enabled = true;
            Progress.PerformStep();

            // For versions 15 and below, and for a null DBversion (where the comparison is false),
            // the edit-profile box follows the registry define. Above 15 it stays hidden and
            // ticked as set after OpenDB.
            if (DBversion <= 15 && DBversion != null)
            {
                checkBoxEditClientProfile.Checked = !OSRegistry.IsDefined("LORROLIO_NO_EDITCLIENTPROFILE");
                checkBoxEditClientProfile.Enabled = true;
            }

            checkBoxLayaway.Checked = !OSRegistry.IsDefined("LORROLIO_NO_LAYAWAY");
            checkBoxLayaway.Enabled = true;

            checkBoxNSFPayment.Checked = !OSRegistry.IsDefined("LORROLIO_NO_NSFPAYMENT");
            checkBoxNSFPayment.Enabled = true;

            checkBoxTaxModify.Checked = !OSRegistry.IsDefined("LORROLIO_NO_TAXMODIFY");
            checkBoxTaxModify.Enabled = true;
            Progress.PerformStep();

            checkBoxTrainingMode.Checked = !OSRegistry.IsDefined("LORROLIO_NO_TRAININGMODE");
            checkBoxTrainingMode.Enabled = true;

            checkBoxUnkownBillNumbers.Checked = !OSRegistry.IsDefined("LORROLIO_NO_UNKNOWNBILLNUMBERS");
            checkBoxUnkownBillNumbers.Enabled = true;

            checkBoxPITPOS.Checked = OSRegistry.IsDefined("LORROLIO_PITPOS");
            checkBoxPITPOS.Enabled = true;
            Progress.PerformStep();

            checkBoxDebug.Checked = OSRegistry.IsDefined("DEBUG");
            checkBoxDebug.Enabled = true;

            checkBoxUSSlipMode.Checked = !OSRegistry.IsDefined("LORROLIO_NO_SLIPPRINTER");
            checkBoxUSSlipMode.Enabled = true;

            checkBoxAskForSalesperson.Checked = OSRegistry.IsDefined("LORROLIO_ASKFORSALESPERSON");
            checkBoxAskForSalesperson.Enabled = true;
            Progress.PerformStep();

            // The PITPOS box was enabled above along with the others. It is disabled again here
            // and re-enabled only when IsPITPOSChangeAllowed returns true.
            checkBoxPITPOS.Enabled = false;

            if(IsPITPOSChangeAllowed())
                checkBoxPITPOS.Enabled = true;
            Progress.PerformStep();

            // The EFT-server group is hidden by default and shown only for version 15 and above.
            // In that layout, the older cash-drawer and EFT groups are hidden and the per-tender
            // store-copy and client-mandatory boxes are locked, because the tender grid manages
            // those settings.
            groupBoxEFTServerG.Visible = false;
            if (DBversion >= 15 && DBversion != null)
            {
                #region foo1
                checkBoxPrefOnAccountStoreCopy.Enabled = false;
                checkBoxPrefOnApprovalStoreCopy.Enabled = false;
                checkBoxOnApprovalIsClientMandatory.Enabled = false;
                checkBoxOnAccountIsClientMandatory.Enabled = false;
                groupBoxCashDrawer.Visible = false;
                groupBoxEFT.Visible = false;
                groupBoxEFTServerG.Visible = true;
                groupBoxEFTServerG.Enabled = true;
                #endregion
            }

            // When not already importing, an import.xml file in the application folder is applied
            // automatically. Because the modified flags are cleared afterwards, the imported
            // values count as the loaded baseline.
            if (!busyImporting)
            {
                string path = null;
                OSRegistry.GetOpenStoreAppPath(out path);
                String inFilename = path + "\\import.xml";
                if (File.Exists(inFilename))
                {
                    Import(inFilename, true);
                }
            }
            Progress.PerformStep();

            // The group stays visible only if a CleanCashEnabled row was read; with no database,
            // or without that row, it is hidden.
            if (!bCleanCashEnabled)
                groupBox9.Visible = false;

            // With Apply disabled and every modified flag cleared, the state just loaded becomes
            // the reference point, so only later edits mark a tab as changed.
            buttonApply.Enabled = false;

            GeneralTabModified = false;
            DevicesTabModified = false;
            PrinterSettingsTabModified = false;
            ClientProfileTabModified = false;
            DBSettingsTabModified = false;
            AdvancedTabModified = false;
            TenderSettingsTabModified = false;
            WinPrintSettingsTabModified = false;
            ThirdPartySettingsTabModified = false;

            // The role is applied after all the enabling above, so this method does not undo any
            // restriction that ApplyRoleEx sets.
            ApplyRoleEx(currentRole);

            if (remoteMachineName.Length!=0)
            {
                this.Invoke(m_SetProgressVisibleCallback, new object[] {false});
            }
        }
    }
}
