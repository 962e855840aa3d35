/*
 * Wraps Oracle database access for the program. Database keeps the credentials and opens a new
 * Devart connection whenever one is needed. On first access it queries and caches server facts:
 * version, edition, the compatible setting, platform, instance count, export/import roles, DBA
 * view access and selected v$parameter values. DatabaseVersion packs major.minor as
 * major*100+minor and treats 0 as unknown. Databases is a static, lock-guarded registry keyed by
 * upper-cased TNS name. DatabaseAPI picks SQL text from the compatible version and DBA view
 * access, and Database.API builds it once from Compatible and HasDbaViews.
 */
namespace BelviRo
{
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data ;
using System.Diagnostics ;

using Devart.Data.Oracle;

	//#####################################################
	// This class is used to keep track of the DB version
	//
	class DatabaseVersion : IComparable<DatabaseVersion>, IComparable<int>
    { 
		// Operators
        public static implicit operator int(DatabaseVersion v) { return( v.version ); }
        /// <summary>
        /// Leaves the version unknown (NONE), so every ordering check below returns false until a
        /// real value is set.
        /// </summary>
        public DatabaseVersion() { version = NONE; }
        /// <summary>
        /// Stores any integer as given, without the filtering that the Value setter applies.
        /// </summary>
        public DatabaseVersion(int vers) { version = vers; }
        public DatabaseVersion(String vers)
        {
            // Edition starts as Unknown because the string carries no edition; init_versions
            // assigns it afterwards from a separate query.
            version = NONE; edition = DatabaseEdition.Unknown;
            // Only the first two parts are read, so a string such as "11.2.0.3.0" gives major 11
            // and minor 2, and the later parts are ignored.
            String[] split = vers.Split(new Char[] { '.', ' ' });
            int maj, min;
            // A version is accepted only when at least three parts split on dots or spaces exist,
            // the first parses as a whole number from 1 to 99 and the second from 0 to 99. Otherwise the value stays
            // NONE, which the comparison helpers treat as unknown.
            if( split.Length >= 3 && !String.IsNullOrEmpty(split[0]) && int.TryParse(split[0], out maj) && 0 < maj && maj < 100
                                  && !String.IsNullOrEmpty(split[1]) && int.TryParse(split[1], out min) && 0 <= min && min < 100 )
            {
                // Example: major 10 and minor 2 give 10*100+2 = 1002, which equals ORACLE_10_2.
                version = maj*100+min;
            }
        }

        /// <summary>
        /// implementing IComparable<DatabaseVersion>
        /// </summary>
        public int CompareTo(DatabaseVersion other) { return( version.CompareTo(other.version) ); }
        /// <summary>
        /// implementing IComparable<int>
        /// </summary>
        public int CompareTo(int other) { return (version.CompareTo(other)); }
        
		//##################################
		// Valid DB versions

		public const int NONE = 0;
		/// <summary>
		/// Each constant follows the major*100+minor encoding, so 1101 is 11.1 and comparisons
		/// order versions numerically.
		/// </summary>
		public const int ORACLE_10_1 = 1001;
		public const int ORACLE_10_2 = 1002;
		public const int ORACLE_11_1 = 1101;
		public const int ORACLE_11_2 = 1102;

		private int version;
        public int Value
        {
            get { return( version ); }
            // Only the four listed constants are kept. Any other value, such as 1201, is stored as
            // NONE.
            set { version = (( value == ORACLE_10_1 || value == ORACLE_10_2 || value == ORACLE_11_1 || value == ORACLE_11_2 )
        				       ? value : DatabaseVersion.NONE ); }
        }
        
        //##################################
		//

