-- Stand-in for the Oracle database server (Devart dotConnect Oracle stand-in), written for the
-- BelviRo project: the seed of each server's SQLite database. It holds the data dictionary the
-- program reads: users and roles, two schemas (SCOTT, HR) with a few tables (SCOTT.SALES is
-- partitioned), tablespaces, the directory DATA_PUMP_DIR, parameters, version and instance.
-- The DBA_ tables hold the rows; the ALL_ and USER_ views filter them for the session's user,
-- ora_user(). Paths are the server's: a directory's files live in a folder under the root.

CREATE TABLE dual (dummy VARCHAR2(1));
INSERT INTO dual VALUES ('X');

-- users, roles and privileges ------------------------------------------------------------------

CREATE TABLE dba_users (username VARCHAR2(30), user_id NUMBER, password VARCHAR2(30), account_status VARCHAR2(32),
                        default_tablespace VARCHAR2(30), temporary_tablespace VARCHAR2(30), created DATE, profile VARCHAR2(30));
INSERT INTO dba_users VALUES
  ('SYS',    0,  'change_on_install', 'OPEN', 'SYSTEM',  'TEMP', '2011-09-17 09:46:04', 'DEFAULT'),
  ('SYSTEM', 5,  'manager',           'OPEN', 'SYSTEM',  'TEMP', '2011-09-17 09:46:04', 'DEFAULT'),
  ('SCOTT',  84, 'tiger',             'OPEN', 'USERS',   'TEMP', '2011-09-17 10:12:31', 'DEFAULT'),
  ('HR',     85, 'hr',                'OPEN', 'EXAMPLE', 'TEMP', '2011-09-17 10:13:02', 'DEFAULT');

CREATE TABLE v$pwfile_users (username VARCHAR2(30), sysdba VARCHAR2(5), sysoper VARCHAR2(5), sysasm VARCHAR2(5));
INSERT INTO v$pwfile_users VALUES ('SYS', 'TRUE', 'TRUE', 'FALSE');

CREATE TABLE dba_roles (role VARCHAR2(30), password_required VARCHAR2(8));
INSERT INTO dba_roles VALUES ('CONNECT', 'NO'), ('RESOURCE', 'NO'), ('DBA', 'NO'), ('SELECT_CATALOG_ROLE', 'NO'),
  ('EXP_FULL_DATABASE', 'NO'), ('IMP_FULL_DATABASE', 'NO'), ('DATAPUMP_EXP_FULL_DATABASE', 'NO'),
  ('DATAPUMP_IMP_FULL_DATABASE', 'NO'), ('JAVAUSERPRIV', 'NO');

CREATE TABLE dba_role_privs (grantee VARCHAR2(30), granted_role VARCHAR2(30), admin_option VARCHAR2(3), default_role VARCHAR2(3));
INSERT INTO dba_role_privs VALUES
  ('SYS', 'DBA', 'YES', 'YES'), ('SYS', 'EXP_FULL_DATABASE', 'YES', 'YES'), ('SYS', 'IMP_FULL_DATABASE', 'YES', 'YES'),
  ('SYS', 'JAVAUSERPRIV', 'YES', 'YES'),
  ('SYSTEM', 'DBA', 'YES', 'YES'), ('SYSTEM', 'EXP_FULL_DATABASE', 'NO', 'YES'), ('SYSTEM', 'IMP_FULL_DATABASE', 'NO', 'YES'),
  ('SYSTEM', 'JAVAUSERPRIV', 'NO', 'YES'),
  ('DBA', 'SELECT_CATALOG_ROLE', 'NO', 'YES'), ('DBA', 'EXP_FULL_DATABASE', 'NO', 'YES'), ('DBA', 'IMP_FULL_DATABASE', 'NO', 'YES'),
  ('DBA', 'DATAPUMP_EXP_FULL_DATABASE', 'NO', 'YES'), ('DBA', 'DATAPUMP_IMP_FULL_DATABASE', 'NO', 'YES'),
  ('EXP_FULL_DATABASE', 'SELECT_CATALOG_ROLE', 'NO', 'YES'), ('IMP_FULL_DATABASE', 'SELECT_CATALOG_ROLE', 'NO', 'YES'),
  ('DATAPUMP_EXP_FULL_DATABASE', 'EXP_FULL_DATABASE', 'NO', 'YES'), ('DATAPUMP_IMP_FULL_DATABASE', 'IMP_FULL_DATABASE', 'NO', 'YES'),
  ('SCOTT', 'CONNECT', 'NO', 'YES'), ('SCOTT', 'RESOURCE', 'NO', 'YES'), ('SCOTT', 'JAVAUSERPRIV', 'NO', 'YES'),
  ('HR', 'CONNECT', 'NO', 'YES'), ('HR', 'RESOURCE', 'NO', 'YES'), ('HR', 'JAVAUSERPRIV', 'NO', 'YES');

-- roles enabled in the session, through roles granted to roles
CREATE VIEW session_roles AS
  WITH RECURSIVE r(role) AS (
    SELECT granted_role FROM dba_role_privs WHERE grantee = ora_user()
    UNION
    SELECT p.granted_role FROM dba_role_privs p, r WHERE p.grantee = r.role)
  SELECT role FROM r;

-- the names a privilege of the session can be granted to
CREATE VIEW ora_grantees AS
  SELECT ora_user() AS grantee UNION SELECT 'PUBLIC' UNION SELECT role FROM session_roles;

CREATE TABLE dba_tab_privs (grantee VARCHAR2(30), owner VARCHAR2(30), table_name VARCHAR2(30), grantor VARCHAR2(30),
                            privilege VARCHAR2(40), grantable VARCHAR2(3), hierarchy VARCHAR2(3));
