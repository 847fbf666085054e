-- Test store's restore script (C:\OST\Restore\ImportOSHistory.sql, run by OSQL in OSTdb): moves the imported history
-- from the Sc staging tables into the store's tables, leaving rows that are already there.
INSERT INTO OSTransaction (StoreId, TerminalId, TransactionId, BusinessDate, Total)
SELECT s.StoreId, s.TerminalId, s.TransactionId, s.BusinessDate, s.Total FROM ScOSTransaction s
WHERE NOT EXISTS (SELECT * FROM OSTransaction t WHERE t.StoreId = s.StoreId AND t.TerminalId = s.TerminalId
                  AND t.TransactionId = s.TransactionId)
GO
INSERT INTO OSTransactionLineItem (StoreId, TerminalId, TransactionId, LineItemId, Sku, Quantity, Amount)
SELECT s.StoreId, s.TerminalId, s.TransactionId, s.LineItemId, s.Sku, s.Quantity, s.Amount FROM ScOSTransactionLineItem s
WHERE NOT EXISTS (SELECT * FROM OSTransactionLineItem t WHERE t.StoreId = s.StoreId AND t.TerminalId = s.TerminalId
                  AND t.TransactionId = s.TransactionId AND t.LineItemId = s.LineItemId)
GO