        private DatabaseEdition edition;
        public DatabaseEdition Edition { get { return( edition ); } set { edition = value; } }
        /// <summary>
        /// LT, LE, GT and GE all return false for an unknown version. For example, GE(1102) on NONE
        /// is false, so threshold tests fall back to the older branch.
        /// </summary>
        public bool LT(int vers) { return( version != NONE  && version <  vers ); }
        public bool LE(int vers) { return( version != NONE  && version <= vers ); }
        public bool GT(int vers) { return( version != NONE  && version >  vers ); }
        public bool GE(int vers) { return( version != NONE  && version >= vers ); }
        /// <summary>
        /// EQ works the other way round: an unknown version counts as equal to any version.
        /// </summary>
        public bool EQ(int vers) { return( version == NONE  || version == vers ); }
        /// <summary>
        /// Returns the first argument only when it is non-null and known, otherwise the second.
        /// init_api uses this to turn a missing Compatible into a NONE version.
        /// </summary>
        public static DatabaseVersion NVL(DatabaseVersion not_null_val, DatabaseVersion null_val)
        {
            return( not_null_val != null && not_null_val.version != NONE ? not_null_val : null_val );
        }

        //##################################
		//

        public override String ToString() { return( String.Format("{0}.{1}",version/100, version%100) ); }
	};

	//#####################################################
	// This class is used to keep track of DB parameters.
	//
	class DatabaseParameter
    {
		/// <summary>
		/// Codes 1 to 6 are the TYPE values mapped in DatabaseParameters.Load. Any other code
		/// becomes Unknown. NotFetched marks the placeholder returned for names that were never
		/// loaded.
		/// </summary>
		public enum OracleParameterType
        {
			Boolean=1,
            Integer=3,
			String=2,
			ParameterFile=4,
			Reserved=5,
			BigInteger=6,
			Unknown=7,
			NotFetched=8,
		};

		// accessors
        public String Name { get { return( name ); } }
        public String Value { get { return( val ); } }
        public String DisplayValue { get { return( disp_val ); } }
        public OracleParameterType ValueType { get { return( type ); } }
		
		/// <summary>
		/// val and disp_val are null when the matching v$parameter column was NULL.
		/// </summary>
		public DatabaseParameter(String name, String val, String disp_val, OracleParameterType type)
        {
			this.name = name;
			this.val = val;
			this.disp_val = disp_val;
			this.type = type;
		}

		private String name;
		private String val;
		private String disp_val;

		private OracleParameterType type;
	};

	//#####################################################
	//
	class DatabaseParameters : Dictionary<String,DatabaseParameter>
    {
        /// <summary>
        /// Shared placeholder returned by the indexer for any missing name, so lookups give an
        /// object with a null Value instead of throwing.
        /// </summary>
        private readonly DatabaseParameter none = new DatabaseParameter("none",null,null,DatabaseParameter.OracleParameterType.NotFetched);
		/// <summary>
		/// Reads six named parameters over a connection that the caller opens and closes. A
		/// repeated name overwrites the earlier entry.
		/// </summary>
		public void Load(OracleConnection conn)
		{
			String sql = "SELECT name, type, value, display_value FROM v$parameter WHERE name in ('background_dump_dest', 'db_recovery_file_dest', 'diagnostic_dest', 'max_dump_file_size', 'skip_unusable_indexes', 'user_dump_dest')";
			OracleCommand cmd = new OracleCommand(sql,conn);
            cmd.FetchSize = 10;
            using( OracleDataReader reader = cmd.ExecuteReader() )
            while (reader.Read())
			{
				String name = reader.GetString(0);
				int type = reader.GetInt32(1);
				String val = reader.IsDBNull(2) ? null : reader.GetString(2);
				String disp_val = reader.IsDBNull(3) ? null : reader.GetString(3);

				// Maps the numeric TYPE column onto the enum. For example, 3 becomes Integer and 9
				// becomes Unknown.
				DatabaseParameter.OracleParameterType otype =
				  (type == 1 ? DatabaseParameter.OracleParameterType.Boolean
				              : type == 2 ? DatabaseParameter.OracleParameterType.String
							  : type == 3 ? DatabaseParameter.OracleParameterType.Integer
							  : type == 4 ? DatabaseParameter.OracleParameterType.ParameterFile
				              : type == 5 ? DatabaseParameter.OracleParameterType.Reserved
							  : type == 6 ? DatabaseParameter.OracleParameterType.BigInteger : DatabaseParameter.OracleParameterType.Unknown );
			  
				 // Writes through the base indexer because the indexer below hides it and has no
				 // setter.
				 base[name] = new DatabaseParameter(name, val, disp_val, otype);
                
			}
		}

