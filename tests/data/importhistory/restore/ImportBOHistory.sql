-- Test store's restore script (C:\OST\Restore\ImportBOHistory.sql, run by OSQL in StoreLogix): moves the imported
-- history from the Sc staging tables into the store's tables, leaving rows that are already there.
INSERT INTO BOReceipt (ReceiptNo, StoreId, ReceiptDate, Supplier)
SELECT s.ReceiptNo, s.StoreId, s.ReceiptDate, s.Supplier FROM ScBOReceipt s
WHERE NOT EXISTS (SELECT * FROM BOReceipt t WHERE t.ReceiptNo = s.ReceiptNo)
GO
INSERT INTO BOReceiptRow (ReceiptNo, RowId, Sku, Quantity)
SELECT s.ReceiptNo, s.RowId, s.Sku, s.Quantity FROM ScBOReceiptRow s
WHERE NOT EXISTS (SELECT * FROM BOReceiptRow t WHERE t.ReceiptNo = s.ReceiptNo AND t.RowId = s.RowId)
GO