INSERT INTO dba_tab_privs VALUES
  ('EXP_FULL_DATABASE', 'SYS', 'DATA_PUMP_DIR', 'SYS', 'READ',  'NO', 'NO'),
  ('EXP_FULL_DATABASE', 'SYS', 'DATA_PUMP_DIR', 'SYS', 'WRITE', 'NO', 'NO'),
  ('IMP_FULL_DATABASE', 'SYS', 'DATA_PUMP_DIR', 'SYS', 'READ',  'NO', 'NO'),
  ('IMP_FULL_DATABASE', 'SYS', 'DATA_PUMP_DIR', 'SYS', 'WRITE', 'NO', 'NO'),
  ('SCOTT', 'SYS', 'DATA_PUMP_DIR', 'SYS', 'READ',  'NO', 'NO'),
  ('SCOTT', 'SYS', 'DATA_PUMP_DIR', 'SYS', 'WRITE', 'NO', 'NO'),
  ('HR',    'SYS', 'DATA_PUMP_DIR', 'SYS', 'READ',  'NO', 'NO'),
  ('HR',    'SYS', 'DATA_PUMP_DIR', 'SYS', 'WRITE', 'NO', 'NO'),
  ('PUBLIC', 'SYS', 'UTL_FILE', 'SYS', 'EXECUTE', 'NO', 'NO'),
  ('PUBLIC', 'SYS', 'DBMS_LOB', 'SYS', 'EXECUTE', 'NO', 'NO'),
  ('PUBLIC', 'SYS', 'DBMS_JAVA', 'SYS', 'EXECUTE', 'NO', 'NO'),
  ('PUBLIC', 'SYSTEM', 'ap$_DirLs', 'SYSTEM', 'EXECUTE', 'NO', 'NO'),
  ('HR', 'SCOTT', 'DEPT', 'SCOTT', 'SELECT', 'NO', 'NO');

CREATE VIEW all_tab_privs AS
  SELECT grantor, grantee, owner AS table_schema, table_name, privilege, grantable, hierarchy FROM dba_tab_privs
   WHERE grantee IN (SELECT grantee FROM ora_grantees) OR owner = ora_user() OR grantor = ora_user();

CREATE VIEW user_tab_privs AS
  SELECT grantee, owner, table_name, grantor, privilege, grantable, hierarchy FROM dba_tab_privs
   WHERE grantee = ora_user() OR owner = ora_user() OR grantor = ora_user();

CREATE VIEW all_users AS SELECT username, user_id, created FROM dba_users;

CREATE VIEW user_users AS
  SELECT username, user_id, account_status, default_tablespace, temporary_tablespace, created FROM dba_users
   WHERE username = ora_user();

-- storage --------------------------------------------------------------------------------------

CREATE TABLE dba_tablespaces (tablespace_name VARCHAR2(30), block_size NUMBER, status VARCHAR2(9), contents VARCHAR2(9),
                              logging VARCHAR2(9), extent_management VARCHAR2(10), segment_space_management VARCHAR2(6), bigfile VARCHAR2(3));
INSERT INTO dba_tablespaces VALUES
  ('SYSTEM',   8192, 'ONLINE', 'PERMANENT', 'LOGGING',   'LOCAL', 'MANUAL', 'NO'),
  ('SYSAUX',   8192, 'ONLINE', 'PERMANENT', 'LOGGING',   'LOCAL', 'AUTO',   'NO'),
  ('UNDOTBS1', 8192, 'ONLINE', 'UNDO',      'LOGGING',   'LOCAL', 'MANUAL', 'NO'),
  ('TEMP',     8192, 'ONLINE', 'TEMPORARY', 'NOLOGGING', 'LOCAL', 'MANUAL', 'NO'),
  ('USERS',    8192, 'ONLINE', 'PERMANENT', 'LOGGING',   'LOCAL', 'AUTO',   'NO'),
  ('EXAMPLE',  8192, 'ONLINE', 'PERMANENT', 'NOLOGGING', 'LOCAL', 'AUTO',   'NO');

CREATE VIEW user_tablespaces AS SELECT * FROM dba_tablespaces;
CREATE VIEW v$tablespace AS SELECT rowid - 1 AS "TS#", tablespace_name AS name, 'YES' AS included_in_database_backup, bigfile FROM dba_tablespaces;

CREATE TABLE dba_data_files (file_name VARCHAR2(513), file_id NUMBER, tablespace_name VARCHAR2(30), bytes NUMBER, status VARCHAR2(9), autoextensible VARCHAR2(3));
INSERT INTO dba_data_files VALUES
  ('/u01/app/oracle/oradata/orcl/system01.dbf',   1, 'SYSTEM',   754974720, 'AVAILABLE', 'YES'),
  ('/u01/app/oracle/oradata/orcl/sysaux01.dbf',   2, 'SYSAUX',   587202560, 'AVAILABLE', 'YES'),
  ('/u01/app/oracle/oradata/orcl/undotbs01.dbf',  3, 'UNDOTBS1', 104857600, 'AVAILABLE', 'YES'),
  ('/u01/app/oracle/oradata/orcl/users01.dbf',    4, 'USERS',    104857600, 'AVAILABLE', 'YES'),
  ('/u01/app/oracle/oradata/orcl/example01.dbf',  5, 'EXAMPLE',  104857600, 'AVAILABLE', 'YES');

-- objects of the schemas -----------------------------------------------------------------------

CREATE TABLE dba_objects (owner VARCHAR2(30), object_name VARCHAR2(128), subobject_name VARCHAR2(30), object_id NUMBER,
                          data_object_id NUMBER, object_type VARCHAR2(19), created DATE, last_ddl_time DATE, status VARCHAR2(7),
                          temporary VARCHAR2(1), generated VARCHAR2(1), secondary VARCHAR2(1));
