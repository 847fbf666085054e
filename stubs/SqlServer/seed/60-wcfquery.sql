-- 011 WcfServiceQueryClient: the store's settings for the head-office connection (SavePrefetchedData and
-- ProcessPrefetchedData are in 10-store.sql), and the head office's own database (OSCdb) that the WCF Query stand-in
-- (stubs/WcfQuery) queries. 011 reaches it through the store center (OESI_OSCWWWServer, seed/30-importhistory.sql).
USE OSTdb;

INSERT IGNORE INTO OSParam (ParamCategoryId, ParamName, ParamDesc, ParamLevelId, DataTypeId, ParamValue, SeqOrder) VALUES
    (20, 'StoreCenterSupportsHTTPS', 'Store center WCF service over HTTPS (T/F)', 1, 1, 'F', 1),
    (20, 'ConnectToStoreCenter', 'Connect to the store center (T/F)', 1, 1, 'T', 2),
    (20, 'IsStoreCenterOnline', 'Store center reachable at the last check (T/F/?)', 1, 1, '?', 3),
    (20, 'IsStoreCenterOnlineLastChecked', 'Time of the last store center check', 1, 3, '', 4);

-- The head office: item prices sent to the stores, and the transactions of every store.
USE OSCdb;

CREATE TABLE OSCItemPrice (
    ItemId INT NOT NULL PRIMARY KEY, Price DECIMAL(10,2) NOT NULL, ValidFrom DATETIME NOT NULL,
    Description VARCHAR(60) NOT NULL, Notes TEXT);
INSERT INTO OSCItemPrice VALUES
    (100234, 39.95, '2024-03-01 00:00:00', 'Rain jacket navy', 'Waterproof to 10000 mm; price agreed with the supplier for spring.'),
    (100871, 19.95, '2024-03-01 00:00:00', 'Umbrella "Storm"', NULL),
    (200017, 12.25, '2024-03-15 08:30:00', 'Thermo mug 0,4 l', 'Dishwasher safe; the lid is not.');

CREATE TABLE IF NOT EXISTS OSTransaction (
    StoreId INT NOT NULL, TerminalId INT NOT NULL, BusinessDate DATETIME NOT NULL, TransactionNumber DECIMAL(18,0) NOT NULL,
    OccurenceNumber SMALLINT NOT NULL, LineNumber INT NOT NULL, ItemId INT, Quantity DECIMAL(10,3), Amount DECIMAL(10,2),
    PRIMARY KEY (StoreId, TerminalId, BusinessDate, TransactionNumber, OccurenceNumber, LineNumber));
INSERT INTO OSTransaction VALUES
    (42, 3, '2024-03-05', 1017, 0, 1, 100234, 1, 39.95),
    (42, 3, '2024-03-05', 1017, 0, 2, 200017, 2, 24.50),
    (42, 3, '2024-03-05', 1018, 0, 1, 100871, 1, 19.95);