		/// <summary>
		/// Hides the Dictionary indexer only when the static type is DatabaseParameters. Through a
		/// Dictionary reference, a missing key still throws KeyNotFoundException.
		/// </summary>
		public new DatabaseParameter this[String key]
        { get { DatabaseParameter dp;
                return (TryGetValue(key,out dp) ? dp : none);
              }
        }
	};

	//#####################################################
	// This class represents a database connection.
	//
	class Database : IDescribable
    {
		
		// Public accessors 
        public readonly String TNS;
        public readonly String Username;
        public readonly Boolean AsSysDBA;
        /// <summary>
        /// Example: user SCOTT on ORCL connected as SYSDBA gives "SCOTT@ORCL/SYSDBA".
        /// </summary>
        public String Key { get { return( Username + "@" + TNS + (AsSysDBA ? "/SYSDBA" : String.Empty ) ); } }
        /// <summary>
        /// The first access to Version, Compatible, Platform or InstanceCount opens a connection
        /// and runs init_versions. If that connection fails, the values stay null or 0 and the next
        /// access tries again.
        /// </summary>
        public DatabaseVersion Version { get { init_versions(); return( version); } }
        public DatabaseVersion Compatible { get { init_versions(); return( compatible ); } }
        public String Platform  { get { init_versions(); return( platform ); } }
        public DatabaseAPI API { get { init_api(); return( api ); } }
        public int InstanceCount { get { init_versions(); return( instance_count ); } }
        /// <summary>
        /// True only when more than one instance is active. init_versions stores at least 1 when
        /// the query succeeds. The count stays 0 only when the query failed or never ran.
        /// </summary>
        public Boolean IsRAC { get { return( InstanceCount > 1 ); } }
        public OracleHome ClientHome { get; set; }
        /// <summary>
        /// Both role flags come from a single get_roles call and stay false until it succeeds.
        /// </summary>
        public Boolean HasFullExp { get { get_roles(); return( has_full_exp ); } }
        public Boolean HasFullImp { get { get_roles(); return( has_full_imp ); } }
        public Boolean HasDbaViews { get { get_dba_views(); return( has_dba_views ); } }
        public DatabaseParameters DbParams { get { get_dbparams(); return( db_params ); } }
        /// <summary>
        /// Unlike Key, this leaves out the SYSDBA marker.
        /// </summary>
        public String Desc() { return( String.Format("{0}@{1}",Username,TNS)); }

		// constructor
        public Database(String p_tns, String p_usr, String p_pwd, Boolean p_sysdba)
        {
            // TNS and username are trimmed and upper-cased so that registry lookups match
            // regardless of case. The password is only trimmed. A null argument throws
            // NullReferenceException.
            TNS = p_tns.Trim().ToUpper(); Username = p_usr.Trim().ToUpper(); Password = p_pwd.Trim();
			AsSysDBA = p_sysdba;
		}

		// create a new DB connection
        public OracleConnection GetNewConnection(out String err_msg )
        {
            // Every call opens a separate connection that the caller must close. On failure it
            // returns null and err_msg holds the exception text.
            err_msg = null;
			OracleConnection conn;
            try
            {
                conn = new OracleConnection
                {
                    UserId = Username,
                    Password = Password,
                    Server = TNS
                };
                if( AsSysDBA )
                {
                     conn.ConnectMode = OracleConnectMode.SysDba;
                }
                conn.Home = Global.OraHome;
                conn.Open();
            }
            catch( Exception x )
            {
                conn = null;
                err_msg = x.Message;
                // An inner exception's message is appended on its own line after the outer
                // message.
                if( x.InnerException != null ) { err_msg += "\n"+x.InnerException.Message+"\n"; }
            }
            return( conn );
        }

		//===========================================
		// private methods and members
		//===========================================

