-- For 009 (SQL Server administration): the SQL Agent job procedures of msdb that 009 calls (sp_help_job,
-- sp_update_job, sp_delete_job; sp_start_job is the stand-in's own), an agent job with its step and schedule, a
-- maintenance plan, and the OESI script logs and parameters of the store databases.
USE msdb;

DELIMITER //
-- @job_aspect = 'JOB': the job's one row. The stand-in's jobs never stay running (sp_start_job records a finished
-- run), so a job is always idle (4); the last run is the job outcome (step 0) in sysjobhistory, 5 = unknown.
CREATE PROCEDURE IF NOT EXISTS sp_help_job(IN job_name VARCHAR(128), IN job_aspect VARCHAR(9))
BEGIN
    DECLARE id CHAR(36) DEFAULT (SELECT j.job_id FROM sysjobs j WHERE j.name = job_name);
    DECLARE msg VARCHAR(300) DEFAULT CONCAT('The specified @job_name (''', job_name, ''') does not exist.');
    DECLARE idle INT DEFAULT 4;
    IF id IS NULL THEN
        SIGNAL SQLSTATE '42000' SET MESSAGE_TEXT = msg, MYSQL_ERRNO = 14262;
    END IF;
    SELECT j.job_id, '(local)' AS originating_server, j.name, j.enabled, j.description, j.start_step_id,
           '[Uncategorized (Local)]' AS category, 'sa' AS owner, 2 AS notify_level_eventlog, 0 AS notify_level_email,
           0 AS notify_level_netsend, 0 AS notify_level_page, '' AS notify_email_operator,
           '' AS notify_netsend_operator, '' AS notify_page_operator, 0 AS delete_level, j.date_created,
           j.date_created AS date_modified, 1 AS version_number,
           IFNULL(h.run_date, 0) AS last_run_date, IFNULL(h.run_time, 0) AS last_run_time,
           IFNULL(h.run_status, 5) AS last_run_outcome, 0 AS next_run_date, 0 AS next_run_time,
           0 AS next_run_schedule_id, idle AS current_execution_status, '0 (unknown)' AS current_execution_step,
           0 AS current_retry_attempt,
           (SELECT COUNT(*) FROM sysjobsteps s WHERE s.job_id = j.job_id) AS has_step,
           (SELECT COUNT(*) FROM sysjobschedules s WHERE s.job_id = j.job_id) AS has_schedule,
           (SELECT COUNT(*) FROM sysjobservers s WHERE s.job_id = j.job_id) AS has_target, 1 AS type
    FROM sysjobs j
    LEFT JOIN sysjobhistory h ON h.instance_id =
        (SELECT MAX(x.instance_id) FROM sysjobhistory x WHERE x.job_id = j.job_id AND x.step_id = 0)
    WHERE j.job_id = id;
END //

CREATE PROCEDURE IF NOT EXISTS sp_update_job(IN job_name VARCHAR(128), IN enabled INT)
BEGIN
    DECLARE msg VARCHAR(300) DEFAULT CONCAT('The specified @job_name (''', job_name, ''') does not exist.');
    IF NOT EXISTS (SELECT 1 FROM sysjobs j WHERE j.name = job_name) THEN
        SIGNAL SQLSTATE '42000' SET MESSAGE_TEXT = msg, MYSQL_ERRNO = 14262;
    END IF;
    UPDATE sysjobs j SET j.enabled = enabled WHERE j.name = job_name;
END //

CREATE PROCEDURE IF NOT EXISTS sp_delete_job(IN job_name VARCHAR(128))
BEGIN
    DECLARE id CHAR(36) DEFAULT (SELECT j.job_id FROM sysjobs j WHERE j.name = job_name);
    DECLARE msg VARCHAR(300) DEFAULT CONCAT('The specified @job_name (''', job_name, ''') does not exist.');
    IF id IS NULL THEN
        SIGNAL SQLSTATE '42000' SET MESSAGE_TEXT = msg, MYSQL_ERRNO = 14262;
    END IF;
    DELETE FROM sysjobhistory WHERE job_id = id;
    DELETE FROM sysjobschedules WHERE job_id = id;
    DELETE FROM sysjobservers WHERE job_id = id;
    DELETE FROM sysjobsteps WHERE job_id = id;
    DELETE FROM sysjobs WHERE job_id = id;
END //
DELIMITER ;

-- The store's nightly backup job and its maintenance plan.
INSERT IGNORE INTO sysjobs (job_id, name, enabled, description) VALUES
    ('3f1c2a8e-5b7d-4e2a-9c1f-0a6b8d2e4f10', 'OSTdb backup', 1, 'Nightly full backup of OSTdb');
INSERT IGNORE INTO sysjobsteps VALUES
    ('3f1c2a8e-5b7d-4e2a-9c1f-0a6b8d2e4f10', 1, 'Backup', 'TSQL', 'BACKUP DATABASE OSTdb TO DISK = ''OSTdb.bak'' WITH INIT', 'master');
INSERT INTO sysschedules (name, enabled, freq_type, freq_interval, freq_subday_type, freq_subday_interval, active_start_date, active_start_time)
    VALUES ('Nightly', 1, 4, 1, 1, 0, 20240101, 20000);
INSERT IGNORE INTO sysjobschedules VALUES (LAST_INSERT_ID(), '3f1c2a8e-5b7d-4e2a-9c1f-0a6b8d2e4f10');
INSERT IGNORE INTO sysjobservers VALUES ('3f1c2a8e-5b7d-4e2a-9c1f-0a6b8d2e4f10', 0);
INSERT IGNORE INTO sysssispackages (id, name) VALUES ('7d0e5c1a-2b3f-4a6d-8e9c-1f2a3b4c5d6e', 'OSTdb Maintenance');

-- The OESI scripts applied to each store database (OSCdb logs them per store) and the OESI parameters.
USE OSTdb;
CREATE TABLE IF NOT EXISTS OESI_UpdateFilesLog (ScriptName VARCHAR(255) NOT NULL, LogDateTime DATETIME NOT NULL);
INSERT INTO OESI_UpdateFilesLog VALUES
    ('20060999_66_JHB_T_OESI_A_RunOSQLScript.sql', '2006-10-02 09:15:00'),
    ('20240301_70_JHB_T_OESI_A_RunOSQLScript.sql', '2024-03-04 10:30:00');
INSERT IGNORE INTO OESI_Param VALUES ('StoreId', '1');

USE OSCdb;
CREATE TABLE IF NOT EXISTS OESI_UpdateFilesLog (ScriptName VARCHAR(255) NOT NULL, LogDateTime DATETIME NOT NULL, StoreId INT NOT NULL);
INSERT INTO OESI_UpdateFilesLog VALUES
    ('20050601_60_JHB_C_OESI_A_RunOSQLScript.sql', '2005-06-01 08:00:00', 1),
    ('20240301_70_JHB_C_OESI_A_RunOSQLScript.sql', '2024-03-04 10:30:00', 2);
CREATE TABLE IF NOT EXISTS OESI_Param (ParamName VARCHAR(100) NOT NULL PRIMARY KEY, ParamValue VARCHAR(4000));

USE StoreLogix;
CREATE TABLE IF NOT EXISTS OESI_UpdateFilesLog (ScriptName VARCHAR(255) NOT NULL, LogDateTime DATETIME NOT NULL);
INSERT INTO OESI_UpdateFilesLog VALUES ('20060999_66_JHB_B_OESI_A_RunOSQLScript.sql', '2006-10-02 09:20:00');
CREATE TABLE IF NOT EXISTS OESI_Param (ParamName VARCHAR(100) NOT NULL PRIMARY KEY, ParamValue VARCHAR(4000));
