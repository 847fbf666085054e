-- 016 OpenstoreConfig: the settings rows it reads and writes (OSParam; its OESI_Param row is the store center's), the per-tender options of
-- TenderSettings (OSTender: NULL where an option does not apply to a tender), footer types and one stored footer.
USE OSTdb;

ALTER TABLE OSTender ADD COLUMN IsDebitCard CHAR(1) NULL, ADD COLUMN IsPrintToSlip CHAR(1) NULL,
    MODIFY IsCashDrawerOpen CHAR(1) NULL, MODIFY IsPrintStoreCopy CHAR(1) NULL, MODIFY IsClientMandatory CHAR(1) NULL;

INSERT INTO OSTender (TenderName, TenderDesc, IsSerialized, IsCashDrawerOpen, IsDebitCard, IsPrintStoreCopy, IsClientMandatory, IsPrintToSlip) VALUES
    ('Cash',            'Cash',             'F', 'T', NULL, 'F', NULL, NULL),
    ('AmericanExpress', 'American Express', 'T', 'F', 'F',  'T', NULL, NULL),
    ('EFT',             'Debit card',       'T', 'F', 'T',  'T', NULL, 'F'),
    ('CreditCards',     'Credit cards',     'T', 'F', 'F',  'T', NULL, NULL),
    ('Visa',            'Visa',             'T', 'F', 'F',  'T', NULL, NULL),
    ('CreditNote',      'Credit note',      'F', 'T', NULL, 'T', 'F',  'T'),
    ('OnAccount',       'On account',       'F', 'F', NULL, 'T', 'T',  'T'),
    ('OnApproval',      'On approval',      'F', 'F', NULL, 'F', 'T',  'T');

INSERT INTO OSFooterType (FooterType, FooterTypeDesc) VALUES ('Header', 'Header'), ('Footer', 'Footer');

INSERT INTO OSFormatText (LanguageID, Section, LineNumber, FormatText) VALUES
    (-1, 'Cash_Footer', 0, 'Cash_Footer'),
    (-1, 'Cash_Footer', 1, 'Field:01=Type(Text), Value("<SUBGROUP>"), NewLine'),
    (-1, 'Cash_Footer', 2, 'Field:02=Type(Text), Value("Thank you for your visit"), Position(0,0), NewLine'),
    (-1, 'Cash_Footer', 3, 'Field:03=Type(Text), Value("</SUBGROUP>"), NewLine');

INSERT INTO OSParam (ParamCategoryId, ParamName, ParamDesc, ParamLevelId, DataTypeId, ParamValue, SeqOrder) VALUES
    (1, 'dbVersion', 'Database version', 1, 1, '16', 1),
    (1, 'NumberofReceiptsToPrint', 'Number of receipts', 1, 1, '1', 1),
    (1, 'CompanyNeeded', 'Paid in/out company', 1, 1, 'T', 1),
    (1, 'TaxNeeded', 'Paid in/out tax', 1, 1, 'F', 1),
    (1, 'PrintEmployeeReceiptWithName', 'Print employee', 1, 1, 'T', 1),
    (1, 'EmployeeReceiptWithName', 'Employee on receipt: 0 number, 1 full name, 2 first name', 1, 1, '2', 1),
    (1, 'SalesPersonReceiptPrefix', 'Salesperson prefix', 1, 3, 'Served by', 1),
    (1, 'PrintStoreCopy', 'Print store copy', 1, 1, 'T', 1),
    (1, 'AskClientInfoWithReturn', 'Client info with return', 1, 1, 'F', 1),
    (1, 'SkipYouSaved', 'Skip you saved', 1, 1, 'F', 1),
    (1, 'TotaalVanVoor', 'Total from/for', 1, 1, 'F', 1),
    (1, 'SuppressDiscount', 'Suppress discount', 1, 1, 'F', 1),
    (1, 'PrintLastReceipt', 'Copy of last receipt', 1, 1, 'T', 1),
    (1, 'HideOtherTerminals', 'Hide other terminals', 1, 1, 'F', 1),
    (1, 'IsNeededEmployeeLogin', 'Employee login', 1, 1, 'T', 1),
    (1, 'PanickButton', 'Panic button', 1, 1, 'F', 1),
    (1, 'EBGEnabled', 'EBG', 1, 1, 'F', 1),
    (1, 'TenderCountCompact', 'Compact tender count', 1, 1, 'F', 1),
    (1, 'XZReport', 'X/Z report', 1, 1, 'T', 1),
    (1, 'RoundTotal', 'Round total', 1, 1, 'F', 1),
    (1, 'UsePrePrintedGiftCertificate', 'Pre-printed gift certificates', 1, 1, 'F', 1),
    (1, 'SessionCount', 'Session count: 0 off, 1 total, 2 denominations', 1, 1, '1', 1),
    (1, 'AnalyseInfo', 'Analyse info', 1, 1, 'F', 1),
    (1, 'AnalyseInfoNoOfReceipts', 'Receipts to analyse', 1, 1, '10', 1),
    (1, 'OnApprovalEnabled', 'On approval', 1, 1, 'T', 1),
    (1, 'HeaderToSlip', 'Header to slip', 1, 1, 'F', 1),
    (1, 'FooterToSlip', 'Footer to slip', 1, 1, 'F', 1),
    (1, 'CopyToSlip', 'Copy to slip', 1, 1, 'F', 1),
    (1, 'KeyPadEnabled', 'Key pad', 1, 1, 'F', 1),
    (1, 'CompatibilityModeEFTPayment', 'EFT compatibility mode', 1, 1, 'F', 1),
    (1, 'ConnectToStoreCenter', 'Store center', 1, 1, 'T', 1),
    (1, 'ClientHistoryEnabled', 'Client history', 1, 1, 'F', 1),
    (1, 'OnAccountStoreCopy', 'On account store copy', 1, 1, 'T', 1),
    (1, 'OnApprovalStoreCopy', 'On approval store copy', 1, 1, 'F', 1),
    (1, 'SkipClientProfile', 'Skip client profile', 1, 1, 'F', 1),
    (1, 'UseClientProfile', 'Use client profile', 1, 1, 'T', 1),
    (1, 'ClientDefaultSelection', 'Client selection: 0 number, 1 postal code, 2 last name, 3 last name 2, 4 e-mail', 1, 1, '2', 1),
    (1, 'ClientAddress', 'Print address', 1, 1, 'T', 1),
    (1, 'ClientMobile', 'Print mobile', 1, 1, 'F', 1),
    (1, 'DebtorNumber', 'Print debtor number', 1, 1, 'F', 1),
    (1, 'Remark1', 'Print remark 1', 1, 1, 'F', 1),
    (1, 'Remark2', 'Print remark 2', 1, 1, 'F', 1),
    (1, 'TaxNumber', 'Print tax number', 1, 1, 'T', 1),
    (1, 'Email', 'Print e-mail', 1, 1, 'F', 1),
    (1, 'ClientProfileInfo', 'Display client info', 1, 1, 'F', 1),
    (1, 'AllowEditClientProfile', 'Edit client profile', 1, 1, 'T', 1),
    (1, 'ClientProfileInfoG', 'Blank e-mail / postal code', 1, 1, '0', 1),
    (1, 'Loyalty', 'Loyalty flags (v16) or mode (older)', 1, 1, '5', 1),
    (1, 'LoyaltyValuePerKPoints', 'Value per 1000 points', 1, 1, '5', 1),
    (1, 'MacroExpressLCSale', 'Loyalty cheque bar code sale', 1, 3, '2900', 1),
    (1, 'MacroExpressLCReturn', 'Loyalty cheque bar code return', 1, 3, '2901', 1),
    (1, 'FashionChequeMerchantId', 'Fashion cheque merchant', 1, 3, 'FC1001', 1),
    (1, 'FreeBeesSiteId', 'FreeBees site', 1, 3, '77', 1),
    (1, 'FreeBeesURLType', 'FreeBees URL: 0 xrc, 1 restricted, 2 other, 3 new', 1, 1, '0', 1),
    (1, 'CleanCashEnabled', 'CleanCash', 1, 1, 'T', 1),
    (1, 'CleanCashDealerNumber', 'CleanCash dealer number', 1, 3, '', 1),
    (1, 'CleanCashCOM', 'CleanCash port', 1, 3, 'COM1', 1);