		private String Password;
		/// <summary>
		/// These fields are filled lazily by the private init methods and stay null, false or 0
		/// until those run.
		/// </summary>
		private DatabaseVersion version;
		private DatabaseVersion compatible;
		private String platform;
		private Boolean has_full_exp;
		private Boolean has_full_imp;
		private Boolean has_dba_views;
        private Int32 instance_count;
        private DatabaseAPI api;
        private DatabaseParameters db_params;

        // methods
		private void init_versions()
        {
            // Returns early once the values are loaded, and also when no connection can be opened.
            // In that case nothing is marked loaded, so a later access retries.
            if( vers_initialized ) { return; }
            String err;
            OracleConnection conn = this.GetNewConnection(out err);
            if( conn == null ) { return; }

            OracleCommand cmd = null;
            try
            {
                // The flag is set before any query, so a failure is not retried. If the version,
                // edition or compatible query throws, the outer catch copies version into
                // compatible and the connection is still closed.
                vers_initialized = true;
                // The client-reported server version string is parsed. For example, "11.2.0.1.0"
                // becomes 1102.
                version = new DatabaseVersion(conn.ServerVersion);

                cmd = new OracleCommand(String.Empty, conn);
                cmd.CommandText = @"SELECT CASE
  WHEN banner LIKE '%Enterprise Edition%' THEN 'E'
  WHEN banner LIKE '%Standard Edition%'   THEN 'S'
  WHEN banner LIKE '%Express Edition%'    THEN 'X'
  WHEN banner LIKE '%Personal Edition%'   THEN 'P'
  ELSE '?'
END AS edition
  FROM v$version
 WHERE ROWNUM = 1";
                // Only the first v$version row is classified. The SQL CASE reduces it to one
                // letter, which is then mapped to DatabaseEdition.
                String s = cmd.ExecuteScalar().ToString();
                DatabaseEdition edition = (s[0] == 'E' ? DatabaseEdition.Enterprise
                                          : s[0] == 'S' ? DatabaseEdition.Standard
                                          : s[0] == 'X' ? DatabaseEdition.Express
                                          : s[0] == 'P' ? DatabaseEdition.Personal
                                          : DatabaseEdition.Unknown);
                version.Edition = edition;

                cmd.CommandText = @"SELECT value FROM v$parameter WHERE name = 'compatible'";
                s = cmd.ExecuteScalar().ToString();
                // The compatible parameter is parsed the same way, for example "10.2.0" gives
                // 1002, and it shares the edition found above.
                compatible = new DatabaseVersion(s);
                compatible.Edition = edition;

                // A failure here only leaves platform null. The instance count query still runs.
                try 
                { 
                    cmd.CommandText = @"SELECT platform_name FROM dba_registry_database";
                    s = cmd.ExecuteScalar().ToString();
                    platform = s;
                }
                catch {/* most probably a permissions issue */}

                try 
                { 
                    cmd.CommandText = @"SELECT count(*) FROM v$active_instances";
                    // COUNT(*) arrives as decimal. Math.Max stores at least 1 on success, so 0
                    // means the query failed.
                    instance_count = Math.Max((int)((decimal)cmd.ExecuteScalar()),1);
                }
                catch {/* most probably a permissions issue */}
            }
            catch { compatible = version; }
            finally { conn.Close(); }
        }

		/// <summary>
		/// Unlike init_versions, the flag is set only after success. A failing query throws to the
		/// caller after finally closes the connection, and the next access retries.
		/// </summary>
		private void get_roles()
        {
            if( roles_initialized ) { return; }

            String err;
            OracleConnection conn = GetNewConnection(out err);
            if( conn == null ) { return; }
            try
            {

            // The SYS shortcut checks only the user name, not AsSysDBA, and skips the
            // session_roles query.
            if( this.Username != null && this.Username.ToUpper() == "SYS" ) 
            { 
                has_full_exp = has_full_imp = true;
                roles_initialized = true;
                return;
            }
            OracleCommand cmd = null;
            const String sql = @"SELECT nvl(SUM(CASE role WHEN 'EXP_FULL_DATABASE' THEN 1 WHEN 'IMP_FULL_DATABASE' THEN 2 ELSE 0 END),0) AS v FROM session_roles";
            cmd = new OracleCommand(sql, conn);
            // The SUM encodes the roles as bits: EXP_FULL_DATABASE adds 1 and IMP_FULL_DATABASE
            // adds 2. A value of 3 sets both flags, and 2 sets only has_full_imp.
            int val = (int)((decimal)cmd.ExecuteScalar());
            this.has_full_exp = 1 == (val & 1);
            this.has_full_imp = 2 == (val & 2);
            roles_initialized = true;
            }
            finally { conn.Close(); }
        }

