-- 020 ValriLix's failed cancels go to OSValrilixFail through AP_OSInsertValrilixFail (10-store.sql).
-- 023 SolviNor: OSParam OBDAVIOServer, the URL of the OBDAVIO point-of-sale service: the stand-in of this run, by the
-- host name of its certificate, which stubs/OBDAVIO/start.sh points at 127.0.0.1 in /etc/hosts.
USE OSTdb;

INSERT INTO OSParam (ParamCategoryId, ParamName, ParamDesc, ParamValue)
VALUES (1, 'OBDAVIOServer', 'OBDAVIO point-of-sale service', CONCAT('https://test-ws.obdavio-cms.nl:', @stub_port_base + 42, '/pointofsale.asmx'));
