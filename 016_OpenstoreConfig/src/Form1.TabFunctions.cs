/*
 * Provides the event handlers and helpers behind the configuration form's tabs. Most handlers
 * enable the Apply button and set the modified flag of the tab their control belongs to. The
 * format-text designer loads records into VirtualOSFormatText and draws a section as a 40-column
 * preview in richTextBoxDesign. When that box loses focus, the text is parsed back into records,
 * which are saved only when the database version is at least 14. The WinPrint helpers find an INI
 * file through the registry and convert margins between the file's units and the form's by the
 * factor 0.254; OpenDB is the shared connection step for every database loader.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Diagnostics;
using System.Drawing;

using System.IO;

using System.Collections.Concurrent;
using System.Globalization;

using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Cryptography;

using System.Text;
using System.Threading;
using System.Windows.Forms;

using System.Xml.Serialization;

using LORROLIO.OpenStore.OSRegistry;

using System.Data;
using System.Data.SqlClient;

using Microsoft.Win32;


namespace OpenstoreConfig
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        #region UnlockForm handler
        /// <summary>
        /// Shows the unlock dialog modally, then reads its flags. powerUser is tested before
        /// administrator, so if both are set the power-user role wins; if neither is set the role
        /// drops back to normal. LoadInfo runs after the role is assigned so the reloaded tabs
        /// reflect the new role.
        /// </summary>
        private void buttonUtilitiesUnlock_Click_1(object sender, EventArgs e)
        {
            UnlockForm unlockForm = new UnlockForm();

            unlockForm.ShowDialog();

            if (unlockForm.powerUser)
            {
                currentRole = role.ROLE_POWERUSER;
                LoadInfo();
                System.Windows.Forms.MessageBox.Show(this, resource.GetString("poweruser"));
                return;
            }

            if (unlockForm.administrator)
            {
                currentRole = role.ROLE_ADMINISTRATOR;
                LoadInfo();
                System.Windows.Forms.MessageBox.Show(this, resource.GetString("administrator"));
                return;
            }

            currentRole = role.ROLE_NORMAL;
            LoadInfo();
            System.Windows.Forms.MessageBox.Show(this, resource.GetString("normaluser"));
        }
        #endregion

        #region Checkbox Events

        /// <summary>
        /// This and each checkbox handler below it in this region do only two things: enable Apply
        /// and mark the database settings tab as modified.
        /// </summary>
        private void checkBoxEFTCashDrawer_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		private void checkBoxOnAccountCashdrawer_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

        private void checkBoxCreditnoteCashdrawer_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

        private void checkBoxOnApprovalCashdrawer_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

        private void checkBoxIsNeededEmployeeLogin_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

        private void checkBoxIsClientMandatory_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

        private void checkBoxOnApprovalEnabled_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

        private void checkBoxOnAccountIsClientMandatory_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

        private void checkBoxTenderCountCompact_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

        private void checkBoxRoundTotal_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}
		#endregion

		#region Company Design Tab functions

		/// <summary>
		/// Records load only when the connection opened and the version is 14 or higher. The
		/// changed flag is cleared in every case, even when nothing was loaded.
		/// </summary>
		private void LoadVirtualOSFormatText()
		{
			string server, database, username, password, source;
			bool trustedConnection = false;
			SqlConnection conn;
			int? DBversion;

			if(OpenDB(out server, out database, out username, out password, out trustedConnection, out conn, out source, out DBversion, out DBLoadedLocalViaIntegratedSecurity))
			{
				if(DBversion >= 14 && DBversion != null)
					VirtualOSFormatText.LoadRecordsFromDb(conn, -1);// -1 represents current language setting
			}

			OSFormatTextChanged = false;
		}

		/// <summary>
		/// Clears OSFormatTextChanged only when SaveRecordsToDb reports success, so a failed save
		/// leaves the edits marked as pending.
		/// </summary>
		private void SaveVirtualOSFormatText()
		{
            String server, database, username, password, source;
			bool trustedConnection = false;
			System.Data.SqlClient.SqlConnection conn;
			int? DBversion;

			if(OpenDB(out server, out database, out username, out password, out trustedConnection, out conn, out source, out DBversion, out DBLoadedLocalViaIntegratedSecurity))
			{
				if(DBversion >= 14 && DBversion != null)
					if(VirtualOSFormatText.SaveRecordsToDb(conn, -1))// -1 represents current language setting
						OSFormatTextChanged = false;
			}
		}

		/// <summary>
		/// The combo is emptied first, so repeated calls do not duplicate entries. Sections are
		/// looked up by the current thread culture's LCID, whereas loading and saving pass -1.
		/// </summary>
		private void LoadPossibleSections()
		{
			comboBoxSection.Items.Clear();
            string server, database, username, password, source;
			bool trustedConnection = false;
			System.Data.SqlClient.SqlConnection conn;
			int? DBversion;
			List<FormatTextItem> PossibleSections;

			if(OpenDB(out server, out database, out username, out password, out trustedConnection, out conn, out source, out DBversion, out DBLoadedLocalViaIntegratedSecurity))
				if(OSFormatText.GetPossibleSections(conn, System.Threading.Thread.CurrentThread.CurrentCulture.LCID, out PossibleSections))
					for(int i=0; i<PossibleSections.Count; i++)
						comboBoxSection.Items.Add(PossibleSections[i]);
		}

		/// <summary>
		/// Opens a connection and reads the schema version. The result is true only when the
		/// dbVersion query succeeds, and callers use conn and DBversion only in that case.
		/// </summary>
		private bool OpenDB(out string server, out string database, out string username, out string password, out bool trustedConnection, out SqlConnection conn, out string source, out int? DBversion, out bool DBLoadedLocalViaIntegratedSecurity)
		{
			// C# requires every out parameter to be assigned before any return, including the
			// early false return below.
			server = ""; database = ""; username = ""; password = "";
			trustedConnection = false;
			source = ""; conn = null; DBversion = null;
			DBLoadedLocalViaIntegratedSecurity = true;

			// When the registry holds no database information, the method returns false without
			// trying any connection.
			if(!OSRegistry.GetDatabaseInfo(out server, out database, out username, out password, out trustedConnection))
				return false;

			bool islocal = false;
			// A server name containing the local instance marker selects the other password for
			// the SQL-login fallback below.
			if(server.IndexOf(@"\LORROLIO", StringComparison.OrdinalIgnoreCase) > -1)
				islocal = true;

			String strSQL = "";
			bool dbOpened = true;

			try
			{
				//Create the connection string to the local database.
				source = "Connect Timeout=30;Server=" + server + ";Database=" + database + ";Integrated Security=true";
				//Open the database
				conn = new SqlConnection(source);
				conn.Open();
			}
			catch
			{
				dbOpened = false;
				// Records that integrated security did not work, so callers can tell which method
				// opened the database.
				DBLoadedLocalViaIntegratedSecurity = false;
			}

			if(!dbOpened)
			{
				try
				{
					// Fall back to the admin user, also on remote computers
					string login = "sa";
					// The second attempt uses SQL authentication with a fixed login; the password
					// depends on islocal.
					string pw = login + "PASSWORD_PLACEHOLDER";
					if(islocal)
						pw = login + "LOCAL_PASSWORD_PLACEHOLDER";
					source = "Connect Timeout=30;Server=" + server + ";Database=" + database + ";User ID=" + login + ";Password=" + pw;
					//Open the database
					conn = new SqlConnection(source);
					conn.Open();
				}
				catch(Exception eDb)
				{
					// If the fallback fails too, the client profile tab is disabled and the error
					// message is shown to the user.
					EnableClientProfileTab(false);
					dbOpened = false;
					MessageBox.Show(resource.GetString("databaseError1")+"\r\n"+"Message: " + eDb.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				dbOpened = true;
			}

			if(dbOpened)
			{
				try
				{
					// Check database version
					strSQL = "SELECT ParamName,ParamValue from OSParam WHERE ParamName='dbVersion'";
					System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(strSQL, conn);
					System.Data.SqlClient.SqlDataReader dr = myCommand.ExecuteReader();
					dr.Read();
					DBversion = Convert.ToInt32(dr[1].ToString(), NumberFormatInfo.InvariantInfo);
					dr.Close();
				}
				catch(Exception)
				{
					dbOpened = false;
				}
			}
			return dbOpened;
		}

		/// <summary>
		/// Rebuilds the preview of the selected section from its records. Each output line is built
		/// in a 40-space template, and a record flagged as a new line flushes the previous
		/// template.
		/// </summary>
		private void comboBoxSection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(comboBoxSection.SelectedItem == null)
				return;
			richTextBoxDesign.Text = "";
			List<OSFormatTextRecord> Records = VirtualOSFormatText.GetRecordsOfSection(((FormatTextItem)comboBoxSection.SelectedItem).Section);
			// Counts the records rendered so far, so the first new-line flag does not emit an
			// empty leading line.
			int TempNbr=0;
			string template = "                                        ";
			for(int i=0; i<Records.Count; i++)
			{
				string sLine = Records[i].FormatText;
				string sSection, sOther, sText, sVariable, sAlignment;
				int? iLineNbr, iPosition, iOther;
				bool bNewLine;
				if(FormatParser.GetAllValues(sLine, out sSection, out iLineNbr, out sOther, out sText, out sVariable, out sAlignment, out iPosition, out iOther, out bNewLine))
				{
					// Records with a section name are section headers, such as the record 0
					// written in richTextBoxDesign_Leave, and are not drawn.
					if(sSection == null)
					{
						// Because && binds tighter than ||, a record is drawn when it has no text
						// or when neither subgroup marker's last occurrence is at index 0;
						// subgroup marker lines are skipped.
						if(sText == null || sText.LastIndexOf("<SUBGROUP>") != 0 && sText.LastIndexOf("</SUBGROUP>") != 0)
						{
							if(bNewLine)
							{
								if(TempNbr > 0)
								{
									// Flushes the finished line with its trailing spaces removed.
									richTextBoxDesign.Text += template.TrimEnd((char[])null);
									richTextBoxDesign.Text += "\r\n";
								}
								template = "                                        ";
							}
							if(sText != null)
							{
								sText = sText.TrimEnd((char[])null);
								//Replace the text
								if(iPosition == null)
									iPosition = 0;
								try
								{
									// Overwrites the text's width at its position. Example:
									// "TOTAL:" (6 chars) at position 35 would need Remove(35,6)
									// past the end at 40, so the catch cuts at 35; the insert
									// gives 41 chars and the Substring keeps "TOTAL".
									template = template.Remove(iPosition.Value, sText.Length);
								}
								catch(Exception)
								{
									template = template.Remove(iPosition.Value);
								}
								template = template.Insert(iPosition.Value, sText);
								if(template.Length>40)
									template = template.Substring(0, 40);
							}
							else if(sVariable != null)
							{
								// A variable with no alignment defaults to Left. An alignment
								// outside Left, Right and HCenter leaves Pos at 0.
								if(sAlignment == null)
									sAlignment = "Left";
								string friendlyvariable = FormatParser.VariableNameToFriendly(sVariable, sAlignment);
								if(iPosition == null)
									iPosition = 0;
								// Example with a 5-char friendly name at position 20: Left starts
								// at 20, Right at 20-4 = 16 so the last character lands on 20, and
								// HCenter at 20-2 = 18.
								int Pos = 0;
								//The position describes where the left-most character will be placed:
								if(sAlignment == "Left")
									Pos = iPosition.Value;
								else if(sAlignment == "Right")
									Pos = iPosition.Value - (friendlyvariable.Length-1);
								else if(sAlignment == "HCenter")
									Pos = iPosition.Value - friendlyvariable.Length/2;

								// When the name fits within 40 columns, exactly its width is
								// removed; otherwise everything from Pos to column 40 is removed,
								// and the trim below restores 40 columns.
								if(Pos + friendlyvariable.Length <= 40)
									template = template.Remove(Pos, friendlyvariable.Length);
								else
									template = template.Remove(Pos, 40-Pos);
								template = template.Insert(Pos, friendlyvariable);
								if(template.Length>40)
									template = template.Substring(0, 40);
							}
							TempNbr++;
						}
					}
				}
			}
			// The last line is appended only if it is not blank, and it gets no trailing newline.
			if(template.TrimEnd((char[])null).Length > 0)
				richTextBoxDesign.Text += template.TrimEnd((char[])null);
			// Colouring runs once over the whole text after it is built.
			richTextBoxDesign.MakeColorSyntaxForAllText(richTextBoxDesign.Text);
		}

		/// <summary>
		/// Skipped while the box is being populated. The static _Paint flag is cleared around the
		/// current-line recolour and set again afterwards.
		/// </summary>
		private void richTextBoxDesign_TextChanged(object sender, System.EventArgs e)
		{
			if(richTextBoxDesign.populating)
				return;

			FlickerFreeRichEditTextBox._Paint = false;
			richTextBoxDesign.MakeColorSyntaxForCurrentLine();
			FlickerFreeRichEditTextBox._Paint = true;
		}

		/// <summary>
		/// This and each marker button below it append a tag to the selection and refocus the box.
		/// They then call the KeyDown handler with null arguments, which is enough because that
		/// handler reads neither argument and only marks the text as changed.
		/// </summary>
		private void buttonAM_Click(object sender, System.EventArgs e)
		{
			richTextBoxDesign.SelectedText += "<AM<";
			richTextBoxDesign.Focus();
			richTextBoxDesign_KeyDown(richTextBoxDesign, null);
		}

		private void buttonCN_Click(object sender, System.EventArgs e)
		{
			richTextBoxDesign.SelectedText += "<CN<";
			richTextBoxDesign.Focus();
			richTextBoxDesign_KeyDown(richTextBoxDesign, null);
		}

		private void buttonBN_Click(object sender, System.EventArgs e)
		{
			richTextBoxDesign.SelectedText += "<BN<";
			richTextBoxDesign.Focus();
			richTextBoxDesign_KeyDown(richTextBoxDesign, null);
		}

		private void buttonDN_Click(object sender, System.EventArgs e)
		{
			richTextBoxDesign.SelectedText += "<DN<";
			richTextBoxDesign.Focus();
			richTextBoxDesign_KeyDown(richTextBoxDesign, null);
		}

		private void buttonTN_Click(object sender, System.EventArgs e)
		{
			richTextBoxDesign.SelectedText += "<TN<";
			richTextBoxDesign.Focus();
			richTextBoxDesign_KeyDown(richTextBoxDesign, null);
		}

		private void buttonDT_Click(object sender, System.EventArgs e)
		{
			richTextBoxDesign.SelectedText += "<DT<";
			richTextBoxDesign.Focus();
			richTextBoxDesign_KeyDown(richTextBoxDesign, null);
		}

		private void buttonR1_Click(object sender, System.EventArgs e)
		{
			richTextBoxDesign.SelectedText += "<RA<";
			richTextBoxDesign.Focus();
			richTextBoxDesign_KeyDown(richTextBoxDesign, null);
		}

		private void buttonR2_Click(object sender, System.EventArgs e)
		{
			richTextBoxDesign.SelectedText += "<RB<";
			richTextBoxDesign.Focus();
			richTextBoxDesign_KeyDown(richTextBoxDesign, null);
		}

		private void buttonTA_Click(object sender, System.EventArgs e)
		{
			richTextBoxDesign.SelectedText += "<TA<";
			richTextBoxDesign.Focus();
			richTextBoxDesign_KeyDown(richTextBoxDesign, null);
		}

		private void buttonDE_Click(object sender, System.EventArgs e)
		{
			richTextBoxDesign.SelectedText += "<DE<";
			richTextBoxDesign.Focus();
			richTextBoxDesign_KeyDown(richTextBoxDesign, null);
		}

		/// <summary>
		/// Replaces the section's records with the parsed text. The section's records are deleted
		/// before parsing.
		/// </summary>
		private void richTextBoxDesign_Leave(object sender, System.EventArgs e)
		{
			if(comboBoxSection.SelectedItem == null)
				return;
			string section = ((FormatTextItem)comboBoxSection.SelectedItem).Section;
			VirtualOSFormatText.DeleteRecordsOfSection(section);
			ArrayList Records = null;
			if(FormatParser.Parse(richTextBoxDesign.Text, out Records))
			{
				// Record 0 carries the section name as its text; the preview treats it as a header
				// and skips it. Parsed lines follow from line number 1.
				OSFormatTextRecord rec = new OSFormatTextRecord();
				// Uses language -1, the same value that the load and save calls pass.
				rec.LanguageID = -1;
				rec.Section = section;
				rec.LineNumber = 0;
				rec.FormatText = section;
				VirtualOSFormatText.AddRecord(rec);

				for(int i=0; i<Records.Count; i++)
				{
					string record = Records[i].ToString();
					rec = new OSFormatTextRecord();
					rec.LanguageID = -1;
					rec.Section = section;
					rec.LineNumber = i+1;
					rec.FormatText = record;
					VirtualOSFormatText.AddRecord(rec);
				}
			}
		}

		/// <summary>
		/// Also reached directly from the marker buttons with a null KeyEventArgs.
		/// </summary>
		private void richTextBoxDesign_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			OSFormatTextChanged = true;
			buttonApply.Enabled = true;
		}

        private void buttonAskForSalesperson_Click(object sender, System.EventArgs e)
        {
            buttonApply.Enabled = true;
            AdvancedTabModified = true;
        }
		#endregion

		#region Printer Tab functions

        /// <summary>
        /// Mirrors the WinPrint line limit into the slip printer limit. Assigning a different Value
        /// raises that control's own ValueChanged.
        /// </summary>
        private void numericUpDownWinPrintMaxLines_ValueChanged(object sender, System.EventArgs e)
        {
            numericUpDownSlipPrinterMaxLines.Value = numericUpDownWinPrintMaxLines.Value;

            buttonApply.Enabled = true;
            PrinterSettingsTabModified = true;
        }
		#endregion

		#region Tender Tab functions
        /// <summary>
        /// Any edited tender cell marks the tender tab as modified.
        /// </summary>
        private void dataGridViewTenders_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			buttonApply.Enabled = true;
			TenderSettingsTabModified = true;
		}
		#endregion

		#region WinPrint Tab functions

		/// <summary>
		/// The three margin handlers mark the WinPrint tab as modified; SaveWinPrintIniFile reads
		/// their values when the file is written.
		/// </summary>
		private void numericUpDownLeftMargin_ValueChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			WinPrintSettingsTabModified = true;
		}

		private void numericUpDownTopMargin_ValueChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			WinPrintSettingsTabModified = true;
		}

		private void numericUpDownRightMargin_ValueChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			WinPrintSettingsTabModified = true;
		}
        #endregion

		private void checkBoxHeaderToSlip_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}
        private void checkBoxFooterToSlip_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		private void checkBoxCopyLastReceipt_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		private void checkBoxScanPercentage_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		/// <summary>
		/// Rewrites the WinPrint INI file with the form's margins. The first line may end in
		/// "Version = N]"; version 3 and above add a second header line. Each block holds path,
		/// port, speed, panel, top, left and right, then an extra line from version 3 and a bottom
		/// margin from version 4, followed by a separator line.
		/// </summary>
		private void SaveWinPrintIniFile()
		{
			// Read-out INI-file, modify, and write/save INI-file.
			RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\LORROLIO\LORROLIOWinPrint");
			string installpath = key.GetValue("InstallPath").ToString();

			installpath += "\\LORROLIOWinPrint.ini";
			
			if(!System.IO.File.Exists(installpath))
				return;

			key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\LORROLIO\OPOS2WinPrint");

			// This default path is used when the OPOS2WinPrint key is absent. The block whose path
			// matches it, ignoring case, is the one whose margins are replaced.
			string path = "c:\\winprint\\temp";

			if(key != null)
			{
				path = key.GetValue("Path").ToString();
			}
			
			string out_file = "";

			using (StreamReader srFile = System.IO.File.OpenText(installpath)) 
			{
				string s = srFile.ReadLine();
				out_file += s + "\r\n";

				// Without the marker the version is 2. Example: a first line ending "Version = 4]"
				// gives the text between the marker and the last ']', which is 4.
				int version = 2;
				int version_find = s.IndexOf("Version = ");
				if(version_find > -1)
				{
					int bracketend = s.LastIndexOf(']');
					int offset = version_find + "Version = ".Length;
					string version_str = s.Substring(offset, bracketend-offset);

					version = Convert.ToInt32(version_str);
				}

				if(version >= 3)
				{
					s = srFile.ReadLine();
					out_file += s + "\r\n";
				}	

				while(s != null) 
				{
					string paths = srFile.ReadLine();
					string port = srFile.ReadLine();
					string speed = srFile.ReadLine();
					string panel = srFile.ReadLine();
					string margin_top = srFile.ReadLine();
					string margin_left = srFile.ReadLine();
					string margin_right = srFile.ReadLine();
					string extra_line = "";
					string margin_bottom = "0";

					if(version >= 3)
						extra_line = srFile.ReadLine();

					if(version >= 4)
						margin_bottom = srFile.ReadLine();

					s = srFile.ReadLine();

					// A block is written back only if its separator line was read; a block that
					// ends at end of file is not copied into out_file.
					if(s != null)
					{
						if(paths.ToLower() == path.ToLower())
						{
                            decimal  topDecimalMargin = numericUpDownTopMargin.Value;
							// Each margin is rounded and then divided by 0.254. Example: 5 gives
							// 19.685, which Convert.ToInt32 rounds to 20; loading multiplies 20 by
							// 0.254 to get 5.08, which rounds back to 5.
							int topIntMargin = Convert.ToInt32(Math.Round(double.Parse(topDecimalMargin.ToString())) / 0.254);
							decimal leftDecimalMargin = numericUpDownLeftMargin.Value;
							int leftIntMargin = Convert.ToInt32(Math.Round(double.Parse(leftDecimalMargin.ToString())) / 0.254);
							decimal rightDecimalMargin = numericUpDownRightMargin.Value;
							int rightIntMargin = Convert.ToInt32(Math.Round(double.Parse(rightDecimalMargin.ToString())) / 0.254);
							decimal bottomDecimalMargin = numericUpDownBottomMargin.Value;
							int bottomIntMargin = Convert.ToInt32(Math.Round(double.Parse(bottomDecimalMargin.ToString())) / 0.254);
                            
							margin_top = topIntMargin.ToString();
							margin_left = leftIntMargin.ToString();
                            margin_right = rightIntMargin.ToString();
							margin_bottom = bottomIntMargin.ToString();
						}

						// The block is written in its original field order, and its separator is
						// written as an empty line.
						out_file += paths+"\r\n"+port+"\r\n"+speed+"\r\n"+panel+"\r\n"+margin_top+"\r\n"+margin_left+"\r\n"+margin_right+"\r\n";

						if(version >= 3)
							out_file += extra_line+"\r\n";

						if(version >= 4)
							out_file += margin_bottom+"\r\n";

						out_file += "\r\n";
					}
				}
				srFile.Close();
			}

			// CreateText truncates the file, so out_file has to hold the complete new contents.
			using (StreamWriter outfile = System.IO.File.CreateText(installpath))
			{
				outfile.Write(out_file);
				outfile.Close();
			}
		}

		/// <summary>
		/// Fills the margin boxes from the block whose path matches. A missing file or any
		/// exception disposes the WinPrint tab, removing it from the form.
		/// </summary>
		private void LoadWinPrintIniFile()
		{
			try
			{
				RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\LORROLIO\LORROLIOWinPrint");
				string installpath = key.GetValue("InstallPath").ToString();

				installpath += "\\LORROLIOWinPrint.ini";
			
				if(!System.IO.File.Exists(installpath))
				{
					tabPageWinPrint.Dispose();
					return;
				}

				key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\LORROLIO\OPOS2WinPrint");

				string path = "c:\\winprint\\temp";

				if(key != null)
				{
					path = key.GetValue("Path").ToString();
				}

				using (StreamReader srFile = System.IO.File.OpenText(installpath)) 
				{
					string s = srFile.ReadLine();

					int version = 2;
					int version_find = s.IndexOf("Version = ");
					if(version_find > -1)
					{
						int bracketend = s.LastIndexOf(']');
						int offset = version_find + "Version = ".Length;
						string version_str = s.Substring(offset, bracketend-offset);

						version = Convert.ToInt32(version_str);
					}

					if(version >= 3)
						s = srFile.ReadLine();

					while(s != null) 
					{
						string paths = srFile.ReadLine();
						string port = srFile.ReadLine();
						string speed = srFile.ReadLine();
						string panel = srFile.ReadLine();
						string margin_top = srFile.ReadLine();
						string margin_left = srFile.ReadLine();
						string margin_right = srFile.ReadLine();
						string margin_bottom = "0";

						// The version 3 extra line is read and dropped only to keep the field
						// positions aligned.
						if(version >= 3)
							srFile.ReadLine();

						if(version >= 4)
							margin_bottom = srFile.ReadLine();

						s = srFile.ReadLine();

						// The path is compared even for the last block, whose separator read
						// returned null.
						if(paths.ToLower() == path.ToLower())
						{
							double top = Double.Parse(margin_top) * 0.254;
							double left = Double.Parse(margin_left) * 0.254;
							double right = Double.Parse(margin_right) * 0.254;
							double bottom = Double.Parse(margin_bottom) * 0.254;

                            numericUpDownTopMargin.Value = (int)Math.Round(top);
							numericUpDownLeftMargin.Value = (int)Math.Round(left);
							numericUpDownRightMargin.Value = (int)Math.Round(right);
							numericUpDownBottomMargin.Value = (int)Math.Round(bottom);

							// Files older than version 4 have no bottom margin, so the bottom box
							// stays at the default 0 and is disabled.
							if(version < 4)
								numericUpDownBottomMargin.Enabled = false;

							break;
						}

					}
					srFile.Close();
				}
			}
			catch(Exception e)
			{
				tabPageWinPrint.Dispose();
				System.Diagnostics.Trace.WriteLine(e.Message);
			}
		}

		/// <summary>
		/// When client info is displayed, both blank-field options are disabled. When it is
		/// unchecked, email is always re-enabled, but postal code is re-enabled only when
		/// bAllowEditClientProfile is false.
		/// </summary>
		private void checkBoxDisplayClientInfo_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxDisplayClientInfo.Checked == true)
			{
				checkBoxBlankPostalCode.Enabled = false;
				checkBoxBlankEmail.Enabled = false;
			}
			else
			{
				if(bAllowEditClientProfile == false)
				{
					checkBoxBlankPostalCode.Enabled = true;
				}
				checkBoxBlankEmail.Enabled = true;
			}
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		/// <summary>
		/// Brings another process's main window forward: ShowWindowAsync with WS_SHOWNORMAL
		/// restores it, then SetForegroundWindow activates it.
		/// </summary>
		public static void HandleRunningInstance(Process instance)
		{
			ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
			SetForegroundWindow(instance.MainWindowHandle);
		}

		/// <summary>
		/// This and each loyalty handler below it mark the client profile tab as modified.
		/// </summary>
		private void textboxLoyaltyChequeBarCodeSale_TextChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		private void textboxLoyaltyChequeBarCodeReturn_TextChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		private void checkBoxLoyTransTotal_CheckedChanged(object sender, System.EventArgs e) {
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		private void checkBoxLoyTransValue_CheckedChanged(object sender, System.EventArgs e) {
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		private void checkBoxLoyTotalPoints_CheckedChanged(object sender, System.EventArgs e) {
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		private void checkBoxLoyTotalValue_CheckedChanged(object sender, System.EventArgs e) {
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		/// <summary>
		/// Gives the built-in Users group read and write access to an HKLM subkey. The SID is
		/// translated to an account name so the rule matches on localized systems.
		/// </summary>
		private void SetSecurityHKLMRegistryKey(string testKey)
		{
			RegistryKey rk = Registry.LocalMachine;

			//The SID MUST be BuiltinUsersSid or else it doesn't work!!!
			//For alternatives, check http://msdn.microsoft.com/en-us/library/system.security.principal.wellknownsidtype.aspx
			SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);

			NTAccount acct = sid.Translate (typeof(NTAccount)) as NTAccount ;

			string innsam = acct.ToString();

			// Users read and write the settings (values and subkeys); their permissions stay the administrators'.
			RegistryAccessRule rar = new RegistryAccessRule(innsam, RegistryRights.ReadKey | RegistryRights.WriteKey, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow);

			try
			{
				// The key is opened writable so its ACL can be replaced. A missing key yields
				// null, and the exception it causes is caught and traced.
				RegistryKey sk1 = rk.OpenSubKey(testKey, true);
            
				//Applying all new security
				//http://msdn.microsoft.com/en-us/library/system.security.accesscontrol.inheritanceflags.aspx

				RegistrySecurity registrySecurity = sk1.GetAccessControl();
				// Blocks inheritance from the parent and keeps the inherited rules as explicit
				// copies, so the rules below change only this key.
				registrySecurity.SetAccessRuleProtection(true, true);
				// RemoveAccessRuleAll drops every allow rule for the Users group whatever their
				// rights, before the read/write rule is added.
				registrySecurity.RemoveAccessRuleAll( new RegistryAccessRule(innsam, RegistryRights.ExecuteKey, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
				registrySecurity.AddAccessRule(rar);
				sk1.SetAccessControl(registrySecurity);

				sk1.Close();
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// This and each loyalty radio handler below it mark the client profile tab as modified.
		/// </summary>
		private void radioButtonLoyTransactionTotal_CheckedChanged_1(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		private void radioButtonLoyDisable_CheckedChanged_1(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		private void radioButtonLoyTransaction_CheckedChanged_1(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		private void radioButtonLoyTotal_CheckedChanged_1(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		private void radioButtonLoyTotalAmount_CheckedChanged_1(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		private void radioButtonLoyTransactionTotalAmount_CheckedChanged_1(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}


		#region Session Count Tab functions

		/// <summary>
		/// Each session-count radio clears the other when it becomes checked. Unchecking the other
		/// raises its handler, which only sets the same flags.
		/// </summary>
		private void radioButtonSessionCountTotal_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonSessionCountTotal.Checked == true)
			{
				radioButtonSessionCountDenom.Checked = false;
			}
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		private void radioButtonSessionCountDenom_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonSessionCountDenom.Checked == true)
			{
				radioButtonSessionCountTotal.Checked = false;
			}
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		/// <summary>
		/// Unchecking session count clears both radios and disables their group.
		/// </summary>
		private void checkBoxSessionCount_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxSessionCount.Checked == true)
			{
				groupBox6.Enabled = true;
			}
			else
			{
				radioButtonSessionCountDenom.Checked = false;
				radioButtonSessionCountTotal.Checked = false;
				groupBox6.Enabled = false;
			}
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		/// <summary>
		/// Marks the database settings tab as modified.
		/// </summary>
		private void numericUpDown4_ValueChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}
		#endregion

		#region Print Employee Tab functions

		/// <summary>
		/// The employee-print group is enabled or disabled by this checkbox only when the form's
		/// DBversion field is below 15.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{

            if (DBversion < 15)
            {
                if (checkBox1.Checked)
                {
                    groupBoxPrintEmployee.Enabled = true;
                }
                else
                {
                    radioButtonPrefPrintEmployeeFirstName.Checked = false;
                    radioButtonPrefPrintEmployeeFullName.Checked = false;
                    radioButtonPrefPrintEmployeeNumber.Checked = false;
                    groupBoxPrintEmployee.Enabled = false;
                }
            }

            buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		#endregion

		#region CSV Export Tab functions

		/// <summary>
		/// Marks the database settings tab as modified.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DBSettingsTabModified = true;
		}

		#endregion

		#region End-Of-Day Page options

		/// <summary>
		/// Marks the client profile tab as modified.
		/// </summary>
		private void checkBoxCPEmail_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			ClientProfileTabModified = true;
		}

		#endregion

		private void textBoxMerchantID_Leave(object sender, EventArgs e)
		{
			// Converts the merchant ID to upper case when focus leaves the box.
			textBoxMerchantID.Text = textBoxMerchantID.Text.ToUpper();
		}

		/// <summary>
		/// These three helpers set the Progress form's caption, bar value and visibility. The bar
		/// value must lie between the bar's Minimum and Maximum, or setting it throws.
		/// </summary>
		public void SetProgressText(string text)
		{
			Progress.Text = text;
		}

		public void SetProgressValue(int val)
		{
			Progress.progressBar1.Value = val;
		}

		public void SetProgressVisible(bool vis)
		{
			Progress.Visible = vis;
		}

		/// <summary>
		/// Marks the third-party settings tab as modified.
		/// </summary>
		private void textBoxDealerNumber_TextChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			ThirdPartySettingsTabModified = true;
		}

		/// <summary>
		/// Marks the third-party settings tab as modified.
		/// </summary>
		private void textBoxCleanCashCOM_TextChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			ThirdPartySettingsTabModified = true;
		}

		// The other third-party fields (FreeBees, Fashion cheque, OBDAVIO, Valrilix) mark the same tab.
		private void thirdPartySetting_Changed(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			ThirdPartySettingsTabModified = true;
		}

		// Only the "other" URL type takes a URL, so the URL box opens and closes with it, as at load.
		private void radioButtonFBOther_CheckedChanged(object sender, EventArgs e)
		{
			textBoxURL.Enabled = radioButtonFBOther.Checked;
			thirdPartySetting_Changed(sender, e);
		}

		private void textBoxDealerNumber_Validated(object sender, EventArgs e)
		{
			// A single "-" is accepted. Any other text must be exactly 11 characters; otherwise
			// the box turns light green, takes focus back and correctMask is set to false.
			if(textBoxDealerNumber.Text.Trim() == "-")
			{
				textBoxDealerNumber.BackColor = System.Drawing.Color.White;
				correctMask = true;
			}
			else if(textBoxDealerNumber.Text.Length != 11)
			{
				textBoxDealerNumber.BackColor = System.Drawing.Color.LightGreen;
				textBoxDealerNumber.Focus();
				correctMask = false;
			}
			else
			{
				textBoxDealerNumber.BackColor = System.Drawing.Color.White;
				correctMask = true;
			}
		}

	    #region Monitor Display functions
		/// <summary>
		/// The monitor display group follows the checkbox, and the devices tab is marked as
		/// modified.
		/// </summary>
		private void checkBoxEnableMonitorDisplay_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBoxEnableMonitorDisplay.Checked == true)
			{
				groupBoxMonitorDisplay.Enabled = true;
			}
			else
			{
				groupBoxMonitorDisplay.Enabled = false;
			}
			buttonApply.Enabled = true;
			DevicesTabModified = true;
		}

		// Index 3 is the only location that uses the custom top, left, width and height boxes, so
		// they open with it and close for every other choice, as at load.
		private void comboBoxDisplayLocation_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool custom = comboBoxDisplayLocation.SelectedIndex == 3;
			textBoxTop.Enabled = custom;
			textBoxLeft.Enabled = custom;
			textBoxWidth.Enabled = custom;
			textBoxHeight.Enabled = custom;
			// Then runs the cash drawer combo's handler with the same arguments.
			comboBoxCashDrawer_SelectedIndexChanged(sender, e);
		}


		/// <summary>
		/// The chosen colour is applied to the button and the three preview labels. Apply is
		/// enabled even when the dialog is cancelled.
		/// </summary>
		private void buttonDisplayBGColor_Click(object sender, EventArgs e)
		{
			if(colorDialog1.ShowDialog() == DialogResult.OK)
			{
				buttonDisplayBGColor.BackColor = colorDialog1.Color;
				testlabel.BackColor = buttonDisplayBGColor.BackColor;
				Testlabel2.BackColor = buttonDisplayBGColor.BackColor;
				Testlabel3.BackColor = buttonDisplayBGColor.BackColor;
			}
			buttonApply.Enabled = true;
			DevicesTabModified = true;
		}

		/// <summary>
		/// Works like the background handler, but sets the labels' foreground colour.
		/// </summary>
		private void buttonDisplayFGColor_Click(object sender, EventArgs e)
		{
			if(colorDialog1.ShowDialog() == DialogResult.OK)
			{
				buttonDisplayFGColor.BackColor = colorDialog1.Color;
				testlabel.ForeColor = buttonDisplayFGColor.BackColor;
				Testlabel2.ForeColor = buttonDisplayFGColor.BackColor;
				Testlabel3.ForeColor = buttonDisplayFGColor.BackColor;
			}
			buttonApply.Enabled = true;
			DevicesTabModified = true;
		}

		#endregion
	}
}
