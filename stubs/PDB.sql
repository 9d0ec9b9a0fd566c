-- Stand-in for a Performance Sentry PDB, for SQLite: sqlite3 PDB.sqlite < stubs/PDB.sql
-- One table per machine and object (MACHINE@Object), a sample every 5 minutes over the last 25 minutes,
-- time-stamped relative to the moment the script runs (local time).
CREATE TABLE "SERVER1@Processor" (TimeStamp DATETIME, Instance TEXT, PCT_Processor_Time FLOAT, PCT_Privileged_Time FLOAT);
CREATE TABLE "SERVER1@Memory" (TimeStamp DATETIME, Available_Bytes FLOAT, Committed_Bytes FLOAT);
CREATE TABLE "SERVER1@Process" (TimeStamp DATETIME, Instance TEXT, PCT_Processor_Time FLOAT, ID_Process FLOAT, Working_Set FLOAT);
CREATE TABLE "SERVER1@Thread" (TimeStamp DATETIME, Instance TEXT, ID_Process FLOAT, Priority_Current FLOAT);
CREATE TABLE "SERVER2@Processor" (TimeStamp DATETIME, Instance TEXT, PCT_Processor_Time FLOAT, PCT_Privileged_Time FLOAT);
CREATE TABLE "SERVER2@Memory" (TimeStamp DATETIME, Available_Bytes FLOAT, Committed_Bytes FLOAT);

CREATE TEMP TABLE Samples AS
WITH RECURSIVE Minutes(n) AS (SELECT 0 UNION ALL SELECT n + 5 FROM Minutes WHERE n < 25)
SELECT n, datetime('now', 'localtime', '-' || n || ' minutes') AS TimeStamp FROM Minutes;

INSERT INTO "SERVER1@Processor" SELECT TimeStamp, '0', 20 + n, 5 + n / 5 FROM Samples;
INSERT INTO "SERVER1@Processor" SELECT TimeStamp, '1', 40 - n, 8 + n / 5 FROM Samples;
INSERT INTO "SERVER1@Processor" SELECT TimeStamp, '_Total', 30, 6.5 + n / 5 FROM Samples;
INSERT INTO "SERVER1@Memory" SELECT TimeStamp, 2147483648 - n * 1048576, 4294967296 + n * 2097152 FROM Samples;
INSERT INTO "SERVER1@Process" SELECT TimeStamp, 'sqlservr', 35 + n / 5, 1204, 524288000 + n * 1048576 FROM Samples;
INSERT INTO "SERVER1@Process" SELECT TimeStamp, 'svchost', 2.5, 812, 20971520 FROM Samples;
INSERT INTO "SERVER1@Process" SELECT TimeStamp, 'svchost', 1.5 + n / 10.0, 988, 15728640 FROM Samples;
INSERT INTO "SERVER1@Process" SELECT TimeStamp, 'Idle', 60 - n, 0, 8192 FROM Samples;
INSERT INTO "SERVER1@Thread" SELECT TimeStamp, 'sqlservr/0', 1204, 10 FROM Samples;
INSERT INTO "SERVER1@Thread" SELECT TimeStamp, 'svchost/0', 812, 8 FROM Samples;
INSERT INTO "SERVER2@Processor" SELECT TimeStamp, '0', 10 + n * 2, 3 FROM Samples;
INSERT INTO "SERVER2@Processor" SELECT TimeStamp, '1', 15 + n, 4 FROM Samples;
INSERT INTO "SERVER2@Processor" SELECT TimeStamp, '_Total', 12.5 + n * 1.5, 3.5 FROM Samples;
INSERT INTO "SERVER2@Memory" SELECT TimeStamp, 1073741824 + n * 1048576, 3221225472 FROM Samples;