INSERT INTO dba_objects (owner, object_name, subobject_name, object_id, data_object_id, object_type, created, last_ddl_time, status) VALUES
  ('SYS', 'UTL_FILE',  NULL, 3921, NULL, 'PACKAGE', '2011-09-17 09:47:40', '2011-09-17 09:47:40', 'VALID'),
  ('SYS', 'DBMS_LOB',  NULL, 3014, NULL, 'PACKAGE', '2011-09-17 09:47:12', '2011-09-17 09:47:12', 'VALID'),
  ('SYS', 'DBMS_JAVA', NULL, 5911, NULL, 'PACKAGE', '2011-09-17 09:55:01', '2011-09-17 09:55:01', 'VALID'),
  ('SYSTEM', 'ap$_DirLs', NULL, 74001, NULL, 'FUNCTION', '2012-03-02 14:20:11', '2012-03-02 14:20:11', 'VALID'),
  ('SCOTT', 'DEPT',      NULL, 73179, 73179, 'TABLE', '2011-09-17 10:12:40', '2011-09-17 10:12:40', 'VALID'),
  ('SCOTT', 'PK_DEPT',   NULL, 73180, 73180, 'INDEX', '2011-09-17 10:12:40', '2011-09-17 10:12:40', 'VALID'),
  ('SCOTT', 'EMP',       NULL, 73181, 73181, 'TABLE', '2011-09-17 10:12:40', '2011-09-17 10:12:40', 'VALID'),
  ('SCOTT', 'PK_EMP',    NULL, 73182, 73182, 'INDEX', '2011-09-17 10:12:40', '2011-09-17 10:12:40', 'VALID'),
  ('SCOTT', 'BONUS',     NULL, 73183, 73183, 'TABLE', '2011-09-17 10:12:40', '2011-09-17 10:12:40', 'VALID'),
  ('SCOTT', 'SALGRADE',  NULL, 73184, 73184, 'TABLE', '2011-09-17 10:12:40', '2011-09-17 10:12:40', 'VALID'),
  ('SCOTT', 'SALES',     NULL, 73185, NULL,  'TABLE', '2012-01-09 16:02:51', '2012-01-09 16:02:51', 'VALID'),
  ('SCOTT', 'SALES', 'SALES_Q1', 73186, 73186, 'TABLE PARTITION', '2012-01-09 16:02:51', '2012-01-09 16:02:51', 'VALID'),
  ('SCOTT', 'SALES', 'SALES_Q2', 73187, 73187, 'TABLE PARTITION', '2012-01-09 16:02:51', '2012-01-09 16:02:51', 'VALID'),
  ('SCOTT', 'SALES', 'SALES_Q3', 73188, 73188, 'TABLE PARTITION', '2012-01-09 16:02:51', '2012-01-09 16:02:51', 'VALID'),
  ('SCOTT', 'SALES', 'SALES_Q4', 73189, 73189, 'TABLE PARTITION', '2012-01-09 16:02:51', '2012-01-09 16:02:51', 'VALID'),
  ('SCOTT', 'EMP_DEPT_V', NULL, 73190, NULL, 'VIEW', '2012-01-09 16:05:10', '2012-01-09 16:05:10', 'INVALID'),
  ('HR', 'REGIONS',        NULL, 73201, 73201, 'TABLE', '2011-09-17 10:13:10', '2011-09-17 10:13:10', 'VALID'),
  ('HR', 'REG_ID_PK',      NULL, 73202, 73202, 'INDEX', '2011-09-17 10:13:10', '2011-09-17 10:13:10', 'VALID'),
  ('HR', 'COUNTRIES',      NULL, 73203, 73203, 'TABLE', '2011-09-17 10:13:10', '2011-09-17 10:13:10', 'VALID'),
  ('HR', 'LOCATIONS',      NULL, 73204, 73204, 'TABLE', '2011-09-17 10:13:10', '2011-09-17 10:13:10', 'VALID'),
  ('HR', 'LOC_ID_PK',      NULL, 73205, 73205, 'INDEX', '2011-09-17 10:13:10', '2011-09-17 10:13:10', 'VALID'),
  ('HR', 'DEPARTMENTS',    NULL, 73206, 73206, 'TABLE', '2011-09-17 10:13:11', '2011-09-17 10:13:11', 'VALID'),
  ('HR', 'DEPT_ID_PK',     NULL, 73207, 73207, 'INDEX', '2011-09-17 10:13:11', '2011-09-17 10:13:11', 'VALID'),
  ('HR', 'JOBS',           NULL, 73208, 73208, 'TABLE', '2011-09-17 10:13:11', '2011-09-17 10:13:11', 'VALID'),
  ('HR', 'JOB_ID_PK',      NULL, 73209, 73209, 'INDEX', '2011-09-17 10:13:11', '2011-09-17 10:13:11', 'VALID'),
  ('HR', 'EMPLOYEES',      NULL, 73210, 73210, 'TABLE', '2011-09-17 10:13:11', '2011-09-17 10:13:11', 'VALID'),
  ('HR', 'EMP_EMP_ID_PK',  NULL, 73211, 73211, 'INDEX', '2011-09-17 10:13:11', '2011-09-17 10:13:11', 'VALID'),
  ('HR', 'EMP_EMAIL_UK',   NULL, 73212, 73212, 'INDEX', '2011-09-17 10:13:11', '2011-09-17 10:13:11', 'VALID'),
  ('HR', 'JOB_HISTORY',    NULL, 73213, 73213, 'TABLE', '2011-09-17 10:13:12', '2011-09-17 10:13:12', 'VALID'),
  ('HR', 'LOCATIONS_SEQ',  NULL, 73214, NULL,  'SEQUENCE', '2011-09-17 10:13:12', '2011-09-17 10:13:12', 'VALID'),
  ('HR', 'DEPARTMENTS_SEQ', NULL, 73215, NULL, 'SEQUENCE', '2011-09-17 10:13:12', '2011-09-17 10:13:12', 'VALID'),
  ('HR', 'EMPLOYEES_SEQ',  NULL, 73216, NULL,  'SEQUENCE', '2011-09-17 10:13:12', '2011-09-17 10:13:12', 'VALID'),
  ('HR', 'EMP_DETAILS_VIEW', NULL, 73217, NULL, 'VIEW', '2011-09-17 10:13:13', '2011-09-17 10:13:13', 'VALID'),
  ('HR', 'SECURE_DML',     NULL, 73218, NULL,  'PROCEDURE', '2011-09-17 10:13:13', '2011-09-17 10:13:13', 'VALID'),
  ('HR', 'ADD_JOB_HISTORY', NULL, 73219, NULL, 'PROCEDURE', '2011-09-17 10:13:13', '2011-09-17 10:13:13', 'VALID'),
  ('HR', 'SECURE_EMPLOYEES', NULL, 73220, NULL, 'TRIGGER', '2011-09-17 10:13:13', '2011-09-17 10:13:13', 'VALID'),
  ('HR', 'UPDATE_JOB_HISTORY', NULL, 73221, NULL, 'TRIGGER', '2011-09-17 10:13:13', '2011-09-17 10:13:13', 'VALID');
