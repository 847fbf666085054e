INSERT INTO tempdb..ObteTorScripts VALUES (3)
