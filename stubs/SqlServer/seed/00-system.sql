-- SQL Server's system catalog as the project's code reads it (master, msdb), in MariaDB, for the SQL Server stand-in.
CREATE DATABASE IF NOT EXISTS master;
CREATE DATABASE IF NOT EXISTS msdb;
CREATE DATABASE IF NOT EXISTS tempdb;
USE master;

-- database names as they were created (MariaDB keeps them in lower case); the stand-in adds each CREATE DATABASE
CREATE TABLE stub_dbnames (name VARCHAR(128) NOT NULL PRIMARY KEY);
INSERT INTO stub_dbnames VALUES ('master'), ('msdb'), ('tempdb'), ('OSTdb'), ('OSCdb'), ('StoreLogix');

-- databases: MariaDB's schemata; master 1, tempdb 2, msdb 4, the others from 5 on in name order
CREATE VIEW sysdatabases AS
SELECT COALESCE((SELECT n.name FROM stub_dbnames n WHERE n.name = s.SCHEMA_NAME), s.SCHEMA_NAME) AS name,
       CASE s.SCHEMA_NAME WHEN 'master' THEN 1 WHEN 'tempdb' THEN 2 WHEN 'msdb' THEN 4
            ELSE 4 + (SELECT COUNT(*) FROM information_schema.SCHEMATA x WHERE x.SCHEMA_NAME <= s.SCHEMA_NAME
                      AND x.SCHEMA_NAME NOT IN ('master', 'tempdb', 'msdb', 'mysql', 'information_schema', 'performance_schema', 'sys')) END AS dbid,
       CONCAT('C:\\Program Files\\Microsoft SQL Server\\MSSQL\\Data\\', COALESCE((SELECT n.name FROM stub_dbnames n WHERE n.name = s.SCHEMA_NAME), s.SCHEMA_NAME), '.mdf') AS filename,
       0 AS status, 150 AS cmptlevel, NOW() AS crdate
FROM information_schema.SCHEMATA s
WHERE s.SCHEMA_NAME NOT IN ('mysql', 'information_schema', 'performance_schema', 'sys');

-- files: one data file and one log file per database (status bit 0x40 marks the log)
CREATE VIEW sysaltfiles AS
SELECT dbid, 1 AS fileid, name, CONCAT('C:\\Program Files\\Microsoft SQL Server\\MSSQL\\Data\\', name, '.mdf') AS filename, 2 AS status
FROM sysdatabases
UNION ALL
SELECT dbid, 2, CONCAT(name, '_log'), CONCAT('C:\\Program Files\\Microsoft SQL Server\\MSSQL\\Data\\', name, '_log.ldf'), 66
FROM sysdatabases;

-- connections: MariaDB's process list; the agent's refresher is a row the stand-in keeps running
CREATE VIEW sysprocesses AS
SELECT p.ID AS spid, d.dbid AS dbid, 'runnable' AS status, p.USER AS loginame, '' AS program_name, p.HOST AS hostname
FROM information_schema.PROCESSLIST p LEFT JOIN sysdatabases d ON d.name = p.DB
UNION ALL
SELECT 0, 1, 'background', 'sa', 'SQLAgent - Generic Refresher', '';

-- values xp_regread reads from the server's own registry
CREATE TABLE stub_registry (
    rootkey VARCHAR(100) NOT NULL, regkey VARCHAR(400) NOT NULL, value_name VARCHAR(200) NOT NULL, data VARCHAR(1000),
    PRIMARY KEY (rootkey, regkey, value_name));
INSERT INTO stub_registry VALUES
    ('HKEY_LOCAL_MACHINE', 'SOFTWARE\\Microsoft\\MSSQLServer\\MSSQLServer', 'BackupDirectory', 'C:\\Program Files\\Microsoft SQL Server\\MSSQL\\Backup'),
    ('HKEY_LOCAL_MACHINE', 'SOFTWARE\\Microsoft\\MSSQLServer\\MSSQLServer', 'DefaultData', 'C:\\Program Files\\Microsoft SQL Server\\MSSQL\\Data'),
    ('HKEY_LOCAL_MACHINE', 'SOFTWARE\\Microsoft\\MSSQLServer\\MSSQLServer', 'DefaultLog', 'C:\\Program Files\\Microsoft SQL Server\\MSSQL\\Data');

