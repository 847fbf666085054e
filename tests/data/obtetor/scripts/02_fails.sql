INSERT INTO tempdb..NoSuchTable VALUES (2)