UPDATE dba_objects SET temporary = 'N', generated = 'N', secondary = 'N';

-- objects the session may see: its own, PUBLIC's, those granted to it, and all for a DBA
CREATE VIEW all_objects AS
  SELECT o.* FROM dba_objects o
   WHERE o.owner IN (ora_user(), 'PUBLIC')
      OR EXISTS (SELECT 1 FROM session_roles WHERE role = 'DBA')
      OR EXISTS (SELECT 1 FROM dba_tab_privs p WHERE p.owner = o.owner AND p.table_name = o.object_name
                    AND p.grantee IN (SELECT grantee FROM ora_grantees));

CREATE VIEW user_objects AS
  SELECT object_name, subobject_name, object_id, data_object_id, object_type, created, last_ddl_time, status, temporary, generated, secondary
    FROM dba_objects WHERE owner = ora_user();

CREATE TABLE dba_procedures (owner VARCHAR2(30), object_name VARCHAR2(30), procedure_name VARCHAR2(30), object_id NUMBER,
                             subprogram_id NUMBER, object_type VARCHAR2(19));
INSERT INTO dba_procedures VALUES
  ('SYS', 'UTL_FILE', 'FOPEN', 3921, 1, 'PACKAGE'), ('SYS', 'UTL_FILE', 'GET_RAW', 3921, 2, 'PACKAGE'),
  ('SYS', 'UTL_FILE', 'PUT_RAW', 3921, 3, 'PACKAGE'), ('SYS', 'UTL_FILE', 'FCLOSE', 3921, 4, 'PACKAGE'),
  ('SYS', 'UTL_FILE', 'FGETATTR', 3921, 5, 'PACKAGE'), ('SYS', 'UTL_FILE', 'FREMOVE', 3921, 6, 'PACKAGE'),
  ('SYS', 'UTL_FILE', 'FRENAME', 3921, 7, 'PACKAGE'), ('SYS', 'DBMS_LOB', 'LOADCLOBFROMFILE', 3014, 1, 'PACKAGE'),
  ('SYS', 'DBMS_JAVA', 'LONGNAME', 5911, 1, 'PACKAGE'), ('SYSTEM', 'ap$_DirLs', NULL, 74001, 1, 'FUNCTION');

CREATE VIEW all_procedures AS
  SELECT p.* FROM dba_procedures p WHERE EXISTS (SELECT 1 FROM all_objects o WHERE o.owner = p.owner AND o.object_name = p.object_name);

CREATE TABLE dba_tables (owner VARCHAR2(30), table_name VARCHAR2(30), tablespace_name VARCHAR2(30), status VARCHAR2(8),
                         num_rows NUMBER, blocks NUMBER, avg_row_len NUMBER, partitioned VARCHAR2(3), temporary VARCHAR2(1),
                         last_analyzed DATE);
INSERT INTO dba_tables VALUES
  ('SCOTT', 'DEPT',        'USERS',   'VALID', 4,     5,   20, 'NO',  'N', '2012-01-09 22:00:12'),
  ('SCOTT', 'EMP',         'USERS',   'VALID', 14,    5,   38, 'NO',  'N', '2012-01-09 22:00:12'),
  ('SCOTT', 'BONUS',       'USERS',   'VALID', 0,     0,   0,  'NO',  'N', '2012-01-09 22:00:12'),
  ('SCOTT', 'SALGRADE',    'USERS',   'VALID', 5,     5,   10, 'NO',  'N', '2012-01-09 22:00:12'),
  ('SCOTT', 'SALES',       NULL,      'VALID', 48000, 2048, 29, 'YES', 'N', '2012-01-09 22:00:14'),
  ('HR',    'REGIONS',     'EXAMPLE', 'VALID', 4,     5,   17, 'NO',  'N', '2011-09-17 10:20:01'),
  ('HR',    'COUNTRIES',   'EXAMPLE', 'VALID', 25,    5,   15, 'NO',  'N', '2011-09-17 10:20:01'),
  ('HR',    'LOCATIONS',   'EXAMPLE', 'VALID', 23,    5,   49, 'NO',  'N', '2011-09-17 10:20:01'),
  ('HR',    'DEPARTMENTS', 'EXAMPLE', 'VALID', 27,    5,   21, 'NO',  'N', '2011-09-17 10:20:01'),
  ('HR',    'JOBS',        'EXAMPLE', 'VALID', 19,    5,   33, 'NO',  'N', '2011-09-17 10:20:01'),
  ('HR',    'EMPLOYEES',   'EXAMPLE', 'VALID', 107,   5,   69, 'NO',  'N', '2011-09-17 10:20:02'),
  ('HR',    'JOB_HISTORY', 'EXAMPLE', 'VALID', 10,    5,   31, 'NO',  'N', '2011-09-17 10:20:02');

