-- The store databases (OSTdb, OSCdb, StoreLogix) with the tables and procedures the project's code reads and calls, in
-- their plainest working form, for the SQL Server stand-in. Other parts add theirs in their own seed files.
CREATE DATABASE IF NOT EXISTS OSTdb;
CREATE DATABASE IF NOT EXISTS OSCdb;
CREATE DATABASE IF NOT EXISTS StoreLogix;
USE OSTdb;

CREATE TABLE OSParam (
    ParamCategoryId INT NOT NULL, ParamName VARCHAR(100) NOT NULL, ParamDesc VARCHAR(255), ParamLevelId INT,
    DataTypeId INT, ParamValue VARCHAR(4000), SeqOrder INT, PRIMARY KEY (ParamCategoryId, ParamName));

CREATE TABLE OESI_Param (ParamName VARCHAR(100) NOT NULL PRIMARY KEY, ParamValue VARCHAR(4000));

-- 017 SelvoNia: lines waiting for upload and the upload settings (the FTP stand-in of this run)
CREATE TABLE OSMisaLinLines (LineId INT AUTO_INCREMENT PRIMARY KEY, Line LONGTEXT NOT NULL);
CREATE TABLE OSMisaLinParams (Username VARCHAR(100), Password VARCHAR(100), Url VARCHAR(400));
INSERT INTO OSMisaLinParams VALUES ('selvonia', 'selvonia', CONCAT('ftp://127.0.0.1:', @stub_port_base + 21));

DELIMITER //
CREATE PROCEDURE AP_OSGetMisaLinLines() SELECT Line FROM OSMisaLinLines ORDER BY LineId //
CREATE PROCEDURE AP_OSMisaLinParams() SELECT Username, Password, Url FROM OSMisaLinParams //
CREATE PROCEDURE AP_OSRemoveMisaLinLines() DELETE FROM OSMisaLinLines //
DELIMITER ;
