-- 018 ImportHistory: what its steps read in OSTdb and StoreLogix (store-center web server, StoreId, business date, https
-- flag) and the tables its test store's restore scripts fill (tests/data/importhistory) beside OSTransaction.
-- OESI_OSCWWWServer is the store center stand-in (stubs/StoreCenter), which also serves 011's WCF Query.
USE OSTdb;
INSERT INTO OSSystemId (SystemIdName, SystemIdValue) VALUES ('StoreId', '12');
INSERT INTO OSTransaction (TransactionId, TerminalId, BusinessDate) VALUES (6001, 1, '2026-12-12');
INSERT INTO OESI_Param (ParamName, ParamValue) VALUES ('OESI_OSCWWWServer', CONCAT('127.0.0.1:', @stub_port_base + 18));
INSERT INTO OSParam (ParamCategoryId, ParamName, ParamDesc, ParamLevelId, DataTypeId, ParamValue, SeqOrder)
VALUES (1, 'StoreCenterSupportsHTTPS', 'The store center answers on https (T/F)', 1, 1, 'F', 1);
CREATE TABLE OSTransactionLineItem (
    TransactionId INT NOT NULL, LineItemId INT NOT NULL, Sku VARCHAR(20), Quantity INT, Amount DECIMAL(19,2),
    PRIMARY KEY (TransactionId, LineItemId));

USE StoreLogix;
INSERT INTO OESI_Param (ParamName, ParamValue) VALUES ('StoreId', '12');
CREATE TABLE BOReceipt (ReceiptNo VARCHAR(20) NOT NULL PRIMARY KEY, StoreId INT, ReceiptDate DATETIME, Supplier VARCHAR(100));
CREATE TABLE BOReceiptRow (
    ReceiptNo VARCHAR(20) NOT NULL, RowId INT NOT NULL, Sku VARCHAR(20), Quantity INT, PRIMARY KEY (ReceiptNo, RowId));
