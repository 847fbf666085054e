-- 020 ValriLix: a gift-card transaction whose cancel failed, recorded by AP_OSInsertValrilixFail for follow-up.
-- 023 SolviNor: OSParam OBDAVIOServer, the URL of the OBDAVIO point-of-sale service: the stand-in of this run, by the
-- host name of its certificate, which stubs/OBDAVIO/start.sh points at 127.0.0.1 in /etc/hosts.
USE OSTdb;

CREATE TABLE OSValrilixFail (
    Id INT AUTO_INCREMENT PRIMARY KEY, RefPos BIGINT NOT NULL, ClientRef VARCHAR(100), `Date` DATETIME,
    UserName VARCHAR(100), CardId VARCHAR(100));

DELIMITER //
CREATE PROCEDURE AP_OSInsertValrilixFail(IN RefPos BIGINT, IN ClientRef VARCHAR(100), IN `Date` DATETIME,
    IN UserName VARCHAR(100), IN CardId VARCHAR(100))
    INSERT INTO OSValrilixFail (RefPos, ClientRef, `Date`, UserName, CardId) VALUES (RefPos, ClientRef, `Date`, UserName, CardId) //
DELIMITER ;

INSERT INTO OSParam (ParamCategoryId, ParamName, ParamDesc, ParamValue)
VALUES (1, 'OBDAVIOServer', 'OBDAVIO point-of-sale service', CONCAT('https://test-ws.obdavio-cms.nl:', @stub_port_base + 42, '/pointofsale.asmx'));
