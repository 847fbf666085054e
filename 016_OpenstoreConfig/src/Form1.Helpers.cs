/*
 * Partial Form1 logic that edits the local hosts file, finds and selects entries in list and combo
 * controls, fills device driver combos from the registry, and loads imported settings into the
 * form's controls. Most event handlers here do the same two things: they enable buttonApply and
 * set one per-tab modified flag (General, Devices, PrinterSettings or Advanced). The Import
 * methods take a registry or setting name and set the matching control, and they ignore names they
 * do not know. Device combos must be filled by FillDeviceCombo before ImportDevice runs, because
 * selection only matches items already in the list.
 */
using System;
using System.IO;
using System.Text;


using System.Data.SqlClient;
using System.Data;

using System.Resources;

using System.Windows.Forms;
using Microsoft.Win32;

using System.Xml.Serialization;
using System.Xml.Schema;



namespace OpenstoreConfig
{
	public partial class Form1 : Form
	{
		#region HOSTFILE
		/// <summary>
		/// Copies the hosts file line by line into a temp file in the same folder. Lines containing
		/// the host name are kept only when xrc is true. If xrc is true and no such line existed,
		/// an entry is added. The temp file then replaces hosts and is deleted. Every exception is
		/// swallowed, so the caller gets no signal that the edit failed.
		/// </summary>
		private void EditHostTable(bool xrc)
		{   
            //Modify data from local hosts file
			try
			{
				// The path is built from SystemDirectory, so it points at the system
				// drivers\etc\hosts file on the machine running the tool.
				using (StreamReader r = File.OpenText(System.Environment.SystemDirectory + "\\drivers\\etc\\hosts"))
				{
					using (StreamWriter w = new StreamWriter(System.Environment.SystemDirectory + "\\drivers\\etc\\hosts-acatemp"))
					{
						string strLine;
						bool gotRecord=false;
						while ((strLine = r.ReadLine()) != null) 
						{
							// This is a substring match, so any line mentioning the name counts,
							// commented-out lines included. For example, with xrc false, every
							// such line is dropped from the copy.
							if (strLine.IndexOf("www.loyaltysite.example") > -1)
							{
								// Recording the match stops a second entry from being appended
								// below when one is already present.
								gotRecord=true;
								if (xrc) w.WriteLine(strLine);
							}
							else 
							{
								w.WriteLine(strLine);
							}
						}

						//Then we need to write altered file to local hosts file
						if(!gotRecord)
						{
							//We need to uppdate the hostfile to point to the correct IP address
							if (xrc)
								w.WriteLine("10.233.25.78 www.loyaltysite.example\n");//for testing
						}
						// These calls flush and close both streams. The File.Copy below runs only
						// after the using blocks have ended.
						r.Close();
						w.Close();
					}
				}

				// The overwrite flag true lets the temp file replace the existing hosts file.
				File.Copy(System.Environment.SystemDirectory + "\\drivers\\etc\\hosts-acatemp",
							System.Environment.SystemDirectory + "\\drivers\\etc\\hosts",true);

				File.Delete(System.Environment.SystemDirectory + "\\drivers\\etc\\hosts-acatemp");
			}
			catch (Exception) {}
		}
		#endregion HOSTFILE

		
		#region Helper routines


		#region FindDataInCheckedListBox
		// Returns item nr or -1 if not found
		private int FindDataInCheckedListBox(CheckedListBox box, int data)
		{
			// Scans linearly and returns the index of the first item whose DualItem.data equals
			// data. Every item must be a DualItem, or the cast throws.
			int c = box.Items.Count;

			for (int i = 0; i < c; ++i)
			{
				DualItem d = (DualItem)box.Items[i];

				if (d.data == data) 
				{
					return i;
				}
			}

			return -1;
		} 
		#endregion FindDataInCheckedListBox