		/// <summary>
		/// Marks the result loaded up front. On a query error, has_dba_views becomes false and the
		/// flag stays set only if the Oracle code is "table or view does not exist". Any other
		/// error leaves it unset, so the next access retries.
		/// </summary>
		private void get_dba_views()
        {
            if( dba_views_initialized ) { return; }

            String err;
            OracleConnection conn = GetNewConnection(out err);
            if( conn == null ) { return; }
            try
            {
            dba_views_initialized = true;
            if( this.Username != null && this.Username.ToUpper() == "SYS" ) 
            { 
                has_dba_views = true; 
                return; 
            }
            OracleCommand cmd = null;
            try
            {
                // ROWNUM <= 1 caps the count at 0 or 1, so readable but empty dba_views reports
                // false.
                const String sql = @"SELECT COUNT(*) FROM dba_views WHERE rownum <= 1";
                cmd = new OracleCommand(sql, conn);
                int val = (int)((decimal)cmd.ExecuteScalar());
                this.has_dba_views = val > 0;
                dba_views_initialized = true;
            }
            catch(Exception x) { has_dba_views = false; dba_views_initialized = (Global.GetOraCode(x) == InternalConstants.OraCode_TableOrViewDoesNotExist); }
            }
            finally { conn.Close(); }
        }
		/// <summary>
		/// A non-null db_params doubles as the loaded flag. It is assigned before Load runs, so
		/// later calls return whatever Load added.
		/// </summary>
		private void get_dbparams()
        {
            if( db_params != null ) { return; }
            String err;
            OracleConnection conn = this.GetNewConnection(out err);
            if( conn == null ) { return; }

            db_params = new DatabaseParameters();
            db_params.Load(conn);
            conn.Close();
        }

        private void init_api()
        {
            if( api_initalized) { return; }
            // Each of Compatible and HasDbaViews may open its own connection here. If Compatible
            // is null, NVL passes a NONE version, which selects the pre-11.2 statements. The
            // result is built once, even from values that failed to load.
            api = DatabaseAPI.GetInstance(DatabaseVersion.NVL(this.Compatible, new DatabaseVersion()), this.HasDbaViews);
            api_initalized = true;
        }

		/// <summary>
		/// Per-lookup flags that let each lazy loader run its queries at most once after a success.
		/// </summary>
		private Boolean vers_initialized = false;
        private Boolean roles_initialized = false;
        private Boolean dba_views_initialized = false;
        private Boolean api_initalized = false;
	};
	
    static class Databases
    {
		// handling db connections
        private static object SyncObject = new object();
        /// <summary>
        /// Holds every registered Database. The lock below guards adds and the lookup in
        /// GetNewConnection.
        /// </summary>
        private static List<Database> dbs = new List<Database>(1);

