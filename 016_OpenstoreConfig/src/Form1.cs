/*
 * Holds the fields and constructor of the main configuration window, a Windows Forms form with
 * many tab pages for general, device, printer, tender, client profile, database, third-party and
 * utility settings. The constructor reads a preferred language from the registry and applies it to
 * the thread's culture. It then loads localized strings, builds the controls, fills the country
 * list, localizes the tender grid headers, labels the title with the target machine and loads
 * fonts. The class also declares Win32 imports for loading DLLs and bringing windows forward, a
 * role enum, database connection fields and delegates for reporting progress.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using OpenstoreConfig;
using System.Runtime.InteropServices;
using LORROLIO.OpenStore.OSRegistry;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Threading;

namespace OpenstoreConfig
{
    public partial class Form1 : System.Windows.Forms.Form
    {
		/// <summary>
		/// Value 1 is the Win32 show-command for a normal, restored window, the kind of value
		/// ShowWindowAsync takes as its cmdShow argument.
		/// </summary>
		const int WS_SHOWNORMAL = 1;

		/// <summary>
		/// One boolean per settings tab; as fields they start false, and the constructor sets none
		/// of them.
		/// </summary>
		bool GeneralTabModified;
		bool DevicesTabModified;
		bool PrinterSettingsTabModified;
		bool ClientProfileTabModified;
		bool DBSettingsTabModified;
		bool ThirdPartySettingsTabModified;
		bool TenderSettingsTabModified;
		bool WinPrintSettingsTabModified;

		private System.Windows.Forms.CheckBox checkBoxPrefHideOtherTerminals;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBoxEFTCashDrawer;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button buttonUtilitiesUnlock;
		private System.Windows.Forms.CheckBox checkBoxCreditnoteCashdrawer;
		private System.Windows.Forms.CheckBox checkBoxOnAccountCashdrawer;
		private System.Windows.Forms.CheckBox checkBoxOnApprovalCashdrawer;
		private System.Windows.Forms.CheckBox checkBoxCCCashDrawer;
		private System.Windows.Forms.CheckBox checkBoxIsNeededEmployeeLogin;
		private System.Windows.Forms.GroupBox groupBoxCashDrawer;
		private System.Windows.Forms.CheckBox checkBoxOnApprovalEnabled;
		private System.Windows.Forms.CheckBox checkBoxOnApprovalIsClientMandatory;
		private System.Windows.Forms.CheckBox checkBoxOnAccountIsClientMandatory;
		private System.Windows.Forms.CheckBox checkBoxTenderCountCompact;
		private System.Windows.Forms.CheckBox checkBoxRoundTotal;
		private System.Windows.Forms.TabPage tabPageDesigner;
		private System.Windows.Forms.Label labelSection;
		private System.Windows.Forms.ComboBox comboBoxSection;
		private FlickerFreeRichEditTextBox richTextBoxDesign;
		private FlickerFreeRichEditTextBox flickerFreeRichEditTextBox1;
		private Button buttonAM;
		private Button buttonCN;
		private Button buttonBN;
		private Button buttonDN;
		private Button buttonDT;
		private Button buttonTN;

        bool AdvancedTabModified;

		private OSFormatText		VirtualOSFormatText;
		private System.Windows.Forms.CheckBox checkBoxAskForSalesperson;
		private System.Windows.Forms.TabPage tabPageSettingsPerTender;
		private System.Windows.Forms.DataGridView dataGridViewTenders;
		private System.Windows.Forms.TabPage tabPageWinPrint;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.NumericUpDown numericUpDownTopMargin;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.NumericUpDown numericUpDownRightMargin;
        private System.Windows.Forms.NumericUpDown numericUpDownLeftMargin;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.NumericUpDown numericUpDownWinPrintMaxLines;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBoxSlipPrinter;
        private System.Windows.Forms.CheckBox checkBoxHeaderToSlip;
        private System.Windows.Forms.CheckBox checkBoxFooterToSlip;
        private System.Windows.Forms.DataGridViewTextBoxColumn TenderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tender;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsCashDrawerOpen;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsDebitCard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsPrintStoreCopy;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsClientMandatory;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsPrintToSlip;
        private System.Windows.Forms.Label labelWarningMessage;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkBoxDisplayClientInfo;
        private System.Windows.Forms.GroupBox groupBoxLoyaltyChequeBarCodes;
        private System.Windows.Forms.TextBox textboxLoyaltyChequeBarCodeReturn;
        private System.Windows.Forms.TextBox textboxLoyaltyChequeBarCodeSale;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox checkBoxScanPercentage;
        /// <summary>
        /// Set to false in the constructor whatever is stored anywhere, so editing starts disabled
        /// on every new form.
        /// </summary>
        private bool bAllowEditClientProfile;
        private bool skipCheckedChanged;
        private System.Windows.Forms.CheckBox checkBoxLoyTransTotal;
        private System.Windows.Forms.CheckBox checkBoxLoyTotalValue;
        private System.Windows.Forms.CheckBox checkBoxLoyTotalPoints;
        private System.Windows.Forms.CheckBox checkBoxLoyTransValue;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBoxPointsPerKPoints;
        private System.Windows.Forms.Label label16;
		private System.Windows.Forms.RadioButton radioButtonLoyDisable;
		private System.Windows.Forms.RadioButton radioButtonLoyTransaction;
		private System.Windows.Forms.RadioButton radioButtonLoyTotal;
		private System.Windows.Forms.RadioButton radioButtonLoyTransactionTotal;
		private System.Windows.Forms.RadioButton radioButtonLoyTotalAmount;
		private System.Windows.Forms.RadioButton radioButtonLoyTransactionTotalAmount;
        private System.Windows.Forms.CheckBox checkBoxCopyLastReceipt;
		private System.Windows.Forms.Button buttonR1;
		private System.Windows.Forms.Button buttonTA;
		private System.Windows.Forms.Button buttonR2;
		private System.Windows.Forms.Button buttonDE;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RadioButton radioButtonSessionCountDenom;
		private System.Windows.Forms.RadioButton radioButtonSessionCountTotal;
		private System.Windows.Forms.CheckBox checkBoxSessionCount;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.NumericUpDown numericUpDown4;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBoxCPEmail;
        private System.Windows.Forms.CheckBox checkBoxReturnClientInfo;
		private System.Windows.Forms.GroupBox groupBox10;
		bool OSFormatTextChanged;
		private GroupBox groupBoxMonitorDisplay;
		private ComboBox comboBoxDisplayLocation;
		private Label label36;
		private Button buttonDisplayFGColor;
		private Label label35;
		private Button buttonDisplayBGColor;
		private Label label34;
		private CheckBox checkBoxEnableMonitorDisplay;
        private ColorDialog colorDialog1;
		private CheckBox checkBoxBlankEmail;
		private CheckBox checkBoxBlankPostalCode;
		private GroupBox groupBoxEFTServerG;
		private CheckBox checkBoxCompEFT;
		private CheckBox checkBoxXZReport;
		private TextBox textBoxPointsPerKPoints2;
		private Label label33;
		private TabPage tabPageThirdParty;
        private GroupBox groupBoxFreeBees;
        private TextBox textBoxFreeBeesSitetId;
        private Label label37;
        private GroupBox groupBox9;
        private TextBox textBoxCleanCashCOM;
        private Label label32;
        private MaskedTextBox textBoxDealerNumber;
        private Label label31;
        private GroupBox groupBox8;
        private TextBox textBoxMerchantID;
        private Label label30;
		private GroupBox groupBox11;
		private CheckBox checkBoxEBG;
		private Label label38;
		private TextBox textBoxPrefix;
        private RadioButton radioButtonCPLastName2;
		private PictureBox pictureBox11;
		private NumericUpDown numericUpDownBottomMargin;
		private Label label40;
		private Label label39;
		private GroupBox groupBoxClientHistory;
		private CheckBox checkBoxClientHistory;
		private CheckBox checkBoxSurpressDiscount;
		private Button button1;
		private CheckBox checkBoxCPMobile;
		private CheckBox checkBoxOpenDrawer;
		private TextBox comboBoxDisplayTimeOut;
		private Label label41;
		private Label label42;
		private CheckBox checkBoxCopyToSlip;
		private bool bCleanCashEnabled;
		private TextBox textBoxURL;
		private RadioButton radioButtonFBOther;
		private RadioButton radioButtonFBRestricted;
		private GroupBox groupBox12;
		private TextBox textBoxMerchantIDTCS;
		private Label label43;
		private TextBox textBoxOBDAVIOKey;
		private Label label44;
		private GroupBox groupBoxKeyPad;
		private CheckBox checkBoxKeyPadEnabled;
		private CheckBox checkBoxVanVoor;
		private TextBox textBoxHeight;
		private Label label47;
		private TextBox textBoxWidth;
		private Label label48;
		private TextBox textBoxLeft;
		private Label label46;
		private TextBox textBoxTop;
		private Label label45;
		private Label label52;
		private Label label51;
		private Label label50;
		private Label label49;
		private CheckBox checkBox3;
		private Label labelWarning;
		private ComboBox FontcomboBox;
		private Label label53;
		private Label testlabel;
		private Label Testlabel3;
		private ComboBox TotalFontcomboBox;
		private Label label57;
		private Label Testlabel2;
		private ComboBox NrFontcomboBox;
		private Label label55;
		private GroupBox groupBox13;
		private TextBox textBoxValrilixUsername;
		private Label label56;
		private Label label54;
		private TextBox textBoxValrilixPassword;
		private RadioButton radioButtonFBNew;
		private RadioButton radioButtonCPEmail;
		private RadioButton radioButtonFBxrcURL;
		private Button buttonApply;
		private Button buttonReload;
        private TabControl tabControl1;
		private GroupBox groupBoxDevices;
		private ComboBox comboBoxCashDrawer;
		private ComboBox comboBoxLineDisplay;
		private ComboBox comboBoxReceiptPrinter;
		private ComboBox comboBoxSlipPrinter;
		/// <summary>
		/// Created in the constructor only after the thread culture is chosen; GetString looks up
		/// the current UI culture by default, falls back to the neutral resources when a key has no
		/// localized entry, and returns null if the key is missing.
		/// </summary>
		System.Resources.ResourceManager resource;
		private Label label1;
		private TabPage tabPageGeneral;
		private Label label2;
		private ComboBox comboBoxCountry;
		private Label label3;
		private CheckedListBox checkedListBoxLanguageOrder;
		private Button buttonMoveLanguageLineDown;
		private Button buttonMoveLanguageLineUp;
		private RadioButton radioButtonFullScreen;
		private RadioButton radioButton640480;
		private RadioButton radioButton800600;
		private RadioButton radioButton1024768;
		private RadioButton radioButton1152864;
        private TabPage tabPageAdvanced;
		private Button buttonExport;
		private Button buttonImport;
		private TabPage tabPageDevices;
        private TabPage tabPagePrinterSettings;
		private Label labelSlipMaxLines;
		private Label labelCharsPerLine;
		private NumericUpDown numericUpDownCharsPerLine;
		private GroupBox groupBoxAsyncMode;
		private RadioButton radioButtonAsyncAuto;
		private RadioButton radioButtonAsyncOn;
		private RadioButton radioButtonAsyncOff;
		private NumericUpDown numericUpDownSlipPrinterMaxLines;
		private NumericUpDown numericUpDownSlipXOffset;
		private Label labelSlipXOffset;
		private NumericUpDown numericUpDownSlipYOffset;
		private Label labelSlipYOffset;
		private Label labelSlipInsertAlert;
		private NumericUpDown numericUpDownSlipInsertAlert;
        private CheckBox checkBoxCashdrawerCheck;
        private Label labelSlipErrorAlert;
        private NumericUpDown numericUpDownErrorAlert;
		/// <summary>
		/// Dispose releases this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components;
		private DateTimePicker dateTimePickerRestartTime;
		private CheckBox checkBoxPITPOS;
        private CheckBox checkBoxAuthorizedSignature;
		private CheckBox checkBoxUnkownBillNumbers;
		private CheckBox checkBoxEditClientProfile;
        private CheckBox checkBoxDebug;
		private CheckBox checkBoxLayaway;
		private CheckBox checkBoxTaxModify;
		private CheckBox checkBoxTrainingMode;
		private CheckBox checkBoxNSFPayment;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private TextBox textBoxDbServer;
		private CheckBox checkBoxDbIntegratedAuthentication;
        private TextBox textBoxDbName;
        private TextBox textBoxDbUsername;
        private TextBox textBoxDbPassword;
        private Label label8;
		private System.Windows.Forms.NumericUpDown numericUpDownPrefNumberOfReceipts;
        private TabPage tabPageSettingsAllTerminals;
        private CheckBox checkBoxPrefPaidInOutCompany;
		private CheckBox checkBoxPrefPaidInOutTax;
		private RadioButton radioButtonPrefPrintEmployeeFirstName;
		private RadioButton radioButtonPrefPrintEmployeeFullName;
		private RadioButton radioButtonPrefPrintEmployeeNumber;
		private CheckBox checkBoxPrefOnAccountStoreCopy;
		private CheckBox checkBoxPrefOnApprovalStoreCopy;
		private CheckBox checkBoxPrefPrintStoreCopy;
		private CheckBox checkBoxPrefPrintYouSaved;
		private CheckBox checkBoxPrefEFTAmericanExpress;
		private CheckBox checkBoxPrefEFTChipknipChipperEtc;
		private CheckBox checkBoxPrefEFTCreditcard;
		private CheckBox checkBoxPrefEFTDinersClub;
		private CheckBox checkBoxPrefEFTEDCMaestro;
		private CheckBox checkBoxPrefEFTEurocardMastercard;
		private CheckBox checkBoxPrefEFTVisa;
        private TabPage tabPageUtilities;
        private TextBox textBoxUtilitiesStatus;
        private Label label10;
        private Button buttonUtilitiesRegisterComponents;
        private ProgressBar progressBarUtilitiesStatus;
        private Button buttonUtilitiesSystemInfo;
        bool busyImporting;
        private GroupBox groupBoxScreenSize;
        private GroupBox groupBoxRestart;
        private GroupBox groupBoxDeviceSettings;
        private GroupBox groupBoxPrintEmployee;
        private GroupBox groupBoxEFT;
        private GroupBox groupBoxDefines;
        private GroupBox groupBoxDatabaseSettings;
        private Label label11;
        private TextBox textBoxAdvOSCIP;
        private GroupBox groupBoxAdvOther;
        private TabPage tabPageClientProfile;
        private CheckBox checkBoxPrefEnterClientNumber;
		private CheckBox checkBoxPrefClientProfile;
		private GroupBox groupBox1;
		private RadioButton radioButtonCPLastName;
		private RadioButton radioButtonCPClientNumber;
		private RadioButton radioButtonCPPostalCode;
		private GroupBox groupBox;
		private GroupBox groupBox2;
		private CheckBox checkBoxCPPrintAddress;
		private CheckBox checkBoxCPPrintDebtorNumber;
		private CheckBox checkBoxCPPrintRemark1;
		private CheckBox checkBoxCPPrintRemark2;
		private CheckBox checkBoxCPPrintTaxNumber;
		private Label label12;
		private Label label13;
		private Label label14;
		private Label label15;
        private CheckBox checkBoxUSSlipMode;

		/// <summary>
		/// Both start null; the constructor assigns neither.
		/// </summary>
		private OpenStoreConfig.ProgressForm Progress;
		private System.Threading.Thread sthread;

		/// <summary>
		/// CharSet.Auto selects the wide-character entry point on Unicode Windows; the call returns
		/// IntPtr.Zero on failure, and a handle it returns should be released with FreeLibrary.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto)]
		private static extern IntPtr LoadLibrary(string lpFileName);

		[DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
		private static extern bool FreeLibrary(IntPtr hModule);

		/// <summary>
		/// No CharSet is given, so the name is marshaled as ANSI, which matches GetProcAddress
		/// accepting only ANSI export names; it returns IntPtr.Zero when the export is not found.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
		private static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

		[DllImport("DllRegisterServer", EntryPoint = "DllRegisterServer", CharSet = CharSet.Unicode)]
		private static extern int DllRegisterServer(int funcptr);

		/// <summary>
		/// Posts the show request to the window's own thread and returns without waiting, so a hung
		/// target window cannot block this form; WS_SHOWNORMAL fits the cmdShow argument.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

		/// <summary>
		/// Windows may refuse to change the foreground window, in which case this returns false.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// The order of steps matters: culture first, then the resource manager, then the controls,
		/// then the code that fills and labels them.
		/// </summary>
		public Form1()
		{
            // A field initializer cannot refer to instance methods, so the three callbacks must be
            // built here; DBversion and correctMask are given their start values alongside them.
            DBversion = null;
            correctMask = true;
            m_SetProgressTextCallback = new SetProgressTextCallback(SetProgressText);
            m_SetProgressVisibleCallback = new SetProgressVisibleCallback(SetProgressVisible);
            m_SetProgressValueCallback = new SetProgressValueCallback(SetProgressValue);
            // Starts in ROLE_NORMAL; the unlock code raises it to power user or administrator.
            currentRole = role.ROLE_NORMAL;
            bAllowEditClientProfile = false;

			try
			{
				long PreferableLanguageID = 0;
				// If the registry read reports failure, the default is 0x0409, the same value used
				// for any other language.
				if(OSRegistry.GetPreferableLanguageID(out PreferableLanguageID) == false) {
					PreferableLanguageID = 0x0409; 
				}
				
				// reset invalid, otherwise English US
				if(PreferableLanguageID != 0x0409 && PreferableLanguageID != 0x0413) {
					PreferableLanguageID = 0x0409;
				}

                // 0x0409 is the LCID for en-US and 0x0413 for nl-NL; because only these two pass
                // the check above, CultureInfo is never built from an arbitrary registry value.
                // Setting both properties affects number and date formatting as well as which
                // resources GetString returns.
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo((int)PreferableLanguageID);
                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;
			} 
			
			catch(Exception ) {
			}

			// Must come after the culture is set so every GetString call below resolves against
			// the chosen language.
			resource = new System.Resources.ResourceManager("OpenStoreConfig.strings", System.Reflection.Assembly.GetExecutingAssembly());

			// Creates every control field; each control access below depends on this running first
			// and would throw a NullReferenceException otherwise.
			InitializeComponent();

            // Each entry pairs localized display text with a number. CA is given 2 and US 1, so
            // the two entries stay apart even though their texts come from different keys.
            comboBoxCountry.Items.Add(new DualItem(resource.GetString("countryBE"), 32));
            comboBoxCountry.Items.Add(new DualItem(resource.GetString("countryCA"), 2));
            comboBoxCountry.Items.Add(new DualItem(resource.GetString("countryDE"), 49));
            comboBoxCountry.Items.Add(new DualItem(resource.GetString("countryNL"), 31));
            comboBoxCountry.Items.Add(new DualItem(resource.GetString("countryUK"), 44));
            comboBoxCountry.Items.Add(new DualItem(resource.GetString("countryUS"), 1));
            comboBoxCountry.Items.Add(new DualItem(resource.GetString("countrySP"), 34));
            comboBoxCountry.Items.Add(new DualItem(resource.GetString("countryPT"), 351));

			// Only columns 1 to 6 are relabeled; column 0 keeps whatever header text
			// InitializeComponent gave it.
			dataGridViewTenders.Columns[1].HeaderText = resource.GetString("Tender");
			dataGridViewTenders.Columns[2].HeaderText = resource.GetString("IsCashDrawerOpen");
			dataGridViewTenders.Columns[3].HeaderText = resource.GetString("IsDebitCard");
			dataGridViewTenders.Columns[4].HeaderText = resource.GetString("IsPrintStoreCopy");
			dataGridViewTenders.Columns[5].HeaderText = resource.GetString("IsClientMandatory");
			dataGridViewTenders.Columns[6].HeaderText = resource.GetString("IsPrintToSlip");
            // Appended after InitializeComponent, so the suffix extends the title that call sets
            // instead of being overwritten by it. An empty name means the local machine; for
            // example "PC7" produces a title ending in " @PC7".
            if(remoteMachineName.Length == 0) {
				this.Text += " @localhost";
			} else {
				this.Text += " @" + remoteMachineName;
                // When a remote machine is targeted, disposing the page also detaches it from its
                // tab control, so the WinPrint tab is not shown; any later code that touches
                // tabPageWinPrint or its child controls meets disposed objects.
                tabPageWinPrint.Dispose();
			}
            // Runs last, when all controls exist.
            LoadFonts();
		}

		/// <summary>
		/// Nullable so that having no value can be told apart from any number, including 0; the
		/// constructor sets it to null.
		/// </summary>
		private int? DBversion;
		private bool correctMask;

		/// <summary>
		/// Standard dispose pattern: managed components are released only when disposing is true,
		/// that is, on an explicit Dispose and not from a finalizer, and the base class always
		/// runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Members take the implicit values 0 to 4 in declared order, so inserting or reordering
		/// members changes the number stored for each role.
		/// </summary>
		[Serializable()]
		private enum role
		{
			ROLE_NORMAL,
			ROLE_REMOTE,
			ROLE_SUPPORT,
			ROLE_POWERUSER,
			ROLE_ADMINISTRATOR
		}; 

		/// <summary>
		/// Plain fields that hold default values (false or null) until assigned; the constructor
		/// sets none of them.
		/// </summary>
		private bool DBLoadedCorrectly;
		private bool DBLoadedLocalViaIntegratedSecurity;
		private string server;
		private string database; 
		private string username; 
		private string password;
		private bool trustedConnection;
		private System.Windows.Forms.RadioButton radioButton1280960;
		private role currentRole;

		/// <summary>
		/// Delegate types matching the three progress setters; each takes a single value: text,
		/// visibility or a progress number.
		/// </summary>
		public delegate void SetProgressTextCallback(string text);
		public delegate void SetProgressVisibleCallback(bool visible);
		public delegate void SetProgressValueCallback(int progress);

		/// <summary>
		/// Public fields, each bound in the constructor to this form's own SetProgressText,
		/// SetProgressVisible or SetProgressValue method, so every caller shares the same three
		/// delegate instances.
		/// </summary>
		public SetProgressTextCallback m_SetProgressTextCallback;
		public SetProgressVisibleCallback m_SetProgressVisibleCallback;
		public SetProgressValueCallback m_SetProgressValueCallback;
		#endregion
	}
}