		#region SelectTextInCombo
		/// <summary>
		/// Index 0 is set first so that text with no match falls back to the first entry. The loop
		/// does not break, so with duplicate texts the last match wins. The == comparison is
		/// case-sensitive, and an empty combo throws on the first assignment.
		/// </summary>
		private void SelectTextInCombo(ComboBox box, string text)
		{
			box.SelectedIndex = 0;

			int c = box.Items.Count;

			for (int i = 0; i < c; ++i)
			{
				if (box.Items[i].ToString() == text)
				{
					box.SelectedIndex = i;
				}
			}
		} 
		#endregion SelectTextInCombo


		#region FillDeviceCombo
		/// <summary>
		/// Reads the stored ProgID from the device's OPOS registry key on remoteMachineName. It
		/// then lists the localized "none" text followed by the installed drivers, and selects the
		/// stored one. If the key is missing, OpenSubKey returns null and the exception is caught,
		/// so "none" at index 0 stays selected.
		/// </summary>
		private void FillDeviceCombo(ComboBox box, string deviceName, string driverName)
		{
            RegistryKey rk = LORROLIO.OpenStore.OSRegistry.OSRegistry.OpenBaseKey(RegistryHive.LocalMachine, remoteMachineName);
			
            box.Items.Clear();

			string driverSelected = "";

			try
			{
				driverSelected = (string)rk.OpenSubKey("SOFTWARE\\LORROLIO\\POSDevices\\" + deviceName + "\\OPOS").GetValue("ProgID");
			}
			catch (Exception) { }

			// Keeping "none" at index 0 means SelectTextInCombo's fallback shows no driver rather
			// than an arbitrary one.
			box.Items.Add(resource.GetString("comboTextNone"));

			string[] s = GetOPOSDriversForDevice(driverName);

			foreach (string d in s) 
				box.Items.Add(d);

			SelectTextInCombo(box, driverSelected);
		} 
		#endregion FillDeviceCombo


		#region GetTenderRow
		/// <summary>
		/// Returns the first row whose first cell text matches FindTenderName ignoring case, or
		/// null if none does. A row whose first cell value is null throws on ToString.
		/// </summary>
		private DataGridViewRow GetTenderRow (string FindTenderName)
		{
			foreach (DataGridViewRow dgv in dataGridViewTenders.Rows)
			{
				string tender = dgv.Cells[0].Value.ToString();

				// ToLower uses the current culture for this case-insensitive comparison.
				if (tender.ToLower() == FindTenderName.ToLower())
				{
					return dgv;
				}
			}

			return null;
		}
		#endregion GetTenderRow


		#endregion Helper routines


		#region printersettings
		private void numericUpDownSlipPrinterMaxLines_ValueChanged(object sender, EventArgs e)
		{
			// The slip printer's max-lines value is mirrored into the Windows print max-lines
			// control.
			numericUpDownWinPrintMaxLines.Value = numericUpDownSlipPrinterMaxLines.Value;
			buttonApply.Enabled = true;
			PrinterSettingsTabModified = true;
		}

		private void numericUpDownSlipXOffset_ValueChanged(object sender, EventArgs e)
		{
			// Keeps the X offset at least two below chars per line. For example, with 40 chars per
			// line, an offset of 39 gives 40 >= 40, so the offset becomes 38. Setting Value raises
			// this handler again, but 38 + 1 < 40, so it does not repeat.
			if (numericUpDownSlipXOffset.Value + 1 >= numericUpDownCharsPerLine.Value)
			{
				numericUpDownSlipXOffset.Value = numericUpDownCharsPerLine.Value - 2;

				// When chars per line is below 2, the subtraction goes negative, so the offset is
				// clamped to 0.
				if (numericUpDownSlipXOffset.Value < 0)
					numericUpDownSlipXOffset.Value = 0;
			}

			buttonApply.Enabled = true;
			PrinterSettingsTabModified = true;
		}

		private void numericUpDownSlipYOffset_ValueChanged(object sender, EventArgs e)
		{
			// Same rule as the X offset, but against max lines. With 30 max lines, an offset of 29
			// becomes 28.
			if (numericUpDownSlipYOffset.Value + 1 >= numericUpDownSlipPrinterMaxLines.Value)
			{
				numericUpDownSlipYOffset.Value = numericUpDownSlipPrinterMaxLines.Value - 2;

				if (numericUpDownSlipYOffset.Value < 0)
					numericUpDownSlipYOffset.Value = 0;
			}

			buttonApply.Enabled = true;
			PrinterSettingsTabModified = true;
		}

