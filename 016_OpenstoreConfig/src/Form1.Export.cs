/*
 * Builds an XML settings file from the current state of the form's controls and saves it to the
 * given path. Export first checks whether the path is the backup file in the application folder.
 * If it is, the selection dialog is skipped and every section is written; otherwise the items
 * ticked in ExportForm2 decide which sections and values appear. Each section is a child of the
 * root config element, filled through small writers such as ExportOSParam, ExportDefine and
 * ExportOSTender, and most values are preceded by an XML comment explaining them. The file always
 * ends with an action element holding importall, and it is saved only after every section is
 * built.
 */
#region

using System;
using System.Windows.Forms;
using System.Xml;

using LORROLIO.OpenStore.OSRegistry;

#endregion

namespace OpenstoreConfig
{
	public partial class Form1 : Form
	{
		#region Export methods
		/// <summary>
		/// Writes the settings file at filePath. Nothing is written if the user cancels the dialog.
		/// An exception while reading a control or parsing a value also leaves the target file
		/// untouched, because Save is the very last step.
		/// </summary>
		public void Export(string filePath)
		{
			// eMode marks a full backup export. It bypasses the dialog and, through the trailing
			// "|| eMode" in most conditions below, forces values in regardless of the selection
			// list or whether their control is enabled.
			bool eMode = false;
			string thisMachinePath = "";
			OSRegistry.GetOpenStoreAppPath(out thisMachinePath);
			// The backup path is the application folder from the registry plus "backup.xml". The
			// comparison below lowercases both sides, so "C:\App\Backup.XML" matches
			// "c:\app\backup.xml". Other spellings of the same location, such as relative paths or
			// forward slashes, do not match.
			string backupPath = thisMachinePath + "\\" + "backup.xml";
			if (filePath.ToLower() == backupPath.ToLower())
			{
				eMode = true;
			}
			// The dialog is created in both modes because its selectedItems list is evaluated in
			// the conditions below, even in backup mode where it is never shown.
			ExportForm2 m = new ExportForm2();
			if (!eMode)
			{
				// Only Cancel aborts; any other result proceeds with whatever items the user
				// ticked.
				if (m.ShowDialog(this) == DialogResult.Cancel)
				{
					return;
				}
			}
			
			// The wait cursor is set only after the dialog closes, so it shows while the document
			// is built, not while the user is choosing items.
			Cursor.Current = Cursors.WaitCursor;
			// LoadInfo runs after the dialog and before any control or DBversion is read, so the
			// exported values are the ones the form holds after it returns.
			LoadInfo();

			XmlDocument xmldoc = new XmlDocument();
			XmlDeclaration xmldec = xmldoc.CreateXmlDeclaration("1.0", null, null);
			xmldoc.AppendChild(xmldec);
			XmlElement rootnode = xmldoc.CreateElement("config");
			// The root carries a format version attribute separate from the database version
			// element written below.
			rootnode.SetAttribute("version", "1.1");
			xmldoc.AppendChild(rootnode);

			// Using rootnode as the reference places this descriptive comment between the XML
			// declaration and the config element.
			xmldoc.InsertBefore(xmldoc.CreateComment("OpenStore config import/export file"), rootnode);

			// e holds the current section element and e2 the current value element. Both are
			// reassigned section by section, and e2 also serves as the section holder for the
			// print and per-tender sections near the end.
			XmlElement e;
			XmlElement e2;

			// dbVersion is written unconditionally as the first child of config, ahead of every
			// section.
			XmlElement dbVersion = xmldoc.CreateElement("dbVersion");
			dbVersion.InnerText = DBversion.ToString();
			rootnode.AppendChild(dbVersion);

			// Throughout this method the conditions group as (control.Enabled && selected) ||
			// eMode, because && binds tighter than ||. In a normal export a disabled control is
			// skipped; in backup mode it is still written.
			if ( IsExportValueInList( m.selectedItems, "GENERAL_SETTINGS" ) || eMode )
			{
				e = xmldoc.CreateElement("general-settings");
				rootnode.AppendChild(e);

				if ((comboBoxCountry.Enabled && IsExportValueInList(m.selectedItems, "COUNTRY") || eMode))
				{
					e2 = xmldoc.CreateElement("country");
					// The value is the data part of the selected DualItem. With nothing selected,
					// the cast of null succeeds but reading data throws, which ends the export
					// before saving.
					e2.InnerText = ((DualItem)comboBoxCountry.SelectedItem).data.ToString();
					// InsertBefore with a null reference appends at the end of e's children. Each
					// explanatory comment therefore lands directly before the element appended on
					// the following line.
					e.InsertBefore(xmldoc.CreateComment("\n\t\tcountry:\n\t\t31=Netherlands, 32=Belgium, 2=Canada, 49=Germany, 44=United Kingdom, 1=United States, 34=Spain, 351=Portugal\n\t"), null);
					e.AppendChild(e2);
				}

				if ((checkedListBoxLanguageOrder.Enabled && IsExportValueInList(m.selectedItems, "LANGUAGE_ORDER") || eMode))
				{
					// comment_done makes the language legend appear once, just before the first
					// language element. An empty list writes neither the legend nor any language
					// element.
					bool comment_done = false;
					for (int i = 0; i < checkedListBoxLanguageOrder.Items.Count; ++i)
					{
						// Each list entry becomes a language element with the item's data as its
						// id attribute. The text is 1 when the entry is Checked and 0 otherwise,
						// so Indeterminate counts as 0. Elements follow the list's current item
						// order.
						CheckState active = checkedListBoxLanguageOrder.GetItemCheckState (i);
						DualItem item= (DualItem)(checkedListBoxLanguageOrder.Items[i]);
						e2 = xmldoc.CreateElement("language");
						e2.SetAttribute("id", item.data.ToString());
						if ( active == CheckState.Checked )
							e2.InnerText = "1";
						else
							e2.InnerText = "0";
		
						if ( comment_done == false )
						{
							comment_done = true;
							e.InsertBefore(xmldoc.CreateComment("\n\t\tlanguage:\n\t\t1043=Dutch, 1033=English, 1031=German, 1036=French, 1053=Swedish, 3082=Spanish, 2070=Portuguese\n\t"), null);
						}
							
						e.AppendChild(e2);
					}
				}

				// The condition looks only at one radio button's Enabled state, while the value
				// itself comes from GetSelectedScreenWidth.
				if ( radioButton640480.Enabled && IsExportValueInList( m.selectedItems, "SCREEN_SIZE" ) || eMode )
				{
					e2 = xmldoc.CreateElement("screenwidth");
					e2.InnerText = GetSelectedScreenWidth().ToString();
					e.InsertBefore(xmldoc.CreateComment("\n\t\tscreenwidth:\n\t\t0=Full Screen, 640, 800, 1024, 1152, 1280\n\t"), null);
					e.AppendChild(e2);
				}

				if ( dateTimePickerRestartTime.Enabled && IsExportValueInList(m.selectedItems, "AUTO_RESTART") || eMode )
				{
					// The restart time is nested: enabled is 1 only when the picker's checkbox is
					// ticked, and hours, minutes and seconds are taken from Value either way. For
					// example, 03:30:00 with the box ticked gives enabled 1, hours 3, minutes 30
					// and seconds 0.
					e2 = xmldoc.CreateElement("restart-time");
					e.InsertBefore(xmldoc.CreateComment("\n\t\trestart-time:\n\t\tThe time at which OpenStore will automatically restart.\n\t"), null);
					XmlElement e3;
					e3 = xmldoc.CreateElement("enabled");
					e3.InnerText = "0";
					if ( dateTimePickerRestartTime.Checked == true )
						e3.InnerText = "1";
					e2.AppendChild(e3);
					e3 = xmldoc.CreateElement("hours");
					e3.InnerText = dateTimePickerRestartTime.Value.Hour.ToString();
					e2.AppendChild(e3);
					e3 = xmldoc.CreateElement("minutes");
					e3.InnerText = dateTimePickerRestartTime.Value.Minute.ToString();
					e2.AppendChild(e3);
					e3 = xmldoc.CreateElement("seconds");
					e3.InnerText = dateTimePickerRestartTime.Value.Second.ToString();
					e2.AppendChild(e3);
					e.AppendChild(e2);
				}
			}

			if ( IsExportValueInList( m.selectedItems, "DEVICE_SETTINGS_ROOT" ) || eMode )
			{
				// The device-settings element is added as soon as its section is selected, even if
				// neither inner block writes anything.
				e = xmldoc.CreateElement("device-settings");
				rootnode.AppendChild(e);

				if ( comboBoxCashDrawer.Enabled && IsExportValueInList( m.selectedItems, "AVAILABLE_DEVICES" ) || eMode )
				{
					// All four device selections are written together under one condition tied to
					// the cash drawer combo. Only this first call passes true.
					ExportDevice(xmldoc, e, "CashDrawer", comboBoxCashDrawer, true);
					ExportDevice(xmldoc, e, "LineDisplay", comboBoxLineDisplay, false);
					ExportDevice(xmldoc, e, "ReceiptPrinter", comboBoxReceiptPrinter, false);
					ExportDevice(xmldoc, e, "SlipPrinter", comboBoxSlipPrinter, false);
				}

				if ( checkBoxCashdrawerCheck.Enabled && IsExportValueInList( m.selectedItems, "DEVICE_SETTINGS" ) || eMode )
				{
					// Starts at 0 and becomes 1 only when the checkbox is ticked.
					e2 = xmldoc.CreateElement("check-cashdrawer");
					e2.InnerText = "0";
					if ( checkBoxCashdrawerCheck.Checked == true )
						e2.InnerText = "1";
					e.InsertBefore(xmldoc.CreateComment("\n\t\tcheck-cashdrawer: Whether or not there should be checked if the cashdrawer is opened or not (0=don't check, 1=do check).\n\t"), null);
					e.AppendChild(e2);
				}
			}

			if ( IsExportValueInList( m.selectedItems, "PRINTER_SETTINGS" ) || eMode )
			{
				e = xmldoc.CreateElement("printer-settings");
				rootnode.AppendChild(e);
				// all-printers, receipt-printer and slip-printer are created whenever the printer
				// section is selected. They stay as empty containers when none of their own values
				// pass their conditions.
				XmlElement eAllPrinters;
				eAllPrinters = xmldoc.CreateElement("all-printers");
				e.AppendChild(eAllPrinters);
				if ( numericUpDownCharsPerLine.Enabled && IsExportValueInList( m.selectedItems, "CHARS_PER_LINE" ) || eMode )
				{
					e2 = xmldoc.CreateElement("characters-per-line");
					e2.InnerText = numericUpDownCharsPerLine.Value.ToString();
					// The legend for each printer value is indented one level deeper than section
					// legends, because these values sit one element further down.
					eAllPrinters.InsertBefore(xmldoc.CreateComment("\n\t\t\tcharacters-per-line: The maximum number of characters that fit on one line.\n\t\t"), null);
					eAllPrinters.AppendChild(e2);
				}
				if ( numericUpDownErrorAlert.Enabled && IsExportValueInList( m.selectedItems, "ERROR_ALERT" ) || eMode )
				{
					e2 = xmldoc.CreateElement("error-beep-interval");
					e2.InnerText = numericUpDownErrorAlert.Value.ToString();
					eAllPrinters.InsertBefore(xmldoc.CreateComment("\n\t\t\terror-beep-interval: How long (in Seconds) there has to be silence between 2 print-error-beeps.\n\t\t"), null);
					eAllPrinters.AppendChild(e2);
				}
				
				XmlElement eReceipt;
				eReceipt = xmldoc.CreateElement("receipt-printer");
				e.AppendChild(eReceipt);
				if ( radioButtonAsyncOn.Enabled && IsExportValueInList( m.selectedItems, "ASYNC_MODE" ) || eMode )
				{
					// async-mode starts at 0 and is overwritten by On (1) or Off (2). With neither
					// button checked it stays 0, the Auto value named in the legend.
					e2 = xmldoc.CreateElement("async-mode");
					e2.InnerText = "0";
					if ( radioButtonAsyncOn.Checked == true )
						e2.InnerText = "1";
					if ( radioButtonAsyncOff.Checked == true )
						e2.InnerText = "2";
					eReceipt.InsertBefore(xmldoc.CreateComment("\n\t\t\tasync-mode: Asynchronous mode (0=Auto, 1=On, 2=Off)\n\t\t"), null);
					eReceipt.AppendChild(e2);
				}
			
				XmlElement eSlip;
				eSlip = xmldoc.CreateElement("slip-printer");
				e.AppendChild(eSlip);
				if ( numericUpDownSlipPrinterMaxLines.Enabled && IsExportValueInList( m.selectedItems, "MAX_LINES_ON_SLIP" ) || eMode )
				{
					e2 = xmldoc.CreateElement("max-lines-on-slip");
					// Slip values are copied from their numeric controls' Value as text, so a
					// value of 60 becomes "60".
					e2.InnerText = numericUpDownSlipPrinterMaxLines.Value.ToString();
					eSlip.InsertBefore(xmldoc.CreateComment("\n\t\t\tmax-lines-on-slip: Maximum number of lines that fit on one slip (paper).\n\t\t"), null);
					eSlip.AppendChild(e2);
				}
				if ( numericUpDownSlipXOffset.Enabled && IsExportValueInList( m.selectedItems, "LEFT_MARGIN" ) || eMode )
				{
					e2 = xmldoc.CreateElement("left-margin");
					e2.InnerText = numericUpDownSlipXOffset.Value.ToString();
					eSlip.InsertBefore(xmldoc.CreateComment("\n\t\t\tleft-margin: Non-printable area on the left side of the paper, expressed in characters.\n\t\t"), null);
					eSlip.AppendChild(e2);
				}
				if ( numericUpDownSlipYOffset.Enabled && IsExportValueInList( m.selectedItems, "LEFT_MARGIN" ) || eMode )
				{
					e2 = xmldoc.CreateElement("upper-margin");
					e2.InnerText = numericUpDownSlipYOffset.Value.ToString();
					eSlip.InsertBefore(xmldoc.CreateComment("\n\t\t\tupper-margin: Non-printable area on the top side of the paper, expressed in lines.\n\t\t"), null);
					eSlip.AppendChild(e2);
				}
				if ( numericUpDownSlipInsertAlert.Enabled && IsExportValueInList( m.selectedItems, "INSER_ALERT" ) || eMode )
				{
					e2 = xmldoc.CreateElement("insert-slip-beep-interval");
					e2.InnerText = numericUpDownSlipInsertAlert.Value.ToString();
					eSlip.InsertBefore(xmldoc.CreateComment("\n\t\t\tinsert-slip-beep-interval: How long (in Seconds) there has to be silence between 2 insert-slip-beeps.\n\t\t"), null);
					eSlip.AppendChild(e2);
				}
			}

			if ( IsExportValueInList( m.selectedItems, "ADVANCED_SETTINGS" ) || eMode )
			{
				e = xmldoc.CreateElement("advanced-settings");
				rootnode.AppendChild(e);
				// Defines are gated twice: ADVANCED_SETTINGS opens the section, and DEFINES must
				// also be selected before any individual define is considered.
				if ( IsExportValueInList( m.selectedItems, "DEFINES" ) || eMode )
				{
					if ( checkBoxAuthorizedSignature.Enabled && IsExportValueInList( m.selectedItems, "AUTHORIZED_SIGNATURE" ) || eMode )
					{
						// Each define is written from its checkbox through ExportDefine. Only this
						// first call passes the extra true argument.
						ExportDefine(xmldoc, e, "LORROLIO_NO_AUTHORIZEDSIGNATURE", checkBoxAuthorizedSignature, true);
					}
					if ( checkBoxEditClientProfile.Enabled && IsExportValueInList( m.selectedItems, "EDIT_CLIENT_PROFILE" ) || eMode )
					{
						ExportDefine(xmldoc, e, "LORROLIO_NO_EDITCLIENTPROFILE", checkBoxEditClientProfile);
					}
					if ( checkBoxLayaway.Enabled && IsExportValueInList( m.selectedItems, "LAYAWAY" ) || eMode )
					{
						ExportDefine(xmldoc, e, "LORROLIO_NO_LAYAWAY", checkBoxLayaway);
					}
					if ( checkBoxNSFPayment.Enabled && IsExportValueInList( m.selectedItems, "NSF_PAYMENT" ) || eMode )
					{
						ExportDefine(xmldoc, e, "LORROLIO_NO_NSFPAYMENT", checkBoxNSFPayment);
					}
					if ( checkBoxTaxModify.Enabled && IsExportValueInList( m.selectedItems, "EX_TAX_MODIFY" ) || eMode )
					{
						ExportDefine(xmldoc, e, "LORROLIO_NO_TAXMODIFY", checkBoxTaxModify);
					}
					if ( checkBoxTrainingMode.Enabled && IsExportValueInList( m.selectedItems, "TRAINING_MODE" ) || eMode )
					{
						ExportDefine(xmldoc, e, "LORROLIO_NO_TRAININGMODE", checkBoxTrainingMode);
					}
					if ( checkBoxUSSlipMode.Enabled && IsExportValueInList( m.selectedItems, "US_SLIP_MODE" ) || eMode )
					{
						ExportDefine(xmldoc, e, "LORROLIO_NO_SLIPPRINTER", checkBoxUSSlipMode);
					}
					if ( checkBoxUnkownBillNumbers.Enabled && IsExportValueInList( m.selectedItems, "UNKNOWN_BILL_NUMBERS" ) || eMode )
					{
						ExportDefine(xmldoc, e, "LORROLIO_NO_UNKNOWNBILLNUMBERS", checkBoxUnkownBillNumbers);
					}
					if ( checkBoxPITPOS.Enabled && IsExportValueInList( m.selectedItems, "PITPOS" ) || eMode )
					{
						ExportDefine(xmldoc, e, "LORROLIO_PITPOS", checkBoxPITPOS);
					}
					if ( checkBoxDebug.Enabled && IsExportValueInList( m.selectedItems, "DEBUG" ) || eMode )
					{
						ExportDefine(xmldoc, e, "DEBUG", checkBoxDebug);
					}
					if ( checkBoxAskForSalesperson.Enabled && IsExportValueInList( m.selectedItems, "LORROLIO_ASKFORSALESPERSON" ) || eMode )
					{
						ExportDefine(xmldoc, e, "LORROLIO_ASKFORSALESPERSON", checkBoxAskForSalesperson);
					}
				}
				if ( textBoxAdvOSCIP.Enabled && IsExportValueInList( m.selectedItems, "OSC_IP" ) || eMode )
				{
					// The address text is written exactly as typed, outside the DEFINES gate but
					// still inside ADVANCED_SETTINGS.
					ExportOESIParam(xmldoc, e, "OESI_OSCWWWServer", textBoxAdvOSCIP.Text, true);
				}
				if ( IsExportValueInList( m.selectedItems, "ADV_DB_SETTINGS" ) || eMode )
				{
					// eMode is handed to ExportAdvancedDBSettings explicitly, since it is a local
					// of this method and not visible to the helper otherwise.
					ExportAdvancedDBSettings(xmldoc, e, eMode);
				}
			}

			if ( IsExportValueInList( m.selectedItems, "DB_SETTINGS" ) || eMode )
			{
				e = xmldoc.CreateElement("database-settings");
				rootnode.AppendChild(e);
				if ( IsExportValueInList( m.selectedItems, "DB_PARAMS" ) || eMode )
				{
					// Inside DB_PARAMS, each parameter checks only its own control's Enabled state
					// and has no selection item of its own. Selecting DB_PARAMS therefore exports
					// every enabled parameter in this block.
					if ( checkBoxClientHistory.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "ClientHistoryEnabled", checkBoxClientHistory);
					}
					if ( checkBoxCompEFT.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "CompatibilityModeEFTPayment", checkBoxCompEFT);
					}
					if ( checkBoxPrefPaidInOutCompany.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "PaidInOutCompany", checkBoxPrefPaidInOutCompany);
					}
					if ( checkBoxPrefPaidInOutTax.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "PaidInOutTax", checkBoxPrefPaidInOutTax);
					}
					if ( checkBoxPrefOnAccountStoreCopy.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "OnAccountStoreCopy", checkBoxPrefOnAccountStoreCopy);
					}
					if ( checkBoxPrefOnApprovalStoreCopy.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "OnApprovalStoreCopy", checkBoxPrefOnApprovalStoreCopy);
					}
					if ( checkBoxPrefPrintStoreCopy.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "PrintStoreCopy", checkBoxPrefPrintStoreCopy);
					}
					if ( checkBoxReturnClientInfo.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "AskClientInfoWithReturn", checkBoxReturnClientInfo);
					}
					if ( checkBoxPrefPrintYouSaved.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "PrintYouSaved", checkBoxPrefPrintYouSaved);
					}
					if ( checkBoxVanVoor.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "TotaalVanVoor", checkBoxVanVoor);
					}
					if ( checkBoxSurpressDiscount.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "SuppressDiscount", checkBoxSurpressDiscount);
					}
					if ( checkBoxCopyLastReceipt.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "PrintLastReceipt", checkBoxCopyLastReceipt);
					}
					if ( checkBoxPrefHideOtherTerminals.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "HideOtherTerminals", checkBoxPrefHideOtherTerminals);
					}
					if ( checkBoxIsNeededEmployeeLogin.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "IsNeededEmployeeLogin", checkBoxIsNeededEmployeeLogin);
					}
					if ( checkBoxOpenDrawer.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "PanickButton", checkBoxOpenDrawer);
					}
					if ( checkBoxOnApprovalIsClientMandatory.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "OnApprovalClientMandatory", checkBoxOnApprovalIsClientMandatory);
					}
					if ( checkBoxOnAccountIsClientMandatory.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "OnAccountIsClientMandatory", checkBoxOnAccountIsClientMandatory);
					}
					if ( checkBoxTenderCountCompact.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "TenderCountCompact", checkBoxTenderCountCompact);
					}
					if ( checkBoxEBG.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "EBGEnabled", checkBoxEBG);
					}
					if ( checkBoxXZReport.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "XZReport", checkBoxXZReport);
					}
					if ( checkBoxRoundTotal.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "RoundTotal", checkBoxRoundTotal);
					}
					if ( checkBox2.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "UsePrePrintedGiftCertificate", checkBox2);
					}
					if ( checkBoxScanPercentage.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "AnalyseInfo", checkBoxScanPercentage);
					}
					if ( numericUpDown4.Enabled || eMode )
					{
						// Numeric controls give a decimal Value that is turned into text with the
						// current culture's formatting before being passed as a string parameter.
						ExportOSParam(xmldoc, e, "AnalyseInfoNoOfReceipts", numericUpDown4.Value.ToString());
					}
					if ( textBoxMerchantID.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "FashionChequeMerchantId", textBoxMerchantID.Text);
					}
					if ( textBoxMerchantIDTCS.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "OBDAVIOMerchantId", textBoxMerchantIDTCS.Text);
					}
					if ( textBoxValrilixUsername.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "ValrilixUserName", textBoxValrilixUsername.Text);
					}
					if ( textBoxValrilixPassword.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "ValrilixPassword", textBoxValrilixPassword.Text);
					}
					if ( textBoxOBDAVIOKey.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "OBDAVIOKey", textBoxOBDAVIOKey.Text);
					}
					if ( textBoxFreeBeesSitetId.Enabled || eMode )
					{
						// The site id is followed by a URL type chosen by the radio buttons: the
						// first and the fourth both write 2, Restricted writes 1 and New writes 3.
						// Only the fourth (Other) also writes the URL text. With none checked, no
						// URL type is written.
						ExportOSParam(xmldoc, e, "FreeBeesSiteId", textBoxFreeBeesSitetId.Text);
						if ( radioButtonFBxrcURL.Checked )
							ExportOSParam(xmldoc, e, "FreeBeesURLType", "2");
						if ( radioButtonFBRestricted.Checked )
							ExportOSParam(xmldoc, e, "FreeBeesURLType", "1");
						if ( radioButtonFBNew.Checked )
							ExportOSParam(xmldoc, e, "FreeBeesURLType", "3");
						if ( radioButtonFBOther.Checked )
						{
							ExportOSParam(xmldoc, e, "FreeBeesURLType", "2");
							ExportOSParam(xmldoc, e, "FreeBeesURL", textBoxURL.Text);
						}
					}
					if ( textBoxDealerNumber.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "CleanCashDealerNumber", textBoxDealerNumber.Text);
					}
					if ( textBoxCleanCashCOM.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "CleanCashCOM", textBoxCleanCashCOM.Text);
					}
					if ( checkBoxKeyPadEnabled.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "KeyPadEnabled", checkBoxKeyPadEnabled);
					}
					if ( checkBoxOnApprovalEnabled.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "OnApprovalEnabled", checkBoxOnApprovalEnabled);
					}
					if ( checkBoxHeaderToSlip.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "HeaderToSlip", checkBoxHeaderToSlip);
					}
					if ( checkBoxFooterToSlip.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "FooterToSlip", checkBoxFooterToSlip);
					}
					if ( checkBoxCopyToSlip.Enabled || eMode )
					{
						ExportOSParam(xmldoc, e, "CopyToSlip", checkBoxCopyToSlip);
					}
					if ( checkBoxSessionCount.Enabled || eMode )
					{
						// SessionCount is 2 for the denomination option, 1 for the total option
						// and 0 when neither is checked.
						int count = 0;
						if ( radioButtonSessionCountDenom.Checked )
							count = 2;
						else if ( radioButtonSessionCountTotal.Checked )
							count = 1;
						ExportOSParam(xmldoc, e, "SessionCount", count.ToString());
					}
				}
				// NumberOfReceipts and the employee settings sit outside DB_PARAMS, each behind
				// its own selection item.
				if ( numericUpDownPrefNumberOfReceipts.Enabled && IsExportValueInList( m.selectedItems, "NUMBER_OF_RECEIPTS" ) || eMode )
				{
					ExportOSParam(xmldoc, e, "NumberOfReceipts", numericUpDownPrefNumberOfReceipts.Value.ToString());
				}
				if ( radioButtonPrefPrintEmployeeFirstName.Enabled && IsExportValueInList( m.selectedItems, "PRINT_EMPLOYEE" ) || eMode )
				{
					// Below DBversion 15, a single PrintEmployee value carries both choices: -1
					// when checkBox1 is unticked, otherwise 2, 1 or 0 for first name, full name or
					// number. From 15 onward, the checkbox goes into its own PrintEmployeeReceipt
					// parameter and PrintEmployee carries only the radio choice.
					if (DBversion < 15 )
					{
						if(!checkBox1.Checked)
						{
							ExportOSParam(xmldoc, e, "PrintEmployee", "-1");
						}
						else if (radioButtonPrefPrintEmployeeFirstName.Checked )
						{
							ExportOSParam(xmldoc, e, "PrintEmployee", "2");
						}
						else if (radioButtonPrefPrintEmployeeFullName.Checked )
						{
							ExportOSParam(xmldoc, e, "PrintEmployee", "1");
						}
						else if (radioButtonPrefPrintEmployeeNumber.Checked )
						{
							ExportOSParam(xmldoc, e, "PrintEmployee", "0");
						}
					}
					else
					{
						ExportOSParam(xmldoc, e, "PrintEmployeeReceipt", checkBox1);
						if (radioButtonPrefPrintEmployeeFirstName.Checked )
						{
							ExportOSParam(xmldoc, e, "PrintEmployee", "2");
						}
						else if (radioButtonPrefPrintEmployeeFullName.Checked )
						{
							ExportOSParam(xmldoc, e, "PrintEmployee", "1");
						}
						else if (radioButtonPrefPrintEmployeeNumber.Checked )
						{
							ExportOSParam(xmldoc, e, "PrintEmployee", "0");
						}
					}
					// The receipt prefix is written whenever this block runs, for every DBversion.
					ExportOSParam(xmldoc, e, "SalesPersonReceiptPrefix", textBoxPrefix.Text);
				}
				if ( IsExportValueInList( m.selectedItems, "EFT" ) || eMode )
				{
					if (checkBoxPrefEFTAmericanExpress.Enabled || eMode)
					{
						// Each tender option is written through ExportOSTender, and only this
						// first call passes true. Several checkboxes are exported twice under
						// different names; for example, checkBoxEFTCashDrawer is written as both
						// CashdrawerEFT and EFTCashdrawer. Both names then carry the same state.
						ExportOSTender(xmldoc, e, "AmericanExpress", checkBoxPrefEFTAmericanExpress, true );
					}
					if (checkBoxPrefEFTChipknipChipperEtc.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "ChipknipChipperEtc", checkBoxPrefEFTChipknipChipperEtc);
					}
					if (checkBoxPrefEFTCreditcard.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "CreditCard", checkBoxPrefEFTCreditcard );
					}
					if (checkBoxPrefEFTDinersClub.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "DinersClub", checkBoxPrefEFTDinersClub );
					}
					if (checkBoxPrefEFTEDCMaestro.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "EDCMaestro", checkBoxPrefEFTEDCMaestro );
					}
					if (checkBoxPrefEFTEurocardMastercard.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "EurocardMastercard", checkBoxPrefEFTEurocardMastercard );
					}
					if (checkBoxPrefEFTVisa.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "Visa", checkBoxPrefEFTVisa );
					}
					if (checkBoxEFTCashDrawer.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "CashdrawerEFT", checkBoxEFTCashDrawer );
					}
					if (checkBoxCCCashDrawer.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "CashdrawerCC", checkBoxCCCashDrawer );
					}
					if (checkBoxCreditnoteCashdrawer.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "CashdrawerCreditnote", checkBoxCreditnoteCashdrawer );
					}
					if (checkBoxOnAccountCashdrawer.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "CashdrawerOnAccount", checkBoxOnAccountCashdrawer );
					}
					if (checkBoxOnApprovalCashdrawer.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "CashdrawerOnApproval", checkBoxOnApprovalCashdrawer );
					}
					if (checkBoxOnApprovalIsClientMandatory.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "OnApprovalIsClientMandatory", checkBoxOnApprovalIsClientMandatory);
					}
					if (checkBoxOnAccountIsClientMandatory.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "OnAccountIsClientMandatory", checkBoxOnAccountIsClientMandatory);
					}
					if (checkBoxEFTCashDrawer.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "EFTCashdrawer", checkBoxEFTCashDrawer);
					}
					if (checkBoxCCCashDrawer.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "CCCashdrawer", checkBoxCCCashDrawer);
					}
					if (checkBoxCreditnoteCashdrawer.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "CreditNoteCashdrawer", checkBoxCreditnoteCashdrawer);
					}
					if (checkBoxOnAccountCashdrawer.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "OnAccountCashdrawer", checkBoxOnAccountCashdrawer);
					}
					if (checkBoxOnApprovalCashdrawer.Enabled || eMode)
					{
						ExportOSTender(xmldoc, e, "OnApprovalCashdrawer", checkBoxOnApprovalCashdrawer);
					}
				}
			}

			if ( IsExportValueInList( m.selectedItems, "CLIENT_PROFILE_LOYALTY" ) || eMode )
			{
				e = xmldoc.CreateElement("client-profile-and-loyalty-settings");
				rootnode.AppendChild(e);
				if ( checkBoxPrefEnterClientNumber.Enabled && IsExportValueInList( m.selectedItems, "ENTER_CLIENT_NUMBER" ) || eMode )
				{
					// Only this first client-profile parameter passes the extra true argument.
					ExportOSParam(xmldoc, e, "EnterClientNumber", checkBoxPrefEnterClientNumber, true);
				}
				if ( checkBoxPrefClientProfile.Enabled && IsExportValueInList( m.selectedItems, "CLIENT_PROFILE" ) || eMode )
				{
					ExportOSParam(xmldoc, e, "ClientProfile", checkBoxPrefClientProfile);
				}
				if ( checkBoxPrefClientProfile.Enabled || eMode || eMode )
				{
					ExportOSParam(xmldoc, e, "ClientProfileInfo", checkBoxDisplayClientInfo);
				}
				// ClientProfileInfoG is written whenever this section runs and DBversion is above
				// 15, with no Enabled or selection check. It is a bit mask: 1 for blank postal
				// code and 2 for blank email. For example, both ticked gives 1 | 2 = 3.
				if ( DBversion > 15 )
				{
					int flags=0;
					if ( checkBoxBlankPostalCode.Checked )
						flags |= 0x1;
					if ( checkBoxBlankEmail.Checked )
						flags |= 0x2;
					ExportOSParam(xmldoc, e, "ClientProfileInfoG", flags.ToString());
				}

				if ( radioButtonCPLastName.Enabled && IsExportValueInList( m.selectedItems, "CLIENT_DEF_SELECTION" ) || eMode )
				{
					// The first checked button, in the order email, second last-name option, last
					// name, postal code, client number, gives 4 down to 0. With none checked,
					// nothing is written.
					if ( radioButtonCPEmail.Checked )
						ExportOSParam(xmldoc, e, "ClientDefaultSelection", "4");
					else if ( radioButtonCPLastName2.Checked )
						ExportOSParam(xmldoc, e, "ClientDefaultSelection", "3");
					else if ( radioButtonCPLastName.Checked )
						ExportOSParam(xmldoc, e, "ClientDefaultSelection", "2");
					else if ( radioButtonCPPostalCode.Checked )
						ExportOSParam(xmldoc, e, "ClientDefaultSelection", "1");
					else if ( radioButtonCPClientNumber.Checked )
						ExportOSParam(xmldoc, e, "ClientDefaultSelection", "0");
				}
				if ( IsExportValueInList( m.selectedItems, "CLIENT_PROF_PRINT_OPTIONS" ) || eMode )
				{
					if ( checkBoxCPPrintAddress.Enabled || eMode )
					{
						// Print options go through ExportOSParam2 rather than ExportOSParam. Each
						// one checks only its checkbox's Enabled state once
						// CLIENT_PROF_PRINT_OPTIONS is selected.
						ExportOSParam2(xmldoc, e, "ClientAddress", checkBoxCPPrintAddress);
					}
					if ( checkBoxCPMobile.Enabled || eMode )
					{
						ExportOSParam2(xmldoc, e, "ClientMobile", checkBoxCPMobile);
					}
					if ( checkBoxCPPrintDebtorNumber.Enabled || eMode )
					{
						ExportOSParam2(xmldoc, e, "DebtorNumber", checkBoxCPPrintDebtorNumber);
					}
					if ( checkBoxCPPrintRemark1.Enabled || eMode )
					{
						ExportOSParam2(xmldoc, e, "Remark1", checkBoxCPPrintRemark1);
					}
					if ( checkBoxCPPrintRemark2.Enabled || eMode )
					{
						ExportOSParam2(xmldoc, e, "Remark2", checkBoxCPPrintRemark2);
					}
					if ( checkBoxCPPrintTaxNumber.Enabled || eMode )
					{
						ExportOSParam2(xmldoc, e, "TaxNumber", checkBoxCPPrintTaxNumber);
					}
					if ( checkBoxCPEmail.Enabled || eMode )
					{
						ExportOSParam2(xmldoc, e, "Email", checkBoxCPEmail);
					}
				}
				if ( checkBoxLoyTransTotal.Enabled && IsExportValueInList( m.selectedItems, "LOYALTY_PRINT_OPTIONS" ) || eMode )
				{
					if ( DBversion > 15 )
					{
						// Above DBversion 15, loyalty is a bit mask: transaction total 1,
						// transaction value 2, total points 4, total value 8. For example,
						// transaction total and total points ticked gives 1 | 4 = 5.
						int vLoy = 0;
						if ( checkBoxLoyTransTotal.Checked )
							vLoy|=1;
						if ( checkBoxLoyTransValue.Checked )
							vLoy|=2;
						if ( checkBoxLoyTotalPoints.Checked )
							vLoy|=4;
						if ( checkBoxLoyTotalValue.Checked )
							vLoy|=8;
						ExportOSParam(xmldoc, e, "Loyalty", vLoy.ToString());
						if ( textBoxPointsPerKPoints2.Enabled == true )
							ExportOSParam(xmldoc, e, "LoyaltyValuePerKPoints", Int64.Parse(textBoxPointsPerKPoints2.Text).ToString());
					}
					else
					{
						// Up to DBversion 15, loyalty is one of six radio options numbered 0 to 5,
						// and the first checked one wins. With none checked, no Loyalty value is
						// written.
						if ( radioButtonLoyDisable.Checked )
							ExportOSParam(xmldoc, e, "Loyalty", "0");
						else if ( radioButtonLoyTransaction.Checked )
							ExportOSParam(xmldoc, e, "Loyalty", "1");
						else if ( radioButtonLoyTotal.Checked )
							ExportOSParam(xmldoc, e, "Loyalty", "2");
						else if ( radioButtonLoyTransactionTotal.Checked )
							ExportOSParam(xmldoc, e, "Loyalty", "3");
						else if ( radioButtonLoyTotalAmount.Checked )
							ExportOSParam(xmldoc, e, "Loyalty", "4");
						else if ( radioButtonLoyTransactionTotalAmount.Checked )
							ExportOSParam(xmldoc, e, "Loyalty", "5");
						
						if ( DBversion <= 15 && textBoxPointsPerKPoints.Enabled == true )
							ExportOSParam(xmldoc, e, "LoyaltyValuePerKPoints", Int64.Parse(textBoxPointsPerKPoints.Text).ToString());
					}
					// These barcode texts depend only on their boxes being enabled. There is no
					// eMode term here or in the points-per-value checks, so backup mode skips them
					// when the boxes are disabled.
					if ( textboxLoyaltyChequeBarCodeSale.Enabled == true )
						ExportOSParam(xmldoc, e, "MacroExpressLCSale", textboxLoyaltyChequeBarCodeSale.Text);
					if ( textboxLoyaltyChequeBarCodeReturn.Enabled == true )
						ExportOSParam(xmldoc, e, "MacroExpressLCReturn", textboxLoyaltyChequeBarCodeReturn.Text);
				}
			}

			if ( IsExportValueInList( m.selectedItems, "OSFORMATTEXT" ) || eMode )
			{
				e = xmldoc.CreateElement("OSFormatTextTable");
				rootnode.AppendChild(e);
				// Every record in VirtualOSFormatText is written in index order with its language,
				// section, line number and text. The final argument is true only for the record at
				// index 0.
				for( int rIndex = 0; rIndex < VirtualOSFormatText.Records.Count; rIndex++ )
				{
					OSFormatTextRecord record = VirtualOSFormatText.Records[rIndex];
					ExportOSFormatText(xmldoc, e,  record.LanguageID, record.Section, record.LineNumber, record.FormatText, rIndex == 0);
				}
			}

			if ( IsExportValueInList( m.selectedItems, "WINPRINT" ) || eMode )
			{
				e2 = xmldoc.CreateElement("winprint-settings");
				rootnode.AppendChild(e2);
				// Print margins and page length have no Enabled checks, so all five are written
				// whenever the section is selected. The trailing true is passed for the top and
				// bottom margins only.
				ExportWinPrintSetting(xmldoc, e2, "TopMarginMM", numericUpDownTopMargin.Value.ToString(), true);
				ExportWinPrintSetting(xmldoc, e2, "LeftMarginMM", numericUpDownLeftMargin.Value.ToString());
				ExportWinPrintSetting(xmldoc, e2, "RightMarginMM", numericUpDownRightMargin.Value.ToString());
				ExportWinPrintSetting(xmldoc, e2, "PageLengthLines",numericUpDownWinPrintMaxLines.Value.ToString());
				ExportWinPrintSetting(xmldoc, e2, "BottomMarginMM", numericUpDownBottomMargin.Value.ToString(), true);
			}

			if ( IsExportValueInList( m.selectedItems, "SETTINGS_PER_TENDER" ) || eMode )
			{
				e2 = xmldoc.CreateElement("settings-per-tender");
				rootnode.AppendChild(e2);
				// Each grid row contributes five entries keyed by the tender name in column 0. The
				// flags are read from columns 2 to 6 as bools and written as 1 or 0; column 1 is
				// not read. A cell whose value is null, or is not a bool, makes ToString or the
				// cast throw and stops the export.
				foreach ( DataGridViewRow row in dataGridViewTenders.Rows )
				{
					string tenderName = row.Cells[0].Value.ToString();
					bool selCashDrawer = (bool)row.Cells[2].Value;
					bool selDebitCard = (bool)row.Cells[3].Value;
					bool selPrintStoreCopy = (bool)row.Cells[4].Value;
					bool selClientMandatory = (bool)row.Cells[5].Value;
					bool selPrintToSlip = (bool)row.Cells[6].Value;
					ExportSettingsPerTender(xmldoc, e2, tenderName, "IsCashDrawerOpen", selCashDrawer ? "1" : "0");
					ExportSettingsPerTender(xmldoc, e2, tenderName, "IsDebitCard", selDebitCard ? "1" : "0");
					ExportSettingsPerTender(xmldoc, e2, tenderName, "IsPrintStoreCopy", selPrintStoreCopy ? "1" : "0");
					ExportSettingsPerTender(xmldoc, e2, tenderName, "IsClientMandatory", selClientMandatory ? "1" : "0");
					ExportSettingsPerTender(xmldoc, e2, tenderName, "IsPrintToSlip", selPrintToSlip ? "1" : "0");
				}
			}

			{
				{
					// The action element and its legend are written in every export, whatever was
					// selected, so the file always carries the importall instruction described in
					// the legend.
					e = xmldoc.CreateElement("action");
					rootnode.InsertBefore(xmldoc.CreateComment("\n\t\taction:\n\t\t<importall/>\t\t\t\t=> Imports all values\n\t\t<import>VALUE NAME</import>\t=> Imports just the one value (ex. <import>language</import> imports the language setup)\n\t\t\t\t\t\t\t\t\t   (N.B. By importing a parent tag, all childeren are automatically imported too.)\n\t\t<selfdestruct/>\t\t\t\t=> Deletes the import file after it is used\n\t\t<close/>\t\t\t\t\t=> Closes the OpenStoreConfig application automatically\n\t\t<export>FILE PATH</export>\t=> Exports all settings to the specified file\n\t"), null);

					rootnode.AppendChild(e);
					// importall is the only action written. The other actions in the legend
					// (import, selfdestruct, close, export) are not generated by this method.
					e.AppendChild(xmldoc.CreateElement("importall"));
					// Save writes the whole document to filePath, replacing any existing file.
					// Nothing reaches disk before this call.
					xmldoc.Save(filePath);
				}
			}


		}
		#endregion
	}
}
