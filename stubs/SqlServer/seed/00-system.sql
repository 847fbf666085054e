-- SQL Server's system catalog as the project's code reads it (master, msdb), in MariaDB, for the SQL Server stand-in.
CREATE DATABASE IF NOT EXISTS master;
CREATE DATABASE IF NOT EXISTS msdb;
CREATE DATABASE IF NOT EXISTS tempdb;
USE master;

-- databases: MariaDB's schemata; master 1, tempdb 2, msdb 4, the others from 5 on in name order
CREATE VIEW sysdatabases AS
SELECT s.SCHEMA_NAME AS name,
       CASE s.SCHEMA_NAME WHEN 'master' THEN 1 WHEN 'tempdb' THEN 2 WHEN 'msdb' THEN 4
            ELSE 4 + (SELECT COUNT(*) FROM information_schema.SCHEMATA x WHERE x.SCHEMA_NAME <= s.SCHEMA_NAME
                      AND x.SCHEMA_NAME NOT IN ('master', 'tempdb', 'msdb', 'mysql', 'information_schema', 'performance_schema', 'sys')) END AS dbid,
       CONCAT('C:\\Program Files\\Microsoft SQL Server\\MSSQL\\Data\\', s.SCHEMA_NAME, '.mdf') AS filename,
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

-- T-SQL procedures that clients create (CREATE PROCEDURE): the stand-in keeps and runs them
CREATE TABLE stub_procs (
    db VARCHAR(128) NOT NULL, name VARCHAR(128) NOT NULL, params LONGTEXT, body LONGTEXT, PRIMARY KEY (db, name));

USE msdb;

CREATE TABLE sysjobs (
    job_id CHAR(36) NOT NULL PRIMARY KEY, name VARCHAR(128) NOT NULL UNIQUE, enabled TINYINT NOT NULL DEFAULT 1,
    description VARCHAR(512), start_step_id INT NOT NULL DEFAULT 1, date_created DATETIME(3) NOT NULL DEFAULT NOW(3));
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
