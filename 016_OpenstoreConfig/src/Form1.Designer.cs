namespace OpenstoreConfig
{
	public partial class Form1
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Creates the controls of every tab, lays them out and wires their handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.checkBoxPrefHideOtherTerminals = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.checkBoxEFTCashDrawer = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.buttonUtilitiesUnlock = new System.Windows.Forms.Button();
			this.checkBoxCreditnoteCashdrawer = new System.Windows.Forms.CheckBox();
			this.checkBoxOnAccountCashdrawer = new System.Windows.Forms.CheckBox();
			this.checkBoxOnApprovalCashdrawer = new System.Windows.Forms.CheckBox();
			this.checkBoxCCCashDrawer = new System.Windows.Forms.CheckBox();
			this.checkBoxIsNeededEmployeeLogin = new System.Windows.Forms.CheckBox();
			this.groupBoxCashDrawer = new System.Windows.Forms.GroupBox();
			this.checkBoxOnApprovalEnabled = new System.Windows.Forms.CheckBox();
			this.checkBoxOnApprovalIsClientMandatory = new System.Windows.Forms.CheckBox();
			this.checkBoxOnAccountIsClientMandatory = new System.Windows.Forms.CheckBox();
			this.checkBoxTenderCountCompact = new System.Windows.Forms.CheckBox();
			this.checkBoxRoundTotal = new System.Windows.Forms.CheckBox();
			this.tabPageDesigner = new System.Windows.Forms.TabPage();
			this.labelSection = new System.Windows.Forms.Label();
			this.comboBoxSection = new System.Windows.Forms.ComboBox();
			this.richTextBoxDesign = new FlickerFreeRichEditTextBox();
			this.flickerFreeRichEditTextBox1 = new FlickerFreeRichEditTextBox();
			this.buttonAM = new System.Windows.Forms.Button();
			this.buttonCN = new System.Windows.Forms.Button();
			this.buttonBN = new System.Windows.Forms.Button();
			this.buttonDN = new System.Windows.Forms.Button();
			this.buttonDT = new System.Windows.Forms.Button();
			this.buttonTN = new System.Windows.Forms.Button();
			this.checkBoxAskForSalesperson = new System.Windows.Forms.CheckBox();
			this.tabPageSettingsPerTender = new System.Windows.Forms.TabPage();
			this.dataGridViewTenders = new System.Windows.Forms.DataGridView();
			this.tabPageWinPrint = new System.Windows.Forms.TabPage();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.numericUpDownTopMargin = new System.Windows.Forms.NumericUpDown();
			this.label21 = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.numericUpDownRightMargin = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownLeftMargin = new System.Windows.Forms.NumericUpDown();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.pictureBox10 = new System.Windows.Forms.PictureBox();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.numericUpDownWinPrintMaxLines = new System.Windows.Forms.NumericUpDown();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.groupBoxSlipPrinter = new System.Windows.Forms.GroupBox();
			this.checkBoxHeaderToSlip = new System.Windows.Forms.CheckBox();
			this.checkBoxFooterToSlip = new System.Windows.Forms.CheckBox();
			this.TenderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tender = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IsCashDrawerOpen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.IsDebitCard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.IsPrintStoreCopy = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.IsClientMandatory = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.IsPrintToSlip = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.labelWarningMessage = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBoxDisplayClientInfo = new System.Windows.Forms.CheckBox();
			this.groupBoxLoyaltyChequeBarCodes = new System.Windows.Forms.GroupBox();
			this.textboxLoyaltyChequeBarCodeReturn = new System.Windows.Forms.TextBox();
			this.textboxLoyaltyChequeBarCodeSale = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.checkBoxScanPercentage = new System.Windows.Forms.CheckBox();
			this.checkBoxLoyTransTotal = new System.Windows.Forms.CheckBox();
			this.checkBoxLoyTotalValue = new System.Windows.Forms.CheckBox();
			this.checkBoxLoyTotalPoints = new System.Windows.Forms.CheckBox();
			this.checkBoxLoyTransValue = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.textBoxPointsPerKPoints = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.radioButtonLoyDisable = new System.Windows.Forms.RadioButton();
			this.radioButtonLoyTransaction = new System.Windows.Forms.RadioButton();
			this.radioButtonLoyTotal = new System.Windows.Forms.RadioButton();
			this.radioButtonLoyTransactionTotal = new System.Windows.Forms.RadioButton();
			this.radioButtonLoyTotalAmount = new System.Windows.Forms.RadioButton();
			this.radioButtonLoyTransactionTotalAmount = new System.Windows.Forms.RadioButton();
			this.checkBoxCopyLastReceipt = new System.Windows.Forms.CheckBox();
			this.buttonR1 = new System.Windows.Forms.Button();
			this.buttonTA = new System.Windows.Forms.Button();
			this.buttonR2 = new System.Windows.Forms.Button();
			this.buttonDE = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.radioButtonSessionCountDenom = new System.Windows.Forms.RadioButton();
			this.radioButtonSessionCountTotal = new System.Windows.Forms.RadioButton();
			this.checkBoxSessionCount = new System.Windows.Forms.CheckBox();
			this.label29 = new System.Windows.Forms.Label();
			this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBoxCPEmail = new System.Windows.Forms.CheckBox();
			this.checkBoxReturnClientInfo = new System.Windows.Forms.CheckBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.groupBoxMonitorDisplay = new System.Windows.Forms.GroupBox();
			this.comboBoxDisplayLocation = new System.Windows.Forms.ComboBox();
			this.label36 = new System.Windows.Forms.Label();
			this.buttonDisplayFGColor = new System.Windows.Forms.Button();
			this.label35 = new System.Windows.Forms.Label();
			this.buttonDisplayBGColor = new System.Windows.Forms.Button();
			this.label34 = new System.Windows.Forms.Label();
			this.checkBoxEnableMonitorDisplay = new System.Windows.Forms.CheckBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.checkBoxBlankEmail = new System.Windows.Forms.CheckBox();
			this.checkBoxBlankPostalCode = new System.Windows.Forms.CheckBox();
			this.groupBoxEFTServerG = new System.Windows.Forms.GroupBox();
			this.checkBoxCompEFT = new System.Windows.Forms.CheckBox();
			this.checkBoxXZReport = new System.Windows.Forms.CheckBox();
			this.textBoxPointsPerKPoints2 = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.tabPageThirdParty = new System.Windows.Forms.TabPage();
			this.groupBoxFreeBees = new System.Windows.Forms.GroupBox();
			this.textBoxFreeBeesSitetId = new System.Windows.Forms.TextBox();
			this.label37 = new System.Windows.Forms.Label();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.textBoxCleanCashCOM = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.textBoxDealerNumber = new System.Windows.Forms.MaskedTextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.textBoxMerchantID = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.checkBoxEBG = new System.Windows.Forms.CheckBox();
			this.label38 = new System.Windows.Forms.Label();
			this.textBoxPrefix = new System.Windows.Forms.TextBox();
			this.radioButtonCPLastName2 = new System.Windows.Forms.RadioButton();
			this.pictureBox11 = new System.Windows.Forms.PictureBox();
			this.numericUpDownBottomMargin = new System.Windows.Forms.NumericUpDown();
			this.label40 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.groupBoxClientHistory = new System.Windows.Forms.GroupBox();
			this.checkBoxClientHistory = new System.Windows.Forms.CheckBox();
			this.checkBoxSurpressDiscount = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.checkBoxCPMobile = new System.Windows.Forms.CheckBox();
			this.checkBoxOpenDrawer = new System.Windows.Forms.CheckBox();
			this.comboBoxDisplayTimeOut = new System.Windows.Forms.TextBox();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.checkBoxCopyToSlip = new System.Windows.Forms.CheckBox();
			this.textBoxURL = new System.Windows.Forms.TextBox();
			this.radioButtonFBOther = new System.Windows.Forms.RadioButton();
			this.radioButtonFBRestricted = new System.Windows.Forms.RadioButton();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.textBoxMerchantIDTCS = new System.Windows.Forms.TextBox();
			this.label43 = new System.Windows.Forms.Label();
			this.textBoxOBDAVIOKey = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.groupBoxKeyPad = new System.Windows.Forms.GroupBox();
			this.checkBoxKeyPadEnabled = new System.Windows.Forms.CheckBox();
			this.checkBoxVanVoor = new System.Windows.Forms.CheckBox();
			this.textBoxHeight = new System.Windows.Forms.TextBox();
			this.label47 = new System.Windows.Forms.Label();
			this.textBoxWidth = new System.Windows.Forms.TextBox();
			this.label48 = new System.Windows.Forms.Label();
			this.textBoxLeft = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.textBoxTop = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.labelWarning = new System.Windows.Forms.Label();
			this.FontcomboBox = new System.Windows.Forms.ComboBox();
			this.label53 = new System.Windows.Forms.Label();
			this.testlabel = new System.Windows.Forms.Label();
			this.Testlabel3 = new System.Windows.Forms.Label();
			this.TotalFontcomboBox = new System.Windows.Forms.ComboBox();
			this.label57 = new System.Windows.Forms.Label();
			this.Testlabel2 = new System.Windows.Forms.Label();
			this.NrFontcomboBox = new System.Windows.Forms.ComboBox();
			this.label55 = new System.Windows.Forms.Label();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.textBoxValrilixUsername = new System.Windows.Forms.TextBox();
			this.label56 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.textBoxValrilixPassword = new System.Windows.Forms.TextBox();
			this.radioButtonFBNew = new System.Windows.Forms.RadioButton();
			this.radioButtonCPEmail = new System.Windows.Forms.RadioButton();
			this.radioButtonFBxrcURL = new System.Windows.Forms.RadioButton();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonReload = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.groupBoxDevices = new System.Windows.Forms.GroupBox();
			this.comboBoxCashDrawer = new System.Windows.Forms.ComboBox();
			this.comboBoxLineDisplay = new System.Windows.Forms.ComboBox();
			this.comboBoxReceiptPrinter = new System.Windows.Forms.ComboBox();
			this.comboBoxSlipPrinter = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxCountry = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.checkedListBoxLanguageOrder = new System.Windows.Forms.CheckedListBox();
			this.buttonMoveLanguageLineDown = new System.Windows.Forms.Button();
			this.buttonMoveLanguageLineUp = new System.Windows.Forms.Button();
			this.radioButtonFullScreen = new System.Windows.Forms.RadioButton();
			this.radioButton640480 = new System.Windows.Forms.RadioButton();
			this.radioButton800600 = new System.Windows.Forms.RadioButton();
			this.radioButton1024768 = new System.Windows.Forms.RadioButton();
			this.radioButton1152864 = new System.Windows.Forms.RadioButton();
			this.tabPageAdvanced = new System.Windows.Forms.TabPage();
			this.buttonExport = new System.Windows.Forms.Button();
			this.buttonImport = new System.Windows.Forms.Button();
			this.tabPageDevices = new System.Windows.Forms.TabPage();
			this.tabPagePrinterSettings = new System.Windows.Forms.TabPage();
			this.labelSlipMaxLines = new System.Windows.Forms.Label();
			this.labelCharsPerLine = new System.Windows.Forms.Label();
			this.numericUpDownCharsPerLine = new System.Windows.Forms.NumericUpDown();
			this.groupBoxAsyncMode = new System.Windows.Forms.GroupBox();
			this.radioButtonAsyncAuto = new System.Windows.Forms.RadioButton();
			this.radioButtonAsyncOn = new System.Windows.Forms.RadioButton();
			this.radioButtonAsyncOff = new System.Windows.Forms.RadioButton();
			this.numericUpDownSlipPrinterMaxLines = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownSlipXOffset = new System.Windows.Forms.NumericUpDown();
			this.labelSlipXOffset = new System.Windows.Forms.Label();
			this.numericUpDownSlipYOffset = new System.Windows.Forms.NumericUpDown();
			this.labelSlipYOffset = new System.Windows.Forms.Label();
			this.labelSlipInsertAlert = new System.Windows.Forms.Label();
			this.numericUpDownSlipInsertAlert = new System.Windows.Forms.NumericUpDown();
			this.checkBoxCashdrawerCheck = new System.Windows.Forms.CheckBox();
			this.labelSlipErrorAlert = new System.Windows.Forms.Label();
			this.numericUpDownErrorAlert = new System.Windows.Forms.NumericUpDown();
			this.dateTimePickerRestartTime = new System.Windows.Forms.DateTimePicker();
			this.checkBoxPITPOS = new System.Windows.Forms.CheckBox();
			this.checkBoxAuthorizedSignature = new System.Windows.Forms.CheckBox();
			this.checkBoxUnkownBillNumbers = new System.Windows.Forms.CheckBox();
			this.checkBoxEditClientProfile = new System.Windows.Forms.CheckBox();
			this.checkBoxDebug = new System.Windows.Forms.CheckBox();
			this.checkBoxLayaway = new System.Windows.Forms.CheckBox();
			this.checkBoxTaxModify = new System.Windows.Forms.CheckBox();
			this.checkBoxTrainingMode = new System.Windows.Forms.CheckBox();
			this.checkBoxNSFPayment = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxDbServer = new System.Windows.Forms.TextBox();
			this.checkBoxDbIntegratedAuthentication = new System.Windows.Forms.CheckBox();
			this.textBoxDbName = new System.Windows.Forms.TextBox();
			this.textBoxDbUsername = new System.Windows.Forms.TextBox();
			this.textBoxDbPassword = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.numericUpDownPrefNumberOfReceipts = new System.Windows.Forms.NumericUpDown();
			this.tabPageSettingsAllTerminals = new System.Windows.Forms.TabPage();
			this.checkBoxPrefPaidInOutCompany = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefPaidInOutTax = new System.Windows.Forms.CheckBox();
			this.radioButtonPrefPrintEmployeeFirstName = new System.Windows.Forms.RadioButton();
			this.radioButtonPrefPrintEmployeeFullName = new System.Windows.Forms.RadioButton();
			this.radioButtonPrefPrintEmployeeNumber = new System.Windows.Forms.RadioButton();
			this.checkBoxPrefOnAccountStoreCopy = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefOnApprovalStoreCopy = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefPrintStoreCopy = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefPrintYouSaved = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefEFTAmericanExpress = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefEFTChipknipChipperEtc = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefEFTCreditcard = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefEFTDinersClub = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefEFTEDCMaestro = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefEFTEurocardMastercard = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefEFTVisa = new System.Windows.Forms.CheckBox();
			this.tabPageUtilities = new System.Windows.Forms.TabPage();
			this.textBoxUtilitiesStatus = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.buttonUtilitiesRegisterComponents = new System.Windows.Forms.Button();
			this.progressBarUtilitiesStatus = new System.Windows.Forms.ProgressBar();
			this.buttonUtilitiesSystemInfo = new System.Windows.Forms.Button();
			this.groupBoxScreenSize = new System.Windows.Forms.GroupBox();
			this.groupBoxRestart = new System.Windows.Forms.GroupBox();
			this.groupBoxDeviceSettings = new System.Windows.Forms.GroupBox();
			this.groupBoxPrintEmployee = new System.Windows.Forms.GroupBox();
			this.groupBoxEFT = new System.Windows.Forms.GroupBox();
			this.groupBoxDefines = new System.Windows.Forms.GroupBox();
			this.groupBoxDatabaseSettings = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBoxAdvOSCIP = new System.Windows.Forms.TextBox();
			this.groupBoxAdvOther = new System.Windows.Forms.GroupBox();
			this.tabPageClientProfile = new System.Windows.Forms.TabPage();
			this.checkBoxPrefEnterClientNumber = new System.Windows.Forms.CheckBox();
			this.checkBoxPrefClientProfile = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonCPLastName = new System.Windows.Forms.RadioButton();
			this.radioButtonCPClientNumber = new System.Windows.Forms.RadioButton();
			this.radioButtonCPPostalCode = new System.Windows.Forms.RadioButton();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBoxCPPrintAddress = new System.Windows.Forms.CheckBox();
			this.checkBoxCPPrintDebtorNumber = new System.Windows.Forms.CheckBox();
			this.checkBoxCPPrintRemark1 = new System.Windows.Forms.CheckBox();
			this.checkBoxCPPrintRemark2 = new System.Windows.Forms.CheckBox();
			this.checkBoxCPPrintTaxNumber = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.checkBoxUSSlipMode = new System.Windows.Forms.CheckBox();
			this.radioButton1280960 = new System.Windows.Forms.RadioButton();
			this.groupBox3.SuspendLayout();
			this.groupBoxCashDrawer.SuspendLayout();
			this.tabPageDesigner.SuspendLayout();
			this.tabPageSettingsPerTender.SuspendLayout();
			this.tabPageWinPrint.SuspendLayout();
			this.groupBoxSlipPrinter.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBoxLoyaltyChequeBarCodes.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBoxMonitorDisplay.SuspendLayout();
			this.groupBoxEFTServerG.SuspendLayout();
			this.tabPageThirdParty.SuspendLayout();
			this.groupBoxFreeBees.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBoxClientHistory.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBoxKeyPad.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.groupBoxDevices.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageAdvanced.SuspendLayout();
			this.tabPageDevices.SuspendLayout();
			this.tabPagePrinterSettings.SuspendLayout();
			this.groupBoxAsyncMode.SuspendLayout();
			this.tabPageSettingsAllTerminals.SuspendLayout();
			this.tabPageUtilities.SuspendLayout();
			this.groupBoxScreenSize.SuspendLayout();
			this.groupBoxRestart.SuspendLayout();
			this.groupBoxDeviceSettings.SuspendLayout();
			this.groupBoxPrintEmployee.SuspendLayout();
			this.groupBoxEFT.SuspendLayout();
			this.groupBoxDefines.SuspendLayout();
			this.groupBoxDatabaseSettings.SuspendLayout();
			this.groupBoxAdvOther.SuspendLayout();
			this.tabPageClientProfile.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewTenders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTopMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRightMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWinPrintMaxLines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBottomMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCharsPerLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlipPrinterMaxLines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlipXOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlipYOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlipInsertAlert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownErrorAlert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrefNumberOfReceipts)).BeginInit();
			this.SuspendLayout();
			// 
			// checkBoxPrefHideOtherTerminals
			// 
			this.checkBoxPrefHideOtherTerminals.Location = new System.Drawing.Point(8, 20);
			this.checkBoxPrefHideOtherTerminals.Name = "checkBoxPrefHideOtherTerminals";
			this.checkBoxPrefHideOtherTerminals.Size = new System.Drawing.Size(236, 20);
			this.checkBoxPrefHideOtherTerminals.TabIndex = 0;
			this.checkBoxPrefHideOtherTerminals.Text = "Hide other terminals";
			this.checkBoxPrefHideOtherTerminals.CheckedChanged += new System.EventHandler(this.checkBoxPrefHideOtherTerminals_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBoxPrefPaidInOutCompany);
			this.groupBox3.Controls.Add(this.checkBoxPrefPaidInOutTax);
			this.groupBox3.Location = new System.Drawing.Point(8, 32);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(180, 74);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.Text = "Paid in / out";
			// 
			// checkBoxEFTCashDrawer
			// 
			this.checkBoxEFTCashDrawer.Location = new System.Drawing.Point(8, 20);
			this.checkBoxEFTCashDrawer.Name = "checkBoxEFTCashDrawer";
			this.checkBoxEFTCashDrawer.Size = new System.Drawing.Size(198, 20);
			this.checkBoxEFTCashDrawer.TabIndex = 0;
			this.checkBoxEFTCashDrawer.Text = "EFT";
			this.checkBoxEFTCashDrawer.CheckedChanged += new System.EventHandler(this.checkBoxEFTCashDrawer_CheckedChanged_1);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(8, 441);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// buttonUtilitiesUnlock
			// 
			this.buttonUtilitiesUnlock.Location = new System.Drawing.Point(8, 62);
			this.buttonUtilitiesUnlock.Name = "buttonUtilitiesUnlock";
			this.buttonUtilitiesUnlock.Size = new System.Drawing.Size(200, 23);
			this.buttonUtilitiesUnlock.TabIndex = 1;
			this.buttonUtilitiesUnlock.Text = "Unlock...";
			this.buttonUtilitiesUnlock.Click += new System.EventHandler(this.buttonUtilitiesUnlock_Click_1);
			// 
			// checkBoxCreditnoteCashdrawer
			// 
			this.checkBoxCreditnoteCashdrawer.Location = new System.Drawing.Point(8, 68);
			this.checkBoxCreditnoteCashdrawer.Name = "checkBoxCreditnoteCashdrawer";
			this.checkBoxCreditnoteCashdrawer.Size = new System.Drawing.Size(198, 20);
			this.checkBoxCreditnoteCashdrawer.TabIndex = 1;
			this.checkBoxCreditnoteCashdrawer.Text = "Credit note";
			this.checkBoxCreditnoteCashdrawer.CheckedChanged += new System.EventHandler(this.checkBoxCreditnoteCashdrawer_CheckedChanged);
			// 
			// checkBoxOnAccountCashdrawer
			// 
			this.checkBoxOnAccountCashdrawer.Location = new System.Drawing.Point(8, 92);
			this.checkBoxOnAccountCashdrawer.Name = "checkBoxOnAccountCashdrawer";
			this.checkBoxOnAccountCashdrawer.Size = new System.Drawing.Size(198, 20);
			this.checkBoxOnAccountCashdrawer.TabIndex = 2;
			this.checkBoxOnAccountCashdrawer.Text = "On account";
			this.checkBoxOnAccountCashdrawer.CheckedChanged += new System.EventHandler(this.checkBoxOnAccountCashdrawer_CheckedChanged);
			// 
			// checkBoxOnApprovalCashdrawer
			// 
			this.checkBoxOnApprovalCashdrawer.Location = new System.Drawing.Point(8, 164);
			this.checkBoxOnApprovalCashdrawer.Name = "checkBoxOnApprovalCashdrawer";
			this.checkBoxOnApprovalCashdrawer.Size = new System.Drawing.Size(198, 20);
			this.checkBoxOnApprovalCashdrawer.TabIndex = 3;
			this.checkBoxOnApprovalCashdrawer.Text = "On approval";
			this.checkBoxOnApprovalCashdrawer.CheckedChanged += new System.EventHandler(this.checkBoxOnApprovalCashdrawer_CheckedChanged);
			// 
			// checkBoxCCCashDrawer
			// 
			this.checkBoxCCCashDrawer.Location = new System.Drawing.Point(8, 44);
			this.checkBoxCCCashDrawer.Name = "checkBoxCCCashDrawer";
			this.checkBoxCCCashDrawer.Size = new System.Drawing.Size(198, 20);
			this.checkBoxCCCashDrawer.TabIndex = 4;
			this.checkBoxCCCashDrawer.Text = "Credit cards";
			this.checkBoxCCCashDrawer.CheckedChanged += new System.EventHandler(this.checkBoxPrefAskForAnotherReceipt_CheckedChanged);
			// 
			// checkBoxIsNeededEmployeeLogin
			// 
			this.checkBoxIsNeededEmployeeLogin.Location = new System.Drawing.Point(8, 44);
			this.checkBoxIsNeededEmployeeLogin.Name = "checkBoxIsNeededEmployeeLogin";
			this.checkBoxIsNeededEmployeeLogin.Size = new System.Drawing.Size(236, 20);
			this.checkBoxIsNeededEmployeeLogin.TabIndex = 1;
			this.checkBoxIsNeededEmployeeLogin.Text = "Employee login needed";
			this.checkBoxIsNeededEmployeeLogin.CheckedChanged += new System.EventHandler(this.checkBoxIsNeededEmployeeLogin_CheckedChanged);
			// 
			// groupBoxCashDrawer
			// 
			this.groupBoxCashDrawer.Controls.Add(this.checkBoxEFTCashDrawer);
			this.groupBoxCashDrawer.Controls.Add(this.checkBoxCreditnoteCashdrawer);
			this.groupBoxCashDrawer.Controls.Add(this.checkBoxOnAccountCashdrawer);
			this.groupBoxCashDrawer.Controls.Add(this.checkBoxOnApprovalCashdrawer);
			this.groupBoxCashDrawer.Controls.Add(this.checkBoxCCCashDrawer);
			this.groupBoxCashDrawer.Controls.Add(this.checkBoxOnApprovalIsClientMandatory);
			this.groupBoxCashDrawer.Controls.Add(this.checkBoxOnAccountIsClientMandatory);
			this.groupBoxCashDrawer.Controls.Add(this.checkBoxPrefOnAccountStoreCopy);
			this.groupBoxCashDrawer.Controls.Add(this.checkBoxPrefOnApprovalStoreCopy);
			this.groupBoxCashDrawer.Location = new System.Drawing.Point(656, 208);
			this.groupBoxCashDrawer.Name = "groupBoxCashDrawer";
			this.groupBoxCashDrawer.Size = new System.Drawing.Size(214, 242);
			this.groupBoxCashDrawer.TabIndex = 1;
			this.groupBoxCashDrawer.Text = "Open cash drawer";
			// 
			// checkBoxOnApprovalEnabled
			// 
			this.checkBoxOnApprovalEnabled.Location = new System.Drawing.Point(8, 92);
			this.checkBoxOnApprovalEnabled.Name = "checkBoxOnApprovalEnabled";
			this.checkBoxOnApprovalEnabled.Size = new System.Drawing.Size(236, 20);
			this.checkBoxOnApprovalEnabled.TabIndex = 2;
			this.checkBoxOnApprovalEnabled.Text = "On approval enabled";
			this.checkBoxOnApprovalEnabled.CheckedChanged += new System.EventHandler(this.checkBoxOnApprovalEnabled_CheckedChanged);
			// 
			// checkBoxOnApprovalIsClientMandatory
			// 
			this.checkBoxOnApprovalIsClientMandatory.Location = new System.Drawing.Point(8, 212);
			this.checkBoxOnApprovalIsClientMandatory.Name = "checkBoxOnApprovalIsClientMandatory";
			this.checkBoxOnApprovalIsClientMandatory.Size = new System.Drawing.Size(198, 20);
			this.checkBoxOnApprovalIsClientMandatory.TabIndex = 5;
			this.checkBoxOnApprovalIsClientMandatory.Text = "On approval needs client";
			this.checkBoxOnApprovalIsClientMandatory.CheckedChanged += new System.EventHandler(this.checkBoxIsClientMandatory_CheckedChanged);
			// 
			// checkBoxOnAccountIsClientMandatory
			// 
			this.checkBoxOnAccountIsClientMandatory.Location = new System.Drawing.Point(8, 140);
			this.checkBoxOnAccountIsClientMandatory.Name = "checkBoxOnAccountIsClientMandatory";
			this.checkBoxOnAccountIsClientMandatory.Size = new System.Drawing.Size(198, 20);
			this.checkBoxOnAccountIsClientMandatory.TabIndex = 6;
			this.checkBoxOnAccountIsClientMandatory.Text = "On account needs client";
			this.checkBoxOnAccountIsClientMandatory.CheckedChanged += new System.EventHandler(this.checkBoxOnAccountIsClientMandatory_CheckedChanged);
			// 
			// checkBoxTenderCountCompact
			// 
			this.checkBoxTenderCountCompact.Location = new System.Drawing.Point(8, 116);
			this.checkBoxTenderCountCompact.Name = "checkBoxTenderCountCompact";
			this.checkBoxTenderCountCompact.Size = new System.Drawing.Size(236, 20);
			this.checkBoxTenderCountCompact.TabIndex = 3;
			this.checkBoxTenderCountCompact.Text = "Compact tender count";
			this.checkBoxTenderCountCompact.CheckedChanged += new System.EventHandler(this.checkBoxTenderCountCompact_CheckedChanged);
			// 
			// checkBoxRoundTotal
			// 
			this.checkBoxRoundTotal.Location = new System.Drawing.Point(8, 164);
			this.checkBoxRoundTotal.Name = "checkBoxRoundTotal";
			this.checkBoxRoundTotal.Size = new System.Drawing.Size(236, 20);
			this.checkBoxRoundTotal.TabIndex = 4;
			this.checkBoxRoundTotal.Text = "Round total";
			this.checkBoxRoundTotal.CheckedChanged += new System.EventHandler(this.checkBoxRoundTotal_CheckedChanged);
			// 
			// tabPageDesigner
			// 
			this.tabPageDesigner.Controls.Add(this.labelSection);
			this.tabPageDesigner.Controls.Add(this.comboBoxSection);
			this.tabPageDesigner.Controls.Add(this.richTextBoxDesign);
			this.tabPageDesigner.Controls.Add(this.flickerFreeRichEditTextBox1);
			this.tabPageDesigner.Controls.Add(this.buttonAM);
			this.tabPageDesigner.Controls.Add(this.buttonCN);
			this.tabPageDesigner.Controls.Add(this.buttonBN);
			this.tabPageDesigner.Controls.Add(this.buttonDN);
			this.tabPageDesigner.Controls.Add(this.buttonDT);
			this.tabPageDesigner.Controls.Add(this.buttonTN);
			this.tabPageDesigner.Controls.Add(this.buttonR1);
			this.tabPageDesigner.Controls.Add(this.buttonTA);
			this.tabPageDesigner.Controls.Add(this.buttonR2);
			this.tabPageDesigner.Controls.Add(this.buttonDE);
			this.tabPageDesigner.Location = new System.Drawing.Point(4, 22);
			this.tabPageDesigner.Name = "tabPageDesigner";
			this.tabPageDesigner.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDesigner.Size = new System.Drawing.Size(952, 574);
			this.tabPageDesigner.TabIndex = 0;
			this.tabPageDesigner.Text = "Receipt designer";
			this.tabPageDesigner.UseVisualStyleBackColor = true;
			// 
			// labelSection
			// 
			this.labelSection.Location = new System.Drawing.Point(8, 8);
			this.labelSection.Name = "labelSection";
			this.labelSection.Size = new System.Drawing.Size(150, 20);
			this.labelSection.TabIndex = 0;
			this.labelSection.Text = "Section";
			this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxSection
			// 
			this.comboBoxSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSection.Location = new System.Drawing.Point(164, 8);
			this.comboBoxSection.Name = "comboBoxSection";
			this.comboBoxSection.Size = new System.Drawing.Size(200, 21);
			this.comboBoxSection.TabIndex = 1;
			this.comboBoxSection.SelectedIndexChanged += new System.EventHandler(this.comboBoxSection_SelectedIndexChanged);
			// 
			// richTextBoxDesign
			// 
			this.richTextBoxDesign.Font = new System.Drawing.Font("Courier New", 9.75F);
			this.richTextBoxDesign.WordWrap = false;
			this.richTextBoxDesign.Location = new System.Drawing.Point(8, 33);
			this.richTextBoxDesign.Name = "richTextBoxDesign";
			this.richTextBoxDesign.Size = new System.Drawing.Size(340, 420);
			this.richTextBoxDesign.TabIndex = 2;
			this.richTextBoxDesign.TextChanged += new System.EventHandler(this.richTextBoxDesign_TextChanged);
			this.richTextBoxDesign.Leave += new System.EventHandler(this.richTextBoxDesign_Leave);
			this.richTextBoxDesign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBoxDesign_KeyDown);
			// 
			// flickerFreeRichEditTextBox1
			// 
			this.flickerFreeRichEditTextBox1.Location = new System.Drawing.Point(8, 457);
			this.flickerFreeRichEditTextBox1.Name = "flickerFreeRichEditTextBox1";
			this.flickerFreeRichEditTextBox1.Size = new System.Drawing.Size(340, 20);
			this.flickerFreeRichEditTextBox1.TabIndex = 3;
			this.flickerFreeRichEditTextBox1.Visible = false;
			// 
			// buttonAM
			// 
			this.buttonAM.Location = new System.Drawing.Point(376, 8);
			this.buttonAM.Name = "buttonAM";
			this.buttonAM.Size = new System.Drawing.Size(260, 23);
			this.buttonAM.TabIndex = 4;
			this.buttonAM.Text = "";
			this.buttonAM.Click += new System.EventHandler(this.buttonAM_Click);
			// 
			// buttonCN
			// 
			this.buttonCN.Location = new System.Drawing.Point(376, 35);
			this.buttonCN.Name = "buttonCN";
			this.buttonCN.Size = new System.Drawing.Size(260, 23);
			this.buttonCN.TabIndex = 5;
			this.buttonCN.Text = "";
			this.buttonCN.Click += new System.EventHandler(this.buttonCN_Click);
			// 
			// buttonBN
			// 
			this.buttonBN.Location = new System.Drawing.Point(376, 62);
			this.buttonBN.Name = "buttonBN";
			this.buttonBN.Size = new System.Drawing.Size(260, 23);
			this.buttonBN.TabIndex = 6;
			this.buttonBN.Text = "";
			this.buttonBN.Click += new System.EventHandler(this.buttonBN_Click);
			// 
			// buttonDN
			// 
			this.buttonDN.Location = new System.Drawing.Point(376, 89);
			this.buttonDN.Name = "buttonDN";
			this.buttonDN.Size = new System.Drawing.Size(260, 23);
			this.buttonDN.TabIndex = 7;
			this.buttonDN.Text = "";
			this.buttonDN.Click += new System.EventHandler(this.buttonDN_Click);
			// 
			// buttonDT
			// 
			this.buttonDT.Location = new System.Drawing.Point(376, 143);
			this.buttonDT.Name = "buttonDT";
			this.buttonDT.Size = new System.Drawing.Size(260, 23);
			this.buttonDT.TabIndex = 8;
			this.buttonDT.Text = "";
			this.buttonDT.Click += new System.EventHandler(this.buttonDT_Click);
			// 
			// buttonTN
			// 
			this.buttonTN.Location = new System.Drawing.Point(376, 116);
			this.buttonTN.Name = "buttonTN";
			this.buttonTN.Size = new System.Drawing.Size(260, 23);
			this.buttonTN.TabIndex = 9;
			this.buttonTN.Text = "";
			this.buttonTN.Click += new System.EventHandler(this.buttonTN_Click);
			// 
			// checkBoxAskForSalesperson
			// 
			this.checkBoxAskForSalesperson.Location = new System.Drawing.Point(8, 260);
			this.checkBoxAskForSalesperson.Name = "checkBoxAskForSalesperson";
			this.checkBoxAskForSalesperson.Size = new System.Drawing.Size(170, 20);
			this.checkBoxAskForSalesperson.TabIndex = 0;
			this.checkBoxAskForSalesperson.Text = "Ask for salesperson";
			this.checkBoxAskForSalesperson.CheckedChanged += new System.EventHandler(this.buttonAskForSalesperson_Click);
			// 
			// tabPageSettingsPerTender
			// 
			this.tabPageSettingsPerTender.Controls.Add(this.dataGridViewTenders);
			this.tabPageSettingsPerTender.Location = new System.Drawing.Point(4, 22);
			this.tabPageSettingsPerTender.Name = "tabPageSettingsPerTender";
			this.tabPageSettingsPerTender.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSettingsPerTender.Size = new System.Drawing.Size(952, 574);
			this.tabPageSettingsPerTender.TabIndex = 1;
			this.tabPageSettingsPerTender.Text = "Settings per tender";
			this.tabPageSettingsPerTender.UseVisualStyleBackColor = true;
			// 
			// dataGridViewTenders
			// 
			this.dataGridViewTenders.AllowUserToAddRows = false;
			this.dataGridViewTenders.AllowUserToDeleteRows = false;
			this.dataGridViewTenders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewTenders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.TenderName,
			this.Tender,
			this.IsCashDrawerOpen,
			this.IsDebitCard,
			this.IsPrintStoreCopy,
			this.IsClientMandatory,
			this.IsPrintToSlip});
			this.dataGridViewTenders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewTenders.Name = "dataGridViewTenders";
			this.dataGridViewTenders.TabIndex = 0;
			this.dataGridViewTenders.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTenders_CellValueChanged);
			// 
			// tabPageWinPrint
			// 
			this.tabPageWinPrint.Controls.Add(this.label18);
			this.tabPageWinPrint.Controls.Add(this.label9);
			this.tabPageWinPrint.Controls.Add(this.label17);
			this.tabPageWinPrint.Controls.Add(this.numericUpDown3);
			this.tabPageWinPrint.Controls.Add(this.numericUpDown2);
			this.tabPageWinPrint.Controls.Add(this.numericUpDown1);
			this.tabPageWinPrint.Controls.Add(this.pictureBox7);
			this.tabPageWinPrint.Controls.Add(this.pictureBox6);
			this.tabPageWinPrint.Controls.Add(this.pictureBox8);
			this.tabPageWinPrint.Controls.Add(this.pictureBox10);
			this.tabPageWinPrint.Controls.Add(this.pictureBox9);
			this.tabPageWinPrint.Controls.Add(this.groupBox10);
			this.tabPageWinPrint.Location = new System.Drawing.Point(4, 22);
			this.tabPageWinPrint.Name = "tabPageWinPrint";
			this.tabPageWinPrint.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageWinPrint.Size = new System.Drawing.Size(952, 574);
			this.tabPageWinPrint.TabIndex = 2;
			this.tabPageWinPrint.Text = "WinPrint";
			this.tabPageWinPrint.UseVisualStyleBackColor = true;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(38, 20);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(150, 20);
			this.label19.TabIndex = 0;
			this.label19.Text = "Top margin";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(38, 48);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(150, 20);
			this.label20.TabIndex = 1;
			this.label20.Text = "Left margin";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownTopMargin
			// 
			this.numericUpDownTopMargin.Maximum = new decimal(new int[] {999, 0, 0, 0});
			this.numericUpDownTopMargin.Location = new System.Drawing.Point(194, 20);
			this.numericUpDownTopMargin.Name = "numericUpDownTopMargin";
			this.numericUpDownTopMargin.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownTopMargin.TabIndex = 2;
			this.numericUpDownTopMargin.ValueChanged += new System.EventHandler(this.numericUpDownTopMargin_ValueChanged);
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(38, 76);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(150, 20);
			this.label21.TabIndex = 3;
			this.label21.Text = "Right margin";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Location = new System.Drawing.Point(8, 20);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(24, 24);
			this.pictureBox4.TabIndex = 4;
			this.pictureBox4.TabStop = false;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(440, 8);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(150, 20);
			this.label18.TabIndex = 0;
			this.label18.Text = "";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label18.Visible = false;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(440, 32);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(150, 20);
			this.label9.TabIndex = 1;
			this.label9.Text = "";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label9.Visible = false;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(440, 56);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(150, 20);
			this.label17.TabIndex = 2;
			this.label17.Text = "";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label17.Visible = false;
			// 
			// numericUpDown3
			// 
			this.numericUpDown3.Location = new System.Drawing.Point(596, 56);
			this.numericUpDown3.Name = "numericUpDown3";
			this.numericUpDown3.Size = new System.Drawing.Size(80, 20);
			this.numericUpDown3.TabIndex = 3;
			this.numericUpDown3.Visible = false;
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.Location = new System.Drawing.Point(596, 32);
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(80, 20);
			this.numericUpDown2.TabIndex = 4;
			this.numericUpDown2.Visible = false;
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(596, 8);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(80, 20);
			this.numericUpDown1.TabIndex = 5;
			this.numericUpDown1.Visible = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Location = new System.Drawing.Point(8, 48);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(24, 24);
			this.pictureBox2.TabIndex = 5;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Location = new System.Drawing.Point(8, 76);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(24, 24);
			this.pictureBox3.TabIndex = 6;
			this.pictureBox3.TabStop = false;
			// 
			// numericUpDownRightMargin
			// 
			this.numericUpDownRightMargin.Maximum = new decimal(new int[] {999, 0, 0, 0});
			this.numericUpDownRightMargin.Location = new System.Drawing.Point(194, 76);
			this.numericUpDownRightMargin.Name = "numericUpDownRightMargin";
			this.numericUpDownRightMargin.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownRightMargin.TabIndex = 7;
			this.numericUpDownRightMargin.ValueChanged += new System.EventHandler(this.numericUpDownRightMargin_ValueChanged);
			// 
			// numericUpDownLeftMargin
			// 
			this.numericUpDownLeftMargin.Maximum = new decimal(new int[] {999, 0, 0, 0});
			this.numericUpDownLeftMargin.Location = new System.Drawing.Point(194, 48);
			this.numericUpDownLeftMargin.Name = "numericUpDownLeftMargin";
			this.numericUpDownLeftMargin.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownLeftMargin.TabIndex = 8;
			this.numericUpDownLeftMargin.ValueChanged += new System.EventHandler(this.numericUpDownLeftMargin_ValueChanged);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Location = new System.Drawing.Point(8, 132);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(24, 24);
			this.pictureBox5.TabIndex = 9;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Location = new System.Drawing.Point(38, 180);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(24, 24);
			this.pictureBox7.TabIndex = 6;
			this.pictureBox7.TabStop = false;
			this.pictureBox7.Visible = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.Location = new System.Drawing.Point(8, 180);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(24, 24);
			this.pictureBox6.TabIndex = 7;
			this.pictureBox6.TabStop = false;
			this.pictureBox6.Visible = false;
			// 
			// pictureBox8
			// 
			this.pictureBox8.Location = new System.Drawing.Point(68, 180);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(24, 24);
			this.pictureBox8.TabIndex = 8;
			this.pictureBox8.TabStop = false;
			this.pictureBox8.Visible = false;
			// 
			// pictureBox10
			// 
			this.pictureBox10.Location = new System.Drawing.Point(128, 180);
			this.pictureBox10.Name = "pictureBox10";
			this.pictureBox10.Size = new System.Drawing.Size(24, 24);
			this.pictureBox10.TabIndex = 9;
			this.pictureBox10.TabStop = false;
			this.pictureBox10.Visible = false;
			// 
			// pictureBox9
			// 
			this.pictureBox9.Location = new System.Drawing.Point(98, 180);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(24, 24);
			this.pictureBox9.TabIndex = 10;
			this.pictureBox9.TabStop = false;
			this.pictureBox9.Visible = false;
			// 
			// numericUpDownWinPrintMaxLines
			// 
			this.numericUpDownWinPrintMaxLines.Maximum = new decimal(new int[] {99, 0, 0, 0});
			this.numericUpDownWinPrintMaxLines.Minimum = new decimal(new int[] {20, 0, 0, 0});
			this.numericUpDownWinPrintMaxLines.Value = new decimal(new int[] {20, 0, 0, 0});
			this.numericUpDownWinPrintMaxLines.Location = new System.Drawing.Point(194, 132);
			this.numericUpDownWinPrintMaxLines.Name = "numericUpDownWinPrintMaxLines";
			this.numericUpDownWinPrintMaxLines.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownWinPrintMaxLines.TabIndex = 10;
			this.numericUpDownWinPrintMaxLines.ValueChanged += new System.EventHandler(this.numericUpDownWinPrintMaxLines_ValueChanged);
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(38, 132);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(150, 20);
			this.label22.TabIndex = 11;
			this.label22.Text = "Maximum lines";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(280, 20);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(60, 20);
			this.label23.TabIndex = 12;
			this.label23.Text = "mm";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(280, 76);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(60, 20);
			this.label25.TabIndex = 13;
			this.label25.Text = "mm";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(280, 48);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(60, 20);
			this.label24.TabIndex = 14;
			this.label24.Text = "mm";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(280, 132);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(60, 20);
			this.label26.TabIndex = 15;
			this.label26.Text = "lines";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxSlipPrinter
			// 
			this.groupBoxSlipPrinter.Controls.Add(this.labelSlipMaxLines);
			this.groupBoxSlipPrinter.Controls.Add(this.numericUpDownSlipPrinterMaxLines);
			this.groupBoxSlipPrinter.Controls.Add(this.numericUpDownSlipXOffset);
			this.groupBoxSlipPrinter.Controls.Add(this.labelSlipXOffset);
			this.groupBoxSlipPrinter.Controls.Add(this.numericUpDownSlipYOffset);
			this.groupBoxSlipPrinter.Controls.Add(this.labelSlipYOffset);
			this.groupBoxSlipPrinter.Controls.Add(this.labelSlipInsertAlert);
			this.groupBoxSlipPrinter.Controls.Add(this.numericUpDownSlipInsertAlert);
			this.groupBoxSlipPrinter.Controls.Add(this.labelSlipErrorAlert);
			this.groupBoxSlipPrinter.Controls.Add(this.numericUpDownErrorAlert);
			this.groupBoxSlipPrinter.Location = new System.Drawing.Point(256, 8);
			this.groupBoxSlipPrinter.Name = "groupBoxSlipPrinter";
			this.groupBoxSlipPrinter.Size = new System.Drawing.Size(380, 146);
			this.groupBoxSlipPrinter.TabIndex = 0;
			this.groupBoxSlipPrinter.Text = "Slip printer";
			// 
			// checkBoxHeaderToSlip
			// 
			this.checkBoxHeaderToSlip.Location = new System.Drawing.Point(8, 284);
			this.checkBoxHeaderToSlip.Name = "checkBoxHeaderToSlip";
			this.checkBoxHeaderToSlip.Size = new System.Drawing.Size(236, 20);
			this.checkBoxHeaderToSlip.TabIndex = 5;
			this.checkBoxHeaderToSlip.Text = "Header to slip";
			this.checkBoxHeaderToSlip.CheckedChanged += new System.EventHandler(this.checkBoxHeaderToSlip_CheckedChanged);
			// 
			// checkBoxFooterToSlip
			// 
			this.checkBoxFooterToSlip.Location = new System.Drawing.Point(8, 308);
			this.checkBoxFooterToSlip.Name = "checkBoxFooterToSlip";
			this.checkBoxFooterToSlip.Size = new System.Drawing.Size(236, 20);
			this.checkBoxFooterToSlip.TabIndex = 6;
			this.checkBoxFooterToSlip.Text = "Footer to slip";
			this.checkBoxFooterToSlip.CheckedChanged += new System.EventHandler(this.checkBoxFooterToSlip_CheckedChanged);
			// 
			// TenderName
			// 
			this.TenderName.HeaderText = "Tender name";
			this.TenderName.Name = "TenderName";
			this.TenderName.ReadOnly = true;
			this.TenderName.Width = 100;
			// 
			// Tender
			// 
			this.Tender.HeaderText = "Tender";
			this.Tender.Name = "Tender";
			this.Tender.ReadOnly = true;
			this.Tender.Width = 150;
			// 
			// IsCashDrawerOpen
			// 
			this.IsCashDrawerOpen.HeaderText = "IsCashDrawerOpen";
			this.IsCashDrawerOpen.Name = "IsCashDrawerOpen";
			this.IsCashDrawerOpen.Width = 100;
			// 
			// IsDebitCard
			// 
			this.IsDebitCard.HeaderText = "IsDebitCard";
			this.IsDebitCard.Name = "IsDebitCard";
			this.IsDebitCard.Width = 100;
			// 
			// IsPrintStoreCopy
			// 
			this.IsPrintStoreCopy.HeaderText = "IsPrintStoreCopy";
			this.IsPrintStoreCopy.Name = "IsPrintStoreCopy";
			this.IsPrintStoreCopy.Width = 100;
			// 
			// IsClientMandatory
			// 
			this.IsClientMandatory.HeaderText = "IsClientMandatory";
			this.IsClientMandatory.Name = "IsClientMandatory";
			this.IsClientMandatory.Width = 100;
			// 
			// IsPrintToSlip
			// 
			this.IsPrintToSlip.HeaderText = "IsPrintToSlip";
			this.IsPrintToSlip.Name = "IsPrintToSlip";
			this.IsPrintToSlip.Width = 100;
			// 
			// labelWarningMessage
			// 
			this.labelWarningMessage.ForeColor = System.Drawing.Color.Red;
			this.labelWarningMessage.Location = new System.Drawing.Point(8, 614);
			this.labelWarningMessage.Size = new System.Drawing.Size(560, 20);
			this.labelWarningMessage.Visible = false;
			this.labelWarningMessage.Name = "labelWarningMessage";
			this.labelWarningMessage.Text = "";
			this.labelWarningMessage.TabIndex = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.checkBoxCopyLastReceipt);
			this.groupBox4.Controls.Add(this.checkBoxReturnClientInfo);
			this.groupBox4.Controls.Add(this.checkBoxSurpressDiscount);
			this.groupBox4.Controls.Add(this.checkBoxVanVoor);
			this.groupBox4.Controls.Add(this.checkBoxPrefPrintStoreCopy);
			this.groupBox4.Controls.Add(this.checkBoxPrefPrintYouSaved);
			this.groupBox4.Location = new System.Drawing.Point(8, 264);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(235, 170);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.Text = "Receipt";
			// 
			// checkBoxDisplayClientInfo
			// 
			this.checkBoxDisplayClientInfo.Location = new System.Drawing.Point(8, 20);
			this.checkBoxDisplayClientInfo.Name = "checkBoxDisplayClientInfo";
			this.checkBoxDisplayClientInfo.Size = new System.Drawing.Size(205, 20);
			this.checkBoxDisplayClientInfo.TabIndex = 0;
			this.checkBoxDisplayClientInfo.Text = "Display client info";
			this.checkBoxDisplayClientInfo.CheckedChanged += new System.EventHandler(this.checkBoxDisplayClientInfo_CheckedChanged);
			// 
			// groupBoxLoyaltyChequeBarCodes
			// 
			this.groupBoxLoyaltyChequeBarCodes.Controls.Add(this.textboxLoyaltyChequeBarCodeReturn);
			this.groupBoxLoyaltyChequeBarCodes.Controls.Add(this.textboxLoyaltyChequeBarCodeSale);
			this.groupBoxLoyaltyChequeBarCodes.Controls.Add(this.label28);
			this.groupBoxLoyaltyChequeBarCodes.Controls.Add(this.label27);
			this.groupBoxLoyaltyChequeBarCodes.Location = new System.Drawing.Point(200, 112);
			this.groupBoxLoyaltyChequeBarCodes.Name = "groupBoxLoyaltyChequeBarCodes";
			this.groupBoxLoyaltyChequeBarCodes.Size = new System.Drawing.Size(372, 74);
			this.groupBoxLoyaltyChequeBarCodes.TabIndex = 0;
			this.groupBoxLoyaltyChequeBarCodes.Text = "Loyalty cheque bar codes";
			// 
			// textboxLoyaltyChequeBarCodeReturn
			// 
			this.textboxLoyaltyChequeBarCodeReturn.Location = new System.Drawing.Point(164, 44);
			this.textboxLoyaltyChequeBarCodeReturn.Name = "textboxLoyaltyChequeBarCodeReturn";
			this.textboxLoyaltyChequeBarCodeReturn.Size = new System.Drawing.Size(200, 20);
			this.textboxLoyaltyChequeBarCodeReturn.TabIndex = 0;
			this.textboxLoyaltyChequeBarCodeReturn.TextChanged += new System.EventHandler(this.textboxLoyaltyChequeBarCodeReturn_TextChanged);
			// 
			// textboxLoyaltyChequeBarCodeSale
			// 
			this.textboxLoyaltyChequeBarCodeSale.Location = new System.Drawing.Point(164, 20);
			this.textboxLoyaltyChequeBarCodeSale.Name = "textboxLoyaltyChequeBarCodeSale";
			this.textboxLoyaltyChequeBarCodeSale.Size = new System.Drawing.Size(200, 20);
			this.textboxLoyaltyChequeBarCodeSale.TabIndex = 1;
			this.textboxLoyaltyChequeBarCodeSale.TextChanged += new System.EventHandler(this.textboxLoyaltyChequeBarCodeSale_TextChanged);
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(8, 44);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(150, 20);
			this.label28.TabIndex = 2;
			this.label28.Text = "Return";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(8, 20);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(150, 20);
			this.label27.TabIndex = 3;
			this.label27.Text = "Sale";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxScanPercentage
			// 
			this.checkBoxScanPercentage.Location = new System.Drawing.Point(8, 236);
			this.checkBoxScanPercentage.Name = "checkBoxScanPercentage";
			this.checkBoxScanPercentage.Size = new System.Drawing.Size(236, 20);
			this.checkBoxScanPercentage.TabIndex = 7;
			this.checkBoxScanPercentage.Text = "Analyse info";
			this.checkBoxScanPercentage.CheckedChanged += new System.EventHandler(this.checkBoxScanPercentage_CheckedChanged);
			// 
			// checkBoxLoyTransTotal
			// 
			this.checkBoxLoyTransTotal.Location = new System.Drawing.Point(8, 20);
			this.checkBoxLoyTransTotal.Name = "checkBoxLoyTransTotal";
			this.checkBoxLoyTransTotal.Size = new System.Drawing.Size(356, 20);
			this.checkBoxLoyTransTotal.TabIndex = 0;
			this.checkBoxLoyTransTotal.Text = "Transaction points";
			this.checkBoxLoyTransTotal.CheckedChanged += new System.EventHandler(this.checkBoxLoyTransTotal_CheckedChanged);
			// 
			// checkBoxLoyTotalValue
			// 
			this.checkBoxLoyTotalValue.Location = new System.Drawing.Point(8, 92);
			this.checkBoxLoyTotalValue.Name = "checkBoxLoyTotalValue";
			this.checkBoxLoyTotalValue.Size = new System.Drawing.Size(356, 20);
			this.checkBoxLoyTotalValue.TabIndex = 1;
			this.checkBoxLoyTotalValue.Text = "Total value";
			this.checkBoxLoyTotalValue.CheckedChanged += new System.EventHandler(this.checkBoxLoyTotalValue_CheckedChanged);
			// 
			// checkBoxLoyTotalPoints
			// 
			this.checkBoxLoyTotalPoints.Location = new System.Drawing.Point(8, 68);
			this.checkBoxLoyTotalPoints.Name = "checkBoxLoyTotalPoints";
			this.checkBoxLoyTotalPoints.Size = new System.Drawing.Size(356, 20);
			this.checkBoxLoyTotalPoints.TabIndex = 2;
			this.checkBoxLoyTotalPoints.Text = "Total points";
			this.checkBoxLoyTotalPoints.CheckedChanged += new System.EventHandler(this.checkBoxLoyTotalPoints_CheckedChanged);
			// 
			// checkBoxLoyTransValue
			// 
			this.checkBoxLoyTransValue.Location = new System.Drawing.Point(8, 44);
			this.checkBoxLoyTransValue.Name = "checkBoxLoyTransValue";
			this.checkBoxLoyTransValue.Size = new System.Drawing.Size(356, 20);
			this.checkBoxLoyTransValue.TabIndex = 3;
			this.checkBoxLoyTransValue.Text = "Transaction value";
			this.checkBoxLoyTransValue.CheckedChanged += new System.EventHandler(this.checkBoxLoyTransValue_CheckedChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.textBoxPointsPerKPoints);
			this.groupBox5.Controls.Add(this.label16);
			this.groupBox5.Controls.Add(this.radioButtonLoyDisable);
			this.groupBox5.Controls.Add(this.radioButtonLoyTransaction);
			this.groupBox5.Controls.Add(this.radioButtonLoyTotal);
			this.groupBox5.Controls.Add(this.radioButtonLoyTransactionTotal);
			this.groupBox5.Controls.Add(this.radioButtonLoyTotalAmount);
			this.groupBox5.Controls.Add(this.radioButtonLoyTransactionTotalAmount);
			this.groupBox5.Location = new System.Drawing.Point(200, 344);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(372, 194);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.Text = "Loyalty";
			// 
			// textBoxPointsPerKPoints
			// 
			this.textBoxPointsPerKPoints.Location = new System.Drawing.Point(164, 164);
			this.textBoxPointsPerKPoints.Name = "textBoxPointsPerKPoints";
			this.textBoxPointsPerKPoints.Size = new System.Drawing.Size(200, 20);
			this.textBoxPointsPerKPoints.TabIndex = 0;
			this.textBoxPointsPerKPoints.TextChanged += new System.EventHandler(this.textboxLoyaltyChequeBarCodeSale_TextChanged);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 164);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(150, 20);
			this.label16.TabIndex = 1;
			this.label16.Text = "Value per 1000 points";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radioButtonLoyDisable
			// 
			this.radioButtonLoyDisable.Location = new System.Drawing.Point(8, 20);
			this.radioButtonLoyDisable.Name = "radioButtonLoyDisable";
			this.radioButtonLoyDisable.Size = new System.Drawing.Size(356, 20);
			this.radioButtonLoyDisable.TabIndex = 2;
			this.radioButtonLoyDisable.Text = "Disabled";
			this.radioButtonLoyDisable.CheckedChanged += new System.EventHandler(this.radioButtonLoyDisable_CheckedChanged_1);
			// 
			// radioButtonLoyTransaction
			// 
			this.radioButtonLoyTransaction.Location = new System.Drawing.Point(8, 44);
			this.radioButtonLoyTransaction.Name = "radioButtonLoyTransaction";
			this.radioButtonLoyTransaction.Size = new System.Drawing.Size(356, 20);
			this.radioButtonLoyTransaction.TabIndex = 3;
			this.radioButtonLoyTransaction.Text = "Transaction";
			this.radioButtonLoyTransaction.CheckedChanged += new System.EventHandler(this.radioButtonLoyTransaction_CheckedChanged_1);
			// 
			// radioButtonLoyTotal
			// 
			this.radioButtonLoyTotal.Location = new System.Drawing.Point(8, 68);
			this.radioButtonLoyTotal.Name = "radioButtonLoyTotal";
			this.radioButtonLoyTotal.Size = new System.Drawing.Size(356, 20);
			this.radioButtonLoyTotal.TabIndex = 4;
			this.radioButtonLoyTotal.Text = "Total";
			this.radioButtonLoyTotal.CheckedChanged += new System.EventHandler(this.radioButtonLoyTotal_CheckedChanged_1);
			// 
			// radioButtonLoyTransactionTotal
			// 
			this.radioButtonLoyTransactionTotal.Location = new System.Drawing.Point(8, 92);
			this.radioButtonLoyTransactionTotal.Name = "radioButtonLoyTransactionTotal";
			this.radioButtonLoyTransactionTotal.Size = new System.Drawing.Size(356, 20);
			this.radioButtonLoyTransactionTotal.TabIndex = 5;
			this.radioButtonLoyTransactionTotal.Text = "Transaction and total";
			this.radioButtonLoyTransactionTotal.CheckedChanged += new System.EventHandler(this.radioButtonLoyTransactionTotal_CheckedChanged_1);
			// 
			// radioButtonLoyTotalAmount
			// 
			this.radioButtonLoyTotalAmount.Location = new System.Drawing.Point(8, 116);
			this.radioButtonLoyTotalAmount.Name = "radioButtonLoyTotalAmount";
			this.radioButtonLoyTotalAmount.Size = new System.Drawing.Size(356, 20);
			this.radioButtonLoyTotalAmount.TabIndex = 6;
			this.radioButtonLoyTotalAmount.Text = "Total amount";
			this.radioButtonLoyTotalAmount.CheckedChanged += new System.EventHandler(this.radioButtonLoyTotalAmount_CheckedChanged_1);
			// 
			// radioButtonLoyTransactionTotalAmount
			// 
			this.radioButtonLoyTransactionTotalAmount.Location = new System.Drawing.Point(8, 140);
			this.radioButtonLoyTransactionTotalAmount.Name = "radioButtonLoyTransactionTotalAmount";
			this.radioButtonLoyTransactionTotalAmount.Size = new System.Drawing.Size(356, 20);
			this.radioButtonLoyTransactionTotalAmount.TabIndex = 7;
			this.radioButtonLoyTransactionTotalAmount.Text = "Transaction and total amount";
			this.radioButtonLoyTransactionTotalAmount.CheckedChanged += new System.EventHandler(this.radioButtonLoyTransactionTotalAmount_CheckedChanged_1);
			// 
			// checkBoxCopyLastReceipt
			// 
			this.checkBoxCopyLastReceipt.Location = new System.Drawing.Point(8, 140);
			this.checkBoxCopyLastReceipt.Name = "checkBoxCopyLastReceipt";
			this.checkBoxCopyLastReceipt.Size = new System.Drawing.Size(219, 20);
			this.checkBoxCopyLastReceipt.TabIndex = 0;
			this.checkBoxCopyLastReceipt.Text = "Copy of last receipt";
			this.checkBoxCopyLastReceipt.CheckedChanged += new System.EventHandler(this.checkBoxCopyLastReceipt_CheckedChanged);
			// 
			// buttonR1
			// 
			this.buttonR1.Location = new System.Drawing.Point(376, 170);
			this.buttonR1.Name = "buttonR1";
			this.buttonR1.Size = new System.Drawing.Size(260, 23);
			this.buttonR1.TabIndex = 10;
			this.buttonR1.Text = "";
			this.buttonR1.Click += new System.EventHandler(this.buttonR1_Click);
			// 
			// buttonTA
			// 
			this.buttonTA.Location = new System.Drawing.Point(376, 224);
			this.buttonTA.Name = "buttonTA";
			this.buttonTA.Size = new System.Drawing.Size(260, 23);
			this.buttonTA.TabIndex = 11;
			this.buttonTA.Text = "";
			this.buttonTA.Click += new System.EventHandler(this.buttonTA_Click);
			// 
			// buttonR2
			// 
			this.buttonR2.Location = new System.Drawing.Point(376, 197);
			this.buttonR2.Name = "buttonR2";
			this.buttonR2.Size = new System.Drawing.Size(260, 23);
			this.buttonR2.TabIndex = 12;
			this.buttonR2.Text = "";
			this.buttonR2.Click += new System.EventHandler(this.buttonR2_Click);
			// 
			// buttonDE
			// 
			this.buttonDE.Location = new System.Drawing.Point(376, 251);
			this.buttonDE.Name = "buttonDE";
			this.buttonDE.Size = new System.Drawing.Size(260, 23);
			this.buttonDE.TabIndex = 13;
			this.buttonDE.Text = "";
			this.buttonDE.Click += new System.EventHandler(this.buttonDE_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.radioButtonSessionCountDenom);
			this.groupBox6.Controls.Add(this.radioButtonSessionCountTotal);
			this.groupBox6.Location = new System.Drawing.Point(392, 400);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(180, 74);
			this.groupBox6.TabIndex = 3;
			this.groupBox6.Text = "Session count";
			// 
			// radioButtonSessionCountDenom
			// 
			this.radioButtonSessionCountDenom.Location = new System.Drawing.Point(8, 44);
			this.radioButtonSessionCountDenom.Name = "radioButtonSessionCountDenom";
			this.radioButtonSessionCountDenom.Size = new System.Drawing.Size(164, 20);
			this.radioButtonSessionCountDenom.TabIndex = 0;
			this.radioButtonSessionCountDenom.Text = "Denominations";
			this.radioButtonSessionCountDenom.CheckedChanged += new System.EventHandler(this.radioButtonSessionCountDenom_CheckedChanged);
			// 
			// radioButtonSessionCountTotal
			// 
			this.radioButtonSessionCountTotal.Location = new System.Drawing.Point(8, 20);
			this.radioButtonSessionCountTotal.Name = "radioButtonSessionCountTotal";
			this.radioButtonSessionCountTotal.Size = new System.Drawing.Size(164, 20);
			this.radioButtonSessionCountTotal.TabIndex = 1;
			this.radioButtonSessionCountTotal.Text = "Total";
			this.radioButtonSessionCountTotal.CheckedChanged += new System.EventHandler(this.radioButtonSessionCountTotal_CheckedChanged);
			// 
			// checkBoxSessionCount
			// 
			this.checkBoxSessionCount.Location = new System.Drawing.Point(392, 376);
			this.checkBoxSessionCount.Name = "checkBoxSessionCount";
			this.checkBoxSessionCount.Size = new System.Drawing.Size(121, 20);
			this.checkBoxSessionCount.TabIndex = 4;
			this.checkBoxSessionCount.Text = "Session count";
			this.checkBoxSessionCount.CheckedChanged += new System.EventHandler(this.checkBoxSessionCount_CheckedChanged);
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(8, 260);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(150, 20);
			this.label29.TabIndex = 8;
			this.label29.Text = "Receipts to analyse";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDown4
			// 
			this.numericUpDown4.Maximum = new decimal(new int[] {9999, 0, 0, 0});
			this.numericUpDown4.Location = new System.Drawing.Point(164, 260);
			this.numericUpDown4.Name = "numericUpDown4";
			this.numericUpDown4.Size = new System.Drawing.Size(80, 20);
			this.numericUpDown4.TabIndex = 9;
			this.numericUpDown4.ValueChanged += new System.EventHandler(this.numericUpDown4_ValueChanged);
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(8, 112);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(205, 20);
			this.checkBox1.TabIndex = 5;
			this.checkBox1.Text = "Print employee on receipt";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.checkBoxPrefHideOtherTerminals);
			this.groupBox7.Controls.Add(this.checkBoxIsNeededEmployeeLogin);
			this.groupBox7.Controls.Add(this.checkBoxOnApprovalEnabled);
			this.groupBox7.Controls.Add(this.checkBoxTenderCountCompact);
			this.groupBox7.Controls.Add(this.checkBoxRoundTotal);
			this.groupBox7.Controls.Add(this.checkBoxHeaderToSlip);
			this.groupBox7.Controls.Add(this.checkBoxFooterToSlip);
			this.groupBox7.Controls.Add(this.checkBoxScanPercentage);
			this.groupBox7.Controls.Add(this.label29);
			this.groupBox7.Controls.Add(this.numericUpDown4);
			this.groupBox7.Controls.Add(this.checkBox2);
			this.groupBox7.Controls.Add(this.checkBoxXZReport);
			this.groupBox7.Controls.Add(this.checkBoxEBG);
			this.groupBox7.Controls.Add(this.checkBoxOpenDrawer);
			this.groupBox7.Controls.Add(this.checkBoxCopyToSlip);
			this.groupBox7.Location = new System.Drawing.Point(392, 8);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(252, 362);
			this.groupBox7.TabIndex = 6;
			this.groupBox7.Text = "Options";
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(8, 188);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(236, 20);
			this.checkBox2.TabIndex = 10;
			this.checkBox2.Text = "Pre-printed gift certificates";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBoxCPEmail
			// 
			this.checkBoxCPEmail.Location = new System.Drawing.Point(8, 164);
			this.checkBoxCPEmail.Name = "checkBoxCPEmail";
			this.checkBoxCPEmail.Size = new System.Drawing.Size(164, 20);
			this.checkBoxCPEmail.TabIndex = 0;
			this.checkBoxCPEmail.Text = "E-mail";
			this.checkBoxCPEmail.CheckedChanged += new System.EventHandler(this.checkBoxCPEmail_CheckedChanged);
			// 
			// checkBoxReturnClientInfo
			// 
			this.checkBoxReturnClientInfo.Location = new System.Drawing.Point(8, 44);
			this.checkBoxReturnClientInfo.Name = "checkBoxReturnClientInfo";
			this.checkBoxReturnClientInfo.Size = new System.Drawing.Size(219, 20);
			this.checkBoxReturnClientInfo.TabIndex = 1;
			this.checkBoxReturnClientInfo.Text = "Ask client info with return";
			this.checkBoxReturnClientInfo.CheckedChanged += new System.EventHandler(this.checkBoxReturnClientInfo_CheckedChanged);
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.label19);
			this.groupBox10.Controls.Add(this.label20);
			this.groupBox10.Controls.Add(this.numericUpDownTopMargin);
			this.groupBox10.Controls.Add(this.label21);
			this.groupBox10.Controls.Add(this.pictureBox4);
			this.groupBox10.Controls.Add(this.pictureBox2);
			this.groupBox10.Controls.Add(this.pictureBox3);
			this.groupBox10.Controls.Add(this.numericUpDownRightMargin);
			this.groupBox10.Controls.Add(this.numericUpDownLeftMargin);
			this.groupBox10.Controls.Add(this.pictureBox5);
			this.groupBox10.Controls.Add(this.numericUpDownWinPrintMaxLines);
			this.groupBox10.Controls.Add(this.label22);
			this.groupBox10.Controls.Add(this.label23);
			this.groupBox10.Controls.Add(this.label25);
			this.groupBox10.Controls.Add(this.label24);
			this.groupBox10.Controls.Add(this.label26);
			this.groupBox10.Controls.Add(this.pictureBox11);
			this.groupBox10.Controls.Add(this.numericUpDownBottomMargin);
			this.groupBox10.Controls.Add(this.label40);
			this.groupBox10.Controls.Add(this.label39);
			this.groupBox10.Location = new System.Drawing.Point(8, 8);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(420, 166);
			this.groupBox10.TabIndex = 11;
			this.groupBox10.Text = "Page (LORROLIOWinPrint.ini)";
			// 
			// groupBoxMonitorDisplay
			// 
			this.groupBoxMonitorDisplay.Controls.Add(this.comboBoxDisplayLocation);
			this.groupBoxMonitorDisplay.Controls.Add(this.label36);
			this.groupBoxMonitorDisplay.Controls.Add(this.buttonDisplayFGColor);
			this.groupBoxMonitorDisplay.Controls.Add(this.label35);
			this.groupBoxMonitorDisplay.Controls.Add(this.buttonDisplayBGColor);
			this.groupBoxMonitorDisplay.Controls.Add(this.label34);
			this.groupBoxMonitorDisplay.Controls.Add(this.comboBoxDisplayTimeOut);
			this.groupBoxMonitorDisplay.Controls.Add(this.label41);
			this.groupBoxMonitorDisplay.Controls.Add(this.label42);
			this.groupBoxMonitorDisplay.Controls.Add(this.textBoxHeight);
			this.groupBoxMonitorDisplay.Controls.Add(this.label47);
			this.groupBoxMonitorDisplay.Controls.Add(this.textBoxWidth);
			this.groupBoxMonitorDisplay.Controls.Add(this.label48);
			this.groupBoxMonitorDisplay.Controls.Add(this.textBoxLeft);
			this.groupBoxMonitorDisplay.Controls.Add(this.label46);
			this.groupBoxMonitorDisplay.Controls.Add(this.textBoxTop);
			this.groupBoxMonitorDisplay.Controls.Add(this.label45);
			this.groupBoxMonitorDisplay.Controls.Add(this.label52);
			this.groupBoxMonitorDisplay.Controls.Add(this.label51);
			this.groupBoxMonitorDisplay.Controls.Add(this.label50);
			this.groupBoxMonitorDisplay.Controls.Add(this.label49);
			this.groupBoxMonitorDisplay.Controls.Add(this.checkBox3);
			this.groupBoxMonitorDisplay.Controls.Add(this.labelWarning);
			this.groupBoxMonitorDisplay.Controls.Add(this.FontcomboBox);
			this.groupBoxMonitorDisplay.Controls.Add(this.label53);
			this.groupBoxMonitorDisplay.Controls.Add(this.testlabel);
			this.groupBoxMonitorDisplay.Controls.Add(this.Testlabel3);
			this.groupBoxMonitorDisplay.Controls.Add(this.TotalFontcomboBox);
			this.groupBoxMonitorDisplay.Controls.Add(this.label57);
			this.groupBoxMonitorDisplay.Controls.Add(this.Testlabel2);
			this.groupBoxMonitorDisplay.Controls.Add(this.NrFontcomboBox);
			this.groupBoxMonitorDisplay.Controls.Add(this.label55);
			this.groupBoxMonitorDisplay.Location = new System.Drawing.Point(420, 8);
			this.groupBoxMonitorDisplay.Name = "groupBoxMonitorDisplay";
			this.groupBoxMonitorDisplay.Size = new System.Drawing.Size(380, 432);
			this.groupBoxMonitorDisplay.TabIndex = 0;
			this.groupBoxMonitorDisplay.Text = "Customer monitor display";
			// 
			// comboBoxDisplayLocation
			// 
			this.comboBoxDisplayLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDisplayLocation.Items.AddRange(new object[] {
			"Second monitor, full screen",
			"Second monitor, top half",
			"Second monitor, bottom half",
			"Custom"});
			this.comboBoxDisplayLocation.Location = new System.Drawing.Point(164, 20);
			this.comboBoxDisplayLocation.Name = "comboBoxDisplayLocation";
			this.comboBoxDisplayLocation.Size = new System.Drawing.Size(200, 21);
			this.comboBoxDisplayLocation.TabIndex = 0;
			this.comboBoxDisplayLocation.SelectedIndexChanged += new System.EventHandler(this.comboBoxDisplayLocation_SelectedIndexChanged);
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(8, 72);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(150, 20);
			this.label36.TabIndex = 1;
			this.label36.Text = "Text colour";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonDisplayFGColor
			// 
			this.buttonDisplayFGColor.Location = new System.Drawing.Point(164, 72);
			this.buttonDisplayFGColor.Name = "buttonDisplayFGColor";
			this.buttonDisplayFGColor.Size = new System.Drawing.Size(60, 23);
			this.buttonDisplayFGColor.TabIndex = 2;
			this.buttonDisplayFGColor.Text = "";
			this.buttonDisplayFGColor.Click += new System.EventHandler(this.buttonDisplayFGColor_Click);
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(8, 45);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(150, 20);
			this.label35.TabIndex = 3;
			this.label35.Text = "Background colour";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonDisplayBGColor
			// 
			this.buttonDisplayBGColor.Location = new System.Drawing.Point(164, 45);
			this.buttonDisplayBGColor.Name = "buttonDisplayBGColor";
			this.buttonDisplayBGColor.Size = new System.Drawing.Size(60, 23);
			this.buttonDisplayBGColor.TabIndex = 4;
			this.buttonDisplayBGColor.Text = "";
			this.buttonDisplayBGColor.Click += new System.EventHandler(this.buttonDisplayBGColor_Click);
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(8, 20);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(150, 20);
			this.label34.TabIndex = 5;
			this.label34.Text = "Location";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxEnableMonitorDisplay
			// 
			this.checkBoxEnableMonitorDisplay.Location = new System.Drawing.Point(8, 196);
			this.checkBoxEnableMonitorDisplay.Name = "checkBoxEnableMonitorDisplay";
			this.checkBoxEnableMonitorDisplay.Size = new System.Drawing.Size(198, 20);
			this.checkBoxEnableMonitorDisplay.TabIndex = 1;
			this.checkBoxEnableMonitorDisplay.Text = "Customer monitor display";
			this.checkBoxEnableMonitorDisplay.CheckedChanged += new System.EventHandler(this.checkBoxEnableMonitorDisplay_CheckedChanged);
			// 
			// colorDialog1
			// 
			// 
			// checkBoxBlankEmail
			// 
			this.checkBoxBlankEmail.Location = new System.Drawing.Point(8, 44);
			this.checkBoxBlankEmail.Name = "checkBoxBlankEmail";
			this.checkBoxBlankEmail.Size = new System.Drawing.Size(205, 20);
			this.checkBoxBlankEmail.TabIndex = 1;
			this.checkBoxBlankEmail.Text = "Blank e-mail allowed";
			this.checkBoxBlankEmail.CheckedChanged += new System.EventHandler(this.checkBoxCPEmail_CheckedChanged);
			// 
			// checkBoxBlankPostalCode
			// 
			this.checkBoxBlankPostalCode.Location = new System.Drawing.Point(8, 68);
			this.checkBoxBlankPostalCode.Name = "checkBoxBlankPostalCode";
			this.checkBoxBlankPostalCode.Size = new System.Drawing.Size(205, 20);
			this.checkBoxBlankPostalCode.TabIndex = 2;
			this.checkBoxBlankPostalCode.Text = "Blank postal code allowed";
			this.checkBoxBlankPostalCode.CheckedChanged += new System.EventHandler(this.checkBoxCPEmail_CheckedChanged);
			// 
			// groupBoxEFTServerG
			// 
			this.groupBoxEFTServerG.Controls.Add(this.checkBoxCompEFT);
			this.groupBoxEFTServerG.Location = new System.Drawing.Point(656, 456);
			this.groupBoxEFTServerG.Name = "groupBoxEFTServerG";
			this.groupBoxEFTServerG.Size = new System.Drawing.Size(256, 50);
			this.groupBoxEFTServerG.TabIndex = 7;
			this.groupBoxEFTServerG.Text = "EFT server";
			// 
			// checkBoxCompEFT
			// 
			this.checkBoxCompEFT.Location = new System.Drawing.Point(8, 20);
			this.checkBoxCompEFT.Name = "checkBoxCompEFT";
			this.checkBoxCompEFT.Size = new System.Drawing.Size(240, 20);
			this.checkBoxCompEFT.TabIndex = 0;
			this.checkBoxCompEFT.Text = "Compatibility mode EFT payment";
			this.checkBoxCompEFT.CheckedChanged += new System.EventHandler(this.checkBoxPrefAskForAnotherReceipt_CheckedChanged);
			// 
			// checkBoxXZReport
			// 
			this.checkBoxXZReport.Location = new System.Drawing.Point(8, 140);
			this.checkBoxXZReport.Name = "checkBoxXZReport";
			this.checkBoxXZReport.Size = new System.Drawing.Size(236, 20);
			this.checkBoxXZReport.TabIndex = 11;
			this.checkBoxXZReport.Text = "X/Z report";
			this.checkBoxXZReport.CheckedChanged += new System.EventHandler(this.checkBoxPrefAskForAnotherReceipt_CheckedChanged);
			// 
			// textBoxPointsPerKPoints2
			// 
			this.textBoxPointsPerKPoints2.Location = new System.Drawing.Point(164, 116);
			this.textBoxPointsPerKPoints2.Name = "textBoxPointsPerKPoints2";
			this.textBoxPointsPerKPoints2.Size = new System.Drawing.Size(200, 20);
			this.textBoxPointsPerKPoints2.TabIndex = 4;
			this.textBoxPointsPerKPoints2.TextChanged += new System.EventHandler(this.textboxLoyaltyChequeBarCodeSale_TextChanged);
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(8, 116);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(150, 20);
			this.label33.TabIndex = 5;
			this.label33.Text = "Value per 1000 points";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabPageThirdParty
			// 
			this.tabPageThirdParty.Controls.Add(this.groupBoxFreeBees);
			this.tabPageThirdParty.Controls.Add(this.groupBox9);
			this.tabPageThirdParty.Controls.Add(this.groupBox8);
			this.tabPageThirdParty.Controls.Add(this.groupBox12);
			this.tabPageThirdParty.Controls.Add(this.groupBox13);
			this.tabPageThirdParty.Location = new System.Drawing.Point(4, 22);
			this.tabPageThirdParty.Name = "tabPageThirdParty";
			this.tabPageThirdParty.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageThirdParty.Size = new System.Drawing.Size(952, 574);
			this.tabPageThirdParty.TabIndex = 3;
			this.tabPageThirdParty.Text = "Third party";
			this.tabPageThirdParty.UseVisualStyleBackColor = true;
			// 
			// groupBoxFreeBees
			// 
			this.groupBoxFreeBees.Controls.Add(this.textBoxFreeBeesSitetId);
			this.groupBoxFreeBees.Controls.Add(this.label37);
			this.groupBoxFreeBees.Controls.Add(this.textBoxURL);
			this.groupBoxFreeBees.Controls.Add(this.radioButtonFBOther);
			this.groupBoxFreeBees.Controls.Add(this.radioButtonFBRestricted);
			this.groupBoxFreeBees.Controls.Add(this.radioButtonFBNew);
			this.groupBoxFreeBees.Controls.Add(this.radioButtonFBxrcURL);
			this.groupBoxFreeBees.Location = new System.Drawing.Point(392, 8);
			this.groupBoxFreeBees.Name = "groupBoxFreeBees";
			this.groupBoxFreeBees.Size = new System.Drawing.Size(372, 170);
			this.groupBoxFreeBees.TabIndex = 0;
			this.groupBoxFreeBees.Text = "FreeBees";
			// 
			// textBoxFreeBeesSitetId
			// 
			this.textBoxFreeBeesSitetId.Location = new System.Drawing.Point(164, 20);
			this.textBoxFreeBeesSitetId.Name = "textBoxFreeBeesSitetId";
			this.textBoxFreeBeesSitetId.Size = new System.Drawing.Size(200, 20);
			this.textBoxFreeBeesSitetId.TabIndex = 0;
			this.textBoxFreeBeesSitetId.TextChanged += new System.EventHandler(this.thirdPartySetting_Changed);
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(8, 20);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(150, 20);
			this.label37.TabIndex = 1;
			this.label37.Text = "Site id";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.textBoxCleanCashCOM);
			this.groupBox9.Controls.Add(this.label32);
			this.groupBox9.Controls.Add(this.textBoxDealerNumber);
			this.groupBox9.Controls.Add(this.label31);
			this.groupBox9.Location = new System.Drawing.Point(8, 64);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(372, 74);
			this.groupBox9.TabIndex = 1;
			this.groupBox9.Text = "CleanCash";
			// 
			// textBoxCleanCashCOM
			// 
			this.textBoxCleanCashCOM.Location = new System.Drawing.Point(164, 44);
			this.textBoxCleanCashCOM.Name = "textBoxCleanCashCOM";
			this.textBoxCleanCashCOM.Size = new System.Drawing.Size(200, 20);
			this.textBoxCleanCashCOM.TabIndex = 0;
			this.textBoxCleanCashCOM.TextChanged += new System.EventHandler(this.textBoxCleanCashCOM_TextChanged);
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(8, 44);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(150, 20);
			this.label32.TabIndex = 1;
			this.label32.Text = "COM port";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxDealerNumber
			// 
			this.textBoxDealerNumber.Mask = "AAAAA-AAAAA";
			this.textBoxDealerNumber.Location = new System.Drawing.Point(164, 20);
			this.textBoxDealerNumber.Name = "textBoxDealerNumber";
			this.textBoxDealerNumber.Size = new System.Drawing.Size(200, 20);
			this.textBoxDealerNumber.TabIndex = 2;
			this.textBoxDealerNumber.TextChanged += new System.EventHandler(this.textBoxDealerNumber_TextChanged);
			this.textBoxDealerNumber.Validated += new System.EventHandler(this.textBoxDealerNumber_Validated);
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(8, 20);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(150, 20);
			this.label31.TabIndex = 3;
			this.label31.Text = "Dealer number";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.textBoxMerchantID);
			this.groupBox8.Controls.Add(this.label30);
			this.groupBox8.Location = new System.Drawing.Point(8, 8);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(372, 50);
			this.groupBox8.TabIndex = 2;
			this.groupBox8.Text = "Fashion cheque";
			// 
			// textBoxMerchantID
			// 
			this.textBoxMerchantID.Location = new System.Drawing.Point(164, 20);
			this.textBoxMerchantID.Name = "textBoxMerchantID";
			this.textBoxMerchantID.Size = new System.Drawing.Size(200, 20);
			this.textBoxMerchantID.TabIndex = 0;
			this.textBoxMerchantID.Leave += new System.EventHandler(this.textBoxMerchantID_Leave);
			this.textBoxMerchantID.TextChanged += new System.EventHandler(this.thirdPartySetting_Changed);
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(8, 20);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(150, 20);
			this.label30.TabIndex = 1;
			this.label30.Text = "Merchant id";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.checkBoxDisplayClientInfo);
			this.groupBox11.Controls.Add(this.checkBoxBlankEmail);
			this.groupBox11.Controls.Add(this.checkBoxBlankPostalCode);
			this.groupBox11.Location = new System.Drawing.Point(200, 8);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(221, 98);
			this.groupBox11.TabIndex = 2;
			this.groupBox11.Text = "Client info";
			// 
			// checkBoxEBG
			// 
			this.checkBoxEBG.Location = new System.Drawing.Point(8, 212);
			this.checkBoxEBG.Name = "checkBoxEBG";
			this.checkBoxEBG.Size = new System.Drawing.Size(236, 20);
			this.checkBoxEBG.TabIndex = 12;
			this.checkBoxEBG.Text = "EBG enabled";
			this.checkBoxEBG.CheckedChanged += new System.EventHandler(this.checkBoxPrefAskForAnotherReceipt_CheckedChanged);
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(8, 92);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(150, 20);
			this.label38.TabIndex = 0;
			this.label38.Text = "Prefix";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxPrefix
			// 
			this.textBoxPrefix.Location = new System.Drawing.Point(164, 92);
			this.textBoxPrefix.Name = "textBoxPrefix";
			this.textBoxPrefix.Size = new System.Drawing.Size(200, 20);
			this.textBoxPrefix.TabIndex = 1;
			this.textBoxPrefix.TextChanged += new System.EventHandler(this.checkBoxPrefAskForAnotherReceipt_CheckedChanged);
			// 
			// radioButtonCPLastName2
			// 
			this.radioButtonCPLastName2.Location = new System.Drawing.Point(8, 92);
			this.radioButtonCPLastName2.Name = "radioButtonCPLastName2";
			this.radioButtonCPLastName2.Size = new System.Drawing.Size(164, 20);
			this.radioButtonCPLastName2.TabIndex = 0;
			this.radioButtonCPLastName2.Text = "Last name (2)";
			this.radioButtonCPLastName2.CheckedChanged += new System.EventHandler(this.radioButtonCPLastName_CheckedChanged);
			// 
			// pictureBox11
			// 
			this.pictureBox11.Location = new System.Drawing.Point(8, 104);
			this.pictureBox11.Name = "pictureBox11";
			this.pictureBox11.Size = new System.Drawing.Size(24, 24);
			this.pictureBox11.TabIndex = 16;
			this.pictureBox11.TabStop = false;
			// 
			// numericUpDownBottomMargin
			// 
			this.numericUpDownBottomMargin.Maximum = new decimal(new int[] {999, 0, 0, 0});
			this.numericUpDownBottomMargin.Location = new System.Drawing.Point(194, 104);
			this.numericUpDownBottomMargin.Name = "numericUpDownBottomMargin";
			this.numericUpDownBottomMargin.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownBottomMargin.TabIndex = 17;
			this.numericUpDownBottomMargin.ValueChanged += new System.EventHandler(this.numericUpDownTopMargin_ValueChanged);
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(38, 104);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(150, 20);
			this.label40.TabIndex = 18;
			this.label40.Text = "Bottom margin";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(280, 104);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(60, 20);
			this.label39.TabIndex = 19;
			this.label39.Text = "mm";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxClientHistory
			// 
			this.groupBoxClientHistory.Controls.Add(this.checkBoxClientHistory);
			this.groupBoxClientHistory.Location = new System.Drawing.Point(8, 496);
			this.groupBoxClientHistory.Name = "groupBoxClientHistory";
			this.groupBoxClientHistory.Size = new System.Drawing.Size(200, 50);
			this.groupBoxClientHistory.TabIndex = 8;
			this.groupBoxClientHistory.Text = "Client history";
			// 
			// checkBoxClientHistory
			// 
			this.checkBoxClientHistory.Location = new System.Drawing.Point(8, 20);
			this.checkBoxClientHistory.Name = "checkBoxClientHistory";
			this.checkBoxClientHistory.Size = new System.Drawing.Size(184, 20);
			this.checkBoxClientHistory.TabIndex = 0;
			this.checkBoxClientHistory.Text = "Client history enabled";
			this.checkBoxClientHistory.CheckedChanged += new System.EventHandler(this.checkBoxPrefAskForAnotherReceipt_CheckedChanged);
			// 
			// checkBoxSurpressDiscount
			// 
			this.checkBoxSurpressDiscount.Location = new System.Drawing.Point(8, 116);
			this.checkBoxSurpressDiscount.Name = "checkBoxSurpressDiscount";
			this.checkBoxSurpressDiscount.Size = new System.Drawing.Size(219, 20);
			this.checkBoxSurpressDiscount.TabIndex = 2;
			this.checkBoxSurpressDiscount.Text = "Suppress discount";
			this.checkBoxSurpressDiscount.CheckedChanged += new System.EventHandler(this.checkBoxPrefAskForAnotherReceipt_CheckedChanged);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(360, 8);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(90, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "";
			this.button1.Visible = false;
			// 
			// checkBoxCPMobile
			// 
			this.checkBoxCPMobile.Location = new System.Drawing.Point(8, 44);
			this.checkBoxCPMobile.Name = "checkBoxCPMobile";
			this.checkBoxCPMobile.Size = new System.Drawing.Size(164, 20);
			this.checkBoxCPMobile.TabIndex = 1;
			this.checkBoxCPMobile.Text = "Mobile";
			this.checkBoxCPMobile.CheckedChanged += new System.EventHandler(this.checkBoxCPEmail_CheckedChanged);
			// 
			// checkBoxOpenDrawer
			// 
			this.checkBoxOpenDrawer.Location = new System.Drawing.Point(8, 68);
			this.checkBoxOpenDrawer.Name = "checkBoxOpenDrawer";
			this.checkBoxOpenDrawer.Size = new System.Drawing.Size(236, 20);
			this.checkBoxOpenDrawer.TabIndex = 13;
			this.checkBoxOpenDrawer.Text = "Panic button opens drawer";
			this.checkBoxOpenDrawer.CheckedChanged += new System.EventHandler(this.checkBoxPrefAskForAnotherReceipt_CheckedChanged);
			// 
			// comboBoxDisplayTimeOut
			// 
			this.comboBoxDisplayTimeOut.Location = new System.Drawing.Point(164, 378);
			this.comboBoxDisplayTimeOut.Name = "comboBoxDisplayTimeOut";
			this.comboBoxDisplayTimeOut.Size = new System.Drawing.Size(50, 20);
			this.comboBoxDisplayTimeOut.TabIndex = 6;
			this.comboBoxDisplayTimeOut.TextChanged += new System.EventHandler(this.comboBoxCashDrawer_SelectedIndexChanged);
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(8, 378);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(150, 20);
			this.label41.TabIndex = 7;
			this.label41.Text = "Time-out";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(220, 378);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(60, 20);
			this.label42.TabIndex = 8;
			this.label42.Text = "seconds";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxCopyToSlip
			// 
			this.checkBoxCopyToSlip.Location = new System.Drawing.Point(8, 332);
			this.checkBoxCopyToSlip.Name = "checkBoxCopyToSlip";
			this.checkBoxCopyToSlip.Size = new System.Drawing.Size(236, 20);
			this.checkBoxCopyToSlip.TabIndex = 14;
			this.checkBoxCopyToSlip.Text = "Copy to slip";
			this.checkBoxCopyToSlip.CheckedChanged += new System.EventHandler(this.checkBoxPrefAskForAnotherReceipt_CheckedChanged);
			// 
			// textBoxURL
			// 
			this.textBoxURL.Location = new System.Drawing.Point(8, 140);
			this.textBoxURL.Name = "textBoxURL";
			this.textBoxURL.Size = new System.Drawing.Size(320, 20);
			this.textBoxURL.TabIndex = 2;
			this.textBoxURL.TextChanged += new System.EventHandler(this.thirdPartySetting_Changed);
			// 
			// radioButtonFBOther
			// 
			this.radioButtonFBOther.Location = new System.Drawing.Point(8, 116);
			this.radioButtonFBOther.Name = "radioButtonFBOther";
			this.radioButtonFBOther.Size = new System.Drawing.Size(356, 20);
			this.radioButtonFBOther.TabIndex = 3;
			this.radioButtonFBOther.Text = "Other URL";
			this.radioButtonFBOther.CheckedChanged += new System.EventHandler(this.radioButtonFBOther_CheckedChanged);
			// 
			// radioButtonFBRestricted
			// 
			this.radioButtonFBRestricted.Location = new System.Drawing.Point(8, 92);
			this.radioButtonFBRestricted.Name = "radioButtonFBRestricted";
			this.radioButtonFBRestricted.Size = new System.Drawing.Size(356, 20);
			this.radioButtonFBRestricted.TabIndex = 4;
			this.radioButtonFBRestricted.Text = "Restricted";
			this.radioButtonFBRestricted.CheckedChanged += new System.EventHandler(this.thirdPartySetting_Changed);
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.textBoxMerchantIDTCS);
			this.groupBox12.Controls.Add(this.label43);
			this.groupBox12.Controls.Add(this.textBoxOBDAVIOKey);
			this.groupBox12.Controls.Add(this.label44);
			this.groupBox12.Location = new System.Drawing.Point(8, 144);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(372, 74);
			this.groupBox12.TabIndex = 3;
			this.groupBox12.Text = "OBDAVIO";
			// 
			// textBoxMerchantIDTCS
			// 
			this.textBoxMerchantIDTCS.Location = new System.Drawing.Point(164, 20);
			this.textBoxMerchantIDTCS.Name = "textBoxMerchantIDTCS";
			this.textBoxMerchantIDTCS.Size = new System.Drawing.Size(200, 20);
			this.textBoxMerchantIDTCS.TabIndex = 0;
			this.textBoxMerchantIDTCS.TextChanged += new System.EventHandler(this.thirdPartySetting_Changed);
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(8, 20);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(150, 20);
			this.label43.TabIndex = 1;
			this.label43.Text = "Merchant id";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxOBDAVIOKey
			// 
			this.textBoxOBDAVIOKey.Location = new System.Drawing.Point(164, 44);
			this.textBoxOBDAVIOKey.Name = "textBoxOBDAVIOKey";
			this.textBoxOBDAVIOKey.Size = new System.Drawing.Size(200, 20);
			this.textBoxOBDAVIOKey.TabIndex = 2;
			this.textBoxOBDAVIOKey.TextChanged += new System.EventHandler(this.thirdPartySetting_Changed);
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(8, 44);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(150, 20);
			this.label44.TabIndex = 3;
			this.label44.Text = "Key";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxKeyPad
			// 
			this.groupBoxKeyPad.Controls.Add(this.checkBoxKeyPadEnabled);
			this.groupBoxKeyPad.Location = new System.Drawing.Point(8, 440);
			this.groupBoxKeyPad.Name = "groupBoxKeyPad";
			this.groupBoxKeyPad.Size = new System.Drawing.Size(180, 50);
			this.groupBoxKeyPad.TabIndex = 9;
			this.groupBoxKeyPad.Text = "Key pad";
			// 
			// checkBoxKeyPadEnabled
			// 
			this.checkBoxKeyPadEnabled.Location = new System.Drawing.Point(8, 20);
			this.checkBoxKeyPadEnabled.Name = "checkBoxKeyPadEnabled";
			this.checkBoxKeyPadEnabled.Size = new System.Drawing.Size(164, 20);
			this.checkBoxKeyPadEnabled.TabIndex = 0;
			this.checkBoxKeyPadEnabled.Text = "Key pad enabled";
			this.checkBoxKeyPadEnabled.CheckedChanged += new System.EventHandler(this.checkBoxPrefAskForAnotherReceipt_CheckedChanged);
			// 
			// checkBoxVanVoor
			// 
			this.checkBoxVanVoor.Location = new System.Drawing.Point(8, 92);
			this.checkBoxVanVoor.Name = "checkBoxVanVoor";
			this.checkBoxVanVoor.Size = new System.Drawing.Size(219, 20);
			this.checkBoxVanVoor.TabIndex = 3;
			this.checkBoxVanVoor.Text = "Print total \"from / for\"";
			this.checkBoxVanVoor.CheckedChanged += new System.EventHandler(this.checkBoxPrefAskForAnotherReceipt_CheckedChanged);
			// 
			// textBoxHeight
			// 
			this.textBoxHeight.Location = new System.Drawing.Point(164, 171);
			this.textBoxHeight.Name = "textBoxHeight";
			this.textBoxHeight.Size = new System.Drawing.Size(60, 20);
			this.textBoxHeight.TabIndex = 9;
			this.textBoxHeight.TextChanged += new System.EventHandler(this.comboBoxCashDrawer_SelectedIndexChanged);
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(8, 171);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(150, 20);
			this.label47.TabIndex = 10;
			this.label47.Text = "Height";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxWidth
			// 
			this.textBoxWidth.Location = new System.Drawing.Point(164, 147);
			this.textBoxWidth.Name = "textBoxWidth";
			this.textBoxWidth.Size = new System.Drawing.Size(60, 20);
			this.textBoxWidth.TabIndex = 11;
			this.textBoxWidth.TextChanged += new System.EventHandler(this.comboBoxCashDrawer_SelectedIndexChanged);
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point(8, 147);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(150, 20);
			this.label48.TabIndex = 12;
			this.label48.Text = "Width";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxLeft
			// 
			this.textBoxLeft.Location = new System.Drawing.Point(164, 123);
			this.textBoxLeft.Name = "textBoxLeft";
			this.textBoxLeft.Size = new System.Drawing.Size(60, 20);
			this.textBoxLeft.TabIndex = 13;
			this.textBoxLeft.TextChanged += new System.EventHandler(this.comboBoxCashDrawer_SelectedIndexChanged);
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(8, 123);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(150, 20);
			this.label46.TabIndex = 14;
			this.label46.Text = "Left";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxTop
			// 
			this.textBoxTop.Location = new System.Drawing.Point(164, 99);
			this.textBoxTop.Name = "textBoxTop";
			this.textBoxTop.Size = new System.Drawing.Size(60, 20);
			this.textBoxTop.TabIndex = 15;
			this.textBoxTop.TextChanged += new System.EventHandler(this.comboBoxCashDrawer_SelectedIndexChanged);
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(8, 99);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(150, 20);
			this.label45.TabIndex = 16;
			this.label45.Text = "Top";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label52
			// 
			this.label52.Location = new System.Drawing.Point(230, 171);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(60, 20);
			this.label52.TabIndex = 17;
			this.label52.Text = "px";
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label51
			// 
			this.label51.Location = new System.Drawing.Point(230, 147);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(60, 20);
			this.label51.TabIndex = 18;
			this.label51.Text = "px";
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(230, 123);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(60, 20);
			this.label50.TabIndex = 19;
			this.label50.Text = "px";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(230, 99);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(60, 20);
			this.label49.TabIndex = 20;
			this.label49.Text = "px";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox3
			// 
			this.checkBox3.Location = new System.Drawing.Point(8, 402);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(364, 20);
			this.checkBox3.TabIndex = 21;
			this.checkBox3.Text = "Serrated edge";
			this.checkBox3.CheckedChanged += new System.EventHandler(this.comboBoxCashDrawer_SelectedIndexChanged);
			// 
			// labelWarning
			// 
			this.labelWarning.ForeColor = System.Drawing.Color.Red;
			this.labelWarning.Location = new System.Drawing.Point(8, 195);
			this.labelWarning.Name = "labelWarning";
			this.labelWarning.Size = new System.Drawing.Size(340, 20);
			this.labelWarning.TabIndex = 22;
			this.labelWarning.Text = "";
			this.labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelWarning.Visible = false;
			// 
			// FontcomboBox
			// 
			this.FontcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FontcomboBox.Location = new System.Drawing.Point(164, 219);
			this.FontcomboBox.Name = "FontcomboBox";
			this.FontcomboBox.Size = new System.Drawing.Size(200, 21);
			this.FontcomboBox.TabIndex = 23;
			this.FontcomboBox.SelectedIndexChanged += new System.EventHandler(this.comboBoxCashDrawer_SelectedIndexChanged);
			// 
			// label53
			// 
			this.label53.Location = new System.Drawing.Point(8, 219);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(150, 20);
			this.label53.TabIndex = 24;
			this.label53.Text = "Font";
			this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// testlabel
			// 
			this.testlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.testlabel.Location = new System.Drawing.Point(8, 244);
			this.testlabel.Name = "testlabel";
			this.testlabel.Size = new System.Drawing.Size(200, 24);
			this.testlabel.TabIndex = 25;
			this.testlabel.Text = "Article  12.50";
			// 
			// Testlabel3
			// 
			this.Testlabel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Testlabel3.Location = new System.Drawing.Point(8, 350);
			this.Testlabel3.Name = "Testlabel3";
			this.Testlabel3.Size = new System.Drawing.Size(200, 24);
			this.Testlabel3.TabIndex = 26;
			this.Testlabel3.Text = "Total  12.50";
			// 
			// TotalFontcomboBox
			// 
			this.TotalFontcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TotalFontcomboBox.Location = new System.Drawing.Point(164, 325);
			this.TotalFontcomboBox.Name = "TotalFontcomboBox";
			this.TotalFontcomboBox.Size = new System.Drawing.Size(200, 21);
			this.TotalFontcomboBox.TabIndex = 27;
			this.TotalFontcomboBox.SelectedIndexChanged += new System.EventHandler(this.comboBoxCashDrawer_SelectedIndexChanged);
			// 
			// label57
			// 
			this.label57.Location = new System.Drawing.Point(8, 325);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(150, 20);
			this.label57.TabIndex = 28;
			this.label57.Text = "Total font";
			this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Testlabel2
			// 
			this.Testlabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Testlabel2.Location = new System.Drawing.Point(8, 297);
			this.Testlabel2.Name = "Testlabel2";
			this.Testlabel2.Size = new System.Drawing.Size(200, 24);
			this.Testlabel2.TabIndex = 29;
			this.Testlabel2.Text = "1";
			// 
			// NrFontcomboBox
			// 
			this.NrFontcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.NrFontcomboBox.Location = new System.Drawing.Point(164, 272);
			this.NrFontcomboBox.Name = "NrFontcomboBox";
			this.NrFontcomboBox.Size = new System.Drawing.Size(200, 21);
			this.NrFontcomboBox.TabIndex = 30;
			this.NrFontcomboBox.SelectedIndexChanged += new System.EventHandler(this.comboBoxCashDrawer_SelectedIndexChanged);
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point(8, 272);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(150, 20);
			this.label55.TabIndex = 31;
			this.label55.Text = "Number font";
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.textBoxValrilixUsername);
			this.groupBox13.Controls.Add(this.label56);
			this.groupBox13.Controls.Add(this.label54);
			this.groupBox13.Controls.Add(this.textBoxValrilixPassword);
			this.groupBox13.Location = new System.Drawing.Point(392, 184);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(372, 74);
			this.groupBox13.TabIndex = 4;
			this.groupBox13.Text = "Valrilix";
			// 
			// textBoxValrilixUsername
			// 
			this.textBoxValrilixUsername.Location = new System.Drawing.Point(164, 20);
			this.textBoxValrilixUsername.Name = "textBoxValrilixUsername";
			this.textBoxValrilixUsername.Size = new System.Drawing.Size(200, 20);
			this.textBoxValrilixUsername.TabIndex = 0;
			this.textBoxValrilixUsername.TextChanged += new System.EventHandler(this.thirdPartySetting_Changed);
			// 
			// label56
			// 
			this.label56.Location = new System.Drawing.Point(8, 20);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(150, 20);
			this.label56.TabIndex = 1;
			this.label56.Text = "User name";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label54
			// 
			this.label54.Location = new System.Drawing.Point(8, 44);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(150, 20);
			this.label54.TabIndex = 2;
			this.label54.Text = "Password";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxValrilixPassword
			// 
			this.textBoxValrilixPassword.PasswordChar = '*';
			this.textBoxValrilixPassword.Location = new System.Drawing.Point(164, 44);
			this.textBoxValrilixPassword.Name = "textBoxValrilixPassword";
			this.textBoxValrilixPassword.Size = new System.Drawing.Size(200, 20);
			this.textBoxValrilixPassword.TabIndex = 3;
			this.textBoxValrilixPassword.TextChanged += new System.EventHandler(this.thirdPartySetting_Changed);
			// 
			// radioButtonFBNew
			// 
			this.radioButtonFBNew.Location = new System.Drawing.Point(8, 44);
			this.radioButtonFBNew.Name = "radioButtonFBNew";
			this.radioButtonFBNew.Size = new System.Drawing.Size(356, 20);
			this.radioButtonFBNew.TabIndex = 5;
			this.radioButtonFBNew.Text = "New";
			this.radioButtonFBNew.CheckedChanged += new System.EventHandler(this.thirdPartySetting_Changed);
			// 
			// radioButtonCPEmail
			// 
			this.radioButtonCPEmail.Location = new System.Drawing.Point(8, 116);
			this.radioButtonCPEmail.Name = "radioButtonCPEmail";
			this.radioButtonCPEmail.Size = new System.Drawing.Size(164, 20);
			this.radioButtonCPEmail.TabIndex = 1;
			this.radioButtonCPEmail.Text = "E-mail";
			this.radioButtonCPEmail.CheckedChanged += new System.EventHandler(this.radioButtonCPLastName_CheckedChanged);
			// 
			// radioButtonFBxrcURL
			// 
			this.radioButtonFBxrcURL.Location = new System.Drawing.Point(8, 68);
			this.radioButtonFBxrcURL.Name = "radioButtonFBxrcURL";
			this.radioButtonFBxrcURL.Size = new System.Drawing.Size(356, 20);
			this.radioButtonFBxrcURL.TabIndex = 6;
			this.radioButtonFBxrcURL.Text = "xrc URL";
			this.radioButtonFBxrcURL.CheckedChanged += new System.EventHandler(this.thirdPartySetting_Changed);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(780, 612);
			this.buttonApply.Size = new System.Drawing.Size(90, 23);
			this.buttonApply.Text = "Apply";
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.TabIndex = 1;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// buttonReload
			// 
			this.buttonReload.Location = new System.Drawing.Point(876, 612);
			this.buttonReload.Size = new System.Drawing.Size(90, 23);
			this.buttonReload.Text = "Reload";
			this.buttonReload.Name = "buttonReload";
			this.buttonReload.TabIndex = 2;
			this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
			// 
			// groupBoxDevices
			// 
			this.groupBoxDevices.Controls.Add(this.comboBoxCashDrawer);
			this.groupBoxDevices.Controls.Add(this.comboBoxLineDisplay);
			this.groupBoxDevices.Controls.Add(this.comboBoxReceiptPrinter);
			this.groupBoxDevices.Controls.Add(this.comboBoxSlipPrinter);
			this.groupBoxDevices.Controls.Add(this.label12);
			this.groupBoxDevices.Controls.Add(this.label13);
			this.groupBoxDevices.Controls.Add(this.label14);
			this.groupBoxDevices.Controls.Add(this.label15);
			this.groupBoxDevices.Location = new System.Drawing.Point(8, 8);
			this.groupBoxDevices.Name = "groupBoxDevices";
			this.groupBoxDevices.Size = new System.Drawing.Size(400, 126);
			this.groupBoxDevices.TabIndex = 2;
			this.groupBoxDevices.Text = "OPOS devices";
			// 
			// comboBoxCashDrawer
			// 
			this.comboBoxCashDrawer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCashDrawer.Location = new System.Drawing.Point(164, 20);
			this.comboBoxCashDrawer.Name = "comboBoxCashDrawer";
			this.comboBoxCashDrawer.Size = new System.Drawing.Size(200, 21);
			this.comboBoxCashDrawer.TabIndex = 0;
			this.comboBoxCashDrawer.SelectedIndexChanged += new System.EventHandler(this.comboBoxCashDrawer_SelectedIndexChanged);
			// 
			// comboBoxLineDisplay
			// 
			this.comboBoxLineDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLineDisplay.Location = new System.Drawing.Point(164, 45);
			this.comboBoxLineDisplay.Name = "comboBoxLineDisplay";
			this.comboBoxLineDisplay.Size = new System.Drawing.Size(200, 21);
			this.comboBoxLineDisplay.TabIndex = 1;
			this.comboBoxLineDisplay.SelectedIndexChanged += new System.EventHandler(this.comboBoxLineDisplay_SelectedIndexChanged);
			// 
			// comboBoxReceiptPrinter
			// 
			this.comboBoxReceiptPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxReceiptPrinter.Location = new System.Drawing.Point(164, 70);
			this.comboBoxReceiptPrinter.Name = "comboBoxReceiptPrinter";
			this.comboBoxReceiptPrinter.Size = new System.Drawing.Size(200, 21);
			this.comboBoxReceiptPrinter.TabIndex = 2;
			this.comboBoxReceiptPrinter.SelectedIndexChanged += new System.EventHandler(this.comboBoxReceiptPrinter_SelectedIndexChanged);
			// 
			// comboBoxSlipPrinter
			// 
			this.comboBoxSlipPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSlipPrinter.Location = new System.Drawing.Point(164, 95);
			this.comboBoxSlipPrinter.Name = "comboBoxSlipPrinter";
			this.comboBoxSlipPrinter.Size = new System.Drawing.Size(200, 21);
			this.comboBoxSlipPrinter.TabIndex = 3;
			this.comboBoxSlipPrinter.SelectedIndexChanged += new System.EventHandler(this.comboBoxSlipPrinter_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(150, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Restart OpenStore at";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.label2);
			this.tabPageGeneral.Controls.Add(this.comboBoxCountry);
			this.tabPageGeneral.Controls.Add(this.label3);
			this.tabPageGeneral.Controls.Add(this.checkedListBoxLanguageOrder);
			this.tabPageGeneral.Controls.Add(this.buttonMoveLanguageLineDown);
			this.tabPageGeneral.Controls.Add(this.buttonMoveLanguageLineUp);
			this.tabPageGeneral.Controls.Add(this.groupBoxScreenSize);
			this.tabPageGeneral.Controls.Add(this.groupBoxRestart);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneral.Size = new System.Drawing.Size(952, 574);
			this.tabPageGeneral.TabIndex = 4;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(150, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Country";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxCountry
			// 
			this.comboBoxCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCountry.Location = new System.Drawing.Point(164, 8);
			this.comboBoxCountry.Name = "comboBoxCountry";
			this.comboBoxCountry.Size = new System.Drawing.Size(200, 21);
			this.comboBoxCountry.TabIndex = 1;
			this.comboBoxCountry.SelectedIndexChanged += new System.EventHandler(this.comboBoxCountry_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 33);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(150, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "Language order";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkedListBoxLanguageOrder
			// 
			this.checkedListBoxLanguageOrder.CheckOnClick = true;
			this.checkedListBoxLanguageOrder.Location = new System.Drawing.Point(164, 33);
			this.checkedListBoxLanguageOrder.Name = "checkedListBoxLanguageOrder";
			this.checkedListBoxLanguageOrder.Size = new System.Drawing.Size(200, 124);
			this.checkedListBoxLanguageOrder.TabIndex = 3;
			this.checkedListBoxLanguageOrder.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxLanguageOrder_ItemCheck);
			// 
			// buttonMoveLanguageLineDown
			// 
			this.buttonMoveLanguageLineDown.Location = new System.Drawing.Point(104, 161);
			this.buttonMoveLanguageLineDown.Name = "buttonMoveLanguageLineDown";
			this.buttonMoveLanguageLineDown.Size = new System.Drawing.Size(90, 23);
			this.buttonMoveLanguageLineDown.TabIndex = 4;
			this.buttonMoveLanguageLineDown.Text = "Down";
			this.buttonMoveLanguageLineDown.Click += new System.EventHandler(this.buttonMoveLanguageLineDown_Click);
			// 
			// buttonMoveLanguageLineUp
			// 
			this.buttonMoveLanguageLineUp.Location = new System.Drawing.Point(8, 161);
			this.buttonMoveLanguageLineUp.Name = "buttonMoveLanguageLineUp";
			this.buttonMoveLanguageLineUp.Size = new System.Drawing.Size(90, 23);
			this.buttonMoveLanguageLineUp.TabIndex = 5;
			this.buttonMoveLanguageLineUp.Text = "Up";
			this.buttonMoveLanguageLineUp.Click += new System.EventHandler(this.buttonMoveLanguageLineUp_Click);
			// 
			// radioButtonFullScreen
			// 
			this.radioButtonFullScreen.Location = new System.Drawing.Point(8, 20);
			this.radioButtonFullScreen.Name = "radioButtonFullScreen";
			this.radioButtonFullScreen.Size = new System.Drawing.Size(164, 20);
			this.radioButtonFullScreen.TabIndex = 0;
			this.radioButtonFullScreen.Text = "Full screen";
			this.radioButtonFullScreen.CheckedChanged += new System.EventHandler(this.radioButtonFullScreen_CheckedChanged);
			// 
			// radioButton640480
			// 
			this.radioButton640480.Location = new System.Drawing.Point(8, 44);
			this.radioButton640480.Name = "radioButton640480";
			this.radioButton640480.Size = new System.Drawing.Size(164, 20);
			this.radioButton640480.TabIndex = 1;
			this.radioButton640480.Text = "640 x 480";
			this.radioButton640480.CheckedChanged += new System.EventHandler(this.radioButton640480_CheckedChanged);
			// 
			// radioButton800600
			// 
			this.radioButton800600.Location = new System.Drawing.Point(8, 68);
			this.radioButton800600.Name = "radioButton800600";
			this.radioButton800600.Size = new System.Drawing.Size(164, 20);
			this.radioButton800600.TabIndex = 2;
			this.radioButton800600.Text = "800 x 600";
			this.radioButton800600.CheckedChanged += new System.EventHandler(this.radioButton800600_CheckedChanged);
			// 
			// radioButton1024768
			// 
			this.radioButton1024768.Location = new System.Drawing.Point(8, 92);
			this.radioButton1024768.Name = "radioButton1024768";
			this.radioButton1024768.Size = new System.Drawing.Size(164, 20);
			this.radioButton1024768.TabIndex = 3;
			this.radioButton1024768.Text = "1024 x 768";
			this.radioButton1024768.CheckedChanged += new System.EventHandler(this.radioButton1024768_CheckedChanged);
			// 
			// radioButton1152864
			// 
			this.radioButton1152864.Location = new System.Drawing.Point(8, 116);
			this.radioButton1152864.Name = "radioButton1152864";
			this.radioButton1152864.Size = new System.Drawing.Size(164, 20);
			this.radioButton1152864.TabIndex = 4;
			this.radioButton1152864.Text = "1152 x 864";
			this.radioButton1152864.CheckedChanged += new System.EventHandler(this.radioButton1152864_CheckedChanged);
			// 
			// tabPageAdvanced
			// 
			this.tabPageAdvanced.Controls.Add(this.buttonExport);
			this.tabPageAdvanced.Controls.Add(this.buttonImport);
			this.tabPageAdvanced.Controls.Add(this.groupBoxDefines);
			this.tabPageAdvanced.Controls.Add(this.groupBoxDatabaseSettings);
			this.tabPageAdvanced.Controls.Add(this.groupBoxAdvOther);
			this.tabPageAdvanced.Location = new System.Drawing.Point(4, 22);
			this.tabPageAdvanced.Name = "tabPageAdvanced";
			this.tabPageAdvanced.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAdvanced.Size = new System.Drawing.Size(952, 574);
			this.tabPageAdvanced.TabIndex = 5;
			this.tabPageAdvanced.Text = "Advanced";
			this.tabPageAdvanced.UseVisualStyleBackColor = true;
			// 
			// buttonExport
			// 
			this.buttonExport.Location = new System.Drawing.Point(206, 216);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(90, 23);
			this.buttonExport.TabIndex = 0;
			this.buttonExport.Text = "Export...";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// buttonImport
			// 
			this.buttonImport.Location = new System.Drawing.Point(302, 216);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(90, 23);
			this.buttonImport.TabIndex = 1;
			this.buttonImport.Text = "Import...";
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// tabPageDevices
			// 
			this.tabPageDevices.Controls.Add(this.groupBoxMonitorDisplay);
			this.tabPageDevices.Controls.Add(this.checkBoxEnableMonitorDisplay);
			this.tabPageDevices.Controls.Add(this.groupBoxDevices);
			this.tabPageDevices.Controls.Add(this.groupBoxDeviceSettings);
			this.tabPageDevices.Location = new System.Drawing.Point(4, 22);
			this.tabPageDevices.Name = "tabPageDevices";
			this.tabPageDevices.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDevices.Size = new System.Drawing.Size(952, 574);
			this.tabPageDevices.TabIndex = 6;
			this.tabPageDevices.Text = "Devices";
			this.tabPageDevices.UseVisualStyleBackColor = true;
			// 
			// tabPagePrinterSettings
			// 
			this.tabPagePrinterSettings.Controls.Add(this.groupBoxSlipPrinter);
			this.tabPagePrinterSettings.Controls.Add(this.labelCharsPerLine);
			this.tabPagePrinterSettings.Controls.Add(this.numericUpDownCharsPerLine);
			this.tabPagePrinterSettings.Controls.Add(this.groupBoxAsyncMode);
			this.tabPagePrinterSettings.Location = new System.Drawing.Point(4, 22);
			this.tabPagePrinterSettings.Name = "tabPagePrinterSettings";
			this.tabPagePrinterSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePrinterSettings.Size = new System.Drawing.Size(952, 574);
			this.tabPagePrinterSettings.TabIndex = 7;
			this.tabPagePrinterSettings.Text = "Printer";
			this.tabPagePrinterSettings.UseVisualStyleBackColor = true;
			// 
			// labelSlipMaxLines
			// 
			this.labelSlipMaxLines.Location = new System.Drawing.Point(8, 20);
			this.labelSlipMaxLines.Name = "labelSlipMaxLines";
			this.labelSlipMaxLines.Size = new System.Drawing.Size(150, 20);
			this.labelSlipMaxLines.TabIndex = 0;
			this.labelSlipMaxLines.Text = "Maximum lines on slip";
			this.labelSlipMaxLines.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCharsPerLine
			// 
			this.labelCharsPerLine.Location = new System.Drawing.Point(8, 8);
			this.labelCharsPerLine.Name = "labelCharsPerLine";
			this.labelCharsPerLine.Size = new System.Drawing.Size(150, 20);
			this.labelCharsPerLine.TabIndex = 1;
			this.labelCharsPerLine.Text = "Characters per line";
			this.labelCharsPerLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownCharsPerLine
			// 
			this.numericUpDownCharsPerLine.Maximum = new decimal(new int[] {99, 0, 0, 0});
			this.numericUpDownCharsPerLine.Minimum = new decimal(new int[] {20, 0, 0, 0});
			this.numericUpDownCharsPerLine.Value = new decimal(new int[] {42, 0, 0, 0});
			this.numericUpDownCharsPerLine.Location = new System.Drawing.Point(164, 8);
			this.numericUpDownCharsPerLine.Name = "numericUpDownCharsPerLine";
			this.numericUpDownCharsPerLine.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownCharsPerLine.TabIndex = 2;
			this.numericUpDownCharsPerLine.ValueChanged += new System.EventHandler(this.numericUpDownCharsPerLine_ValueChanged);
			// 
			// groupBoxAsyncMode
			// 
			this.groupBoxAsyncMode.Controls.Add(this.radioButtonAsyncAuto);
			this.groupBoxAsyncMode.Controls.Add(this.radioButtonAsyncOn);
			this.groupBoxAsyncMode.Controls.Add(this.radioButtonAsyncOff);
			this.groupBoxAsyncMode.Location = new System.Drawing.Point(8, 32);
			this.groupBoxAsyncMode.Name = "groupBoxAsyncMode";
			this.groupBoxAsyncMode.Size = new System.Drawing.Size(180, 98);
			this.groupBoxAsyncMode.TabIndex = 3;
			this.groupBoxAsyncMode.Text = "Asynchronous printing";
			// 
			// radioButtonAsyncAuto
			// 
			this.radioButtonAsyncAuto.Location = new System.Drawing.Point(8, 20);
			this.radioButtonAsyncAuto.Name = "radioButtonAsyncAuto";
			this.radioButtonAsyncAuto.Size = new System.Drawing.Size(164, 20);
			this.radioButtonAsyncAuto.TabIndex = 0;
			this.radioButtonAsyncAuto.Text = "Automatic";
			this.radioButtonAsyncAuto.CheckedChanged += new System.EventHandler(this.radioButtonAsyncAuto_CheckedChanged);
			// 
			// radioButtonAsyncOn
			// 
			this.radioButtonAsyncOn.Location = new System.Drawing.Point(8, 44);
			this.radioButtonAsyncOn.Name = "radioButtonAsyncOn";
			this.radioButtonAsyncOn.Size = new System.Drawing.Size(164, 20);
			this.radioButtonAsyncOn.TabIndex = 1;
			this.radioButtonAsyncOn.Text = "On";
			this.radioButtonAsyncOn.CheckedChanged += new System.EventHandler(this.radioButtonAsyncOn_CheckedChanged);
			// 
			// radioButtonAsyncOff
			// 
			this.radioButtonAsyncOff.Location = new System.Drawing.Point(8, 68);
			this.radioButtonAsyncOff.Name = "radioButtonAsyncOff";
			this.radioButtonAsyncOff.Size = new System.Drawing.Size(164, 20);
			this.radioButtonAsyncOff.TabIndex = 2;
			this.radioButtonAsyncOff.Text = "Off";
			this.radioButtonAsyncOff.CheckedChanged += new System.EventHandler(this.radioButtonAsyncOff_CheckedChanged);
			// 
			// numericUpDownSlipPrinterMaxLines
			// 
			this.numericUpDownSlipPrinterMaxLines.Maximum = new decimal(new int[] {99, 0, 0, 0});
			this.numericUpDownSlipPrinterMaxLines.Minimum = new decimal(new int[] {20, 0, 0, 0});
			this.numericUpDownSlipPrinterMaxLines.Value = new decimal(new int[] {20, 0, 0, 0});
			this.numericUpDownSlipPrinterMaxLines.Location = new System.Drawing.Point(164, 20);
			this.numericUpDownSlipPrinterMaxLines.Name = "numericUpDownSlipPrinterMaxLines";
			this.numericUpDownSlipPrinterMaxLines.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownSlipPrinterMaxLines.TabIndex = 1;
			this.numericUpDownSlipPrinterMaxLines.ValueChanged += new System.EventHandler(this.numericUpDownSlipPrinterMaxLines_ValueChanged);
			// 
			// numericUpDownSlipXOffset
			// 
			this.numericUpDownSlipXOffset.Maximum = new decimal(new int[] {99, 0, 0, 0});
			this.numericUpDownSlipXOffset.Location = new System.Drawing.Point(164, 44);
			this.numericUpDownSlipXOffset.Name = "numericUpDownSlipXOffset";
			this.numericUpDownSlipXOffset.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownSlipXOffset.TabIndex = 2;
			this.numericUpDownSlipXOffset.ValueChanged += new System.EventHandler(this.numericUpDownSlipXOffset_ValueChanged);
			// 
			// labelSlipXOffset
			// 
			this.labelSlipXOffset.Location = new System.Drawing.Point(8, 44);
			this.labelSlipXOffset.Name = "labelSlipXOffset";
			this.labelSlipXOffset.Size = new System.Drawing.Size(150, 20);
			this.labelSlipXOffset.TabIndex = 3;
			this.labelSlipXOffset.Text = "Left margin (characters)";
			this.labelSlipXOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownSlipYOffset
			// 
			this.numericUpDownSlipYOffset.Maximum = new decimal(new int[] {99, 0, 0, 0});
			this.numericUpDownSlipYOffset.Location = new System.Drawing.Point(164, 68);
			this.numericUpDownSlipYOffset.Name = "numericUpDownSlipYOffset";
			this.numericUpDownSlipYOffset.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownSlipYOffset.TabIndex = 4;
			this.numericUpDownSlipYOffset.ValueChanged += new System.EventHandler(this.numericUpDownSlipYOffset_ValueChanged);
			// 
			// labelSlipYOffset
			// 
			this.labelSlipYOffset.Location = new System.Drawing.Point(8, 68);
			this.labelSlipYOffset.Name = "labelSlipYOffset";
			this.labelSlipYOffset.Size = new System.Drawing.Size(150, 20);
			this.labelSlipYOffset.TabIndex = 5;
			this.labelSlipYOffset.Text = "Top margin (lines)";
			this.labelSlipYOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSlipInsertAlert
			// 
			this.labelSlipInsertAlert.Location = new System.Drawing.Point(8, 92);
			this.labelSlipInsertAlert.Name = "labelSlipInsertAlert";
			this.labelSlipInsertAlert.Size = new System.Drawing.Size(150, 20);
			this.labelSlipInsertAlert.TabIndex = 6;
			this.labelSlipInsertAlert.Text = "Insert alert (ms, 0 = off)";
			this.labelSlipInsertAlert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownSlipInsertAlert
			// 
			this.numericUpDownSlipInsertAlert.Maximum = new decimal(new int[] {999999, 0, 0, 0});
			this.numericUpDownSlipInsertAlert.Location = new System.Drawing.Point(164, 92);
			this.numericUpDownSlipInsertAlert.Name = "numericUpDownSlipInsertAlert";
			this.numericUpDownSlipInsertAlert.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownSlipInsertAlert.TabIndex = 7;
			this.numericUpDownSlipInsertAlert.ValueChanged += new System.EventHandler(this.numericUpDownSlipInsertAlert_ValueChanged);
			// 
			// checkBoxCashdrawerCheck
			// 
			this.checkBoxCashdrawerCheck.Location = new System.Drawing.Point(8, 20);
			this.checkBoxCashdrawerCheck.Name = "checkBoxCashdrawerCheck";
			this.checkBoxCashdrawerCheck.Size = new System.Drawing.Size(384, 20);
			this.checkBoxCashdrawerCheck.TabIndex = 0;
			this.checkBoxCashdrawerCheck.Text = "Check that the cash drawer is closed";
			this.checkBoxCashdrawerCheck.CheckedChanged += new System.EventHandler(this.checkBoxCashdrawerCheck_CheckedChanged);
			// 
			// labelSlipErrorAlert
			// 
			this.labelSlipErrorAlert.Location = new System.Drawing.Point(8, 116);
			this.labelSlipErrorAlert.Name = "labelSlipErrorAlert";
			this.labelSlipErrorAlert.Size = new System.Drawing.Size(150, 20);
			this.labelSlipErrorAlert.TabIndex = 8;
			this.labelSlipErrorAlert.Text = "Error alert (ms, 0 = off)";
			this.labelSlipErrorAlert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownErrorAlert
			// 
			this.numericUpDownErrorAlert.Maximum = new decimal(new int[] {999999, 0, 0, 0});
			this.numericUpDownErrorAlert.Location = new System.Drawing.Point(164, 116);
			this.numericUpDownErrorAlert.Name = "numericUpDownErrorAlert";
			this.numericUpDownErrorAlert.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownErrorAlert.TabIndex = 9;
			this.numericUpDownErrorAlert.ValueChanged += new System.EventHandler(this.numericUpDownErrorAlert_ValueChanged);
			// 
			// dateTimePickerRestartTime
			// 
			this.dateTimePickerRestartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dateTimePickerRestartTime.ShowCheckBox = true;
			this.dateTimePickerRestartTime.ShowUpDown = true;
			this.dateTimePickerRestartTime.Location = new System.Drawing.Point(164, 20);
			this.dateTimePickerRestartTime.Name = "dateTimePickerRestartTime";
			this.dateTimePickerRestartTime.Size = new System.Drawing.Size(120, 20);
			this.dateTimePickerRestartTime.TabIndex = 1;
			this.dateTimePickerRestartTime.ValueChanged += new System.EventHandler(this.dateTimePickerRestartTime_ValueChanged);
			// 
			// checkBoxPITPOS
			// 
			this.checkBoxPITPOS.Location = new System.Drawing.Point(8, 212);
			this.checkBoxPITPOS.Name = "checkBoxPITPOS";
			this.checkBoxPITPOS.Size = new System.Drawing.Size(170, 20);
			this.checkBoxPITPOS.TabIndex = 1;
			this.checkBoxPITPOS.Text = "PITPOS";
			this.checkBoxPITPOS.CheckedChanged += new System.EventHandler(this.checkBoxPITPOS_CheckedChanged);
			// 
			// checkBoxAuthorizedSignature
			// 
			this.checkBoxAuthorizedSignature.Location = new System.Drawing.Point(8, 20);
			this.checkBoxAuthorizedSignature.Name = "checkBoxAuthorizedSignature";
			this.checkBoxAuthorizedSignature.Size = new System.Drawing.Size(170, 20);
			this.checkBoxAuthorizedSignature.TabIndex = 2;
			this.checkBoxAuthorizedSignature.Text = "Authorized signature";
			this.checkBoxAuthorizedSignature.CheckedChanged += new System.EventHandler(this.checkBoxAuthorizedSignature_CheckedChanged);
			// 
			// checkBoxUnkownBillNumbers
			// 
			this.checkBoxUnkownBillNumbers.Location = new System.Drawing.Point(8, 188);
			this.checkBoxUnkownBillNumbers.Name = "checkBoxUnkownBillNumbers";
			this.checkBoxUnkownBillNumbers.Size = new System.Drawing.Size(170, 20);
			this.checkBoxUnkownBillNumbers.TabIndex = 3;
			this.checkBoxUnkownBillNumbers.Text = "Unknown bill numbers";
			this.checkBoxUnkownBillNumbers.CheckedChanged += new System.EventHandler(this.checkBoxUnkownBillNumbers_CheckedChanged);
			// 
			// checkBoxEditClientProfile
			// 
			this.checkBoxEditClientProfile.Location = new System.Drawing.Point(8, 44);
			this.checkBoxEditClientProfile.Name = "checkBoxEditClientProfile";
			this.checkBoxEditClientProfile.Size = new System.Drawing.Size(170, 20);
			this.checkBoxEditClientProfile.TabIndex = 4;
			this.checkBoxEditClientProfile.Text = "Edit client profile";
			this.checkBoxEditClientProfile.CheckedChanged += new System.EventHandler(this.checkBoxEditClientProfile_CheckedChanged);
			// 
			// checkBoxDebug
			// 
			this.checkBoxDebug.Location = new System.Drawing.Point(8, 236);
			this.checkBoxDebug.Name = "checkBoxDebug";
			this.checkBoxDebug.Size = new System.Drawing.Size(170, 20);
			this.checkBoxDebug.TabIndex = 5;
			this.checkBoxDebug.Text = "Debug";
			this.checkBoxDebug.CheckedChanged += new System.EventHandler(this.checkBoxDebug_CheckedChanged);
			// 
			// checkBoxLayaway
			// 
			this.checkBoxLayaway.Location = new System.Drawing.Point(8, 68);
			this.checkBoxLayaway.Name = "checkBoxLayaway";
			this.checkBoxLayaway.Size = new System.Drawing.Size(170, 20);
			this.checkBoxLayaway.TabIndex = 6;
			this.checkBoxLayaway.Text = "Layaway";
			this.checkBoxLayaway.CheckedChanged += new System.EventHandler(this.checkBoxLayaway_CheckedChanged);
			// 
			// checkBoxTaxModify
			// 
			this.checkBoxTaxModify.Location = new System.Drawing.Point(8, 116);
			this.checkBoxTaxModify.Name = "checkBoxTaxModify";
			this.checkBoxTaxModify.Size = new System.Drawing.Size(170, 20);
			this.checkBoxTaxModify.TabIndex = 7;
			this.checkBoxTaxModify.Text = "Tax modify";
			this.checkBoxTaxModify.CheckedChanged += new System.EventHandler(this.checkBoxTaxModify_CheckedChanged);
			// 
			// checkBoxTrainingMode
			// 
			this.checkBoxTrainingMode.Location = new System.Drawing.Point(8, 140);
			this.checkBoxTrainingMode.Name = "checkBoxTrainingMode";
			this.checkBoxTrainingMode.Size = new System.Drawing.Size(170, 20);
			this.checkBoxTrainingMode.TabIndex = 8;
			this.checkBoxTrainingMode.Text = "Training mode";
			this.checkBoxTrainingMode.CheckedChanged += new System.EventHandler(this.checkBoxTrainingMode_CheckedChanged);
			// 
			// checkBoxNSFPayment
			// 
			this.checkBoxNSFPayment.Location = new System.Drawing.Point(8, 92);
			this.checkBoxNSFPayment.Name = "checkBoxNSFPayment";
			this.checkBoxNSFPayment.Size = new System.Drawing.Size(170, 20);
			this.checkBoxNSFPayment.TabIndex = 9;
			this.checkBoxNSFPayment.Text = "NSF payment";
			this.checkBoxNSFPayment.CheckedChanged += new System.EventHandler(this.checkBoxNSFPayment_CheckedChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(150, 20);
			this.label4.TabIndex = 0;
			this.label4.Text = "Server";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 44);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(150, 20);
			this.label5.TabIndex = 1;
			this.label5.Text = "Database";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 92);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(150, 20);
			this.label6.TabIndex = 2;
			this.label6.Text = "User name";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 116);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(150, 20);
			this.label7.TabIndex = 3;
			this.label7.Text = "Password";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxDbServer
			// 
			this.textBoxDbServer.Location = new System.Drawing.Point(164, 20);
			this.textBoxDbServer.Name = "textBoxDbServer";
			this.textBoxDbServer.Size = new System.Drawing.Size(200, 20);
			this.textBoxDbServer.TabIndex = 4;
			this.textBoxDbServer.TextChanged += new System.EventHandler(this.textBoxDbServer_TextChanged);
			// 
			// checkBoxDbIntegratedAuthentication
			// 
			this.checkBoxDbIntegratedAuthentication.Location = new System.Drawing.Point(8, 68);
			this.checkBoxDbIntegratedAuthentication.Name = "checkBoxDbIntegratedAuthentication";
			this.checkBoxDbIntegratedAuthentication.Size = new System.Drawing.Size(356, 20);
			this.checkBoxDbIntegratedAuthentication.TabIndex = 5;
			this.checkBoxDbIntegratedAuthentication.Text = "Integrated security";
			this.checkBoxDbIntegratedAuthentication.CheckedChanged += new System.EventHandler(this.checkBoxDbIntegratedAuthentication_CheckedChanged);
			// 
			// textBoxDbName
			// 
			this.textBoxDbName.Location = new System.Drawing.Point(164, 44);
			this.textBoxDbName.Name = "textBoxDbName";
			this.textBoxDbName.Size = new System.Drawing.Size(200, 20);
			this.textBoxDbName.TabIndex = 6;
			this.textBoxDbName.TextChanged += new System.EventHandler(this.textBoxDbName_TextChanged);
			// 
			// textBoxDbUsername
			// 
			this.textBoxDbUsername.Location = new System.Drawing.Point(164, 92);
			this.textBoxDbUsername.Name = "textBoxDbUsername";
			this.textBoxDbUsername.Size = new System.Drawing.Size(200, 20);
			this.textBoxDbUsername.TabIndex = 7;
			this.textBoxDbUsername.TextChanged += new System.EventHandler(this.textBoxDbUsername_TextChanged);
			// 
			// textBoxDbPassword
			// 
			this.textBoxDbPassword.PasswordChar = '*';
			this.textBoxDbPassword.Location = new System.Drawing.Point(164, 116);
			this.textBoxDbPassword.Name = "textBoxDbPassword";
			this.textBoxDbPassword.Size = new System.Drawing.Size(200, 20);
			this.textBoxDbPassword.TabIndex = 8;
			this.textBoxDbPassword.TextChanged += new System.EventHandler(this.textBoxDbPassword_TextChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(150, 20);
			this.label8.TabIndex = 10;
			this.label8.Text = "Number of receipts";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownPrefNumberOfReceipts
			// 
			this.numericUpDownPrefNumberOfReceipts.Maximum = new decimal(new int[] {9, 0, 0, 0});
			this.numericUpDownPrefNumberOfReceipts.Location = new System.Drawing.Point(164, 8);
			this.numericUpDownPrefNumberOfReceipts.Name = "numericUpDownPrefNumberOfReceipts";
			this.numericUpDownPrefNumberOfReceipts.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownPrefNumberOfReceipts.TabIndex = 11;
			this.numericUpDownPrefNumberOfReceipts.ValueChanged += new System.EventHandler(this.numericUpDownPrefNumberOfReceipts_ValueChanged);
			// 
			// tabPageSettingsAllTerminals
			// 
			this.tabPageSettingsAllTerminals.Controls.Add(this.groupBox3);
			this.tabPageSettingsAllTerminals.Controls.Add(this.groupBoxCashDrawer);
			this.tabPageSettingsAllTerminals.Controls.Add(this.groupBox4);
			this.tabPageSettingsAllTerminals.Controls.Add(this.groupBox6);
			this.tabPageSettingsAllTerminals.Controls.Add(this.checkBoxSessionCount);
			this.tabPageSettingsAllTerminals.Controls.Add(this.checkBox1);
			this.tabPageSettingsAllTerminals.Controls.Add(this.groupBox7);
			this.tabPageSettingsAllTerminals.Controls.Add(this.groupBoxEFTServerG);
			this.tabPageSettingsAllTerminals.Controls.Add(this.groupBoxClientHistory);
			this.tabPageSettingsAllTerminals.Controls.Add(this.groupBoxKeyPad);
			this.tabPageSettingsAllTerminals.Controls.Add(this.label8);
			this.tabPageSettingsAllTerminals.Controls.Add(this.numericUpDownPrefNumberOfReceipts);
			this.tabPageSettingsAllTerminals.Controls.Add(this.groupBoxPrintEmployee);
			this.tabPageSettingsAllTerminals.Controls.Add(this.groupBoxEFT);
			this.tabPageSettingsAllTerminals.Location = new System.Drawing.Point(4, 22);
			this.tabPageSettingsAllTerminals.Name = "tabPageSettingsAllTerminals";
			this.tabPageSettingsAllTerminals.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSettingsAllTerminals.Size = new System.Drawing.Size(952, 574);
			this.tabPageSettingsAllTerminals.TabIndex = 8;
			this.tabPageSettingsAllTerminals.Text = "Settings for all terminals";
			this.tabPageSettingsAllTerminals.UseVisualStyleBackColor = true;
			// 
			// checkBoxPrefPaidInOutCompany
			// 
			this.checkBoxPrefPaidInOutCompany.Location = new System.Drawing.Point(8, 20);
			this.checkBoxPrefPaidInOutCompany.Name = "checkBoxPrefPaidInOutCompany";
			this.checkBoxPrefPaidInOutCompany.Size = new System.Drawing.Size(164, 20);
			this.checkBoxPrefPaidInOutCompany.TabIndex = 0;
			this.checkBoxPrefPaidInOutCompany.Text = "Company needed";
			this.checkBoxPrefPaidInOutCompany.CheckedChanged += new System.EventHandler(this.checkBoxPaidInOutCompany_CheckedChanged);
			// 
			// checkBoxPrefPaidInOutTax
			// 
			this.checkBoxPrefPaidInOutTax.Location = new System.Drawing.Point(8, 44);
			this.checkBoxPrefPaidInOutTax.Name = "checkBoxPrefPaidInOutTax";
			this.checkBoxPrefPaidInOutTax.Size = new System.Drawing.Size(164, 20);
			this.checkBoxPrefPaidInOutTax.TabIndex = 1;
			this.checkBoxPrefPaidInOutTax.Text = "Tax needed";
			this.checkBoxPrefPaidInOutTax.CheckedChanged += new System.EventHandler(this.checkBoxPrefPaidInOutTax_CheckedChanged);
			// 
			// radioButtonPrefPrintEmployeeFirstName
			// 
			this.radioButtonPrefPrintEmployeeFirstName.Location = new System.Drawing.Point(8, 20);
			this.radioButtonPrefPrintEmployeeFirstName.Name = "radioButtonPrefPrintEmployeeFirstName";
			this.radioButtonPrefPrintEmployeeFirstName.Size = new System.Drawing.Size(356, 20);
			this.radioButtonPrefPrintEmployeeFirstName.TabIndex = 2;
			this.radioButtonPrefPrintEmployeeFirstName.Text = "First name";
			this.radioButtonPrefPrintEmployeeFirstName.CheckedChanged += new System.EventHandler(this.radioButtonPrefPrintEmployeeFirstName_CheckedChanged);
			// 
			// radioButtonPrefPrintEmployeeFullName
			// 
			this.radioButtonPrefPrintEmployeeFullName.Location = new System.Drawing.Point(8, 44);
			this.radioButtonPrefPrintEmployeeFullName.Name = "radioButtonPrefPrintEmployeeFullName";
			this.radioButtonPrefPrintEmployeeFullName.Size = new System.Drawing.Size(356, 20);
			this.radioButtonPrefPrintEmployeeFullName.TabIndex = 3;
			this.radioButtonPrefPrintEmployeeFullName.Text = "Full name";
			this.radioButtonPrefPrintEmployeeFullName.CheckedChanged += new System.EventHandler(this.radioButtonPrefPrintEmployeeFullName_CheckedChanged);
			// 
			// radioButtonPrefPrintEmployeeNumber
			// 
			this.radioButtonPrefPrintEmployeeNumber.Location = new System.Drawing.Point(8, 68);
			this.radioButtonPrefPrintEmployeeNumber.Name = "radioButtonPrefPrintEmployeeNumber";
			this.radioButtonPrefPrintEmployeeNumber.Size = new System.Drawing.Size(356, 20);
			this.radioButtonPrefPrintEmployeeNumber.TabIndex = 4;
			this.radioButtonPrefPrintEmployeeNumber.Text = "Number";
			this.radioButtonPrefPrintEmployeeNumber.CheckedChanged += new System.EventHandler(this.radioButtonPrefPrintEmployeeNumber_CheckedChanged);
			// 
			// checkBoxPrefOnAccountStoreCopy
			// 
			this.checkBoxPrefOnAccountStoreCopy.Location = new System.Drawing.Point(8, 116);
			this.checkBoxPrefOnAccountStoreCopy.Name = "checkBoxPrefOnAccountStoreCopy";
			this.checkBoxPrefOnAccountStoreCopy.Size = new System.Drawing.Size(198, 20);
			this.checkBoxPrefOnAccountStoreCopy.TabIndex = 7;
			this.checkBoxPrefOnAccountStoreCopy.Text = "On account store copy";
			this.checkBoxPrefOnAccountStoreCopy.CheckedChanged += new System.EventHandler(this.checkBoxPrefOnAccountStoreCopy_CheckedChanged);
			// 
			// checkBoxPrefOnApprovalStoreCopy
			// 
			this.checkBoxPrefOnApprovalStoreCopy.Location = new System.Drawing.Point(8, 188);
			this.checkBoxPrefOnApprovalStoreCopy.Name = "checkBoxPrefOnApprovalStoreCopy";
			this.checkBoxPrefOnApprovalStoreCopy.Size = new System.Drawing.Size(198, 20);
			this.checkBoxPrefOnApprovalStoreCopy.TabIndex = 8;
			this.checkBoxPrefOnApprovalStoreCopy.Text = "On approval store copy";
			this.checkBoxPrefOnApprovalStoreCopy.CheckedChanged += new System.EventHandler(this.checkBoxPrefOnApprovalStoreCopy_CheckedChanged);
			// 
			// checkBoxPrefPrintStoreCopy
			// 
			this.checkBoxPrefPrintStoreCopy.Location = new System.Drawing.Point(8, 20);
			this.checkBoxPrefPrintStoreCopy.Name = "checkBoxPrefPrintStoreCopy";
			this.checkBoxPrefPrintStoreCopy.Size = new System.Drawing.Size(219, 20);
			this.checkBoxPrefPrintStoreCopy.TabIndex = 4;
			this.checkBoxPrefPrintStoreCopy.Text = "Print store copy";
			this.checkBoxPrefPrintStoreCopy.CheckedChanged += new System.EventHandler(this.checkBoxPrefPrintStoreCopy_CheckedChanged);
			// 
			// checkBoxPrefPrintYouSaved
			// 
			this.checkBoxPrefPrintYouSaved.Location = new System.Drawing.Point(8, 68);
			this.checkBoxPrefPrintYouSaved.Name = "checkBoxPrefPrintYouSaved";
			this.checkBoxPrefPrintYouSaved.Size = new System.Drawing.Size(219, 20);
			this.checkBoxPrefPrintYouSaved.TabIndex = 5;
			this.checkBoxPrefPrintYouSaved.Text = "Print \"You saved\"";
			this.checkBoxPrefPrintYouSaved.CheckedChanged += new System.EventHandler(this.checkBoxPrefPrintYouSaved_CheckedChanged);
			// 
			// checkBoxPrefEFTAmericanExpress
			// 
			this.checkBoxPrefEFTAmericanExpress.Location = new System.Drawing.Point(8, 20);
			this.checkBoxPrefEFTAmericanExpress.Name = "checkBoxPrefEFTAmericanExpress";
			this.checkBoxPrefEFTAmericanExpress.Size = new System.Drawing.Size(240, 20);
			this.checkBoxPrefEFTAmericanExpress.TabIndex = 0;
			this.checkBoxPrefEFTAmericanExpress.Text = "American Express";
			this.checkBoxPrefEFTAmericanExpress.CheckedChanged += new System.EventHandler(this.checkBoxPrefEFTAmericanExpress_CheckedChanged);
			// 
			// checkBoxPrefEFTChipknipChipperEtc
			// 
			this.checkBoxPrefEFTChipknipChipperEtc.Location = new System.Drawing.Point(8, 44);
			this.checkBoxPrefEFTChipknipChipperEtc.Name = "checkBoxPrefEFTChipknipChipperEtc";
			this.checkBoxPrefEFTChipknipChipperEtc.Size = new System.Drawing.Size(240, 20);
			this.checkBoxPrefEFTChipknipChipperEtc.TabIndex = 1;
			this.checkBoxPrefEFTChipknipChipperEtc.Text = "Chipknip, Chipper, PIN, Proton";
			this.checkBoxPrefEFTChipknipChipperEtc.CheckedChanged += new System.EventHandler(this.checkBoxPrefEFTChipknipChipperEtc_CheckedChanged);
			// 
			// checkBoxPrefEFTCreditcard
			// 
			this.checkBoxPrefEFTCreditcard.Location = new System.Drawing.Point(8, 68);
			this.checkBoxPrefEFTCreditcard.Name = "checkBoxPrefEFTCreditcard";
			this.checkBoxPrefEFTCreditcard.Size = new System.Drawing.Size(240, 20);
			this.checkBoxPrefEFTCreditcard.TabIndex = 2;
			this.checkBoxPrefEFTCreditcard.Text = "Credit cards";
			this.checkBoxPrefEFTCreditcard.CheckedChanged += new System.EventHandler(this.checkBoxPrefEFTCreditcard_CheckedChanged);
			// 
			// checkBoxPrefEFTDinersClub
			// 
			this.checkBoxPrefEFTDinersClub.Location = new System.Drawing.Point(8, 92);
			this.checkBoxPrefEFTDinersClub.Name = "checkBoxPrefEFTDinersClub";
			this.checkBoxPrefEFTDinersClub.Size = new System.Drawing.Size(240, 20);
			this.checkBoxPrefEFTDinersClub.TabIndex = 3;
			this.checkBoxPrefEFTDinersClub.Text = "Diners Club";
			this.checkBoxPrefEFTDinersClub.CheckedChanged += new System.EventHandler(this.checkBoxPrefEFTDinersClub_CheckedChanged);
			// 
			// checkBoxPrefEFTEDCMaestro
			// 
			this.checkBoxPrefEFTEDCMaestro.Location = new System.Drawing.Point(8, 116);
			this.checkBoxPrefEFTEDCMaestro.Name = "checkBoxPrefEFTEDCMaestro";
			this.checkBoxPrefEFTEDCMaestro.Size = new System.Drawing.Size(240, 20);
			this.checkBoxPrefEFTEDCMaestro.TabIndex = 4;
			this.checkBoxPrefEFTEDCMaestro.Text = "EDC / Maestro";
			this.checkBoxPrefEFTEDCMaestro.CheckedChanged += new System.EventHandler(this.checkBoxPrefEFTEDCMaestro_CheckedChanged);
			// 
			// checkBoxPrefEFTEurocardMastercard
			// 
			this.checkBoxPrefEFTEurocardMastercard.Location = new System.Drawing.Point(8, 140);
			this.checkBoxPrefEFTEurocardMastercard.Name = "checkBoxPrefEFTEurocardMastercard";
			this.checkBoxPrefEFTEurocardMastercard.Size = new System.Drawing.Size(240, 20);
			this.checkBoxPrefEFTEurocardMastercard.TabIndex = 5;
			this.checkBoxPrefEFTEurocardMastercard.Text = "Eurocard / Mastercard";
			this.checkBoxPrefEFTEurocardMastercard.CheckedChanged += new System.EventHandler(this.checkBoxPrefEFTEurocardMastercard_CheckedChanged);
			// 
			// checkBoxPrefEFTVisa
			// 
			this.checkBoxPrefEFTVisa.Location = new System.Drawing.Point(8, 164);
			this.checkBoxPrefEFTVisa.Name = "checkBoxPrefEFTVisa";
			this.checkBoxPrefEFTVisa.Size = new System.Drawing.Size(240, 20);
			this.checkBoxPrefEFTVisa.TabIndex = 6;
			this.checkBoxPrefEFTVisa.Text = "Visa";
			this.checkBoxPrefEFTVisa.CheckedChanged += new System.EventHandler(this.checkBoxPrefEFTVisa_CheckedChanged);
			// 
			// tabPageUtilities
			// 
			this.tabPageUtilities.Controls.Add(this.pictureBox1);
			this.tabPageUtilities.Controls.Add(this.buttonUtilitiesUnlock);
			this.tabPageUtilities.Controls.Add(this.button1);
			this.tabPageUtilities.Controls.Add(this.textBoxUtilitiesStatus);
			this.tabPageUtilities.Controls.Add(this.label10);
			this.tabPageUtilities.Controls.Add(this.buttonUtilitiesRegisterComponents);
			this.tabPageUtilities.Controls.Add(this.progressBarUtilitiesStatus);
			this.tabPageUtilities.Controls.Add(this.buttonUtilitiesSystemInfo);
			this.tabPageUtilities.Location = new System.Drawing.Point(4, 22);
			this.tabPageUtilities.Name = "tabPageUtilities";
			this.tabPageUtilities.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageUtilities.Size = new System.Drawing.Size(952, 574);
			this.tabPageUtilities.TabIndex = 9;
			this.tabPageUtilities.Text = "Utilities";
			this.tabPageUtilities.UseVisualStyleBackColor = true;
			// 
			// textBoxUtilitiesStatus
			// 
			this.textBoxUtilitiesStatus.Multiline = true;
			this.textBoxUtilitiesStatus.ReadOnly = true;
			this.textBoxUtilitiesStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxUtilitiesStatus.Location = new System.Drawing.Point(8, 113);
			this.textBoxUtilitiesStatus.Name = "textBoxUtilitiesStatus";
			this.textBoxUtilitiesStatus.Size = new System.Drawing.Size(340, 300);
			this.textBoxUtilitiesStatus.TabIndex = 3;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 89);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(150, 20);
			this.label10.TabIndex = 4;
			this.label10.Text = "Status";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonUtilitiesRegisterComponents
			// 
			this.buttonUtilitiesRegisterComponents.Location = new System.Drawing.Point(8, 8);
			this.buttonUtilitiesRegisterComponents.Name = "buttonUtilitiesRegisterComponents";
			this.buttonUtilitiesRegisterComponents.Size = new System.Drawing.Size(200, 23);
			this.buttonUtilitiesRegisterComponents.TabIndex = 5;
			this.buttonUtilitiesRegisterComponents.Text = "Register components";
			this.buttonUtilitiesRegisterComponents.Click += new System.EventHandler(this.buttonUtilitiesRegisterComponents_Click);
			// 
			// progressBarUtilitiesStatus
			// 
			this.progressBarUtilitiesStatus.Visible = false;
			this.progressBarUtilitiesStatus.Location = new System.Drawing.Point(8, 417);
			this.progressBarUtilitiesStatus.Name = "progressBarUtilitiesStatus";
			this.progressBarUtilitiesStatus.Size = new System.Drawing.Size(340, 20);
			this.progressBarUtilitiesStatus.TabIndex = 6;
			// 
			// buttonUtilitiesSystemInfo
			// 
			this.buttonUtilitiesSystemInfo.Location = new System.Drawing.Point(8, 35);
			this.buttonUtilitiesSystemInfo.Name = "buttonUtilitiesSystemInfo";
			this.buttonUtilitiesSystemInfo.Size = new System.Drawing.Size(200, 23);
			this.buttonUtilitiesSystemInfo.TabIndex = 7;
			this.buttonUtilitiesSystemInfo.Text = "System info";
			this.buttonUtilitiesSystemInfo.Click += new System.EventHandler(this.buttonUtilitiesSystemInfo_Click);
			// 
			// groupBoxScreenSize
			// 
			this.groupBoxScreenSize.Controls.Add(this.radioButtonFullScreen);
			this.groupBoxScreenSize.Controls.Add(this.radioButton640480);
			this.groupBoxScreenSize.Controls.Add(this.radioButton800600);
			this.groupBoxScreenSize.Controls.Add(this.radioButton1024768);
			this.groupBoxScreenSize.Controls.Add(this.radioButton1152864);
			this.groupBoxScreenSize.Controls.Add(this.radioButton1280960);
			this.groupBoxScreenSize.Location = new System.Drawing.Point(376, 8);
			this.groupBoxScreenSize.Name = "groupBoxScreenSize";
			this.groupBoxScreenSize.Size = new System.Drawing.Size(180, 170);
			this.groupBoxScreenSize.TabIndex = 6;
			this.groupBoxScreenSize.Text = "Screen size";
			// 
			// groupBoxRestart
			// 
			this.groupBoxRestart.Controls.Add(this.label1);
			this.groupBoxRestart.Controls.Add(this.dateTimePickerRestartTime);
			this.groupBoxRestart.Location = new System.Drawing.Point(8, 188);
			this.groupBoxRestart.Name = "groupBoxRestart";
			this.groupBoxRestart.Size = new System.Drawing.Size(292, 50);
			this.groupBoxRestart.TabIndex = 7;
			this.groupBoxRestart.Text = "Automatic restart";
			// 
			// groupBoxDeviceSettings
			// 
			this.groupBoxDeviceSettings.Controls.Add(this.checkBoxCashdrawerCheck);
			this.groupBoxDeviceSettings.Location = new System.Drawing.Point(8, 140);
			this.groupBoxDeviceSettings.Name = "groupBoxDeviceSettings";
			this.groupBoxDeviceSettings.Size = new System.Drawing.Size(400, 50);
			this.groupBoxDeviceSettings.TabIndex = 3;
			this.groupBoxDeviceSettings.Text = "Device settings";
			// 
			// groupBoxPrintEmployee
			// 
			this.groupBoxPrintEmployee.Controls.Add(this.label38);
			this.groupBoxPrintEmployee.Controls.Add(this.textBoxPrefix);
			this.groupBoxPrintEmployee.Controls.Add(this.radioButtonPrefPrintEmployeeFirstName);
			this.groupBoxPrintEmployee.Controls.Add(this.radioButtonPrefPrintEmployeeFullName);
			this.groupBoxPrintEmployee.Controls.Add(this.radioButtonPrefPrintEmployeeNumber);
			this.groupBoxPrintEmployee.Location = new System.Drawing.Point(8, 136);
			this.groupBoxPrintEmployee.Name = "groupBoxPrintEmployee";
			this.groupBoxPrintEmployee.Size = new System.Drawing.Size(372, 122);
			this.groupBoxPrintEmployee.TabIndex = 12;
			this.groupBoxPrintEmployee.Text = "Employee on receipt";
			// 
			// groupBoxEFT
			// 
			this.groupBoxEFT.Controls.Add(this.checkBoxPrefEFTAmericanExpress);
			this.groupBoxEFT.Controls.Add(this.checkBoxPrefEFTChipknipChipperEtc);
			this.groupBoxEFT.Controls.Add(this.checkBoxPrefEFTCreditcard);
			this.groupBoxEFT.Controls.Add(this.checkBoxPrefEFTDinersClub);
			this.groupBoxEFT.Controls.Add(this.checkBoxPrefEFTEDCMaestro);
			this.groupBoxEFT.Controls.Add(this.checkBoxPrefEFTEurocardMastercard);
			this.groupBoxEFT.Controls.Add(this.checkBoxPrefEFTVisa);
			this.groupBoxEFT.Location = new System.Drawing.Point(656, 8);
			this.groupBoxEFT.Name = "groupBoxEFT";
			this.groupBoxEFT.Size = new System.Drawing.Size(256, 194);
			this.groupBoxEFT.TabIndex = 13;
			this.groupBoxEFT.Text = "EFT";
			// 
			// groupBoxDefines
			// 
			this.groupBoxDefines.Controls.Add(this.checkBoxAskForSalesperson);
			this.groupBoxDefines.Controls.Add(this.checkBoxPITPOS);
			this.groupBoxDefines.Controls.Add(this.checkBoxAuthorizedSignature);
			this.groupBoxDefines.Controls.Add(this.checkBoxUnkownBillNumbers);
			this.groupBoxDefines.Controls.Add(this.checkBoxEditClientProfile);
			this.groupBoxDefines.Controls.Add(this.checkBoxDebug);
			this.groupBoxDefines.Controls.Add(this.checkBoxLayaway);
			this.groupBoxDefines.Controls.Add(this.checkBoxTaxModify);
			this.groupBoxDefines.Controls.Add(this.checkBoxTrainingMode);
			this.groupBoxDefines.Controls.Add(this.checkBoxNSFPayment);
			this.groupBoxDefines.Controls.Add(this.checkBoxUSSlipMode);
			this.groupBoxDefines.Location = new System.Drawing.Point(8, 8);
			this.groupBoxDefines.Name = "groupBoxDefines";
			this.groupBoxDefines.Size = new System.Drawing.Size(186, 290);
			this.groupBoxDefines.TabIndex = 2;
			this.groupBoxDefines.Text = "Defines";
			// 
			// groupBoxDatabaseSettings
			// 
			this.groupBoxDatabaseSettings.Controls.Add(this.label4);
			this.groupBoxDatabaseSettings.Controls.Add(this.label5);
			this.groupBoxDatabaseSettings.Controls.Add(this.label6);
			this.groupBoxDatabaseSettings.Controls.Add(this.label7);
			this.groupBoxDatabaseSettings.Controls.Add(this.textBoxDbServer);
			this.groupBoxDatabaseSettings.Controls.Add(this.checkBoxDbIntegratedAuthentication);
			this.groupBoxDatabaseSettings.Controls.Add(this.textBoxDbName);
			this.groupBoxDatabaseSettings.Controls.Add(this.textBoxDbUsername);
			this.groupBoxDatabaseSettings.Controls.Add(this.textBoxDbPassword);
			this.groupBoxDatabaseSettings.Location = new System.Drawing.Point(206, 64);
			this.groupBoxDatabaseSettings.Name = "groupBoxDatabaseSettings";
			this.groupBoxDatabaseSettings.Size = new System.Drawing.Size(372, 146);
			this.groupBoxDatabaseSettings.TabIndex = 3;
			this.groupBoxDatabaseSettings.Text = "Database";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(8, 20);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(150, 20);
			this.label11.TabIndex = 0;
			this.label11.Text = "OSC web server";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxAdvOSCIP
			// 
			this.textBoxAdvOSCIP.Location = new System.Drawing.Point(164, 20);
			this.textBoxAdvOSCIP.Name = "textBoxAdvOSCIP";
			this.textBoxAdvOSCIP.Size = new System.Drawing.Size(200, 20);
			this.textBoxAdvOSCIP.TabIndex = 1;
			this.textBoxAdvOSCIP.TextChanged += new System.EventHandler(this.textBoxAdvOSCIP_TextChanged);
			// 
			// groupBoxAdvOther
			// 
			this.groupBoxAdvOther.Controls.Add(this.label11);
			this.groupBoxAdvOther.Controls.Add(this.textBoxAdvOSCIP);
			this.groupBoxAdvOther.Location = new System.Drawing.Point(206, 8);
			this.groupBoxAdvOther.Name = "groupBoxAdvOther";
			this.groupBoxAdvOther.Size = new System.Drawing.Size(372, 50);
			this.groupBoxAdvOther.TabIndex = 4;
			this.groupBoxAdvOther.Text = "OpenStore Center";
			// 
			// tabPageClientProfile
			// 
			this.tabPageClientProfile.Controls.Add(this.groupBoxLoyaltyChequeBarCodes);
			this.tabPageClientProfile.Controls.Add(this.groupBox5);
			this.tabPageClientProfile.Controls.Add(this.groupBox11);
			this.tabPageClientProfile.Controls.Add(this.checkBoxPrefEnterClientNumber);
			this.tabPageClientProfile.Controls.Add(this.checkBoxPrefClientProfile);
			this.tabPageClientProfile.Controls.Add(this.groupBox1);
			this.tabPageClientProfile.Controls.Add(this.groupBox);
			this.tabPageClientProfile.Controls.Add(this.groupBox2);
			this.tabPageClientProfile.Location = new System.Drawing.Point(4, 22);
			this.tabPageClientProfile.Name = "tabPageClientProfile";
			this.tabPageClientProfile.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageClientProfile.Size = new System.Drawing.Size(952, 574);
			this.tabPageClientProfile.TabIndex = 10;
			this.tabPageClientProfile.Text = "Client profile";
			this.tabPageClientProfile.UseVisualStyleBackColor = true;
			// 
			// checkBoxPrefEnterClientNumber
			// 
			this.checkBoxPrefEnterClientNumber.Location = new System.Drawing.Point(8, 8);
			this.checkBoxPrefEnterClientNumber.Name = "checkBoxPrefEnterClientNumber";
			this.checkBoxPrefEnterClientNumber.Size = new System.Drawing.Size(163, 20);
			this.checkBoxPrefEnterClientNumber.TabIndex = 3;
			this.checkBoxPrefEnterClientNumber.Text = "Enter client number";
			this.checkBoxPrefEnterClientNumber.CheckedChanged += new System.EventHandler(this.checkBoxPrefEnterClientNumber_CheckedChanged_1);
			// 
			// checkBoxPrefClientProfile
			// 
			this.checkBoxPrefClientProfile.Location = new System.Drawing.Point(8, 32);
			this.checkBoxPrefClientProfile.Name = "checkBoxPrefClientProfile";
			this.checkBoxPrefClientProfile.Size = new System.Drawing.Size(156, 20);
			this.checkBoxPrefClientProfile.TabIndex = 4;
			this.checkBoxPrefClientProfile.Text = "Use client profile";
			this.checkBoxPrefClientProfile.CheckedChanged += new System.EventHandler(this.checkBoxPrefClientProfile_CheckedChanged_1);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonCPLastName2);
			this.groupBox1.Controls.Add(this.radioButtonCPEmail);
			this.groupBox1.Controls.Add(this.radioButtonCPLastName);
			this.groupBox1.Controls.Add(this.radioButtonCPClientNumber);
			this.groupBox1.Controls.Add(this.radioButtonCPPostalCode);
			this.groupBox1.Location = new System.Drawing.Point(8, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(180, 146);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.Text = "Default selection";
			// 
			// radioButtonCPLastName
			// 
			this.radioButtonCPLastName.Location = new System.Drawing.Point(8, 68);
			this.radioButtonCPLastName.Name = "radioButtonCPLastName";
			this.radioButtonCPLastName.Size = new System.Drawing.Size(164, 20);
			this.radioButtonCPLastName.TabIndex = 2;
			this.radioButtonCPLastName.Text = "Last name";
			this.radioButtonCPLastName.CheckedChanged += new System.EventHandler(this.radioButtonCPLastName_CheckedChanged);
			// 
			// radioButtonCPClientNumber
			// 
			this.radioButtonCPClientNumber.Location = new System.Drawing.Point(8, 20);
			this.radioButtonCPClientNumber.Name = "radioButtonCPClientNumber";
			this.radioButtonCPClientNumber.Size = new System.Drawing.Size(164, 20);
			this.radioButtonCPClientNumber.TabIndex = 3;
			this.radioButtonCPClientNumber.Text = "Client number";
			this.radioButtonCPClientNumber.CheckedChanged += new System.EventHandler(this.radioButtonCPClientNumber_CheckedChanged);
			// 
			// radioButtonCPPostalCode
			// 
			this.radioButtonCPPostalCode.Location = new System.Drawing.Point(8, 44);
			this.radioButtonCPPostalCode.Name = "radioButtonCPPostalCode";
			this.radioButtonCPPostalCode.Size = new System.Drawing.Size(164, 20);
			this.radioButtonCPPostalCode.TabIndex = 4;
			this.radioButtonCPPostalCode.Text = "Postal code";
			this.radioButtonCPPostalCode.CheckedChanged += new System.EventHandler(this.radioButtonCPPostalCode_CheckedChanged);
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.checkBoxCPEmail);
			this.groupBox.Controls.Add(this.checkBoxCPMobile);
			this.groupBox.Controls.Add(this.checkBoxCPPrintAddress);
			this.groupBox.Controls.Add(this.checkBoxCPPrintDebtorNumber);
			this.groupBox.Controls.Add(this.checkBoxCPPrintRemark1);
			this.groupBox.Controls.Add(this.checkBoxCPPrintRemark2);
			this.groupBox.Controls.Add(this.checkBoxCPPrintTaxNumber);
			this.groupBox.Location = new System.Drawing.Point(8, 208);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(180, 194);
			this.groupBox.TabIndex = 6;
			this.groupBox.Text = "Print on receipt";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBoxLoyTransTotal);
			this.groupBox2.Controls.Add(this.checkBoxLoyTotalValue);
			this.groupBox2.Controls.Add(this.checkBoxLoyTotalPoints);
			this.groupBox2.Controls.Add(this.checkBoxLoyTransValue);
			this.groupBox2.Controls.Add(this.textBoxPointsPerKPoints2);
			this.groupBox2.Controls.Add(this.label33);
			this.groupBox2.Location = new System.Drawing.Point(200, 192);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(372, 146);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.Text = "Loyalty";
			// 
			// checkBoxCPPrintAddress
			// 
			this.checkBoxCPPrintAddress.Location = new System.Drawing.Point(8, 20);
			this.checkBoxCPPrintAddress.Name = "checkBoxCPPrintAddress";
			this.checkBoxCPPrintAddress.Size = new System.Drawing.Size(164, 20);
			this.checkBoxCPPrintAddress.TabIndex = 2;
			this.checkBoxCPPrintAddress.Text = "Address";
			this.checkBoxCPPrintAddress.CheckedChanged += new System.EventHandler(this.checkBoxCPPrintAddress_CheckedChanged);
			// 
			// checkBoxCPPrintDebtorNumber
			// 
			this.checkBoxCPPrintDebtorNumber.Location = new System.Drawing.Point(8, 68);
			this.checkBoxCPPrintDebtorNumber.Name = "checkBoxCPPrintDebtorNumber";
			this.checkBoxCPPrintDebtorNumber.Size = new System.Drawing.Size(164, 20);
			this.checkBoxCPPrintDebtorNumber.TabIndex = 3;
			this.checkBoxCPPrintDebtorNumber.Text = "Debtor number";
			this.checkBoxCPPrintDebtorNumber.CheckedChanged += new System.EventHandler(this.checkBoxCPPrintDebtorNumber_CheckedChanged);
			// 
			// checkBoxCPPrintRemark1
			// 
			this.checkBoxCPPrintRemark1.Location = new System.Drawing.Point(8, 92);
			this.checkBoxCPPrintRemark1.Name = "checkBoxCPPrintRemark1";
			this.checkBoxCPPrintRemark1.Size = new System.Drawing.Size(164, 20);
			this.checkBoxCPPrintRemark1.TabIndex = 4;
			this.checkBoxCPPrintRemark1.Text = "Remark 1";
			this.checkBoxCPPrintRemark1.CheckedChanged += new System.EventHandler(this.checkBoxCPPrintRemark1_CheckedChanged);
			// 
			// checkBoxCPPrintRemark2
			// 
			this.checkBoxCPPrintRemark2.Location = new System.Drawing.Point(8, 116);
			this.checkBoxCPPrintRemark2.Name = "checkBoxCPPrintRemark2";
			this.checkBoxCPPrintRemark2.Size = new System.Drawing.Size(164, 20);
			this.checkBoxCPPrintRemark2.TabIndex = 5;
			this.checkBoxCPPrintRemark2.Text = "Remark 2";
			this.checkBoxCPPrintRemark2.CheckedChanged += new System.EventHandler(this.checkBoxCPPrintRemark2_CheckedChanged);
			// 
			// checkBoxCPPrintTaxNumber
			// 
			this.checkBoxCPPrintTaxNumber.Location = new System.Drawing.Point(8, 140);
			this.checkBoxCPPrintTaxNumber.Name = "checkBoxCPPrintTaxNumber";
			this.checkBoxCPPrintTaxNumber.Size = new System.Drawing.Size(164, 20);
			this.checkBoxCPPrintTaxNumber.TabIndex = 6;
			this.checkBoxCPPrintTaxNumber.Text = "Tax number";
			this.checkBoxCPPrintTaxNumber.CheckedChanged += new System.EventHandler(this.checkBoxCPPrintTaxNumber_CheckedChanged);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 20);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(150, 20);
			this.label12.TabIndex = 4;
			this.label12.Text = "Cash drawer";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(8, 45);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(150, 20);
			this.label13.TabIndex = 5;
			this.label13.Text = "Line display";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(8, 70);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(150, 20);
			this.label14.TabIndex = 6;
			this.label14.Text = "Receipt printer";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 95);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(150, 20);
			this.label15.TabIndex = 7;
			this.label15.Text = "Slip printer";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxUSSlipMode
			// 
			this.checkBoxUSSlipMode.Location = new System.Drawing.Point(8, 164);
			this.checkBoxUSSlipMode.Name = "checkBoxUSSlipMode";
			this.checkBoxUSSlipMode.Size = new System.Drawing.Size(170, 20);
			this.checkBoxUSSlipMode.TabIndex = 10;
			this.checkBoxUSSlipMode.Text = "Slip printer";
			this.checkBoxUSSlipMode.CheckedChanged += new System.EventHandler(this.checkBoxUSSlipMode_CheckedChanged);
			// 
			// radioButton1280960
			// 
			this.radioButton1280960.Location = new System.Drawing.Point(8, 140);
			this.radioButton1280960.Name = "radioButton1280960";
			this.radioButton1280960.Size = new System.Drawing.Size(164, 20);
			this.radioButton1280960.TabIndex = 5;
			this.radioButton1280960.Text = "1280 x 960";
			this.radioButton1280960.CheckedChanged += new System.EventHandler(this.radioButton1280960_CheckedChanged);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageGeneral);
			this.tabControl1.Controls.Add(this.tabPageDevices);
			this.tabControl1.Controls.Add(this.tabPagePrinterSettings);
			this.tabControl1.Controls.Add(this.tabPageWinPrint);
			this.tabControl1.Controls.Add(this.tabPageSettingsAllTerminals);
			this.tabControl1.Controls.Add(this.tabPageSettingsPerTender);
			this.tabControl1.Controls.Add(this.tabPageClientProfile);
			this.tabControl1.Controls.Add(this.tabPageThirdParty);
			this.tabControl1.Controls.Add(this.tabPageAdvanced);
			this.tabControl1.Controls.Add(this.tabPageDesigner);
			this.tabControl1.Controls.Add(this.tabPageUtilities);
			this.tabControl1.Location = new System.Drawing.Point(6, 6);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(960, 600);
			this.tabControl1.TabIndex = 0;
			// 
			// Form1
			// 
			this.AcceptButton = this.buttonApply;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(972, 646);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.labelWarningMessage);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonReload);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Openstore Config";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewTenders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTopMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRightMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWinPrintMaxLines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBottomMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCharsPerLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlipPrinterMaxLines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlipXOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlipYOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlipInsertAlert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownErrorAlert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrefNumberOfReceipts)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPageClientProfile.ResumeLayout(false);
			this.tabPageClientProfile.PerformLayout();
			this.groupBoxAdvOther.ResumeLayout(false);
			this.groupBoxAdvOther.PerformLayout();
			this.groupBoxDatabaseSettings.ResumeLayout(false);
			this.groupBoxDatabaseSettings.PerformLayout();
			this.groupBoxDefines.ResumeLayout(false);
			this.groupBoxDefines.PerformLayout();
			this.groupBoxEFT.ResumeLayout(false);
			this.groupBoxEFT.PerformLayout();
			this.groupBoxPrintEmployee.ResumeLayout(false);
			this.groupBoxPrintEmployee.PerformLayout();
			this.groupBoxDeviceSettings.ResumeLayout(false);
			this.groupBoxDeviceSettings.PerformLayout();
			this.groupBoxRestart.ResumeLayout(false);
			this.groupBoxRestart.PerformLayout();
			this.groupBoxScreenSize.ResumeLayout(false);
			this.groupBoxScreenSize.PerformLayout();
			this.tabPageUtilities.ResumeLayout(false);
			this.tabPageUtilities.PerformLayout();
			this.tabPageSettingsAllTerminals.ResumeLayout(false);
			this.tabPageSettingsAllTerminals.PerformLayout();
			this.groupBoxAsyncMode.ResumeLayout(false);
			this.groupBoxAsyncMode.PerformLayout();
			this.tabPagePrinterSettings.ResumeLayout(false);
			this.tabPagePrinterSettings.PerformLayout();
			this.tabPageDevices.ResumeLayout(false);
			this.tabPageDevices.PerformLayout();
			this.tabPageAdvanced.ResumeLayout(false);
			this.tabPageAdvanced.PerformLayout();
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageGeneral.PerformLayout();
			this.groupBoxDevices.ResumeLayout(false);
			this.groupBoxDevices.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.groupBoxKeyPad.ResumeLayout(false);
			this.groupBoxKeyPad.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			this.groupBoxClientHistory.ResumeLayout(false);
			this.groupBoxClientHistory.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBoxFreeBees.ResumeLayout(false);
			this.groupBoxFreeBees.PerformLayout();
			this.tabPageThirdParty.ResumeLayout(false);
			this.tabPageThirdParty.PerformLayout();
			this.groupBoxEFTServerG.ResumeLayout(false);
			this.groupBoxEFTServerG.PerformLayout();
			this.groupBoxMonitorDisplay.ResumeLayout(false);
			this.groupBoxMonitorDisplay.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBoxLoyaltyChequeBarCodes.ResumeLayout(false);
			this.groupBoxLoyaltyChequeBarCodes.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBoxSlipPrinter.ResumeLayout(false);
			this.groupBoxSlipPrinter.PerformLayout();
			this.tabPageWinPrint.ResumeLayout(false);
			this.tabPageWinPrint.PerformLayout();
			this.tabPageSettingsPerTender.ResumeLayout(false);
			this.tabPageSettingsPerTender.PerformLayout();
			this.tabPageDesigner.ResumeLayout(false);
			this.tabPageDesigner.PerformLayout();
			this.groupBoxCashDrawer.ResumeLayout(false);
			this.groupBoxCashDrawer.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
