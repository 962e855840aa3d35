// TEMPORARY skeleton: replaced by the real stand-in.
namespace Devart.Data.Oracle {
  public class OracleConnection : System.IDisposable { public void Dispose(){} }
  public class OracleCommand : System.IDisposable { public void Dispose(){} }
  public class OracleDataReader : System.IDisposable { public void Dispose(){} }
  public class OracleHome {}
  public class OracleParameter {}
  public class OracleParameterCollection {}
  public class OracleException : System.Exception {}
  public enum OracleDbType { Number, VarChar, Varchar, Clob, Integer, Raw }
  public enum OracleConnectMode { Default, SysDba }
}