-- the rows of SCOTT.EMP, which a job's SUBQUERY data filter is run on (tables without rows here keep their NUM_ROWS)
CREATE TABLE "SCOTT.EMP" (empno NUMBER, ename VARCHAR2(10), job VARCHAR2(9), mgr NUMBER, hiredate DATE, sal NUMBER, comm NUMBER, deptno NUMBER);
INSERT INTO "SCOTT.EMP" VALUES
  (7369, 'SMITH', 'CLERK', 7902, '1980-12-17', 800, NULL, 20), (7499, 'ALLEN', 'SALESMAN', 7698, '1981-02-20', 1600, 300, 30),
  (7521, 'WARD', 'SALESMAN', 7698, '1981-02-22', 1250, 500, 30), (7566, 'JONES', 'MANAGER', 7839, '1981-04-02', 2975, NULL, 20),
  (7654, 'MARTIN', 'SALESMAN', 7698, '1981-09-28', 1250, 1400, 30), (7698, 'BLAKE', 'MANAGER', 7839, '1981-05-01', 2850, NULL, 30),
  (7782, 'CLARK', 'MANAGER', 7839, '1981-06-09', 2450, NULL, 10), (7788, 'SCOTT', 'ANALYST', 7566, '1987-04-19', 3000, NULL, 20),
  (7839, 'KING', 'PRESIDENT', NULL, '1981-11-17', 5000, NULL, 10), (7844, 'TURNER', 'SALESMAN', 7698, '1981-09-08', 1500, 0, 30),
  (7876, 'ADAMS', 'CLERK', 7788, '1987-05-23', 1100, NULL, 20), (7900, 'JAMES', 'CLERK', 7698, '1981-12-03', 950, NULL, 30),
  (7902, 'FORD', 'ANALYST', 7566, '1981-12-03', 3000, NULL, 20), (7934, 'MILLER', 'CLERK', 7782, '1982-01-23', 1300, NULL, 10);

CREATE VIEW all_tables AS
  SELECT t.* FROM dba_tables t WHERE EXISTS (SELECT 1 FROM all_objects o WHERE o.owner = t.owner AND o.object_name = t.table_name AND o.object_type = 'TABLE');
CREATE VIEW user_tables AS
  SELECT table_name, tablespace_name, status, num_rows, blocks, avg_row_len, partitioned, temporary, last_analyzed
    FROM dba_tables WHERE owner = ora_user();

CREATE TABLE dba_indexes (owner VARCHAR2(30), index_name VARCHAR2(30), index_type VARCHAR2(27), table_owner VARCHAR2(30),
                          table_name VARCHAR2(30), uniqueness VARCHAR2(9), tablespace_name VARCHAR2(30), status VARCHAR2(8));
INSERT INTO dba_indexes VALUES
  ('SCOTT', 'PK_DEPT',       'NORMAL', 'SCOTT', 'DEPT',        'UNIQUE', 'USERS',   'VALID'),
  ('SCOTT', 'PK_EMP',        'NORMAL', 'SCOTT', 'EMP',         'UNIQUE', 'USERS',   'VALID'),
  ('HR',    'REG_ID_PK',     'NORMAL', 'HR',    'REGIONS',     'UNIQUE', 'EXAMPLE', 'VALID'),
  ('HR',    'LOC_ID_PK',     'NORMAL', 'HR',    'LOCATIONS',   'UNIQUE', 'EXAMPLE', 'VALID'),
  ('HR',    'DEPT_ID_PK',    'NORMAL', 'HR',    'DEPARTMENTS', 'UNIQUE', 'EXAMPLE', 'VALID'),
  ('HR',    'JOB_ID_PK',     'NORMAL', 'HR',    'JOBS',        'UNIQUE', 'EXAMPLE', 'VALID'),
  ('HR',    'EMP_EMP_ID_PK', 'NORMAL', 'HR',    'EMPLOYEES',   'UNIQUE', 'EXAMPLE', 'VALID'),
  ('HR',    'EMP_EMAIL_UK',  'NORMAL', 'HR',    'EMPLOYEES',   'UNIQUE', 'EXAMPLE', 'VALID');

CREATE TABLE dba_triggers (owner VARCHAR2(30), trigger_name VARCHAR2(30), trigger_type VARCHAR2(16), triggering_event VARCHAR2(227),
                           table_owner VARCHAR2(30), table_name VARCHAR2(30), status VARCHAR2(8));
INSERT INTO dba_triggers VALUES
  ('HR', 'SECURE_EMPLOYEES',   'BEFORE STATEMENT', 'INSERT OR UPDATE OR DELETE', 'HR', 'EMPLOYEES', 'DISABLED'),
  ('HR', 'UPDATE_JOB_HISTORY', 'AFTER EACH ROW',   'UPDATE',                     'HR', 'EMPLOYEES', 'ENABLED');

CREATE TABLE dba_tab_partitions (table_owner VARCHAR2(30), table_name VARCHAR2(30), partition_name VARCHAR2(30),
                                 partition_position NUMBER, high_value VARCHAR2(200), tablespace_name VARCHAR2(30), num_rows NUMBER);
INSERT INTO dba_tab_partitions VALUES
  ('SCOTT', 'SALES', 'SALES_Q1', 1, 'TO_DATE('' 2012-04-01 00:00:00'', ''SYYYY-MM-DD HH24:MI:SS'')', 'USERS', 11000),
  ('SCOTT', 'SALES', 'SALES_Q2', 2, 'TO_DATE('' 2012-07-01 00:00:00'', ''SYYYY-MM-DD HH24:MI:SS'')', 'USERS', 12500),
  ('SCOTT', 'SALES', 'SALES_Q3', 3, 'TO_DATE('' 2012-10-01 00:00:00'', ''SYYYY-MM-DD HH24:MI:SS'')', 'USERS', 12000),
  ('SCOTT', 'SALES', 'SALES_Q4', 4, 'MAXVALUE', 'USERS', 12500);

CREATE VIEW all_tab_partitions AS
  SELECT p.* FROM dba_tab_partitions p WHERE EXISTS (SELECT 1 FROM all_tables t WHERE t.owner = p.table_owner AND t.table_name = p.table_name);
CREATE VIEW user_tab_partitions AS
  SELECT table_name, partition_name, partition_position, high_value, tablespace_name, num_rows FROM dba_tab_partitions
   WHERE table_owner = ora_user();

CREATE TABLE dba_segments (owner VARCHAR2(30), segment_name VARCHAR2(81), partition_name VARCHAR2(30), segment_type VARCHAR2(18),
                           tablespace_name VARCHAR2(30), bytes NUMBER, blocks NUMBER, extents NUMBER);
