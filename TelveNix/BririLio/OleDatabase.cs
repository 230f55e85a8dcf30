/*
 * Pools OleDb connections and runs single SQL statements on them, using the same scheme as
 * Database. GetConnection or GetConnectionSilent moves a connection from freeConnections to
 * usedConnections, and ReleaseConnection moves it back, still open. Dispose closes the free
 * connections and throws if any are still out. The three Execute methods and GetVersion each
 * borrow one connection and release it in finally, and the nested DB class holds one from Create
 * to Dispose. Failures set LastErrorString, and the connection methods and GetVersion also log
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace BririLio {
  public sealed class OleDatabase {
    private CyveNex.Log objLog;

    private List<OleDbConnection> freeConnections = new List<OleDbConnection>();
    private List<OleDbConnection> usedConnections = new List<OleDbConnection>();

    /// <summary>
    /// Unlike in Database, the connection string cannot be read or changed after construction.
    /// </summary>
    private string ConnectionString = "";

    public string LastErrorString = "";

    public OleDatabase(string connectionString, CyveNex.Log log) {
      ConnectionString = connectionString;
      if (log == null) {
        throw new Exception("BririLio.OleDatabase: log object is null");
      }
      objLog = log;
    }

    /// <summary>
    /// Builds a connection string for the ACE OLEDB 12.0 provider, inserting the file path and
    /// database password as given.
    /// </summary>
    public OleDatabase(string dataSource, string password, CyveNex.Log log) {
      string fmt = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Jet OLEDB:Database Password={1};";
      ConnectionString = String.Format(fmt, dataSource, password);
      if (log == null) {
        throw new Exception("BririLio.OleDatabase: log object is null");
      }
      objLog = log;
    }

    /// <summary>
    /// Free connections are closed before the in-use check, so even when this throws the free list
    /// is left empty.
    /// </summary>
    public void Dispose() {
      for (int i = 0; i < freeConnections.Count; i++) {
        freeConnections[i].Close();
        freeConnections[i].Dispose();
        freeConnections[i] = null;
      }
      freeConnections.Clear();

      if (usedConnections.Count > 0) {
        objLog.ExceptionLog("BririLio", "OleDatabase.cs", "Dispose", "BririLio.Dispose: connection in use", false);
        throw new Exception("BririLio.Dispose: connection in use");
      }
    }

    public OleDbConnection GetConnection() {
      OleDbConnection tmpConnection = null;

      // A reused connection is returned without a state check, so a released connection must still
      // be open.
      if (freeConnections.Count > 0) {
        tmpConnection = freeConnections[0];
        freeConnections.Remove(tmpConnection);
      } else {
        try {
          tmpConnection = new OleDbConnection(ConnectionString);
          tmpConnection.Open();
        }
        catch (Exception exc) {
          objLog.ExceptionLog("BririLio", "OleDatabase.cs", "GetConnection", exc.Message, true);
          LastErrorString = "Exception: " + exc.Message;
          return null;
        }
      }

      usedConnections.Add(tmpConnection);
      return tmpConnection;
    }

    /// <summary>
    /// Differs from GetConnection only in logging with the show flag false.
    /// </summary>
    public OleDbConnection GetConnectionSilent() {
      OleDbConnection tmpConnection = null;

      if (freeConnections.Count > 0) {
        tmpConnection = freeConnections[0];
        freeConnections.Remove(tmpConnection);
      } else {
        try {
          tmpConnection = new OleDbConnection(ConnectionString);
          tmpConnection.Open();
        }
        catch (Exception exc) {
          objLog.ExceptionLog("BririLio", "OleDatabase.cs", "GetConnection", exc.Message, false);
          LastErrorString = "Exception: " + exc.Message;
          return null;
        }
      }

      usedConnections.Add(tmpConnection);
      return tmpConnection;
    }

    /// <summary>
    /// Removing a connection that is not in usedConnections does nothing, yet the connection is
    /// still added to the free list. A double release puts it there twice.
    /// </summary>
    public void ReleaseConnection(OleDbConnection connection) {
      usedConnections.Remove(connection);
      if (connection != null) {
        freeConnections.Add(connection);
      }
    }

    public string GetLastError() {
      return LastErrorString;
    }

    /// <summary>
    /// Returns Database.Version, filled by the OleDb overload of SQL_Version.GetVersion. Null means
    /// either connecting or the query failed, with the message in LastErrorString.
    /// </summary>
    public Database.Version GetVersion() {
      OleDbConnection conn = GetConnection();
      if (conn == null) {
        return null;
      }

      try {
        return SQL_Version.GetVersion(conn);
      }
      catch (System.Exception excp) {
        objLog.ExceptionLog("BririLio", "OleDatabase.cs", "GetVersion", excp.Message, true);
        LastErrorString = "Exception: " + excp.Message;
        return null;
      }
      finally {
        if (conn != null) {
          ReleaseConnection(conn);
        }
      }
    }

    /// <summary>
    /// Pair each Create with exactly one Dispose. Dispose does not clear conn, so a repeated call
    /// releases the same connection again.
    /// </summary>
    public class DB {
      protected OleDatabase databaseObj;
      protected CyveNex.Log log;
      protected OleDbConnection conn;

      public string szError = "";
      public DB(OleDatabase db, CyveNex.Log lg) {
        databaseObj = db;
        log = lg;
      }

      public bool Create() {
        conn = databaseObj.GetConnection();
        if (conn == null) {
          szError = databaseObj.GetLastError();
          return false;
        }

        return true;
      }

      public void Dispose() {
        if (conn != null) {
          databaseObj.ReleaseConnection(conn);
        }
      }
    }

    /// <summary>
    /// The (int) unboxing succeeds only when the provider returns an Int32. Null, DBNull or any
    /// other numeric type throws, gives false and leaves result as it was.
    /// </summary>
    public bool ExecuteScalar_Int32(string sql, ref int result) {
      OleDbConnection conn = GetConnectionSilent();
      if (conn == null) {
        return false;
      }

      OleDbCommand cmd = new OleDbCommand(sql, conn);
      try {
        result = (int)cmd.ExecuteScalar();
        return true;
      }
      catch (System.Exception excp) {
        LastErrorString = "Exception: " + excp.Message;
        return false;
      }
      finally {
        if (cmd != null) cmd.Dispose();
        ReleaseConnection(conn);
      }
    }

    /// <summary>
    /// A query with no rows returns true with result set to null; DBNull or a non-string value
    /// fails the cast and returns false.
    /// </summary>
    public bool ExecuteScalar_Str(string sql, ref string result) {
      OleDbConnection conn = GetConnectionSilent();
      if (conn == null) {
        return false;
      }

      OleDbCommand cmd = new OleDbCommand(sql, conn);
      try {
        result = (string)cmd.ExecuteScalar();
        return true;
      }
      catch (System.Exception excp) {
        LastErrorString = "Exception: " + excp.Message;
        return false;
      }
      finally {
        if (cmd != null) cmd.Dispose();
        ReleaseConnection(conn);
      }
    }

    /// <summary>
    /// Rows affected are ignored; failures are stored in LastErrorString but not logged.
    /// </summary>
    public bool ExecuteNonQuery(string sql) {
      OleDbConnection conn = GetConnectionSilent();
      if (conn == null) {
        return false;
      }

      OleDbCommand cmd = new OleDbCommand(sql, conn);
      try {
        cmd.ExecuteNonQuery();
        return true;
      }
      catch (System.Exception excp) {
        LastErrorString = "Exception: " + excp.Message;
        return false;
      }
      finally {
        if (cmd != null) cmd.Dispose();
        ReleaseConnection(conn);
      }
    }
  }
}