        /// <summary>
        /// Entries are matched by TNS only. If any database with that TNS exists, it is returned
        /// and the given user, password and SYSDBA flag are ignored. The key string is used only in
        /// trace output.
        /// </summary>
        public static Database Add(String p_tns, String p_usr, String p_pwd, Boolean p_sysdba)
        {
            String tns = p_tns.Trim().ToUpper();
            String key = p_usr + "@" + tns + ( p_sysdba ? " as sysdba" : "");
            Trace.WriteLineIf(Global.trcDispatch.TraceWarning, "Databases.Add4: adding db " + key);
            Database ret;

            lock( SyncObject )
            {
                // The lookup and the add run under one lock, so two concurrent Add calls cannot
                // both insert the same TNS.
                ret = GetDatabase(tns);
                if( ret != null )
                {
                    Trace.WriteLineIf(Global.trcDispatch.TraceError, "Databases.Add4: already in the list " + key);
                }
                else
                {
                    ret = new Database(tns, p_usr, p_pwd, p_sysdba);
                    dbs.Add(ret);
                    Trace.WriteLineIf(Global.trcDispatch.TraceWarning, "Databases.Add4 added " + key);
                }
            }
            return ret;
        }
        /// <summary>
        /// Same TNS check as above. When an entry already exists, db is not added, yet the method
        /// still returns the argument rather than the existing entry.
        /// </summary>
        public static Database Add(Database db)
        {
            Trace.WriteLineIf(Global.trcDispatch.TraceWarning, "Databases.Add1: adding db " + db.Key);
            Database ret;
            lock( SyncObject )
            {
                ret  = GetDatabase(db.TNS);
                if( ret != null )
                {
                    Trace.WriteLineIf(Global.trcDispatch.TraceError,"Databases.Add1: already in the list as {0}", ret.Key);
                }
                else
                {
                    dbs.Add(db);
                    Trace.WriteLineIf(Global.trcDispatch.TraceWarning, "Databases.Add1 added " + db.Key);
                }
            }
            return db;
        }

        /// <summary>
        /// Returns null and sets errs when the TNS is unregistered. The lookup runs under the lock,
        /// but the connection is opened after the lock is released, so other registry calls are not
        /// held up while it opens.
        /// </summary>
        public static OracleConnection GetNewConnection(String p_tns, out String errs)
        {
            String v_tns = p_tns.Trim().ToUpper();
            Trace.WriteLineIf(Global.trcDispatch.TraceInfo, "Databases: new connection to " + v_tns);
            Database db;
            lock( SyncObject )
            {
                db = dbs.Find(p => p.TNS == v_tns );
                if( db == null )
                {
                    Trace.WriteLineIf(Global.trcTracking.TraceError, "Databases.GetNewConnection: not in the list: " + v_tns);
                    errs = "Database is not known: " + v_tns;
                    return null;
                }
            }
            return( db.GetNewConnection(out errs) );
        }

        /// <summary>
        /// Returns null when nothing matches. It takes no lock itself. The Add methods call it
        /// while holding SyncObject.
        /// </summary>
        public static Database GetDatabase(String p_tns)
        {
            String v_tns = p_tns.Trim().ToUpper();
            return( dbs.Find(p => p.TNS == v_tns ) );
        }
	};

	//#####################################################
	//
	class DatabaseAPI
    {
		//##############################
		// Prepared SQL Statements
        private const String sqlGetJobs_DBA = @"SELECT owner_name, job_name, operation, job_mode, state FROM dba_datapump_jobs ORDER BY 1,2";
        private const String sqlGetJobs_USR = @"SELECT user, job_name, operation, job_mode, state FROM user_datapump_jobs ORDER BY 1,2";
private const String sqlGetJobStatusByName_DBA = "SELECT state FROM dba_datapump_jobs WHERE owner_name = :p_owner AND job_name = :p_name";
private const String sqlGetJobStatusByName_USR = "SELECT state FROM user_datapump_jobs WHERE job_name = :p_name";

/// <summary>
/// {0} is a String.Format slot left in the text. This class stores the text without filling it.
/// </summary>
private const String sqlGetAppEditions_USR = @"select edition_name,parent_edition_name,usable from all_editions{0} order by edition_name";

private const String sqlGetAppEditions_DBA = @"select edition_name,parent_edition_name,usable from dba_editions{0} order by edition_name";

        private const String sqlGetDbLinks = @"SELECT owner,db_link,username,host FROM all_db_links ORDER BY db_link,owner";
        private const String sqlGetTbs = @"SELECT tablespace_name,status FROM user_tablespaces WHERE contents = 'PERMANENT' ORDER BY tablespace_name";
        /// <summary>
        /// Like the editions queries, this keeps an unfilled {0} slot in both view names.
        /// </summary>
        private const String sqlGetServices = @"SELECT s.name, i.instance_name, i.host_name FROM gv$services{0} s, gv$instance{0} i WHERE s.inst_id = i.inst_id ORDER BY name, instance_name";