INSERT INTO dba_segments VALUES
  ('SCOTT', 'DEPT',      NULL, 'TABLE', 'USERS', 65536, 8, 1),
  ('SCOTT', 'PK_DEPT',   NULL, 'INDEX', 'USERS', 65536, 8, 1),
  ('SCOTT', 'EMP',       NULL, 'TABLE', 'USERS', 65536, 8, 1),
  ('SCOTT', 'PK_EMP',    NULL, 'INDEX', 'USERS', 65536, 8, 1),
  ('SCOTT', 'SALGRADE',  NULL, 'TABLE', 'USERS', 65536, 8, 1),
  ('SCOTT', 'SALES', 'SALES_Q1', 'TABLE PARTITION', 'USERS', 4194304, 512, 19),
  ('SCOTT', 'SALES', 'SALES_Q2', 'TABLE PARTITION', 'USERS', 4194304, 512, 19),
  ('SCOTT', 'SALES', 'SALES_Q3', 'TABLE PARTITION', 'USERS', 4194304, 512, 19),
  ('SCOTT', 'SALES', 'SALES_Q4', 'TABLE PARTITION', 'USERS', 5242880, 640, 20),
  ('HR', 'REGIONS',       NULL, 'TABLE', 'EXAMPLE', 65536, 8, 1),
  ('HR', 'REG_ID_PK',     NULL, 'INDEX', 'EXAMPLE', 65536, 8, 1),
  ('HR', 'COUNTRIES',     NULL, 'TABLE', 'EXAMPLE', 65536, 8, 1),
  ('HR', 'LOCATIONS',     NULL, 'TABLE', 'EXAMPLE', 65536, 8, 1),
  ('HR', 'LOC_ID_PK',     NULL, 'INDEX', 'EXAMPLE', 65536, 8, 1),
  ('HR', 'DEPARTMENTS',   NULL, 'TABLE', 'EXAMPLE', 65536, 8, 1),
  ('HR', 'DEPT_ID_PK',    NULL, 'INDEX', 'EXAMPLE', 65536, 8, 1),
  ('HR', 'JOBS',          NULL, 'TABLE', 'EXAMPLE', 65536, 8, 1),
  ('HR', 'JOB_ID_PK',     NULL, 'INDEX', 'EXAMPLE', 65536, 8, 1),
  ('HR', 'EMPLOYEES',     NULL, 'TABLE', 'EXAMPLE', 131072, 16, 2),
  ('HR', 'EMP_EMP_ID_PK', NULL, 'INDEX', 'EXAMPLE', 65536, 8, 1),
  ('HR', 'EMP_EMAIL_UK',  NULL, 'INDEX', 'EXAMPLE', 65536, 8, 1),
  ('HR', 'JOB_HISTORY',   NULL, 'TABLE', 'EXAMPLE', 65536, 8, 1);

CREATE VIEW user_segments AS
  SELECT segment_name, partition_name, segment_type, tablespace_name, bytes, blocks, extents FROM dba_segments
   WHERE owner = ora_user();

-- directories and database links ---------------------------------------------------------------

CREATE TABLE dba_directories (owner VARCHAR2(30), directory_name VARCHAR2(30), directory_path VARCHAR2(4000));
INSERT INTO dba_directories VALUES ('SYS', 'DATA_PUMP_DIR', '/u01/app/oracle/admin/orcl/dpdump/');

CREATE VIEW all_directories AS
  SELECT d.* FROM dba_directories d
   WHERE EXISTS (SELECT 1 FROM session_roles WHERE role = 'DBA')
      OR EXISTS (SELECT 1 FROM dba_tab_privs p WHERE p.owner = d.owner AND p.table_name = d.directory_name
                    AND p.grantee IN (SELECT grantee FROM ora_grantees));

CREATE TABLE dba_db_links (owner VARCHAR2(30), db_link VARCHAR2(128), username VARCHAR2(30), host VARCHAR2(2000), created DATE);
INSERT INTO dba_db_links VALUES ('PUBLIC', 'LOOPBACK', NULL, 'localhost:1521/ORCL', '2012-03-02 14:31:40');

CREATE VIEW all_db_links AS SELECT * FROM dba_db_links WHERE owner IN (ora_user(), 'PUBLIC');
CREATE VIEW user_db_links AS SELECT db_link, username, host, created FROM dba_db_links WHERE owner = ora_user();

CREATE TABLE dba_editions (edition_name VARCHAR2(30), parent_edition_name VARCHAR2(30), usable VARCHAR2(3));
INSERT INTO dba_editions VALUES ('ORA$BASE', NULL, 'YES');
CREATE VIEW all_editions AS SELECT * FROM dba_editions;

-- instance, version, parameters -----------------------------------------------------------------

CREATE TABLE v$version (banner VARCHAR2(80));
INSERT INTO v$version VALUES
  ('Oracle Database 11g Enterprise Edition Release 11.2.0.3.0 - 64bit Production'),
  ('PL/SQL Release 11.2.0.3.0 - Production'),
  ('CORE	11.2.0.3.0	Production'),
  ('TNS for Linux: Version 11.2.0.3.0 - Production'),
  ('NLSRTL Version 11.2.0.3.0 - Production');

CREATE TABLE gv$instance (inst_id NUMBER, instance_number NUMBER, instance_name VARCHAR2(16), host_name VARCHAR2(64),
                          version VARCHAR2(17), startup_time DATE, status VARCHAR2(12), parallel VARCHAR2(3),
                          database_status VARCHAR2(17), instance_role VARCHAR2(18));
INSERT INTO gv$instance VALUES (1, 1, 'orcl', 'dbhost', '11.2.0.3.0', '2012-03-01 07:58:12', 'OPEN', 'NO', 'ACTIVE', 'PRIMARY_INSTANCE');
CREATE VIEW v$instance AS
  SELECT instance_number, instance_name, host_name, version, startup_time, status, parallel, database_status, instance_role FROM gv$instance;

-- single instance: no rows
CREATE TABLE v$active_instances (inst_number NUMBER, inst_name VARCHAR2(60));

