-- The store databases (OSTdb, OSCdb, StoreLogix) with the tables and procedures the project's code reads and calls, in
-- their plainest working form, for the SQL Server stand-in. Other parts add theirs in their own seed files.
CREATE DATABASE IF NOT EXISTS OSTdb;
CREATE DATABASE IF NOT EXISTS OSCdb;
CREATE DATABASE IF NOT EXISTS StoreLogix;

-- each store database logs the update scripts run on it (009) and may answer a history restore (018)
DELIMITER //
CREATE PROCEDURE mysql.stub_store_common(IN db VARCHAR(64))
BEGIN
    EXECUTE IMMEDIATE CONCAT('CREATE TABLE `', db, '`.OESI_UpdateFilesLog (ScriptName VARCHAR(255) NOT NULL, ',
                             'LogDateTime DATETIME(3) NOT NULL DEFAULT NOW(3), StoreId INT NOT NULL DEFAULT 1)');
    EXECUTE IMMEDIATE CONCAT('CREATE TABLE `', db, '`.OESI_Param (ParamName VARCHAR(100) NOT NULL PRIMARY KEY, ParamValue VARCHAR(4000))');
END //
DELIMITER ;
CALL mysql.stub_store_common('OSTdb');
CALL mysql.stub_store_common('OSCdb');
CALL mysql.stub_store_common('StoreLogix');
DROP PROCEDURE mysql.stub_store_common;

USE OSTdb;

CREATE TABLE OSParam (
    ParamCategoryId INT NOT NULL, ParamName VARCHAR(100) NOT NULL, ParamDesc VARCHAR(255), ParamLevelId INT,
    DataTypeId INT, ParamValue VARCHAR(4000), SeqOrder INT, PRIMARY KEY (ParamCategoryId, ParamName));

-- tenders: flags are 'T'/'F'
CREATE TABLE OSTender (
    TenderName VARCHAR(50) NOT NULL PRIMARY KEY, TenderDesc VARCHAR(100), IsSerialized CHAR(1) DEFAULT 'F',
    IsCashDrawerOpen CHAR(1) DEFAULT 'F', IsPrintStoreCopy CHAR(1) DEFAULT 'F', IsClientMandatory CHAR(1) DEFAULT 'F');
CREATE TABLE OSFooterType (FooterType VARCHAR(20) NOT NULL PRIMARY KEY, FooterTypeDesc VARCHAR(100));
CREATE TABLE OSFormatText (
    LanguageID INT NOT NULL, Section VARCHAR(100) NOT NULL, LineNumber INT NOT NULL, FormatText VARCHAR(255),
    PRIMARY KEY (LanguageID, Section, LineNumber));
CREATE TABLE OSSystemId (SystemIdName VARCHAR(50) NOT NULL PRIMARY KEY, SystemIdValue VARCHAR(255));
CREATE TABLE OSTransaction (
    TransactionId INT AUTO_INCREMENT PRIMARY KEY, TerminalId INT, BusinessDate DATETIME(3) NOT NULL);

-- 017 SelvoNia: lines waiting for upload and the upload settings (the FTP stand-in of this run)
CREATE TABLE OSMisaLinLines (LineId INT AUTO_INCREMENT PRIMARY KEY, Line LONGTEXT NOT NULL);
CREATE TABLE OSMisaLinParams (Username VARCHAR(100), Password VARCHAR(100), Url VARCHAR(400));
INSERT INTO OSMisaLinParams VALUES ('selvonia', 'selvonia', CONCAT('ftp://127.0.0.1:', @stub_port_base + 21));

-- 020 ValriLix: failed withdrawals kept for follow-up
CREATE TABLE OSValrilixFail (
    FailId INT AUTO_INCREMENT PRIMARY KEY, RefPos VARCHAR(100), ClientRef VARCHAR(100), FailDate DATETIME(3),
    UserName VARCHAR(100), CardId VARCHAR(100));

-- 011 WcfServiceQueryClient: data prefetched from the store center, per terminal
CREATE TABLE OSPrefetchedData (
    PrefetchId INT AUTO_INCREMENT PRIMARY KEY, TerminalId INT NOT NULL, XmlData LONGTEXT, SavedAt DATETIME(3) NOT NULL,
    ProcessedAt DATETIME(3) NULL);

-- 018 ImportHistory: a restore of the store's history is needed until it succeeded once
CREATE TABLE OSRestoreState (RestoreNeeded INT NOT NULL, RestoredAt DATETIME(3) NULL);
INSERT INTO OSRestoreState VALUES (1, NULL);

DELIMITER //
CREATE PROCEDURE AP_OSGetMisaLinLines() SELECT Line FROM OSMisaLinLines ORDER BY LineId //
CREATE PROCEDURE AP_OSMisaLinParams() SELECT Username, Password, Url FROM OSMisaLinParams //
CREATE PROCEDURE AP_OSRemoveMisaLinLines() DELETE FROM OSMisaLinLines //
-- every tender/footer section a language may have, IsUsed 1 where it has format text
CREATE PROCEDURE AP_OSGetPermissibleFormatText(IN LanguageID INT)
    SELECT t.TenderName, t.TenderDesc, f.FooterType, f.FooterTypeDesc, CONCAT(t.TenderName, '_', f.FooterType) AS Section,
           CASE WHEN EXISTS (SELECT 1 FROM OSFormatText x WHERE x.LanguageID = LanguageID
                             AND x.Section = CONCAT(t.TenderName, '_', f.FooterType)) THEN 1 ELSE 0 END AS IsUsed
    FROM OSTender t CROSS JOIN OSFooterType f ORDER BY t.TenderName, f.FooterType //
CREATE PROCEDURE AP_OSInsertValrilixFail(IN RefPos VARCHAR(100), IN ClientRef VARCHAR(100), IN `Date` DATETIME(3),
                                         IN UserName VARCHAR(100), IN CardId VARCHAR(100))
    INSERT INTO OSValrilixFail (RefPos, ClientRef, FailDate, UserName, CardId) VALUES (RefPos, ClientRef, `Date`, UserName, CardId) //
CREATE PROCEDURE SavePrefetchedData(IN pi_TerminalId INT, IN pn_XmlData LONGTEXT)
    INSERT INTO OSPrefetchedData (TerminalId, XmlData, SavedAt) VALUES (pi_TerminalId, pn_XmlData, NOW(3)) //
CREATE PROCEDURE ProcessPrefetchedData(IN pi_TerminalId INT)
    UPDATE OSPrefetchedData SET ProcessedAt = NOW(3) WHERE TerminalId = pi_TerminalId AND ProcessedAt IS NULL //
CREATE PROCEDURE IsRestoreNeeded() SELECT RestoreNeeded FROM OSRestoreState //
CREATE PROCEDURE RestoreSucceeded() UPDATE OSRestoreState SET RestoreNeeded = 0, RestoredAt = NOW(3) //
DELIMITER ;

USE StoreLogix;
CREATE TABLE OSRestoreState (RestoreNeeded INT NOT NULL, RestoredAt DATETIME(3) NULL);
INSERT INTO OSRestoreState VALUES (1, NULL);
DELIMITER //
CREATE PROCEDURE IsRestoreNeeded() SELECT RestoreNeeded FROM OSRestoreState //
CREATE PROCEDURE RestoreSucceeded() UPDATE OSRestoreState SET RestoreNeeded = 0, RestoredAt = NOW(3) //
DELIMITER ;
