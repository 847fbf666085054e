-- 018 ImportHistory: what its steps read in OSTdb and StoreLogix (store-center web server, StoreId, business date, https
-- flag, IsRestoreNeeded, RestoreSucceeded) and the tables its test store's restore scripts fill (tests/data/importhistory).
USE OSTdb;
CREATE TABLE IF NOT EXISTS OSSystemId (SystemIdName VARCHAR(50) NOT NULL PRIMARY KEY, SystemIdValue VARCHAR(50));
INSERT INTO OSSystemId (SystemIdName, SystemIdValue) VALUES ('StoreId', '12');
CREATE TABLE IF NOT EXISTS OSTransaction (
    StoreId INT NOT NULL, TerminalId INT NOT NULL, TransactionId INT NOT NULL, BusinessDate DATETIME NOT NULL,
    Total DECIMAL(19,2), PRIMARY KEY (StoreId, TerminalId, TransactionId));
INSERT INTO OSTransaction VALUES (12, 1, 6001, '2026-12-12', 9.95);
CREATE TABLE OSTransactionLineItem (
    StoreId INT NOT NULL, TerminalId INT NOT NULL, TransactionId INT NOT NULL, LineItemId INT NOT NULL,
    Sku VARCHAR(20), Quantity INT, Amount DECIMAL(19,2), PRIMARY KEY (StoreId, TerminalId, TransactionId, LineItemId));
INSERT INTO OESI_Param (ParamName, ParamValue) VALUES ('OESI_OSCWWWServer', CONCAT('127.0.0.1:', @stub_port_base + 18));
INSERT INTO OSParam (ParamCategoryId, ParamName, ParamDesc, ParamLevelId, DataTypeId, ParamValue, SeqOrder)
VALUES (1, 'StoreCenterSupportsHTTPS', 'The store center answers on https (T/F)', 1, 1, 'F', 1);
-- The restore is needed until RestoreSucceeded has run.
CREATE TABLE RestoreState (RestoreNeeded INT NOT NULL, RestoredAt DATETIME);
INSERT INTO RestoreState VALUES (1, NULL);
DELIMITER //
CREATE PROCEDURE IsRestoreNeeded() SELECT RestoreNeeded FROM RestoreState //
CREATE PROCEDURE RestoreSucceeded() UPDATE RestoreState SET RestoreNeeded = 0, RestoredAt = NOW() //
DELIMITER ;

USE StoreLogix;
CREATE TABLE IF NOT EXISTS OESI_Param (ParamName VARCHAR(100) NOT NULL PRIMARY KEY, ParamValue VARCHAR(4000));
INSERT INTO OESI_Param (ParamName, ParamValue) VALUES ('StoreId', '12');
CREATE TABLE BOReceipt (ReceiptNo VARCHAR(20) NOT NULL PRIMARY KEY, StoreId INT, ReceiptDate DATETIME, Supplier VARCHAR(100));
CREATE TABLE BOReceiptRow (
    ReceiptNo VARCHAR(20) NOT NULL, RowId INT NOT NULL, Sku VARCHAR(20), Quantity INT, PRIMARY KEY (ReceiptNo, RowId));
CREATE TABLE RestoreState (RestoreNeeded INT NOT NULL, RestoredAt DATETIME);
INSERT INTO RestoreState VALUES (1, NULL);
DELIMITER //
CREATE PROCEDURE IsRestoreNeeded() SELECT RestoreNeeded FROM RestoreState //
CREATE PROCEDURE RestoreSucceeded() UPDATE RestoreState SET RestoreNeeded = 0, RestoredAt = NOW() //
DELIMITER ;
