/*
 * Event handlers and helpers for the configuration form: exporting and importing settings through
 * file dialogs opened in the OpenStore application folder, tracking which tab was edited,
 * registering components, launching a system-information applet, and switching groups of controls
 * on or off by tab and by role. Most change handlers follow one pattern: they turn on the Apply
 * button and set the Modified flag of one tab. Component registration runs on a worker thread.
 * That thread walks the application and framework folders, passes each file to RegisterFile, and
 * sends every control update back through Invoke. Registration errors are gathered as text lines.
 * The text ends up in the status box and in OpenStoreConfig.log in the application path, which Log
 * also appends to.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Threading;
using LORROLIO.OpenStore.OSRegistry;
using System.Globalization;

namespace OpenstoreConfig
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// export openstore configuration to a file (backup)
        /// </summary>
        private void buttonExport_Click(object sender, System.EventArgs e)
        {
            // Create dialog to open a file (use the settings string for filter)
		    SaveFileDialog f = new SaveFileDialog();
            // The filter string comes from the form's resources. FilterIndex counts from one, so 1
            // selects the first filter entry.
            f.Filter = resource.GetString("FileFilter"); 
		    f.FilterIndex = 1;
            // The suggested file name. The user can change it in the dialog before saving.
            f.FileName = "OpenStore.xml";

            // Set the intial directory to the application path of OpenStore
            // If this fails use the default directory
            string szOpenStoreAppPath;
            // The dialog opens in the OpenStore application folder, read through the registry
            // helper.
            OSRegistry.GetOpenStoreAppPath(out szOpenStoreAppPath);
            f.InitialDirectory = szOpenStoreAppPath;
		    
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so later relative paths are not moved by the user's browsing.
            f.RestoreDirectory = true;		    

		    if (f.ShowDialog() == DialogResult.OK)
		    {
                // Export runs only when the user confirms the dialog. Cancelling writes nothing.
                Export(f.FileName);
		    }		    
        }
		/// <summary>
		/// import openstore configuration
		/// </summary>
		private void buttonImport_Click(object sender, System.EventArgs e)
		{
			// Create dialog to open a file (use the settings string for filter)
			OpenFileDialog f = new OpenFileDialog();
			f.Filter = resource.GetString("FileFilter"); 
			f.FilterIndex = 1;

            // Set the intial directory to the application path of OpenStore
            // If this fails use the default directory
            string szOpenStoreAppPath;
            // Same starting folder as the export dialog. The path is also kept for the backup.xml
            // comparison after import.
            OSRegistry.GetOpenStoreAppPath(out szOpenStoreAppPath);
            f.InitialDirectory = szOpenStoreAppPath;

			f.RestoreDirectory = true;		    
		    
			if (f.ShowDialog() == DialogResult.OK)
			{ // ask, educate and backup
				// Import gets false as its second argument, and a message is shown only when it
				// returns true. The chosen name is compared case-insensitively with backup.xml in
				// the application folder. For example, an app path of C:\OpenStore matches a
				// chosen c:\openstore\BACKUP.XML, which shows importMessage2 instead of
				// importMessage.
				if (Import(f.FileName,false))
				{
                    // check for import of backup.xml
                    if (f.FileName.ToLower() == szOpenStoreAppPath.ToLower()+"\\backup.xml")
                        MessageBox.Show(resource.GetString("importMessage2"),this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else // import
					    MessageBox.Show(resource.GetString("importMessage"),this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);					
				}
			}
		}

        /////////////////////////////////////////

        private void checkBoxCashdrawerCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            // Marks the devices tab as edited and enables Apply. The handlers below do the same
            // with the flag of their own tab, so each flag records whether that tab was touched.
            buttonApply.Enabled = true;
            DevicesTabModified = true;
        }

        /////////////////////////////////////////

        private void dateTimePickerRestartTime_ValueChanged(object sender, System.EventArgs e)
        {
            // The restart time belongs to the general tab's flag.
            buttonApply.Enabled = true;
            GeneralTabModified = true;
        }

		/////////////////////////////////////////
		
		private void textBoxDbServer_TextChanged(object sender, System.EventArgs e)
		{
			// Each of the four database connection fields marks the advanced tab as edited on
			// every keystroke.
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}

		private void textBoxDbName_TextChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}

		private void textBoxDbUsername_TextChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}

		private void textBoxDbPassword_TextChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}

		private void checkBoxDbIntegratedAuthentication_CheckedChanged(object sender, System.EventArgs e)
		{
			// Setting the flag and enabling Apply happens in both branches, before the field
			// states change.
			AdvancedTabModified = true;
			buttonApply.Enabled = true;

			// While integrated authentication is checked, the user name and password boxes are
			// disabled. Their text is left as it is, so unchecking it shows the old values again.
			if (checkBoxDbIntegratedAuthentication.Checked)
			{
				textBoxDbUsername.Enabled = false;
				textBoxDbPassword.Enabled = false;
			}
			else
			{
				textBoxDbUsername.Enabled = true;
				textBoxDbPassword.Enabled = true;
			}
		}

        private void numericUpDownPrefNumberOfReceipts_ValueChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            // The receipt count, paid-in/out, employee-name and store-copy handlers all mark the
            // database settings tab.
            DBSettingsTabModified = true;
        }

		/////////////////////////////////////////

		private void checkBoxPaidInOutCompany_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		private void checkBoxPrefPaidInOutTax_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		private void radioButtonPrefPrintEmployeeFirstName_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		private void radioButtonPrefPrintEmployeeFullName_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		private void radioButtonPrefPrintEmployeeNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		private void checkBoxPrefOnAccountStoreCopy_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		private void checkBoxPrefOnApprovalStoreCopy_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		private void checkBoxPrefPrintStoreCopy_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;

            // When skipCheckedChanged is set, only the flags are updated and the dependent box is
            // left alone. Otherwise client info on returns can be chosen only while store copies
            // are printed, and unchecking store copies also unchecks it. That uncheck fires its
            // own handler, which sets the same flags again.
            if (!skipCheckedChanged)
            {
                checkBoxReturnClientInfo.Enabled = checkBoxPrefPrintStoreCopy.Checked;
                if (!checkBoxPrefPrintStoreCopy.Checked)
                    checkBoxReturnClientInfo.Checked=false;
            }

		}
        
        private void checkBoxReturnClientInfo_CheckedChanged(object sender, System.EventArgs e)
        {
            // The dependent box marks the same tab as the box that controls it.
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }


        private void checkBoxPrefPrintYouSaved_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }

        /////////////////////////////////////////

        private void checkBoxPrefEFTAmericanExpress_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each EFT card type checkbox marks the database settings tab, like the other receipt
            // preferences.
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }

        private void checkBoxPrefEFTChipknipChipperEtc_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }

        private void checkBoxPrefEFTCreditcard_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }

        private void checkBoxPrefEFTDinersClub_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }

        private void checkBoxPrefEFTEDCMaestro_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }

        private void checkBoxPrefEFTEurocardMastercard_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }

        private void checkBoxPrefEFTVisa_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }

        /////////////////////////////////////////

        private bool RegisterFile(FileInfo file, ref string message)
        {
            // Registers one file, chosen by its lowercased extension. A .dll or .ocx is registered
            // through its DllRegisterServer export. An .exe is run with /REGSERVER when its bytes
            // contain that word. Any other extension is skipped and counts as success. Errors are
            // appended to message as "path -> text" lines.
            FileStream fileStream;

            switch (file.Extension.ToLower())
            {
                case ".dll":
                case ".ocx":
                    // hInst starts at zero, so the finally block frees the library only if
                    // LoadLibrary succeeded, including on the early returns below.
                    IntPtr hInst = IntPtr.Zero;
                    try
                    {
                        hInst = LoadLibrary(file.FullName);
                        if (hInst == IntPtr.Zero)
                        {
                            message = message + file.FullName + " -> " + "Error: LoadLibrary failed" + "\r\n";
                            return false;
                        }
                        // The library is loaded only to look for the export. A dll or ocx without
                        // DllRegisterServer is left unregistered and still returns true.
                        IntPtr hSym = GetProcAddress(hInst, "DllRegisterServer");
                        if (hSym != IntPtr.Zero)
                        {
                            // the dll supports the DllRegisterServer entry point
                            try
                            {
                                // The actual registration goes through DllRegServer with the file
                                // path. Any exception from it becomes an error line and a false
                                // result.
                                DllRegServer dllRegServer = new DllRegServer(file.FullName);
                                dllRegServer.Register();
                            }
                            catch (Exception)
                            {
                                message = message + file.FullName + " -> " + "Error: DllRegisterServer failed" + "\r\n";
                                return false;
                            }
                        }
                    }
                    finally
                    {
                        if (hInst != IntPtr.Zero)
                            FreeLibrary(hInst);
                    }
                    break;

                case ".exe":
                    // For executables the whole file is read into memory and searched for the word
                    // REGSERVER before anything is run.
                    bool bIsRegServer = false;

                    // create a file stream of the file
                    fileStream = System.IO.File.OpenRead(file.FullName);
                    try
                    {
                        byte[] arByte = new byte[fileStream.Length];

                        fileStream.Read(arByte, 0, (int)fileStream.Length);

                        int index = 0;
                        // Each byte becomes a character, a to z are uppercased, and zero bytes are
                        // skipped. This lets both single-byte text and UTF-16 text with zero high
                        // bytes match. index counts how many leading letters of REGSERVER have
                        // matched in a row, and a mismatch sets it back to zero. For example, the
                        // bytes r,0,e,0,g,0 bring index to 3.
                        foreach (byte b in arByte)
                        {
                            char c = (char)(b);

                            if (c >= 'a' && c <= 'z')
                                c = (char)(c + 'A' - 'a');

                            if (c != 0)
                            {
                                if (c == "REGSERVER"[index])
                                    index++;
                                else
                                    index = 0;

                                // Nine letters matched in a row means the word is present, and the
                                // scan stops.
                                if (index >= "REGSERVER".Length)
                                {
                                    bIsRegServer = true;
                                    break;
                                }
                            }
                        }

                        fileStream.Close();
                    }
                    finally
                    {
                        if (fileStream != null)
                            ((IDisposable)fileStream).Dispose();
                    }

                    // The process starts without the shell and is not waited for, so it may still
                    // be running when the next file is handled. A failed start adds a line to
                    // message, but the method still returns true, so the error count does not
                    // include it.
                    if (bIsRegServer)
                    {
                        // start the file to register itself
                        System.Diagnostics.Process proc = new System.Diagnostics.Process();
                        proc.StartInfo.FileName = file.FullName;
                        proc.StartInfo.Arguments = "/REGSERVER";
                        proc.StartInfo.UseShellExecute = false;

                        if (proc.Start() == false)
                            message = message + file.FullName + " -> " + "Failed to register" + "\r\n";

                    }
                    break;
            }

            return true;
        }    

        /////////////////////////////////////////
        // Logging
        private void Log(string catagory, string logtext)
        {
            // Appends one entry to OpenStoreConfig.log in the application folder; File.AppendText
            // creates the file when it is missing. The entries are XML-shaped, but the file has no
            // root element. catagory becomes the id attribute.
            string szOpenStoreAppPath;
            OSRegistry.GetOpenStoreAppPath(out szOpenStoreAppPath);
            using (TextWriter writer = File.AppendText(szOpenStoreAppPath + "\\OpenStoreConfig.log"))
            {
                // Month, day and hour are written unpadded, while minutes and seconds are padded
                // to two digits. A time of hour 9, minute 5, second 7 is therefore written as
                // 9:05:07.
                string entry = string.Format(
                @"
<ENTRY id=""{7}"">
<DATE>{0}-{1}-{2}</DATE>
<TIME>{3}:{4}:{5}</TIME>
<LOGTEXT>
{6}</LOGTEXT>
</ENTRY>
",
                                            DateTime.Now.Year,
                                            DateTime.Now.Month,
                                            DateTime.Now.Day,
                                            DateTime.Now.Hour,
                                            DateTime.Now.Minute.ToString().PadLeft(2, '0'),
                                            DateTime.Now.Second.ToString().PadLeft(2, '0'),
                                            logtext,
                                            catagory);

                writer.Write(entry);
                writer.Close();
            }
        }

        /////////////////////////////////////////
        // Utilities

        private void RegisterOpenstoreComponentsThread()
        {
            // This runs on a worker thread: every control is changed through Invoke, on the form's thread.
            Invoke((MethodInvoker)delegate { buttonUtilitiesRegisterComponents.Enabled = false; });

            // set default language
            try
            {
                // The preferred language is read from the registry. If it can't be read, or is
                // anything other than 1033 or 1043, 1033 is used. The culture applies only to this
                // worker thread, because the delegates passed to Invoke run on the form's thread
                // with that thread's culture. Any exception here is ignored, and the thread keeps
                // its default culture.
                long lLanguageID = 0;
                if (!OSRegistry.GetPreferableLanguageID(out lLanguageID))
                    lLanguageID = 1033;
                if (lLanguageID != 1033 && lLanguageID != 1043)
                    lLanguageID = 1033;
                CultureInfo newCulture = new CultureInfo((int)lLanguageID);
                Thread.CurrentThread.CurrentCulture = newCulture;
                Thread.CurrentThread.CurrentUICulture = newCulture;
            }
            catch (Exception ) { }

			// Set the intial directory to the application path of OpenStore
			// If this fails use the default directory
			string szOpenStoreAppPath;
			// The base folder is the registry application path if framework\OpenStorePos.exe
			// exists under it. Otherwise the status path is lowercased and cut before
			// \framework\openstorepos.exe, so C:\Shop\Framework\OpenStorePos.exe gives c:\shop. If
			// that text isn't found, the registry path is kept.
			OSRegistry.GetOpenStoreAppPath(out szOpenStoreAppPath);
			string appdir = szOpenStoreAppPath;
			if (!System.IO.File.Exists(appdir + @"\framework\OpenStorePos.exe"))
			{
				string szOpenStoreAppStatusPath;
				OSRegistry.GetOpenStoreAppStatusPath(out szOpenStoreAppStatusPath);
				szOpenStoreAppStatusPath = szOpenStoreAppStatusPath.ToLower();
				int indexOfSeperator = szOpenStoreAppStatusPath.IndexOf(@"\framework\openstorepos.exe");
				if(indexOfSeperator > -1)
					appdir = szOpenStoreAppStatusPath.Substring(0, indexOfSeperator);
			}
			// The two folders to scan are the framework and application subfolders of the base
			// folder.
			string frwkdir = appdir + @"\framework";
			appdir = appdir + @"\application";

            DirectoryInfo directoryInfo = new DirectoryInfo(appdir);
            DirectoryInfo directoryInfoFramework = new DirectoryInfo(frwkdir);
			
            // The progress bar and status box are reset before the file lists are read, so a
            // failed run starts from an empty status.
            Invoke((MethodInvoker)delegate
            {
                progressBarUtilitiesStatus.Minimum=0;
                progressBarUtilitiesStatus.Maximum=100;
                progressBarUtilitiesStatus.Value = 0;
                textBoxUtilitiesStatus.ResetText();
            });
            // GetFiles throws if either the application or the framework directory is missing; no
            // registration happens in that case, and the click handler shows the error.
            FileInfo[] arFileInfo              = directoryInfo.GetFiles();
            FileInfo[] arFileInfoFramework     = directoryInfoFramework.GetFiles();

            // nNumber is a float so the progress ratio divides without integer truncation. message
            // gathers RegisterFile's error lines, and nErrorCount counts its false results.
            float nNumber = 0;
            string message = "";
            int nErrorCount=0;

            foreach (FileInfo f in arFileInfo)
            {
                // Invoke waits until the form's thread has run the delegate. The file name is
                // therefore on screen before RegisterFile starts on that file.
                Invoke((MethodInvoker)delegate
                {
                    textBoxUtilitiesStatus.Text = resource.GetString("processing") + ":\r\n" + f.FullName + @"...";
                    textBoxUtilitiesStatus.Refresh();
                });
                if (!RegisterFile(f, ref message))
                    nErrorCount++;
                // Progress is the number of files done before this one's increment, divided by the
                // file count of both folders. With 3 application files and 1 framework file it
                // reads 0, 25, 50 and 75, and these loops never set 100. When both folders are
                // empty, neither loop runs and nothing is divided.
                Invoke((MethodInvoker)delegate { progressBarUtilitiesStatus.Value = Convert.ToInt32((nNumber / (arFileInfo.Length + arFileInfoFramework.Length))*100,System.Globalization.NumberFormatInfo.InvariantInfo); });
                nNumber++;
            }
            // Framework files continue the same counter, so the bar treats both folders as one
            // run.
            foreach (FileInfo f in arFileInfoFramework)
            {
                Invoke((MethodInvoker)delegate
                {
                    textBoxUtilitiesStatus.Text = resource.GetString("processing") + ":\r\n" + f.FullName  + @"...";
                    textBoxUtilitiesStatus.Refresh();
                });
                if (!RegisterFile(f, ref message))
                    nErrorCount++;
                Invoke((MethodInvoker)delegate { progressBarUtilitiesStatus.Value = Convert.ToInt32((nNumber / (arFileInfo.Length + arFileInfoFramework.Length))*100,System.Globalization.NumberFormatInfo.InvariantInfo); });
                nNumber++;
            }
            // The final status is the error lines, then a separator when there are any, then the
            // localized done text with the error count.
            Invoke((MethodInvoker)delegate
            {
                textBoxUtilitiesStatus.Text = message;
                if (textBoxUtilitiesStatus.Text.Length > 0) textBoxUtilitiesStatus.Text += "----------------------------\r\n";
                textBoxUtilitiesStatus.Text += string.Format(resource.GetString("done") + "...\r\n{0} " + resource.GetString("errors") + "\r\n",nErrorCount);
                textBoxUtilitiesStatus.Refresh();
            });

            // Log to bootlog
            using (TextWriter writer = File.AppendText(szOpenStoreAppPath + "\\OpenStoreConfig.log"))
            {
                // The run is logged in the same entry format as Log, with the fixed id
                // register-components and message as the text. A run without errors writes an
                // entry with empty text.
                string entry = string.Format(
                @"
<ENTRY id=""register-components"">
<DATE>{0}-{1}-{2}</DATE>
<TIME>{3}:{4}:{5}</TIME>
<LOGTEXT>
{6}</LOGTEXT>
</ENTRY>
",
                DateTime.Now.Year,
                DateTime.Now.Month,
                DateTime.Now.Day,
                DateTime.Now.Hour,
                DateTime.Now.Minute.ToString().PadLeft(2, '0'),
                DateTime.Now.Second.ToString().PadLeft(2, '0'),
                message );

                writer.Write(entry);
                writer.Close();
            }
            // The button is turned off at the start and on again here, so a second run cannot
            // start while one is in progress. After an exception the click handler turns it on.
            Invoke((MethodInvoker)delegate { buttonUtilitiesRegisterComponents.Enabled = true; });
        }

        /// <summary>
        /// start installation
        /// installation runs in a seperate thread
        /// </summary>
        private void buttonUtilitiesRegisterComponents_Click(object sender, System.EventArgs e)
        {
            // start installation thread; a folder or file that can't be read ends it with its error shown
            Thread installationThread = new Thread(delegate()
            {
                try
                {
                    RegisterOpenstoreComponentsThread();
                }
                catch (Exception ex)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        textBoxUtilitiesStatus.Text = ex.Message;
                        buttonUtilitiesRegisterComponents.Enabled = true;
                    });
                }
            });
            // A new Thread is a foreground thread by default, so closing the form does not end the
            // process until registration finishes.
            installationThread.Start();
        }

        /////////////////////////////////////////

        private void buttonUtilitiesSystemInfo_Click(object sender, System.EventArgs e)
        {
            // This handler runs entirely on the form's thread. The button stays disabled until the
            // applet has exited.
            buttonUtilitiesSystemInfo.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            progressBarUtilitiesStatus.Value = 0;
            // Set the intial directory to the application path of OpenStore
            // If this fails use the default directory
            string szOpenStoreAppPath;
            OSRegistry.GetOpenStoreAppPath(out szOpenStoreAppPath);
            // The framework folder is found the same way as in the registration thread: the
            // registry path, or the status path cut before \framework\openstorepos.exe.
            string appdir = szOpenStoreAppPath;
			if (!System.IO.File.Exists(appdir + @"\framework\OpenStorePos.exe"))
			{
				string szOpenStoreAppStatusPath;
				OSRegistry.GetOpenStoreAppStatusPath(out szOpenStoreAppStatusPath);
				szOpenStoreAppStatusPath = szOpenStoreAppStatusPath.ToLower();
				int indexOfSeperator = szOpenStoreAppStatusPath.IndexOf(@"\framework\openstorepos.exe");
				if(indexOfSeperator > -1)
					appdir = szOpenStoreAppStatusPath.Substring(0, indexOfSeperator);
			}
			string frwkdir = appdir + @"\framework";
			appdir = appdir + @"\application";
            // Start system info applet
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
			proc.StartInfo.FileName = frwkdir + @"\LorrolioSysInfo.exe";
            // The applet gets two quoted arguments: sysinfo.ini in the framework folder and a
            // sysinfo.htm path in the registry application folder. The quotes keep paths with
            // spaces as single arguments.
            proc.StartInfo.Arguments = "\""+frwkdir+"\\sysinfo.ini\" \"" + szOpenStoreAppPath + "\\sysinfo.htm\"";
			proc.StartInfo.WorkingDirectory = frwkdir;
			proc.StartInfo.UseShellExecute = false;
            bool started;
            try
            {
                // A false result and a Win32Exception are both treated as a failed start. Either
                // one is only logged, not shown to the user.
                started = proc.Start();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // a missing or unstartable applet is a failed start too
                started = false;
            }
            if (started == false)
                Log("system-information", proc.StartInfo.FileName + " -> Failed to start" + "\r\n");
            else
            {
                // Refresh draws the message right away, because the wait below blocks the form's
                // thread.
                textBoxUtilitiesStatus.Text = resource.GetString("sysinfoMsg") + "\r\n" + resource.GetString("oneMoment");
                textBoxUtilitiesStatus.Refresh();
                // WaitForExit blocks the form's thread until the applet ends, so the form does not
                // respond or repaint meanwhile.
                proc.WaitForExit();
                // Wait a bit for file processing, workaround, manual file check probably is the best way.
                Thread.Sleep(500);
            }
		    // The status text is cleared and the button re-enabled whether or not the applet
		    // started.
		    textBoxUtilitiesStatus.Text = "";
            textBoxUtilitiesStatus.Refresh();
            buttonUtilitiesSystemInfo.Enabled = true;		    
        }

        /////////////////////////////////////////

        private void EnablePrinterTab(bool bEnable)
        {
            // Switches the printer settings controls together. Which controls belong to this tab
            // is decided only by this list.
            numericUpDownCharsPerLine.Enabled = bEnable;
            groupBoxAsyncMode.Enabled = bEnable;
            numericUpDownSlipPrinterMaxLines.Enabled = bEnable;
            numericUpDownSlipXOffset.Enabled = bEnable;
            numericUpDownSlipYOffset.Enabled = bEnable;
            numericUpDownSlipInsertAlert.Enabled = bEnable;
            numericUpDownErrorAlert.Enabled = bEnable;
        }
        private void EnableCountryTab(bool bEnable)
        {
            // The country, language, screen size, restart and third-party helpers each switch one
            // control or group.
            comboBoxCountry.Enabled = bEnable;
        }

        private void EnableLanguageTab(bool bEnable)
        {
            checkedListBoxLanguageOrder.Enabled = bEnable;
            buttonMoveLanguageLineUp.Enabled = bEnable;
            buttonMoveLanguageLineDown.Enabled = bEnable;
        }
        private void EnableScreenSize(bool bEnable)
        {
            groupBoxScreenSize.Enabled = bEnable;
        }
        private void EnableRestart(bool bEnable)
        {
            groupBoxRestart.Enabled = bEnable;
        }
        private void EnableThirdPartyTab(bool bEnable)
        {
            groupBoxFreeBees.Enabled = bEnable;
        }

        private void EnableDBTab(bool bEnable)
        {
            // Several controls here are also switched by other helpers: the two client-profile
            // boxes by EnableClientProfileTab and the cash drawer boxes by EnableEFTTab. Whichever
            // helper runs last decides their state. checkBoxReturnClientInfo follows bEnable here,
            // regardless of whether store copies are printed.
            checkBoxPrefEnterClientNumber.Enabled = bEnable;
            checkBoxPrefPaidInOutCompany.Enabled = bEnable;
            checkBoxPrefPaidInOutTax.Enabled = bEnable;
            checkBoxPrefClientProfile.Enabled = bEnable;
            checkBoxPrefOnAccountStoreCopy.Enabled = bEnable;
            checkBoxPrefOnApprovalStoreCopy.Enabled = bEnable;
            checkBoxPrefPrintStoreCopy.Enabled = bEnable;
            checkBoxReturnClientInfo.Enabled = bEnable;
            checkBoxPrefPrintYouSaved.Enabled = bEnable;
            checkBoxVanVoor.Enabled = bEnable;
            checkBoxSurpressDiscount.Enabled = bEnable;
            checkBoxCopyLastReceipt.Enabled = bEnable;
            checkBoxPrefHideOtherTerminals.Enabled = bEnable;
            groupBoxPrintEmployee.Enabled = bEnable;
            checkBox1.Enabled = bEnable;
            groupBoxPrintEmployee.Enabled = bEnable;
            textBoxPrefix.Enabled = bEnable;
            radioButtonPrefPrintEmployeeFirstName.Enabled = bEnable;
            radioButtonPrefPrintEmployeeFullName.Enabled = bEnable;
            radioButtonPrefPrintEmployeeNumber.Enabled = bEnable;
            numericUpDownPrefNumberOfReceipts.Enabled = bEnable;
            numericUpDown4.Enabled = bEnable;
            textBoxMerchantID.Enabled = bEnable;
            textBoxDealerNumber.Enabled = bEnable;
            textBoxCleanCashCOM.Enabled = bEnable;
            groupBoxEFT.Enabled = bEnable;
            groupBoxEFTServerG.Enabled = bEnable;
            checkBoxEFTCashDrawer.Enabled = bEnable;
            checkBoxCCCashDrawer.Enabled = bEnable;
            checkBoxCreditnoteCashdrawer.Enabled = bEnable;
            checkBoxOnAccountCashdrawer.Enabled = bEnable;
            checkBoxOnApprovalCashdrawer.Enabled = bEnable;
            checkBoxIsNeededEmployeeLogin.Enabled = bEnable;
            checkBoxOpenDrawer.Enabled = bEnable;
            checkBoxOnApprovalIsClientMandatory.Enabled = bEnable;
            checkBoxOnAccountIsClientMandatory.Enabled = bEnable;
            checkBoxOnApprovalEnabled.Enabled = bEnable;
            checkBoxKeyPadEnabled.Enabled = bEnable;
            checkBoxEBG.Enabled = bEnable;
            checkBoxTenderCountCompact.Enabled = bEnable;
            checkBoxXZReport.Enabled = bEnable;
            checkBoxRoundTotal.Enabled = bEnable;
            checkBox2.Enabled = bEnable;
            checkBoxSessionCount.Enabled = bEnable;
            checkBoxScanPercentage.Enabled = bEnable;
            checkBoxHeaderToSlip.Enabled = bEnable;
            checkBoxFooterToSlip.Enabled = bEnable;
            checkBoxCopyToSlip.Enabled = bEnable;
            checkBoxDisplayClientInfo.Enabled = bEnable;
            checkBoxBlankPostalCode.Enabled = bEnable;
            checkBoxBlankEmail.Enabled = bEnable;
        }
        private void EnableAdvancedTab(bool bEnable)
        {
            // Switches the advanced tab's options, including the whole database settings group.
            checkBoxAuthorizedSignature.Enabled = bEnable;
            checkBoxEditClientProfile.Enabled = bEnable;
            checkBoxLayaway.Enabled = bEnable;
            checkBoxNSFPayment.Enabled = bEnable;
            checkBoxTaxModify.Enabled = bEnable;
            checkBoxTrainingMode.Enabled = bEnable;
            checkBoxUSSlipMode.Enabled = bEnable;
            checkBoxUnkownBillNumbers.Enabled = bEnable;
            checkBoxPITPOS.Enabled = bEnable;
            checkBoxDebug.Enabled = bEnable;
            textBoxAdvOSCIP.Enabled = bEnable;
            groupBoxDatabaseSettings.Enabled = bEnable;
            groupBoxAdvOther.Enabled = bEnable;
        }

        private void EnableTenderSettingsTab(bool bEnable)
        {
            // The tender settings tab is the grid alone.
            dataGridViewTenders.Enabled = bEnable;
        }


        private void EnableClientProfileTab(bool bEnable)
        {
            checkBoxPrefEnterClientNumber.Enabled = bEnable;
            checkBoxPrefClientProfile.Enabled = bEnable;
            radioButtonCPEmail.Enabled = bEnable;
            radioButtonCPLastName.Enabled = bEnable;
            radioButtonCPLastName2.Enabled = bEnable;
            radioButtonCPClientNumber.Enabled = bEnable;
            radioButtonCPPostalCode.Enabled = bEnable;
            checkBoxCPPrintAddress.Enabled = bEnable;
            checkBoxCPMobile.Enabled = bEnable;
            checkBoxCPPrintDebtorNumber.Enabled = bEnable;
            checkBoxCPPrintRemark1.Enabled = bEnable;
            checkBoxCPPrintRemark2.Enabled = bEnable;
            checkBoxCPPrintTaxNumber.Enabled = bEnable;
            checkBoxCPEmail.Enabled = bEnable;
            // Loyalty controls depend on DBversion. Above 15 the four loyalty checkboxes are
            // switched; otherwise the loyalty radio buttons and textBoxPointsPerKPoints are
            // switched. The cheque barcode boxes are switched in both cases.
            if (DBversion > 15)
            {
                checkBoxLoyTransTotal.Enabled = bEnable;
                checkBoxLoyTransValue.Enabled = bEnable;
                checkBoxLoyTotalPoints.Enabled = bEnable;
                checkBoxLoyTotalValue.Enabled = bEnable;
            }
            else
            {
            radioButtonLoyDisable.Enabled = bEnable;
            radioButtonLoyTotal.Enabled = bEnable;
            radioButtonLoyTransaction.Enabled = bEnable;
            radioButtonLoyTransactionTotal.Enabled = bEnable;
            radioButtonLoyTotalAmount.Enabled = bEnable;
            radioButtonLoyTransactionTotalAmount.Enabled = bEnable;
            if (DBversion <= 15)
                textBoxPointsPerKPoints.Enabled = bEnable;
            else
                textBoxPointsPerKPoints2.Enabled = bEnable;
            }
            textboxLoyaltyChequeBarCodeSale.Enabled = bEnable;
            textboxLoyaltyChequeBarCodeReturn.Enabled = bEnable;
        }

        private void EnableEFTTab(bool bEnable)
        {
            // Each box gets Checked as well as Enabled. Disabling the tab therefore also clears
            // every EFT and cash drawer box, and enabling it checks them all. Any CheckedChanged
            // handlers attached to these boxes fire for each change.
            checkBoxPrefEFTAmericanExpress.Checked = bEnable;
            checkBoxPrefEFTAmericanExpress.Enabled = bEnable;
            checkBoxPrefEFTChipknipChipperEtc.Checked = bEnable;
            checkBoxPrefEFTChipknipChipperEtc.Enabled = bEnable;
            checkBoxPrefEFTCreditcard.Checked = bEnable;
            checkBoxPrefEFTCreditcard.Enabled = bEnable;
            checkBoxPrefEFTDinersClub.Checked = bEnable;
            checkBoxPrefEFTDinersClub.Enabled = bEnable;
            checkBoxPrefEFTEDCMaestro.Checked = bEnable;
            checkBoxPrefEFTEDCMaestro.Enabled = bEnable;
            checkBoxPrefEFTEurocardMastercard.Checked = bEnable;
            checkBoxPrefEFTEurocardMastercard.Enabled = bEnable;
            checkBoxPrefEFTVisa.Checked = bEnable;
            checkBoxPrefEFTVisa.Enabled = bEnable;
            checkBoxEFTCashDrawer.Checked = bEnable;
            checkBoxEFTCashDrawer.Enabled = bEnable;
            checkBoxCCCashDrawer.Checked = bEnable;
            checkBoxCCCashDrawer.Enabled = bEnable;
            checkBoxCreditnoteCashdrawer.Checked = bEnable;
            checkBoxCreditnoteCashdrawer.Enabled = bEnable;
            checkBoxOnApprovalCashdrawer.Checked = bEnable;
            checkBoxOnApprovalCashdrawer.Enabled = bEnable;
            checkBoxOnAccountCashdrawer.Checked = bEnable;
            checkBoxOnAccountCashdrawer.Enabled = bEnable;
        }
        private void EnableDevicesTab(bool bEnable)
        {
            // Switches the devices group together with the cash drawer check outside it.
            groupBoxDevices.Enabled = bEnable;
            checkBoxCashdrawerCheck.Enabled = bEnable;
        }


        private void ApplyRoleEx(role newRole)
        {
            // Applied on top of whatever the Enable helpers set. ROLE_SUPPORT turns off screen
            // size, printer width, async mode, cash drawer, defines, other advanced options,
            // database settings, the system info button and the cash drawer check.
            if (newRole == role.ROLE_SUPPORT)
            {
                groupBoxScreenSize.Enabled = false;
                numericUpDownCharsPerLine.Enabled = false;
                groupBoxAsyncMode.Enabled = false;
                groupBoxCashDrawer.Enabled = false;
                groupBoxDefines.Enabled = false;
                groupBoxAdvOther.Enabled = false;
                groupBoxDatabaseSettings.Enabled = false;

                buttonUtilitiesSystemInfo.Enabled = false;
                checkBoxCashdrawerCheck.Enabled = false;

            }
            else
            {
                // ROLE_POWERUSER turns the groups on but keeps printer width, async mode, the IP
                // box and several advanced checkboxes off.
                if (newRole == role.ROLE_POWERUSER)
                {
                    groupBoxDefines.Enabled = true;
                    groupBoxPrintEmployee.Enabled = true;
                    groupBoxCashDrawer.Enabled = true;
                    groupBoxAdvOther.Enabled = true;
                    groupBoxDatabaseSettings.Enabled = true;

                    numericUpDownCharsPerLine.Enabled = false;
                    groupBoxAsyncMode.Enabled = false;
                    checkBoxEditClientProfile.Enabled = false;
                    checkBoxLayaway.Enabled = false;
                    checkBoxNSFPayment.Enabled = false;
                    checkBoxTaxModify.Enabled = false;
                    checkBoxTrainingMode.Enabled = false;
                    checkBoxUSSlipMode.Enabled = false;
                    checkBoxUnkownBillNumbers.Enabled = false;
                    checkBoxPITPOS.Enabled = false;
                    textBoxAdvOSCIP.Enabled = false;
                }
                else if (newRole == role.ROLE_ADMINISTRATOR)
                {
                    groupBoxDefines.Enabled = true;
                    groupBoxPrintEmployee.Enabled = true;
                    groupBoxCashDrawer.Enabled = true;
                    groupBoxAdvOther.Enabled = true;
                    groupBoxDatabaseSettings.Enabled = true;
                }
            }
        }
        private void textBoxAdvOSCIP_TextChanged(object sender, System.EventArgs e)
        {
            // The IP address box marks the advanced tab like the database fields.
            buttonApply.Enabled = true;
            AdvancedTabModified = true;
        }

        // Client Profile Tab
        private void radioButtonCPLastName_CheckedChanged(object sender, System.EventArgs e)
        {
            // Client search and print options mark the client profile tab.
            buttonApply.Enabled = true;
            ClientProfileTabModified = true;
        }

        private void radioButtonCPClientNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            ClientProfileTabModified = true;
        }
        private void radioButtonCPPostalCode_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            ClientProfileTabModified = true;
        }
        private void checkBoxCPPrintAddress_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            ClientProfileTabModified = true;
        }

        private void checkBoxCPPrintDebtorNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            ClientProfileTabModified = true;
        }

        private void checkBoxCPPrintRemark1_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            ClientProfileTabModified = true;
        }

        private void checkBoxCPPrintRemark2_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            ClientProfileTabModified = true;
        }

        private void checkBoxCPPrintTaxNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            ClientProfileTabModified = true;
        }

        /// <summary>
        /// The loyalty radio button handlers are empty, so choosing a loyalty mode neither enables
        /// Apply nor marks any tab.
        /// </summary>
        private void radioButtonLoyDisable_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void radioButtonLoyTransaction_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void radioButtonLoyTotal_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void radioButtonLoyTransactionTotal_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void checkBoxPrefEnterClientNumber_CheckedChanged_1(object sender, System.EventArgs e)
        {
            // The client number and client profile boxes mark the client profile tab here, even
            // though EnableDBTab also switches them.
            buttonApply.Enabled = true;
            ClientProfileTabModified = true;
        }
        private void checkBoxPrefClientProfile_CheckedChanged_1(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            ClientProfileTabModified = true;
        }

        private void checkBoxEFTCashDrawer_CheckedChanged_1(object sender, System.EventArgs e)
        {
            // The EFT cash drawer box marks the database settings tab.
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }

        private void radioButton1280960_CheckedChanged(object sender, System.EventArgs e)
        {
            // The screen size choice marks the general tab.
            buttonApply.Enabled = true;
            GeneralTabModified = true;
        }

        private void checkBoxUSSlipMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // US slip mode marks the advanced tab.
            buttonApply.Enabled = true;
            AdvancedTabModified = true;
        }

        private void radioButtonLoyTotalAmount_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void radioButtonLoyTransactionTotalAmount_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void checkBoxPrefAskForAnotherReceipt_CheckedChanged(object sender, System.EventArgs e)
        {
            // Asking for another receipt and hiding other terminals both mark the database
            // settings tab.
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }

        private void checkBoxPrefHideOtherTerminals_CheckedChanged(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            DBSettingsTabModified = true;
        }


    }
}
