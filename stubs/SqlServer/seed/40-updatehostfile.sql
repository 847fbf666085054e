-- 024 UpdateHostFile: the store center's address that the per-user loop reads and sends to the hosts-file service.
INSERT IGNORE INTO OSTdb.OESI_Param (ParamName, ParamValue) VALUES ('OESI_OSCWWWServer', '192.0.2.10');