CREATE TABLE gv$services (inst_id NUMBER, service_id NUMBER, name VARCHAR2(64), network_name VARCHAR2(512), creation_date DATE);
INSERT INTO gv$services VALUES
  (1, 1, 'SYS$BACKGROUND', NULL, '2011-09-17 09:45:30'),
  (1, 2, 'SYS$USERS', NULL, '2011-09-17 09:45:30'),
  (1, 3, 'orclXDB', 'orclXDB', '2011-09-17 10:01:12'),
  (1, 4, 'orcl', 'orcl', '2011-09-17 10:01:12');
CREATE VIEW v$services AS SELECT service_id, name, network_name, creation_date FROM gv$services;

CREATE VIEW v$database AS
  SELECT 1318435431 AS dbid, 'ORCL' AS name, '2011-09-17 09:45:14' AS created, 'NOARCHIVELOG' AS log_mode,
         'READ WRITE' AS open_mode, 'PRIMARY' AS database_role, 'Linux x86 64-bit' AS platform_name, ora_scn() AS current_scn;

CREATE VIEW global_name AS SELECT 'ORCL' AS global_name;

CREATE TABLE v$parameter (num NUMBER, name VARCHAR2(80), type NUMBER, value VARCHAR2(4000), display_value VARCHAR2(4000),
                          isdefault VARCHAR2(9), description VARCHAR2(255));
INSERT INTO v$parameter VALUES
  (49,   'cluster_database',      1, 'FALSE', 'FALSE', 'TRUE', 'if TRUE startup in cluster database mode'),
  (300,  'skip_unusable_indexes', 1, 'TRUE', 'TRUE', 'TRUE', 'skip unusable indexes if set to TRUE'),
  (496,  'db_block_size',         3, '8192', '8192', 'FALSE', 'Size of database block in bytes'),
  (1127, 'max_dump_file_size',    2, 'unlimited', 'unlimited', 'TRUE', 'Maximum size (in bytes) of dump file'),
  (1131, 'background_dump_dest',  2, '/u01/app/oracle/diag/rdbms/orcl/orcl/trace', '/u01/app/oracle/diag/rdbms/orcl/orcl/trace', 'TRUE', 'Detached process dump directory'),
  (1132, 'user_dump_dest',        2, '/u01/app/oracle/diag/rdbms/orcl/orcl/trace', '/u01/app/oracle/diag/rdbms/orcl/orcl/trace', 'TRUE', 'User process dump directory'),
  (1156, 'diagnostic_dest',       2, '/u01/app/oracle', '/u01/app/oracle', 'FALSE', 'diagnostic base directory'),
  (1360, 'compatible',            2, '11.2.0.0.0', '11.2.0.0.0', 'FALSE', 'Database will be completely compatible with this software version'),
  (1495, 'db_recovery_file_dest', 2, '/u01/app/oracle/fast_recovery_area', '/u01/app/oracle/fast_recovery_area', 'FALSE', 'default database recovery file location'),
  (1550, 'db_name',               2, 'orcl', 'orcl', 'FALSE', 'database name specified in CREATE DATABASE'),
  (1617, 'service_names',         2, 'orcl', 'orcl', 'TRUE', 'service names supported by the instance'),
  (1736, 'instance_name',         2, 'orcl', 'orcl', 'TRUE', 'instance name supported by the instance');

-- installed components ----------------------------------------------------------------------------

CREATE TABLE dba_registry (comp_id VARCHAR2(30), comp_name VARCHAR2(255), version VARCHAR2(30), status VARCHAR2(11), schema VARCHAR2(30));
INSERT INTO dba_registry VALUES
  ('CATALOG', 'Oracle Database Catalog Views', '11.2.0.3.0', 'VALID', 'SYS'),
  ('CATPROC', 'Oracle Database Packages and Types', '11.2.0.3.0', 'VALID', 'SYS'),
  ('JAVAVM', 'JServer JAVA Virtual Machine', '11.2.0.3.0', 'VALID', 'SYS'),
  ('XML', 'Oracle XDK', '11.2.0.3.0', 'VALID', 'SYS'),
  ('CATJAVA', 'Oracle Database Java Packages', '11.2.0.3.0', 'VALID', 'SYS');

CREATE TABLE dba_registry_database (platform_id NUMBER, platform_name VARCHAR2(101), edition VARCHAR2(30));
INSERT INTO dba_registry_database VALUES (13, 'Linux x86 64-bit', 'EE');

-- the views of the dictionary itself
CREATE VIEW dba_views AS
  SELECT 'SYS' AS owner, upper(name) AS view_name, length(sql) AS text_length, sql AS text FROM sqlite_master WHERE type = 'view';

-- Data Pump object paths (the top level and some nested ones) ----------------------------------