-- T-SQL procedures that clients create (CREATE PROCEDURE): the stand-in keeps and runs them
CREATE TABLE stub_procs (
    db VARCHAR(128) NOT NULL, name VARCHAR(128) NOT NULL, params LONGTEXT, body LONGTEXT, PRIMARY KEY (db, name));

USE msdb;

CREATE TABLE sysjobs (
    job_id CHAR(36) NOT NULL PRIMARY KEY, name VARCHAR(128) NOT NULL UNIQUE, enabled TINYINT NOT NULL DEFAULT 1,
    description VARCHAR(512), start_step_id INT NOT NULL DEFAULT 1, date_created DATETIME(3) NOT NULL DEFAULT NOW(3),
    date_modified DATETIME(3) NOT NULL DEFAULT NOW(3), version_number INT NOT NULL DEFAULT 1);
CREATE TABLE sysjobsteps (
    job_id CHAR(36) NOT NULL, step_id INT NOT NULL, step_name VARCHAR(128), subsystem VARCHAR(40), command LONGTEXT,
    database_name VARCHAR(128), PRIMARY KEY (job_id, step_id));
CREATE TABLE sysschedules (
    schedule_id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(128), enabled TINYINT NOT NULL DEFAULT 1,
    freq_type INT, freq_interval INT, freq_subday_type INT, freq_subday_interval INT,
    active_start_date INT, active_start_time INT);
CREATE TABLE sysjobschedules (schedule_id INT NOT NULL, job_id CHAR(36) NOT NULL, PRIMARY KEY (schedule_id, job_id));
CREATE TABLE sysjobservers (job_id CHAR(36) NOT NULL PRIMARY KEY, server_id INT NOT NULL DEFAULT 0);
CREATE TABLE sysjobhistory (
    instance_id INT AUTO_INCREMENT PRIMARY KEY, job_id CHAR(36) NOT NULL, step_id INT, step_name VARCHAR(128),
    run_status INT, run_date INT, run_time INT, message VARCHAR(4000));
CREATE TABLE sysssispackages (id CHAR(36) NOT NULL PRIMARY KEY, name VARCHAR(128) NOT NULL, packagedata LONGBLOB);

-- the msdb job procedures the code calls (sp_start_job is done by the stand-in: it runs the steps and records them)
DELIMITER //
CREATE PROCEDURE sp_add_job(IN job_name VARCHAR(128), IN enabled TINYINT, IN description VARCHAR(512),
                            IN start_step_id INT, IN owner_login_name VARCHAR(128), INOUT job_id CHAR(36))
BEGIN
    SET job_id = IFNULL(job_id, UUID());
    INSERT INTO sysjobs (job_id, name, enabled, description, start_step_id)
    VALUES (job_id, job_name, IFNULL(enabled, 1), description, IFNULL(start_step_id, 1));
END //
CREATE PROCEDURE sp_add_jobstep(IN job_id CHAR(36), IN job_name VARCHAR(128), IN step_id INT, IN step_name VARCHAR(128),
                                IN subsystem VARCHAR(40), IN command LONGTEXT, IN database_name VARCHAR(128))
BEGIN
    DECLARE id CHAR(36) DEFAULT IFNULL(job_id, (SELECT j.job_id FROM sysjobs j WHERE j.name = job_name));
    INSERT INTO sysjobsteps (job_id, step_id, step_name, subsystem, command, database_name)
    VALUES (id, IFNULL(step_id, (SELECT COUNT(*) + 1 FROM sysjobsteps s WHERE s.job_id = id)), step_name,
            IFNULL(subsystem, 'TSQL'), command, database_name);
END //
CREATE PROCEDURE sp_add_jobschedule(IN job_id CHAR(36), IN job_name VARCHAR(128), IN name VARCHAR(128), IN enabled TINYINT,
                                    IN freq_type INT, IN freq_interval INT, IN freq_subday_type INT, IN freq_subday_interval INT,
                                    IN active_start_date INT, IN active_start_time INT)
