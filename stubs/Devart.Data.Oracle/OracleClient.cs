// Stand-in for the Devart dotConnect Oracle client (Devart.Data.Oracle), written for the BelviRo
// project: the connection, command, parameter, reader and exception types with the members the
// program calls. They talk to the in-process server stand-in (Server.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Devart.Data.Oracle
{
    /// <summary>
    /// Client classes that pass work to a session obtained from ServerDatabase.Get(Server).Logon
    /// when the connection opens. OracleCommand.Run sends a stored-procedure name or a
    /// BEGIN/DECLARE block to OraSql.BlockRoutine and then to Routines.Call; anything else goes to
    /// OraSql.Statement. The Cancel event is live only during a routine call. A reader holds every
    /// row of the result at once.
    /// </summary>
    public enum OracleDbType { Number, VarChar, Varchar, Clob, Integer, Raw }

    public enum OracleConnectMode { Default, SysDba }

    /// <summary> An Oracle client home; null means the default one. </summary>
    public sealed class OracleHome
    {
    }

    /// <summary> An Oracle error: the message starts "ORA-nnnnn:", Code is nnnnn. </summary>
    public sealed class OracleException : DbException
    {
        public int Code { get; private set; }

        internal OracleException(int code, string message) : base(message)
        {
            Code = code;
        }
    }

    public sealed class OracleConnection : IDisposable
    {
        public string UserId { get; set; }
        public string Password { get; set; }
        /// <summary> The server (TNS) name. </summary>
        public string Server { get; set; }
        public OracleConnectMode ConnectMode { get; set; }
        public OracleHome Home { get; set; }

        internal ServerSession Session;

        public ConnectionState State { get { return Session == null ? ConnectionState.Closed : ConnectionState.Open; } }

        public void Open()
        {
            if (Session != null)
                throw new InvalidOperationException("Connection is already open.");
            Session = ServerDatabase.Get(Server).Logon(UserId, Password, ConnectMode == OracleConnectMode.SysDba);
        }

        public void Close()
        {
            if (Session != null)
                Session.End();
            Session = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary> e.g. 11.2.0.3.0 </summary>
        public string ServerVersion
        {
            get
            {
                if (Session == null)
                    throw new InvalidOperationException("Connection is not opened.");
                return Session.Database.Version;
            }
        }

        public string Database { get { return Session != null ? Session.Database.Name : Server; } }
    }

    public sealed class OracleParameter
    {
        public string ParameterName { get; set; }
        public OracleDbType OracleDbType { get; set; }
        public ParameterDirection Direction { get; set; }
        /// <summary> Largest length of a text out value; for a Raw input, the number of bytes sent. </summary>
        public int Size { get; set; }
        public object Value { get; set; }

        /// <summary> Takes and gives values as they are (results of package functions called from SQL). </summary>
        internal bool Untyped;

        public OracleParameter()
        {
            Direction = ParameterDirection.Input;
        }

        /// <summary> The value as the server sees it: null for NULL (and for ''), numbers as decimal. </summary>
        internal object InValue()
        {
            object v = Value;
            if (v == null || v is DBNull)
                return null;
            if (Untyped)
                return v;
            switch (OracleDbType)
            {
                case OracleDbType.Number:
                case OracleDbType.Integer:
                    if (v is string)
                        return ((string)v).Trim().Length == 0 ? null : (object)decimal.Parse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture);
                    return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                case OracleDbType.Raw:
                    byte[] b = v as byte[];
                    if (b != null && Size > 0 && Size < b.Length)
                        b = b.Take(Size).ToArray();
                    return b;
                default:
                    string s = Convert.ToString(v, CultureInfo.InvariantCulture);
                    return s.Length == 0 ? null : s;
            }
        }

        /// <summary> Sets an out value, typed as the parameter's OracleDbType. </summary>
        internal void SetOut(object v)
        {
            if (v == null || v is DBNull || (v is string && ((string)v).Length == 0 && !Untyped))
                Value = DBNull.Value;
            else if (Untyped)
                Value = v;
            else if (OracleDbType == OracleDbType.Number)
                Value = Convert.ToDecimal(v, CultureInfo.InvariantCulture);
            else if (OracleDbType == OracleDbType.Integer)
                Value = Convert.ToInt32(v, CultureInfo.InvariantCulture);
            else if (OracleDbType == OracleDbType.Raw)
                Value = (byte[])v;
            else
            {
                string s = Convert.ToString(v, CultureInfo.InvariantCulture);
                if (OracleDbType != OracleDbType.Clob && Size > 0 && s.Length > Size)
                    throw Ora.Error(6502, "PL/SQL: numeric or value error: character string buffer too small");
                Value = s;
            }
        }
    }

    public sealed class OracleParameterCollection : IEnumerable<OracleParameter>
    {
        readonly List<OracleParameter> list = new List<OracleParameter>();

        public OracleParameter Add(string name, OracleDbType type)
        {
            return Add(new OracleParameter { ParameterName = name, OracleDbType = type });
        }

        public OracleParameter Add(string name, OracleDbType type, int size)
        {
            return Add(new OracleParameter { ParameterName = name, OracleDbType = type, Size = size });
        }

        internal OracleParameter Add(OracleParameter p)
        {
            list.Add(p);
            return p;
        }

        public int Count { get { return list.Count; } }

        public OracleParameter this[int index] { get { return list[index]; } }

        public OracleParameter this[string name]
        {
            get
            {
                foreach (OracleParameter p in list)
                    if (string.Equals((p.ParameterName ?? string.Empty).TrimStart(':'), name.TrimStart(':'), StringComparison.OrdinalIgnoreCase))
                        return p;
                throw new IndexOutOfRangeException("Parameter '" + name + "' not found.");
            }
        }

        public void Clear()
        {
            list.Clear();
        }

        public IEnumerator<OracleParameter> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public sealed class OracleCommand : IDisposable
    {
        public OracleCommand() : this(null, null) { }
        public OracleCommand(string commandText) : this(commandText, null) { }
        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
            CommandType = CommandType.Text;
            Parameters = new OracleParameterCollection();
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OracleConnection Connection { get; set; }
        /// <summary> Rows per round trip; the in-process server reads all rows at once. </summary>
        public int FetchSize { get; set; }
        public OracleParameterCollection Parameters { get; private set; }

        volatile ManualResetEvent cancel;

        public OracleDataReader ExecuteReader()
        {
            return new OracleDataReader(Run() ?? new ResultSet());
        }

        /// <summary> First column of the first row; null when there is no row. </summary>
        public object ExecuteScalar()
        {
            ResultSet rs = Run();
            return rs == null || rs.Rows.Count == 0 ? null : rs.Rows[0][0];
        }

        public int ExecuteNonQuery()
        {
            Run();
            return -1;
        }

        /// <summary> From another thread: a routine running for this command ends with ORA-01013. </summary>
        public void Cancel()
        {
            ManualResetEvent e = cancel;
            if (e != null)
                e.Set();
        }

        public void Dispose()
        {
        }

        ResultSet Run()
        {
            ServerSession session = Connection == null ? null : Connection.Session;
            if (session == null)
                throw new InvalidOperationException("Connection is not opened.");
            string text = (CommandText ?? string.Empty).Trim();
            if (CommandType == CommandType.StoredProcedure)
            {
                Action<RoutineCall> h;
                List<string> args;
                string name = OraSql.BlockRoutine(text + "()", session, out h, out args);
                Call(session, name, h, null);
                return null;
            }
            // Only the very first token is checked. A block that opens with a comment therefore
            // starts with a Space token, is treated as a statement and fails with ORA-00900,
            // whereas Oracle would skip the comment and run the block.
            OraSql.Token first = OraSql.Tokenize(text, false).FirstOrDefault();
            string word = first.Text == null ? string.Empty : first.Text.ToLowerInvariant();
            if (word == "begin" || word == "declare")
            {
                Action<RoutineCall> h;
                List<string> args;
                string name = OraSql.BlockRoutine(text, session, out h, out args);
                Call(session, name, h, args);
                return null;
            }
            return OraSql.Statement(text, session, Parameters);
        }

        void Call(ServerSession session, string name, Action<RoutineCall> handler, List<string> siteArgs)
        {
            ManualResetEvent e = new ManualResetEvent(false);
            cancel = e;
            try { Routines.Call(session, name, handler, Parameters, siteArgs, e); }
            finally { cancel = null; }
        }
    }

    /// <summary> Rows of a query; numbers are decimal. </summary>
    public sealed class OracleDataReader : IDisposable
    {
        readonly ResultSet rs;
        int row = -1;
        bool closed;

        internal OracleDataReader(ResultSet rs)
        {
            this.rs = rs;
        }

        public bool Read()
        {
            if (closed)
                throw new InvalidOperationException("Reader is closed.");
            return ++row < rs.Rows.Count;
        }

        object Cell(int i)
        {
            if (closed || row < 0 || row >= rs.Rows.Count)
                throw new InvalidOperationException("No data exists for the row.");
            return rs.Rows[row][i];
        }

        public string GetString(int i)
        {
            object v = Cell(i);
            if (v is DBNull)
                throw new InvalidCastException("Data is Null.");
            return v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public int GetInt32(int i) { return Convert.ToInt32(Cell(i), CultureInfo.InvariantCulture); }
        public decimal GetDecimal(int i) { return Convert.ToDecimal(Cell(i), CultureInfo.InvariantCulture); }
        public bool IsDBNull(int i) { return Cell(i) is DBNull; }

        public void Close()
        {
            closed = true;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