		private void numericUpDownSlipInsertAlert_ValueChanged(object sender, EventArgs e)
		{

			buttonApply.Enabled = true;
			PrinterSettingsTabModified = true;
		}

		private void numericUpDownErrorAlert_ValueChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			PrinterSettingsTabModified = true;
		}
		#endregion
		

		#region misc
		/// <summary>
		/// CreateSubKey opens the device's OPOS service key or creates it if absent. So a device
		/// with no drivers yields an empty array rather than null, and the call needs write access
		/// to the registry.
		/// </summary>
		private string[] GetOPOSDriversForDevice(string deviceName)
		{
			RegistryKey rk = LORROLIO.OpenStore.OSRegistry.OSRegistry.OpenBaseKey(RegistryHive.LocalMachine, remoteMachineName);
			
			RegistryKey driverKey = rk.CreateSubKey("SOFTWARE\\OLEforRetail\\ServiceOPOS\\" + deviceName);

			return driverKey.GetSubKeyNames();
		}
		#endregion
		

		#region Devices
		/// <summary>
		/// Changing any device driver combo only marks the Devices tab dirty. The chosen value is
		/// read elsewhere.
		/// </summary>
		private void comboBoxCashDrawer_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DevicesTabModified = true;
		}

		private void comboBoxLineDisplay_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DevicesTabModified = true;
		}

		private void comboBoxReceiptPrinter_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DevicesTabModified = true;
		}

		private void comboBoxSlipPrinter_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			DevicesTabModified = true;
		}
		#endregion
		

		#region General
		private void comboBoxCountry_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			GeneralTabModified = true;
		}

		#region Languages
		/// <summary>
		/// Does nothing for the top item (0) or when nothing is selected (-1). The check state is
		/// saved first because RemoveAt and Insert lose it. For example, item 2 moves to index 1,
		/// keeping its check state and the selection.
		/// </summary>
		private void buttonMoveLanguageLineUp_Click(object sender, EventArgs e)
		{
			int item = checkedListBoxLanguageOrder.SelectedIndex;

			if (item < 1)
				return;

			DualItem d = (DualItem)checkedListBoxLanguageOrder.Items[item];
			CheckState chs = checkedListBoxLanguageOrder.GetItemCheckState(item);

			checkedListBoxLanguageOrder.Items.RemoveAt(item);
			checkedListBoxLanguageOrder.Items.Insert(item - 1, d);
			
			checkedListBoxLanguageOrder.SetItemCheckState(item - 1, chs);
			checkedListBoxLanguageOrder.SelectedIndex = item - 1;
			checkedListBoxLanguageOrder.Focus();

			buttonApply.Enabled = true;
			GeneralTabModified = true;
		}

		private void buttonMoveLanguageLineDown_Click(object sender, EventArgs e)
		{
			int item = checkedListBoxLanguageOrder.SelectedIndex;

			// Count - 2 is the last index that can still move down. With 5 items, index 4 returns
			// unchanged.
			if (item < 0 || item > checkedListBoxLanguageOrder.Items.Count - 2)
				return;

			DualItem d = (DualItem)checkedListBoxLanguageOrder.Items[item];
			CheckState chs = checkedListBoxLanguageOrder.GetItemCheckState(item);

			checkedListBoxLanguageOrder.Items.RemoveAt(item);
			checkedListBoxLanguageOrder.Items.Insert(item + 1, d);

			checkedListBoxLanguageOrder.SetItemCheckState(item + 1, chs);
			checkedListBoxLanguageOrder.SelectedIndex = item + 1;
			checkedListBoxLanguageOrder.Focus();

			buttonApply.Enabled = true;
			GeneralTabModified = true;
		}

		/// <summary>
		/// ItemCheck is raised before the check state changes. The SetItemCheckState calls in the
		/// move handlers also raise it.
		/// </summary>
		private void checkedListBoxLanguageOrder_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			buttonApply.Enabled = true;
			GeneralTabModified = true;
		}
		#endregion

		#region Screen resolution
		/// <summary>
		/// The resolution radio buttons only mark the General tab dirty. CheckedChanged fires both
		/// for the button being cleared and for the one being set.
		/// </summary>
		private void radioButtonFullScreen_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			GeneralTabModified = true;
		}

		private void radioButton640480_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			GeneralTabModified = true;
		}

		private void radioButton800600_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			GeneralTabModified = true;
		}

		private void radioButton1024768_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			GeneralTabModified = true;
		}

		private void radioButton1152864_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			GeneralTabModified = true;
		}
		#endregion
		#endregion
		

		#region Advanced tab things
		/// <summary>
		/// Each Advanced tab checkbox handler only enables Apply and sets AdvancedTabModified.
		/// </summary>
		private void checkBoxAuthorizedSignature_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}

		private void checkBoxEditClientProfile_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}

		private void checkBoxLayaway_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}

		private void checkBoxNSFPayment_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}

		private void checkBoxTaxModify_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}

		private void checkBoxTrainingMode_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}

		private void checkBoxUnkownBillNumbers_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}

		#region PITPOS
		// Is changing PITPOS allowed?

		private bool IsPITPOSChangeAllowed()
		{
			// The checkbox is disabled up front and is enabled again only when the check below
			// succeeds. Any thrown error leaves it disabled and returns false.
			checkBoxPITPOS.Enabled = false;

			try
			{
				// The connection string is assembled from the database fields currently on the
				// form, so it reflects unsaved edits.
				string ConnectionString = "Connect Timeout=30;" +
					"Server=" + textBoxDbServer.Text + ";" + 
					"Database=" + textBoxDbName.Text;
	
				// Integrated security is used in place of the user ID and password fields when its
				// checkbox is set.
				if (checkBoxDbIntegratedAuthentication.Checked)
					ConnectionString += ";Integrated Security=true";
				else
					ConnectionString += ";" +
						"User ID=" + textBoxDbUsername.Text + ";" +
						"Password=" + textBoxDbPassword.Text;

				SqlConnection DB = new SqlConnection(ConnectionString);
				DB.Open();
			
				string sqlString = "SELECT * FROM OSSystemId";

                SqlCommand Cmd = new SqlCommand(sqlString, DB);

                SqlDataReader dr = Cmd.ExecuteReader();

				// A change is allowed only when OSSystemId has no rows. If any row exists, the
				// method falls through to return false.
				if (!dr.Read())
				{
					checkBoxPITPOS.Enabled = true;
					return true;
				}

				DB.Close();
			}
			catch (Exception e)
			{
				checkBoxPITPOS.Enabled = false;
				// The full exception text is logged under the method name. The user is not shown a
				// message.
				Log("IsPITPOSChangeAllowed", "Cannot get info from DB: " + e.ToString());
			}
		
			return false;
		}

		private void checkBoxPITPOS_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		} 
		#endregion


		private void checkBoxDebug_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply.Enabled = true;
			AdvancedTabModified = true;
		}
		

		#endregion


		#region Importing from registry
		#region ImportDevice
		/// <summary>
		/// Maps a registry device name to its driver combo and selects the matching driver text.
		/// Names outside the four listed are ignored.
		/// </summary>
		private void ImportDevice(string name, string driver)
		{
			switch (name)
			{
				case "CashDrawer":
					SelectTextInCombo(comboBoxCashDrawer, driver);
					break;
				case "LineDisplay":
					SelectTextInCombo(comboBoxLineDisplay, driver);
					break;
				case "ReceiptPrinter":
					SelectTextInCombo(comboBoxReceiptPrinter, driver);
					break;
				case "SlipPrinter":
					SelectTextInCombo(comboBoxSlipPrinter, driver);
					break;
			}
		} 
		#endregion
		#endregion


		#region Importing from registry

		#region ImportAsyncMode
		/// <summary>
		/// Stored value 0 selects auto, 1 selects on and 2 selects off. Any other value leaves the
		/// radio buttons as they were.
		/// </summary>
		private void ImportAsyncMode(int val)
		{
			switch (val)
			{
				case 0: radioButtonAsyncAuto.Checked = true; break;
				case 1: radioButtonAsyncOn.Checked = true; break;
				case 2: radioButtonAsyncOff.Checked = true; break;
			}
		}
		#endregion


		#region ImportDefine
		/// <summary>
		/// Defines named LORROLIO_NO_ are negative flags, so a defined one unchecks its feature
		/// checkbox. The PITPOS, DEBUG and ask-for-salesperson defines map directly.
		/// </summary>
		private void ImportDefine(string defineName, bool defined)
		{
			switch (defineName)
			{
				case "LORROLIO_NO_AUTHORIZEDSIGNATURE":
					checkBoxAuthorizedSignature.Checked = !defined;
					break;
				case "LORROLIO_NO_EDITCLIENTPROFILE":
					checkBoxEditClientProfile.Checked = !defined;
					break;
				case "LORROLIO_NO_LAYAWAY":
					checkBoxLayaway.Checked = !defined;
					break;
				case "LORROLIO_NO_NSFPAYMENT":
					checkBoxNSFPayment.Checked = !defined;
					break;
				case "LORROLIO_NO_TAXMODIFY":
					checkBoxTaxModify.Checked = !defined;
					break;
				case "LORROLIO_NO_TRAININGMODE":
					checkBoxTrainingMode.Checked = !defined;
					break;
				case "LORROLIO_NO_SLIPPRINTER":
					// This negative slip-printer define drives the US slip mode checkbox.
					checkBoxUSSlipMode.Checked = !defined;
					break;
				case "LORROLIO_NO_UNKNOWNBILLNUMBERS":
					checkBoxUnkownBillNumbers.Checked = !defined;
					break;
				case "LORROLIO_PITPOS":
					// PITPOS is applied only when IsPITPOSChangeAllowed succeeds. That call opens
					// a database connection and also sets whether the checkbox is enabled.
					if (IsPITPOSChangeAllowed())
						checkBoxPITPOS.Checked = defined;

					break;
				case "DEBUG":
					checkBoxDebug.Checked = defined;
					break;
				case "LORROLIO_ASKFORSALESPERSON":
					checkBoxAskForSalesperson.Checked = defined;
					break;
			}
		}
		#endregion ImportDefine


		#region ImportOSParam
		/// <summary>
		/// Each known parameter name sets its checkbox to the defined flag directly. Unknown names
		/// change nothing.
		/// </summary>
		private void ImportOSParam(string defineName, bool defined)
		{
			switch (defineName)
			{
				case "EnterClientNumber":
					checkBoxPrefEnterClientNumber.Checked = defined;
					break;
				case "PaidInOutCompany":
					checkBoxPrefPaidInOutCompany.Checked = defined;
					break;
				case "PaidInOutTax":
					checkBoxPrefPaidInOutTax.Checked = defined;
					break;
				case "ClientProfile":
					checkBoxPrefClientProfile.Checked = defined;
					break;
				case "OnAccountStoreCopy":
					checkBoxPrefOnAccountStoreCopy.Checked = defined;
					break;
				case "OnApprovalStoreCopy":
					checkBoxPrefOnApprovalStoreCopy.Checked = defined;
					break;
				case "PrintStoreCopy":
					checkBoxPrefPrintStoreCopy.Checked = defined;
					break;
				case "AskClientInfoWithReturn":
					checkBoxReturnClientInfo.Checked = defined;
					break;
				case "PrintYouSaved":
					checkBoxPrefPrintYouSaved.Checked = defined;
					break;
				case "TotaalVanVoor":
					checkBoxVanVoor.Checked = defined;
					break;
				case "SuppressDiscount":
					checkBoxSurpressDiscount.Checked = defined;
					break;
				case "PrintLastReceipt":
					checkBoxCopyLastReceipt.Checked = defined;
					break;
				case "HideOtherTerminals":
					checkBoxPrefHideOtherTerminals.Checked = defined;
					break;
				case "IsNeededEmployeeLogin":
					checkBoxIsNeededEmployeeLogin.Checked = defined;
					break;
				case "PanickButton":
					checkBoxOpenDrawer.Checked = defined;
					break;
				case "OnApprovalClientMandatory":
					checkBoxOnApprovalIsClientMandatory.Checked = defined;
					break;
				case "OnAccountIsClientMandatory":
					checkBoxOnAccountIsClientMandatory.Checked = defined;
					break;
				case "EBGEnabled":
					checkBoxEBG.Checked = defined;
					break;
				case "TenderCountCompact":
					checkBoxTenderCountCompact.Checked = defined;
					break;
				case "XZReport":
					checkBoxXZReport.Checked = defined;
					break;
				case "RoundTotal":
					checkBoxRoundTotal.Checked = defined;
					break;
				case "UsePrePrintedGiftCertificate":
					checkBox2.Checked = defined;
					break;
				case "AnalyseInfo":
					checkBoxScanPercentage.Checked = defined;
					break;
				case "OnApprovalEnabled":
					checkBoxOnApprovalEnabled.Checked = defined;
					break;
				case "KeyPadEnabled":
					checkBoxKeyPadEnabled.Checked = defined;
					break;
				case "HeaderToSlip":
					checkBoxHeaderToSlip.Checked = defined;
					break;
				case "FooterToSlip":
					checkBoxFooterToSlip.Checked = defined;
					break;
				case "CopyToSlip":
					checkBoxCopyToSlip.Checked = defined;
					break;
				case "CompatibilityModeEFTPayment":
					checkBoxCompEFT.Checked = defined;
					break;
				case "ClientHistoryEnabled":
					checkBoxClientHistory.Checked = defined;
					break;				
			}
		}
		#endregion


		#region ImportOESIParam
		/// <summary>
		/// Only the OSC web server id is recognized, and its value fills the server text box.
		/// </summary>
		private void ImportOESIParam(string id, string val)
		{
			switch (id)
			{
				case "OESI_OSCWWWServer":
					textBoxAdvOSCIP.Text = val;
					break;
			}
		}
		#endregion


		#region ImportOSTender
		/// <summary>
		/// Tender names set the EFT card-type checkboxes and the per-tender cash-drawer checkboxes
		/// directly from the defined flag.
		/// </summary>
		private void ImportOSTender(string defineName, bool defined)
		{
			switch (defineName)
			{
				case "AmericanExpress":
					checkBoxPrefEFTAmericanExpress.Checked = defined;
					break;
				case "ChipknipChipperEtc":
					checkBoxPrefEFTChipknipChipperEtc.Checked = defined;
					break;
				case "CreditCard":
					checkBoxPrefEFTCreditcard.Checked = defined;
					break;
				case "DinersClub":
					checkBoxPrefEFTDinersClub.Checked = defined;
					break;
				case "EDCMaestro":
					checkBoxPrefEFTEDCMaestro.Checked = defined;
					break;
				case "EurocardMastercard":
					checkBoxPrefEFTEurocardMastercard.Checked = defined;
					break;
				case "Visa":
					checkBoxPrefEFTVisa.Checked = defined;
					break;
				case "CashdrawerEFT":
					checkBoxEFTCashDrawer.Checked = defined;
					break;
				case "CashdrawerCC":
					checkBoxCCCashDrawer.Checked = defined;
					break;
				case "CashdrawerCreditnote":
					checkBoxCreditnoteCashdrawer.Checked = defined;
					break;
				case "CashdrawerOnAccount":
					checkBoxOnAccountCashdrawer.Checked = defined;
					break;
				case "CashdrawerOnApproval":
					checkBoxOnApprovalCashdrawer.Checked = defined;
					break;
			}
		}
		#endregion
		#endregion
	}
}
