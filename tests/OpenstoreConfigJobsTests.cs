/*
 * Exercises OpenstoreConfig's Form1 the way a user would. Each test reseeds the settings and opens
 * the form, then sets controls found by name. It runs the Apply and Reload click handlers by name.
 * It then checks both the reloaded controls and what was stored in the registry, the OSParam and
 * other tables, or the WinPrint ini. Reg, Param and Sql read the stored values back, so each
 * assertion names its key or parameter. WithDialogs answers any dialog a job opens from a timer on
 * the form's own thread while the job runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using OpenstoreConfig;
using Xunit;
using static Tests.OpenstoreConfigTests;

namespace Tests
{
    /// <summary>016 OpenstoreConfig's jobs as a user runs them: change a tab, Apply, Reload, then the registry, the ini
    /// or the rows. Dialogs the jobs open are answered by a timer on the form's thread, as a user would.</summary>
    public class OpenstoreConfigJobsTests
    {
        static string Env(string name) => Environment.GetEnvironmentVariable(name);

        /// <summary>
        /// The click handlers are called directly with the form as sender, so no button has to be
        /// shown or clicked.
        /// </summary>
        static void Apply(Form1 form) => Call(form, "buttonApply_Click", form, EventArgs.Empty);

        static void Reload(Form1 form) => Call(form, "buttonReload_Click", form, EventArgs.Empty);

        /// <summary>
        /// The null default makes an absent key or value read as null, which the layaway check
        /// relies on. A DWORD comes back as int and a string value as string, and Assert.Equal on
        /// object tells those apart.
        /// </summary>
        static object Reg(string key, string name) => Registry.GetValue(key, name, null);

        static string Param(string name) => (string)Sql("SELECT ParamValue FROM OSParam WHERE ParamName=@p0", name);

        static void SetParam(string name, string value) => Sql("UPDATE OSParam SET ParamValue=@p0 WHERE ParamName=@p1", value, name);

        /// <summary>Answers every dialog other than the main form while action runs: answer gets the dialog and
        /// closes it (a message box's text is kept in the list returned).</summary>
        static List<string> WithDialogs(Action action, Action<Form> answer = null)
        {
            // Each message box adds one entry of the form text|caption.
            var seen = new List<string>();
            // Close is only posted, so a dialog can still be open on the next tick. The set makes
            // sure each dialog is answered only once.
            var handled = new HashSet<Form>();
            // This is a Windows Forms timer, so its ticks run on the form's thread. They fire only
            // while the action pumps messages, for example inside a modal dialog's loop.
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // Takes a copy of the open forms, because closing a form changes
                // Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Skips the main form, forms not yet shown and forms already answered.
                    if (f is Form1 || !f.Visible || !handled.Add(f)) continue;
                    // A message box is recognised by its type name. It is always closed here and
                    // never handed to answer.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // Mono's message box draws its text itself and keeps it in msgbox_text
                        seen.Add(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) + "|" + f.Text);
                        // BeginInvoke delays the close until after this tick has returned.
                        f.BeginInvoke((Action)f.Close);
                    }
                    else if (answer != null) answer(f);
                    else f.BeginInvoke((Action)f.Close);
                }
            };
            timer.Start();
            // The action runs on this thread. The timer is stopped even if the action throws.
            try { action(); }
            finally
            {
                timer.Stop();
                // The jobs leave their dialogs to the finalizer, which under Mono lays out the owner again; dispose
                // them while the main form is still alive.
                foreach (Form f in handled) if (f.GetType().Name != "MessageBoxForm") f.Dispose();
            }
            // The texts are collected in the order the message boxes appeared.
            return seen;
        }

        [Fact]
        public void GeneralTabStoresCountryLanguagesScreenAndRestart()
        {
            Reseed();
            using (Form1 form = Open())
            {
                var country = Ctl<ComboBox>(form, "comboBoxCountry");
                // The country is chosen by its code, 44, rather than by its position in the list.
                country.SelectedItem = country.Items.Cast<DualItem>().First(i => i.data == 44);
                var languages = Ctl<CheckedListBox>(form, "checkedListBoxLanguageOrder");
                languages.SetItemChecked(0, false);                     // Dutch off, German on
                languages.SetItemChecked(2, true);
                Ctl<RadioButton>(form, "radioButton800600").Checked = true;
                var restart = Ctl<DateTimePicker>(form, "dateTimePickerRestartTime");
                restart.Value = restart.Value.Date.AddHours(4).AddMinutes(15);
                Apply(form);
                Reload(form);

                Assert.Equal(44, ((DualItem)country.SelectedItem).data);
                // The languages come back as the checked items in list order, 1033 and then 1031.
                Assert.Equal(new[] { 1033, 1031 }, Enumerable.Range(0, languages.Items.Count).Where(languages.GetItemChecked)
                    .Select(i => ((DualItem)languages.Items[i]).data));
                Assert.True(Ctl<RadioButton>(form, "radioButton800600").Checked);
                Assert.Equal(new TimeSpan(4, 15, 0), restart.Value.TimeOfDay);
            }
            Assert.Equal("44", Reg(@"HKEY_CURRENT_USER\Control Panel\International", "iCountry"));
            // Each checked language becomes one quoted .opt file, in list order, after the program
            // path.
            Assert.Equal(@"C:\OpenStore\OpenStorePOS.exe ""C:\OpenStore\Config\1033.opt"" ""C:\OpenStore\Config\1031.opt""",
                Reg(@"HKEY_LOCAL_MACHINE\SOFTWARE\LORROLIO\AppStatus\OpenStore", "Path"));
            // 800 has to be stored as a number. The string "800" would fail this assertion.
            Assert.Equal(800, Reg(@"HKEY_LOCAL_MACHINE\SOFTWARE\LORROLIO\OpenStore", "ScreenSizeX"));
        }

        [Fact]
        public void DevicesTabStoresDeviceDrawerCheckAndMonitorDisplay()
        {
            Reseed();
            const string drawers = @"HKEY_LOCAL_MACHINE\SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer\";
            // Both drawers start with ClosedStatusPhase 1. Only the drawer chosen at Apply is
            // expected to change.
            Registry.SetValue(drawers + "opos.cashdrawer.tm", "ClosedStatusPhase", 1);
            Registry.SetValue(drawers + "opos.cashdrawer.apg", "ClosedStatusPhase", 1);
            string[] position = { "textBoxTop", "textBoxLeft", "textBoxWidth", "textBoxHeight" };
            using (Form1 form = Open())
            {
                // This only changes the selection in the combo box. Nothing is stored until Apply.
                Ctl<ComboBox>(form, "comboBoxCashDrawer").SelectedItem = "opos.cashdrawer.apg";
                Ctl<CheckBox>(form, "checkBoxCashdrawerCheck").Checked = false;
                Ctl<CheckBox>(form, "checkBoxEnableMonitorDisplay").Checked = true;
                Ctl<ComboBox>(form, "comboBoxDisplayLocation").SelectedIndex = 1;
                // Location index 1 keeps all four position boxes disabled.
                Assert.DoesNotContain(position, n => Ctl<TextBox>(form, n).Enabled);
                Ctl<ComboBox>(form, "comboBoxDisplayLocation").SelectedIndex = 3;   // Custom opens the four boxes
                Assert.All(position, n => Assert.True(Ctl<TextBox>(form, n).Enabled));
                Ctl<TextBox>(form, "textBoxTop").Text = "5000";         // off the screen: refused
                Ctl<TextBox>(form, "textBoxLeft").Text = "10";
                Ctl<TextBox>(form, "textBoxWidth").Text = "640";
                Ctl<TextBox>(form, "textBoxHeight").Text = "480";
                // The control is looked up as a TextBox under this name.
                Ctl<TextBox>(form, "comboBoxDisplayTimeOut").Text = "30";
                Apply(form);
                // ProgID still names the tm drawer, so this Apply did not store the new drawer
                // choice.
                Assert.Equal("opos.cashdrawer.tm", Reg(@"HKEY_LOCAL_MACHINE\SOFTWARE\LORROLIO\POSDevices\CashDrawer\OPOS", "ProgID"));
                Ctl<TextBox>(form, "textBoxTop").Text = "";             // empty: refused too
                Apply(form);
                Assert.Equal("opos.cashdrawer.tm", Reg(@"HKEY_LOCAL_MACHINE\SOFTWARE\LORROLIO\POSDevices\CashDrawer\OPOS", "ProgID"));

                // Once the top value is accepted, the same Apply stores every change made on the
                // tab.
                Ctl<TextBox>(form, "textBoxTop").Text = "20";
                Apply(form);
                Reload(form);
                Assert.Equal("opos.cashdrawer.apg", Ctl<ComboBox>(form, "comboBoxCashDrawer").Text);
                Assert.False(Ctl<CheckBox>(form, "checkBoxCashdrawerCheck").Checked);
                Assert.Equal(3, Ctl<ComboBox>(form, "comboBoxDisplayLocation").SelectedIndex);
                Assert.Equal("20", Ctl<TextBox>(form, "textBoxTop").Text);
                Assert.True(Ctl<TextBox>(form, "textBoxTop").Enabled);
                Assert.Equal("30", Ctl<TextBox>(form, "comboBoxDisplayTimeOut").Text);
            }
            const string os = @"HKEY_LOCAL_MACHINE\SOFTWARE\LORROLIO\OpenStore";
            Assert.Equal("opos.cashdrawer.apg", Reg(@"HKEY_LOCAL_MACHINE\SOFTWARE\LORROLIO\POSDevices\CashDrawer\OPOS", "ProgID"));
            Assert.Equal(0, Reg(os, "CheckCashDrawer"));
            // The new drawer's ClosedStatusPhase is set to 0 because the check is off. The tm
            // drawer keeps the 1 written above.
            Assert.Equal(0, Reg(drawers + "opos.cashdrawer.apg", "ClosedStatusPhase"));   // the new drawer's check
            Assert.Equal(1, Reg(drawers + "opos.cashdrawer.tm", "ClosedStatusPhase"));
            // MonitorDisplayEnabled is stored as the string "True", while DisplayWidth just below
            // is stored as a number.
            Assert.Equal("True", Reg(os, "MonitorDisplayEnabled"));
            Assert.Equal(640, Reg(os, "DisplayWidth"));
            // A display font is stored too, although the test never set one.
            Assert.Equal("DejaVu Sans Mono", Reg(os, "DisplayFont"));
        }

        [Fact]
        public void PrinterTabStoresAsyncModeCharsAndSlipAlertOffAs999999()
        {
            Reseed();
            using (Form1 form = Open())
            {
                Ctl<RadioButton>(form, "radioButtonAsyncOff").Checked = true;
                Ctl<NumericUpDown>(form, "numericUpDownCharsPerLine").Value = 48;
                // An error alert of 0 is stored as 999999, and Reload turns 999999 back into 0.
                Ctl<NumericUpDown>(form, "numericUpDownErrorAlert").Value = 0;
                Ctl<NumericUpDown>(form, "numericUpDownSlipInsertAlert").Value = 20;
                Apply(form);
                Reload(form);
                Assert.True(Ctl<RadioButton>(form, "radioButtonAsyncOff").Checked);
                Assert.Equal(48m, Ctl<NumericUpDown>(form, "numericUpDownCharsPerLine").Value);
                Assert.Equal(0m, Ctl<NumericUpDown>(form, "numericUpDownErrorAlert").Value);
                Assert.Equal(20m, Ctl<NumericUpDown>(form, "numericUpDownSlipInsertAlert").Value);
            }
            // Reads the settings through the library's own registry reader instead of through Reg.
            LORROLIO.OpenStore.OSRegistry.OSRegistry.GetPrinterParams(out var printer);   // its Config key, as 014 opens it
            Assert.Equal(48, printer.linesChars);
            // The async-off choice is read back as mode 2.
            Assert.Equal(2, (int)printer.asynchMode);
            Assert.Equal(999999, Reg(@"HKEY_LOCAL_MACHINE\SOFTWARE\LORROLIO\PrinterManager\Settings", "BeepErrorInterval"));
            Assert.Equal(20, Reg(@"HKEY_LOCAL_MACHINE\SOFTWARE\LORROLIO\PrinterManager\Settings", "BeepNewPaperInterval"));
        }

        [Fact]
        public void WinPrintTabStoresMarginsInTheIniAndGoesWithoutIt()
        {
            Reseed();
            // The WinPrint tab reads and writes this ini, not the registry.
            string ini = Path.Combine(Env("STUBS_RUN"), "winprint", "LORROLIOWinPrint.ini");
            using (Form1 form = Open())
            {
                // The seeded top margin is 10.
                Assert.Equal(10m, Ctl<NumericUpDown>(form, "numericUpDownTopMargin").Value);
                Ctl<NumericUpDown>(form, "numericUpDownTopMargin").Value = 12;
                Ctl<NumericUpDown>(form, "numericUpDownBottomMargin").Value = 15;
                Apply(form);
                Reload(form);
                Assert.Equal(12m, Ctl<NumericUpDown>(form, "numericUpDownTopMargin").Value);
                Assert.Equal(15m, Ctl<NumericUpDown>(form, "numericUpDownBottomMargin").Value);
            }
            string[] lines = File.ReadAllLines(ini);
            Assert.Equal("47", lines[6]);                                // 12 mm in 1/100 inch
            // 15 mm is 0.5906 inch, which is stored as 59 hundredths.
            Assert.Equal("59", lines[10]);

            // Another printer's block before this one's is passed over whole.
            File.WriteAllLines(ini, lines.Take(2).Concat(new[] { @"C:\Other", "LPT2", "9600", "0", "80", "80", "80", "0", "80", "" }).Concat(lines.Skip(2)));
            using (Form1 form = Open())
                Assert.Equal(12m, Ctl<NumericUpDown>(form, "numericUpDownTopMargin").Value);

            // Without the ini, Open drops the WinPrint tab instead of showing empty values.
            File.Delete(ini);
            using (Form1 form = Open())
                Assert.DoesNotContain(Ctl<TabPage>(form, "tabPageWinPrint"), Ctl<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>());
        }

        [Fact]
        public void DatabaseTabsStoreTheirRowsAndDefines()
        {
            Reseed();
            // Version 16 turns on the combined loyalty flags. Loyalty 5 is 1|4.
            SetParam("dbVersion", "16");
            SetParam("Loyalty", "5");
            // EFT starts out not printing to slip, so the "T" read below can only come from Apply.
            Sql("UPDATE OSTender SET IsPrintToSlip='F' WHERE TenderName='EFT'");
            using (Form1 form = Open())
            {
                Ctl<NumericUpDown>(form, "numericUpDownPrefNumberOfReceipts").Value = 2;
                Ctl<CheckBox>(form, "checkBoxXZReport").Checked = false;
                var grid = Ctl<DataGridView>(form, "dataGridViewTenders");
                // The EFT row is found by its first cell. Setting cell 6 to true shows up as
                // IsPrintToSlip "T".
                DataGridViewRow eft = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "EFT");
                eft.Cells[6].Value = true;
                Ctl<CheckBox>(form, "checkBoxLoyTotalValue").Checked = true;   // database 16: flags 1|4|8
                Ctl<TextBox>(form, "textBoxMerchantID").Text = "FC2002";
                Ctl<CheckBox>(form, "checkBoxLayaway").Checked = true;
                Assert.False(Ctl<GroupBox>(form, "groupBoxDatabaseSettings").Enabled);   // normal role: no DSN,
                Assert.False(Ctl<TextBox>(form, "textBoxAdvOSCIP").Enabled);              // no OSC web server
                Apply(form);
                Reload(form);
                Assert.Equal(2m, Ctl<NumericUpDown>(form, "numericUpDownPrefNumberOfReceipts").Value);
                Assert.Equal("FC2002", Ctl<TextBox>(form, "textBoxMerchantID").Text);
            }
            Assert.Equal("2", Param("NumberofReceiptsToPrint"));
            Assert.Equal("F", Param("XZReport"));
            Assert.Equal("T", Sql("SELECT IsPrintToSlip FROM OSTender WHERE TenderName='EFT'"));
            // Checking the total-value box adds flag 8 to 5, which gives 13.
            Assert.Equal("13", Param("Loyalty"));
            Assert.Equal("FC2002", Param("FashionChequeMerchantId"));
            // With layaway checked, the LORROLIO_NO_LAYAWAY define is absent, so Reg reads null.
            Assert.Null(Reg(@"HKEY_LOCAL_MACHINE\SOFTWARE\LORROLIO\OpenStore\Defines", "LORROLIO_NO_LAYAWAY"));
        }

        [Fact]
        public void OlderDatabaseKeepsLoyaltyAsOneMode()
        {
            Reseed();
            // Before version 16, Loyalty holds a single mode, which is shown as one radio button.
            // A value of 1 selects Transaction.
            SetParam("dbVersion", "15");
            SetParam("Loyalty", "1");
            try
            {
                using (Form1 form = Open())
                {
                    Assert.True(Ctl<RadioButton>(form, "radioButtonLoyTransaction").Checked);
                    Ctl<RadioButton>(form, "radioButtonLoyTotalAmount").Checked = true;
                    Apply(form);
                    Reload(form);
                    Assert.True(Ctl<RadioButton>(form, "radioButtonLoyTotalAmount").Checked);
                }
                // Choosing total amount stores "4" as the single mode.
                Assert.Equal("4", Param("Loyalty"));
            }
            finally
            {
                // Puts back the version 16 values used by the other tests.
                SetParam("dbVersion", "16");
                SetParam("Loyalty", "5");
            }
        }

        [Fact]
        public void ExportThenImportRestoresTheSettings()
        {
            Reseed();
            // Each of these values is changed again after the export, so the import has to bring
            // every one of them back.
            SetParam("EmployeeReceiptWithName", "2");                     // first name
            SetParam("FashionChequeMerchantId", "FC1001");
            SetParam("CleanCashCOM", "COM1");
            SetParam("NumberofReceiptsToPrint", "1");
            SetParam("FreeBeesURLType", "0");                              // xrc: exported as 2 without a URL
            string file = Path.Combine(Env("STUBS_RUN"), "export.xml");
            // Export opens ExportForm2. The answer unchecks the OSFORMATTEXT node and then clicks
            // OK.
            using (Form1 form = Open())
                WithDialogs(() => form.Export(file), dialog =>
                {
                    if (dialog is ExportForm2 export)
                    {
                        export.treeViewItems.Nodes["OSFORMATTEXT"].Checked = false;   // a section left out
                        // The click is posted, so it runs after this tick has unchecked the node.
                        export.BeginInvoke((Action)export.buttonOK.PerformClick);
                    }
                });
            // The unchecked section is left out of the file.
            Assert.DoesNotContain("<OSFormatText", File.ReadAllText(file));

            SetParam("EmployeeReceiptWithName", "0");
            SetParam("FashionChequeMerchantId", "CHANGED");
            SetParam("CleanCashCOM", "COM9");
            SetParam("NumberofReceiptsToPrint", "4");
            SetParam("FreeBeesURLType", "1");
            // iCountry is changed in the registry, so its value after the import has to come from
            // the file.
            Registry.SetValue(@"HKEY_CURRENT_USER\Control Panel\International", "iCountry", "1");
            // The second argument is false. Import returns true here.
            using (Form1 form = Open())
                Assert.True(form.Import(file, false));

            // Every OSParam value returns to what was exported, over the changed values.
            Assert.Equal("2", Param("EmployeeReceiptWithName"));
            Assert.Equal("FC1001", Param("FashionChequeMerchantId"));
            Assert.Equal("COM1", Param("CleanCashCOM"));
            Assert.Equal("1", Param("NumberofReceiptsToPrint"));
            // FreeBeesURLType comes back as 0, and FreeBeesURL is still absent.
            Assert.Equal("0", Param("FreeBeesURLType"));
            Assert.Null(Param("FreeBeesURL"));
            // The country in the exported file, 31, replaces the 1 written above.
            Assert.Equal("31", Reg(@"HKEY_CURRENT_USER\Control Panel\International", "iCountry"));
        }

        [Fact]
        public void FreeBeesOtherOpensTheUrlBoxAndNewComesBackAsNew()
        {
            Reseed();
            using (Form1 form = Open())
            {
                // Other enables the URL box, and New disables it again.
                Ctl<RadioButton>(form, "radioButtonFBOther").Checked = true;
                Assert.True(Ctl<TextBox>(form, "textBoxURL").Enabled);
                Ctl<RadioButton>(form, "radioButtonFBNew").Checked = true;
                Assert.False(Ctl<TextBox>(form, "textBoxURL").Enabled);
                Apply(form);
                Reload(form);
                Assert.True(Ctl<RadioButton>(form, "radioButtonFBNew").Checked);
            }
            // New is stored as "3", and Reload selects New again from that value.
            Assert.Equal("3", Param("FreeBeesURLType"));
        }

        [Fact]
        public void ImportXmlInTheProgramFolderIsImportedAtLoadAndRemoved()
        {
            Reseed();
            string import = Path.Combine(Env("STUBS_RUN"), "openstore", "import.xml");
            // The file uses the id NumberOfReceipts, and it ends up in the parameter
            // NumberofReceiptsToPrint.
            File.WriteAllText(import, "<?xml version=\"1.0\"?><config version=\"1.1\"><dbVersion>16</dbVersion>" +
                "<action><importall /></action><database-settings><OSParam id=\"NumberOfReceipts\">5</OSParam></database-settings></config>");
            // The parameter is set to 1 first, so a 5 can only come from the import file.
            SetParam("NumberofReceiptsToPrint", "1");
            using (Form1 form = Open())
                Assert.Equal(5m, Ctl<NumericUpDown>(form, "numericUpDownPrefNumberOfReceipts").Value);
            // Open deletes import.xml after importing it.
            Assert.False(File.Exists(import));
            Assert.Equal("5", Param("NumberofReceiptsToPrint"));
        }

        [Fact]
        public void ReceiptDesignerStoresAndReloadsAFooterWithTokens()
        {
            Reseed();
            using (Form1 form = Open())
            {
                var section = Ctl<ComboBox>(form, "comboBoxSection");
                // Sections are chosen by their Section name, not by their position in the list.
                section.SelectedItem = section.Items.Cast<FormatTextItem>().First(i => i.Section == "Visa_Footer");
                var design = Ctl<FlickerFreeRichEditTextBox>(form, "richTextBoxDesign");
                design.Text = "Total   >AM>\nThank you <CN<";
                // The key and leave handlers are run after the text is set, as typing and leaving
                // the box would run them.
                Call(form, "richTextBoxDesign_KeyDown", design, null);
                Call(form, "richTextBoxDesign_Leave", design, EventArgs.Empty);
                Apply(form);
                Reload(form);
                // Reload does not keep the chosen section, so it is selected again before reading
                // the text.
                section.SelectedItem = section.Items.Cast<FormatTextItem>().First(i => i.Section == "Visa_Footer");
                // Carriage returns are removed, so only the lines and the tokens are compared.
                Assert.Equal("Total   >AM>\nThank you <CN<", design.Text.Replace("\r", ""));
            }
            // The Visa_Footer section is stored in OSFormatText as more than three rows.
            Assert.True(Convert.ToInt32(Sql("SELECT COUNT(*) FROM OSFormatText WHERE Section='Visa_Footer'")) > 3);
        }

        [Fact]
        public void AnUnlockCodeOfWrongFormKeepsTheNormalRole()
        {
            Reseed();
            using (Form1 form = Open())
            {
                // The handler name ends in _Click_1. Message boxes never reach this answer,
                // because WithDialogs closes them itself.
                List<string> said = WithDialogs(() => Call(form, "buttonUtilitiesUnlock_Click_1", form, EventArgs.Empty), dialog =>
                {
                    if (dialog is UnlockForm)
                    {
                        // Six Z characters are entered as the unlock code.
                        dialog.Controls.Find("textBoxUnlockCode", false)[0].Text = "ZZZZZZ";
                        var ok = (Button)dialog.Controls.Find("buttonOk", false)[0];
                        dialog.BeginInvoke((Action)ok.PerformClick);        // after this tick: OK opens a message box
                    }
                    else dialog.Close();
                });
                // currentRole is a private field, so it is read by reflection.
                Assert.Equal("ROLE_NORMAL", typeof(Form1).GetField("currentRole", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form).ToString());
                // Both the refusal and the role notice were shown as message boxes.
                Assert.Contains(said, s => s.Contains("The unlock code is not valid."));
                Assert.Contains(said, s => s.Contains("You have normal user rights."));
                // The database settings group stays disabled, as the normal role requires.
                Assert.False(Ctl<GroupBox>(form, "groupBoxDatabaseSettings").Enabled);
            }
        }

        [Fact]
        public void UtilitiesWithoutTheirFilesReportItAndComeBack()
        {
            Reseed();
            using (Form1 form = Open())
            {
                var register = Ctl<Button>(form, "buttonUtilitiesRegisterComponents");
                var status = Ctl<TextBox>(form, "textBoxUtilitiesStatus");
                Call(form, "buttonUtilitiesRegisterComponents_Click", form, EventArgs.Empty);   // no application folder
                // the worker changes the controls on the form's thread, which this loop runs
                for (int i = 0; i < 200 && !(register.Enabled && status.Text.Length > 0); i++)
                {
                    // Polls up to 200 × 50 ms, which is 10 seconds. DoEvents runs the updates the
                    // worker posted until the button is enabled again and the status has text.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.True(register.Enabled);
                // The status text names the missing application folder.
                Assert.Contains("application", status.Text);

                Call(form, "buttonUtilitiesSystemInfo_Click", form, EventArgs.Empty);          // no LorrolioSysInfo.exe
                Assert.True(Ctl<Button>(form, "buttonUtilitiesSystemInfo").Enabled);
            }
            // The failed start is written to the program's log, not shown on the form.
            Assert.Contains(@"\framework\LorrolioSysInfo.exe -> Failed to start",
                File.ReadAllText(Path.Combine(Env("STUBS_RUN"), "openstore", "OpenStoreConfig.log")));
        }

        /// <summary>
        /// FormatParser is looked up by name and its methods are called through reflection.
        /// </summary>
        static readonly Type Parser = typeof(Form1).Assembly.GetType("OpenstoreConfig.FormatParser");

        [Fact]
        public void FormatParserReadsEachTokenKindAndPosition()
        {
            Parser.GetMethod("FillVariablesArray").Invoke(null, null);        // as Form1_Load does
            // The second slot receives Parse's out argument. Reflection writes the value back into
            // this array.
            object[] args = { "Total <AM> x >BN> <CN<", null };
            Assert.True((bool)Parser.GetMethod("Parse").Invoke(null, args));
            // Parse returns an ArrayList. Each item's ToString is one line for GetAllValues.
            var lines = ((ArrayList)args[1]).Cast<object>().Select(o => o.ToString()).ToList();
            var values = lines.Select(l =>
            {
                // Only the input line is filled in. After the call, slots 4 to 7 hold the value,
                // property, alignment and X.
                object[] a = { l, null, null, null, null, null, null, null, null, null };
                Parser.GetMethod("GetAllValues").Invoke(null, a);
                return new { Value = (string)a[4], Property = (string)a[5], Align = (string)a[6], X = (int?)a[7] };
            }).ToList();
            // Plain text keeps its own column, so Total is at 0.
            Assert.Contains(values, v => v.Value == "Total" && v.X == 0);
            Assert.Contains(values, v => v.Property == "Amount" && v.Align == "HCenter" && v.X == 8);
            Assert.Contains(values, v => v.Property == "TransMngr.CurTransaction.BillNumber" && v.Align == "Right" && v.X == 16);
            // In the string, <AM> spans columns 6–9, >BN> spans 13–16 and <CN< starts at 18. The
            // expected X values are 8, 16 and 18.
            Assert.Contains(values, v => v.Property == "Session.ClientProfile.ClientNumber" && v.X == 18);
            // Maps a property and an alignment back to the token the designer shows.
            Assert.Equal(">BN>", Parser.GetMethod("VariableNameToFriendly").Invoke(null, new object[] { "TransMngr.CurTransaction.BillNumber", "Right" }));
        }
    }
}
