-- Test store's restore script (C:\OST\Restore\ImportOSHistory.sql, run by OSQL in OSTdb): moves the imported history
-- from the Sc staging tables into the store's tables, leaving rows that are already there.
INSERT INTO OSTransaction (TransactionId, TerminalId, BusinessDate)
SELECT s.TransactionId, s.TerminalId, s.BusinessDate FROM ScOSTransaction s
WHERE NOT EXISTS (SELECT * FROM OSTransaction t WHERE t.TransactionId = s.TransactionId)
GO
INSERT INTO OSTransactionLineItem (TransactionId, LineItemId, Sku, Quantity, Amount)
SELECT s.TransactionId, s.LineItemId, s.Sku, s.Quantity, s.Amount FROM ScOSTransactionLineItem s
WHERE NOT EXISTS (SELECT * FROM OSTransactionLineItem t WHERE t.TransactionId = s.TransactionId
                  AND t.LineItemId = s.LineItemId)
GO
