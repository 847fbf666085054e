CREATE TABLE tempdb..ObteTorScripts (Step int)
INSERT INTO tempdb..ObteTorScripts VALUES (1)
