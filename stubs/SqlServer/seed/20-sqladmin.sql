-- For 009 (SQL Server administration): the store's agent job with its step and schedule, its maintenance plan, and the
-- OESI scripts run on each store database (OSCdb logs them per store) with the OESI parameters.
USE msdb;
INSERT INTO sysjobs (job_id, name, enabled, description) VALUES
    ('3f1c2a8e-5b7d-4e2a-9c1f-0a6b8d2e4f10', 'OSTdb backup', 1, 'Nightly full backup of OSTdb');
INSERT INTO sysjobsteps (job_id, step_id, step_name, subsystem, command, database_name) VALUES
    ('3f1c2a8e-5b7d-4e2a-9c1f-0a6b8d2e4f10', 1, 'Backup', 'TSQL', 'BACKUP DATABASE OSTdb TO DISK = ''OSTdb.bak'' WITH INIT', 'master');
INSERT INTO sysschedules (name, enabled, freq_type, freq_interval, freq_subday_type, freq_subday_interval,
                          active_start_date, active_start_time)
    VALUES ('Nightly', 1, 4, 1, 1, 0, 20240101, 20000);
INSERT INTO sysjobschedules (schedule_id, job_id) VALUES (LAST_INSERT_ID(), '3f1c2a8e-5b7d-4e2a-9c1f-0a6b8d2e4f10');
INSERT INTO sysjobservers (job_id) VALUES ('3f1c2a8e-5b7d-4e2a-9c1f-0a6b8d2e4f10');
INSERT INTO sysssispackages (id, name) VALUES ('7d0e5c1a-2b3f-4a6d-8e9c-1f2a3b4c5d6e', 'OSTdb Maintenance');

INSERT INTO OSTdb.OESI_UpdateFilesLog (ScriptName, LogDateTime) VALUES
    ('20060999_66_JHB_T_OESI_A_RunOSQLScript.sql', '2006-10-02 09:15:00'),
    ('20240301_70_JHB_T_OESI_A_RunOSQLScript.sql', '2024-03-04 10:30:00');
INSERT INTO OSCdb.OESI_UpdateFilesLog (ScriptName, LogDateTime, StoreId) VALUES
    ('20050601_60_JHB_C_OESI_A_RunOSQLScript.sql', '2005-06-01 08:00:00', 1),
    ('20240301_70_JHB_C_OESI_A_RunOSQLScript.sql', '2024-03-04 10:30:00', 2);
INSERT INTO StoreLogix.OESI_UpdateFilesLog (ScriptName, LogDateTime) VALUES
    ('20060999_66_JHB_B_OESI_A_RunOSQLScript.sql', '2006-10-02 09:20:00');
INSERT IGNORE INTO OSTdb.OESI_Param (ParamName, ParamValue) VALUES ('StoreId', '1');