		//##############################

        public static DatabaseAPI GetInstance( DatabaseVersion ver, Boolean UseDbaViews )
        {
            // Every call builds a new instance whose statements are fixed at creation from the
            // given version and DBA view flag.
            DatabaseAPI ret = new DatabaseAPI();
            init_sqlcode(ret,ver,UseDbaViews);
            return( ret );
        }

        /// <summary>
        /// These are set only by init_sqlcode, so they keep the choices made when the instance was
        /// built.
        /// </summary>
        public String SqlGetJobs { get; private set; }
        public String SqlGetJobStatusByName { get; private set; }
        public Boolean SqlGetJobStatusByNameIsDBA { get; private set; }

        public String SqlGetDbLinks { get; private set; }
        public String SqlGetTbs { get; private set; }
        public String SqlGetLastError { get; private set; }
        public String SqlGetJobStatusByHdl { get; private set; }
        public String SqlGetSchemas { get; private set; }
        public String SqlGetUserTables { get; private set; }
        public String SqlGetUserObjects { get; private set; }
        public String SqlGetObjectPartitions { get; private set; }
        public String SqlGetAppEditions { get; private set; }
        public String SqlGetServiceResourceGroups { get; private set; }
        public String SqlGetServices { get; private set; }
        
        private static void init_sqlcode(DatabaseAPI ret, DatabaseVersion ver, Boolean UseDbaViews )
        {
            ret.SqlGetJobs = (UseDbaViews ? sqlGetJobs_DBA : sqlGetJobs_USR);
            // The DBA variant requires both DBA view access and Global.ProfPlusEdition, while
            // SqlGetJobs depends only on DBA view access. The flag tells callers whether the
            // statement expects :p_owner as well as :p_name.
            ret.SqlGetJobStatusByNameIsDBA = UseDbaViews && Global.ProfPlusEdition;
            ret.SqlGetJobStatusByName = ret.SqlGetJobStatusByNameIsDBA ? sqlGetJobStatusByName_DBA : sqlGetJobStatusByName_USR;
			ret.SqlGetDbLinks = sqlGetDbLinks;
			ret.SqlGetTbs = sqlGetTbs;
			ret.SqlGetLastError = Global.PrepPLSQL(Properties.Resources.GetLastError);
			ret.SqlGetSchemas = Global.PrepSQL(Properties.Resources.GetSchemas);
            ret.SqlGetUserTables = Global.PrepSQL(Properties.Resources.GetUserTables);
			ret.SqlGetUserObjects = Global.PrepSQL(UseDbaViews ? Properties.Resources.GetUserObjects_DBA : Properties.Resources.GetUserObjects_USR );
			ret.SqlGetObjectPartitions = Global.PrepSQL(UseDbaViews ? Properties.Resources.GetObjectPartitions_DBA : Properties.Resources.GetObjectPartitions_USR);
			ret.SqlGetServiceResourceGroups = Global.PrepPLSQL(Properties.Resources.GetServiceResourceGroups);
			ret.SqlGetServices = sqlGetServices;
            // Example: compatible 1102 picks the 11.2 job-status block, while 1101 or an unknown
            // version picks the 10.2 block.
            ret.SqlGetJobStatusByHdl = (ver.GE(DatabaseVersion.ORACLE_11_2)
                                         ? Global.PrepPLSQL(Properties.Resources.GetJobStatusByHdl_v1120)
                                         : Global.PrepPLSQL(Properties.Resources.GetJobStatusByHdl_v1020));
            // Below 11.2 or with an unknown version this is null, so callers must check it before
            // use. From 11.2 on it picks dba_editions or all_editions depending on DBA view
            // access.
            ret.SqlGetAppEditions = (ver.GE(DatabaseVersion.ORACLE_11_2) && UseDbaViews
                                         ? sqlGetAppEditions_DBA
                                         : ver.GE(DatabaseVersion.ORACLE_11_2) && !UseDbaViews
                                            ? sqlGetAppEditions_USR
                                            : null );
        }
    };
}