BEGIN
    INSERT INTO sysschedules (name, enabled, freq_type, freq_interval, freq_subday_type, freq_subday_interval,
                              active_start_date, active_start_time)
    VALUES (name, IFNULL(enabled, 1), freq_type, freq_interval, freq_subday_type, freq_subday_interval,
            active_start_date, active_start_time);
    INSERT INTO sysjobschedules (schedule_id, job_id)
    VALUES (LAST_INSERT_ID(), IFNULL(job_id, (SELECT j.job_id FROM sysjobs j WHERE j.name = job_name)));
END //
CREATE PROCEDURE sp_add_jobserver(IN job_id CHAR(36), IN job_name VARCHAR(128), IN server_name VARCHAR(128))
    REPLACE INTO sysjobservers (job_id) VALUES (IFNULL(job_id, (SELECT j.job_id FROM sysjobs j WHERE j.name = job_name))) //
CREATE PROCEDURE sp_update_job(IN job_id CHAR(36), IN job_name VARCHAR(128), IN new_name VARCHAR(128), IN enabled TINYINT,
                               IN description VARCHAR(512))
    UPDATE sysjobs j SET j.name = IFNULL(new_name, j.name), j.enabled = IFNULL(enabled, j.enabled),
                         j.description = IFNULL(description, j.description), j.date_modified = NOW(3),
                         j.version_number = j.version_number + 1
    WHERE j.job_id = job_id OR j.name = job_name //
CREATE PROCEDURE sp_delete_job(IN job_id CHAR(36), IN job_name VARCHAR(128))
BEGIN
    DECLARE id CHAR(36) DEFAULT IFNULL(job_id, (SELECT j.job_id FROM sysjobs j WHERE j.name = job_name));
    DELETE FROM sysschedules WHERE schedule_id IN (SELECT s.schedule_id FROM sysjobschedules s WHERE s.job_id = id);
    DELETE FROM sysjobschedules WHERE sysjobschedules.job_id = id;
    DELETE FROM sysjobsteps WHERE sysjobsteps.job_id = id;
    DELETE FROM sysjobservers WHERE sysjobservers.job_id = id;
    DELETE FROM sysjobhistory WHERE sysjobhistory.job_id = id;
    DELETE FROM sysjobs WHERE sysjobs.job_id = id;
END //
-- one row per job (job_aspect JOB), with the columns SQL Server's sp_help_job gives; 4 = idle
CREATE PROCEDURE sp_help_job(IN job_id CHAR(36), IN job_name VARCHAR(128), IN job_aspect VARCHAR(9))
    SELECT j.job_id, '(local)' AS originating_server, j.name, j.enabled, j.description, j.start_step_id,
           '[Uncategorized (Local)]' AS category, 'sa' AS owner, 0 AS notify_level_eventlog, 0 AS notify_level_email,
           0 AS notify_level_netsend, 0 AS notify_level_page, '' AS notify_email_operator, '' AS notify_netsend_operator,
           '' AS notify_page_operator, 0 AS delete_level, j.date_created, j.date_modified, j.version_number,
           IFNULL(h.run_date, 0) AS last_run_date, IFNULL(h.run_time, 0) AS last_run_time,
           IFNULL(h.run_status, 5) AS last_run_outcome, 0 AS next_run_date, 0 AS next_run_time,
           0 AS next_run_schedule_id, 4 AS current_execution_status, '0 (unknown)' AS current_execution_step,
           '0' AS current_retry_attempt, (SELECT COUNT(*) FROM sysjobservers v WHERE v.job_id = j.job_id) AS has_target,
           (SELECT COUNT(*) FROM sysjobsteps t WHERE t.job_id = j.job_id) AS has_step,
           (SELECT COUNT(*) FROM sysjobschedules c WHERE c.job_id = j.job_id) AS has_schedule, 1 AS type
    FROM sysjobs j
    LEFT JOIN sysjobhistory h ON h.instance_id = (SELECT MAX(x.instance_id) FROM sysjobhistory x WHERE x.job_id = j.job_id)
    WHERE (job_id IS NULL OR j.job_id = job_id) AND (job_name IS NULL OR j.name = job_name) //
DELIMITER ;