CREATE TABLE database_export_objects (object_path VARCHAR2(200), comments VARCHAR2(2000), named VARCHAR2(1));
INSERT INTO database_export_objects VALUES
  ('AUDIT', 'Audits of SQL statements', NULL),
  ('AUDIT_OBJ', 'Object audits on the selected tables', NULL),
  ('CLUSTER', 'Clusters in the selected schemas and their indexes', 'Y'),
  ('COMMENT', 'Table and column comments on the selected tables', NULL),
  ('CONSTRAINT', 'Constraints (including referential constraints)', NULL),
  ('CONTEXT', 'Application contexts', 'Y'),
  ('DB_LINK', 'Private and public database links', 'Y'),
  ('DIMENSION', 'Dimensions in the selected schemas', 'Y'),
  ('DIRECTORY', 'Directory objects', 'Y'),
  ('FUNCTION', 'Functions in the selected schemas and their dependent grants and audits', 'Y'),
  ('GRANT', 'Object grants on the selected tables', NULL),
  ('INDEX', 'Indexes', 'Y'),
  ('JAVA_SOURCE', 'Java sources in the selected schemas and their dependent grants and audits', 'Y'),
  ('JOB', 'Jobs in the selected schemas', NULL),
  ('MATERIALIZED_VIEW', 'Materialized views', 'Y'),
  ('PACKAGE', 'Packages in the selected schemas and their dependent grants and audits', 'Y'),
  ('PROCEDURE', 'Procedures in the selected schemas and their dependent grants and audits', 'Y'),
  ('PROFILE', 'Profiles', 'Y'),
  ('PUBLIC_SYNONYM', 'Public synonyms', 'Y'),
  ('REF_CONSTRAINT', 'Referential constraints', NULL),
  ('ROLE', 'Roles', 'Y'),
  ('ROLE_GRANT', 'Role grants to users associated with the selected schemas', NULL),
  ('SCHEMA', 'Schemas', 'Y'),
  ('SEQUENCE', 'Sequences in the selected schemas', 'Y'),
  ('STATISTICS', 'Statistics', NULL),
  ('SYNONYM', 'Synonyms in the selected schemas', 'Y'),
  ('SYSTEM_GRANT', 'System privileges granted to users associated with the selected schemas', NULL),
  ('TABLE', 'Tables', 'Y'),
  ('TABLESPACE', 'Tablespaces', 'Y'),
  ('TABLESPACE_QUOTA', 'Tablespace quotas granted to users associated with the selected schemas', NULL),
  ('TRIGGER', 'Triggers', 'Y'),
  ('TYPE', 'Types in the selected schemas and their dependent grants and audits', 'Y'),
  ('USER', 'Users', 'Y'),
  ('VIEW', 'Views in the selected schemas and their dependent objects', 'Y'),
  ('TABLE/INDEX', 'Indexes on the selected tables', 'Y'),
  ('TABLE/CONSTRAINT', 'Constraints on the selected tables', NULL),
  ('TABLE/GRANT', 'Object grants on the selected tables', NULL);

CREATE TABLE schema_export_objects (object_path VARCHAR2(200), comments VARCHAR2(2000), named VARCHAR2(1));
INSERT INTO schema_export_objects VALUES
  ('AUDIT_OBJ', 'Object audits on the selected tables', NULL),
  ('CLUSTER', 'Clusters in the selected schemas and their indexes', 'Y'),
  ('COMMENT', 'Table and column comments on the selected tables', NULL),
  ('CONSTRAINT', 'Constraints (including referential constraints)', NULL),
  ('DB_LINK', 'Private database links in the selected schemas', 'Y'),
  ('DEFAULT_ROLE', 'Default roles granted to users associated with the selected schemas', NULL),
  ('DIMENSION', 'Dimensions in the selected schemas', 'Y'),
  ('FUNCTION', 'Functions in the selected schemas and their dependent grants and audits', 'Y'),
  ('GRANT', 'Object grants on the selected tables', NULL),
  ('INDEX', 'Indexes', 'Y'),
  ('JAVA_SOURCE', 'Java sources in the selected schemas and their dependent grants and audits', 'Y'),
  ('JOB', 'Jobs in the selected schemas', NULL),
  ('MATERIALIZED_VIEW', 'Materialized views', 'Y'),
  ('PACKAGE', 'Packages in the selected schemas and their dependent grants and audits', 'Y'),
  ('PROCEDURE', 'Procedures in the selected schemas and their dependent grants and audits', 'Y'),
  ('REF_CONSTRAINT', 'Referential constraints', NULL),
  ('ROLE_GRANT', 'Role grants to users associated with the selected schemas', NULL),
  ('SEQUENCE', 'Sequences in the selected schemas', 'Y'),
  ('STATISTICS', 'Statistics', NULL),
  ('SYNONYM', 'Synonyms in the selected schemas', 'Y'),
  ('SYSTEM_GRANT', 'System privileges granted to users associated with the selected schemas', NULL),
  ('TABLE', 'Tables', 'Y'),
  ('TABLESPACE_QUOTA', 'Tablespace quotas granted to users associated with the selected schemas', NULL),
  ('TRIGGER', 'Triggers', 'Y'),
  ('TYPE', 'Types in the selected schemas and their dependent grants and audits', 'Y'),
  ('USER', 'User definitions for users associated with the selected schemas', NULL),
  ('VIEW', 'Views in the selected schemas and their dependent objects', 'Y'),
  ('TABLE/INDEX', 'Indexes on the selected tables', 'Y'),
  ('TABLE/CONSTRAINT', 'Constraints on the selected tables', NULL),
  ('TABLE/GRANT', 'Object grants on the selected tables', NULL);

CREATE TABLE table_export_objects (object_path VARCHAR2(200), comments VARCHAR2(2000), named VARCHAR2(1));
INSERT INTO table_export_objects VALUES
  ('AUDIT_OBJ', 'Object audits on the selected tables', NULL),
  ('COMMENT', 'Table and column comments on the selected tables', NULL),
  ('CONSTRAINT', 'Constraints (including referential constraints)', NULL),
  ('GRANT', 'Object grants on the selected tables', NULL),
  ('INDEX', 'Indexes', 'Y'),
  ('REF_CONSTRAINT', 'Referential constraints', NULL),
  ('STATISTICS', 'Statistics', NULL),
  ('TRIGGER', 'Triggers', 'Y'),
  ('TABLE/INDEX', 'Indexes on the selected tables', 'Y'),
  ('TABLE/CONSTRAINT', 'Constraints on the selected tables', NULL);

CREATE TABLE transportable_export_objects (object_path VARCHAR2(200), comments VARCHAR2(2000), named VARCHAR2(1));
INSERT INTO transportable_export_objects VALUES
  ('CLUSTER', 'Clusters in the selected tablespaces', 'Y'),
  ('COMMENT', 'Table and column comments on the selected tables', NULL),
  ('CONSTRAINT', 'Constraints (including referential constraints)', NULL),
  ('GRANT', 'Object grants on the selected tables', NULL),
  ('INDEX', 'Indexes', 'Y'),
  ('STATISTICS', 'Statistics', NULL),
  ('TABLE', 'Tables', 'Y'),
  ('TABLESPACE', 'Tablespaces', 'Y'),
  ('TRIGGER', 'Triggers', 'Y');
