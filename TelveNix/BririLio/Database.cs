/*
 * Keeps a small pool of open SQL Server connections and runs single SQL statements on them.
 * GetConnection or GetConnectionSilent hands out a free connection or opens a new one, and records
 * it in usedConnections. ReleaseConnection moves it back to freeConnections, still open for reuse,
 * and Dispose closes the free ones. The Execute methods and GetVersion each borrow a connection,
 * run one command and release it in finally, while the nested DB class holds one from Create until
 * its Dispose. Failures are copied into LastErrorString.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BririLio {
  public sealed class Database {
    private CyveNex.Log objLog;

    private List<SqlConnection> freeConnections = new List<SqlConnection>();
    private List<SqlConnection> usedConnections = new List<SqlConnection>();

    /// <summary>
    /// Set only on failure and never cleared. After a false or null result it holds that call's
    /// message, but a stale message can remain after later successes.
    /// </summary>
    public string LastErrorString = "";
    public string ConnectionString { get; set; }

    public Database(string connectionString, CyveNex.Log log) {
      ConnectionString = connectionString;
      if (log == null) {
        throw new Exception("BririLio.Database: log object is null");
      }
      objLog = log;
    }

    /// <summary>
    /// Puts each value inside double quotes; for example, trusted true and timeout 30 give
    /// "Trusted_Connection=yes" and "connection timeout=30".
    /// </summary>
    public Database(string login, string password, string server, string dbname, bool trusted, int timeout, CyveNex.Log log) {
      String fmt = "user id=\"{0}\";password=\"{1}\";server=\"{2}\";" +
                   "Trusted_Connection={3};database=\"{4}\";connection timeout={5}";
      ConnectionString = String.Format(fmt, login, password, server, trusted ? "yes" : "no", dbname, timeout);
      if (log == null) {
        throw new Exception("BririLio.Database: log object is null");
      }
      objLog = log;
    }

    /// <summary>
    /// Closes the free connections first and only then throws if any connection is still handed
    /// out, so call it after every connection has been released.
    /// </summary>
    public void Dispose() {
      for (int i = 0; i < freeConnections.Count; i++) {
        freeConnections[i].Close();
        freeConnections[i].Dispose();
        freeConnections[i] = null;
      }
      freeConnections.Clear();

      if (usedConnections.Count > 0) {
        objLog.ExceptionLog("BririLio", "Database.cs", "Dispose", "BririLio.Dispose: connection in use", false);
        throw new Exception("BririLio.Dispose: connection in use");
      }
    }

    public SqlConnection GetConnection() {
      SqlConnection tmpConnection = null;

      // Reuses the first free connection as is, without checking its state, so callers must not
      // close a connection they will release.
      if (freeConnections.Count > 0) {
        tmpConnection = freeConnections[0];
        freeConnections.Remove(tmpConnection);
      } else {
        try {
          tmpConnection = new SqlConnection(ConnectionString);
          tmpConnection.Open();
        }
        catch (Exception exc) {
          objLog.ExceptionLog("BririLio", "Database.cs", "GetConnection", exc.Message, true);
          LastErrorString = "Exception: " + exc.Message;
          return null;
        }
      }

      usedConnections.Add(tmpConnection);
      return tmpConnection;
    }

    /// <summary>
    /// Same as GetConnection except that the failure is logged with the show flag false; the log
    /// entry still names GetConnection.
    /// </summary>
    public SqlConnection GetConnectionSilent() {
      SqlConnection tmpConnection = null;

      if (freeConnections.Count > 0) {
        tmpConnection = freeConnections[0];
        freeConnections.Remove(tmpConnection);
      } else {
        try {
          tmpConnection = new SqlConnection(ConnectionString);
          tmpConnection.Open();
        }
        catch (Exception exc) {
          objLog.ExceptionLog("BririLio", "Database.cs", "GetConnection", exc.Message, false);
          LastErrorString = "Exception: " + exc.Message;
          return null;
        }
      }

      usedConnections.Add(tmpConnection);
      return tmpConnection;
    }

    /// <summary>
    /// Takes the connection back even if it did not come from this pool; null is ignored. Releasing
    /// the same connection twice adds it to the free list twice, so two later callers could receive
    /// the same object. Release each connection once.
    /// </summary>
    public void ReleaseConnection(SqlConnection connection) {
      usedConnections.Remove(connection);
      if (connection != null) {
        freeConnections.Add(connection);
      }
    }

    public string GetLastError() {
      return LastErrorString;
    }

    /// <summary>
    /// Holds the numbers read by GetVersion; -1 marks a value that was never filled.
    /// </summary>
    public class Version {
      public int nDB_1 = -1;
      public int nDB_2 = -1;
      public int nDB_3 = -1;
    }

    /// <summary>
    /// Uses GetConnection, so a failure to connect is logged with the show flag true. Query errors
    /// from SQL_Version are logged the same way, and both cases return null.
    /// </summary>
    public Version GetVersion() {
      SqlConnection conn = GetConnection();
      if (conn == null) {
        return null;
      }

      try {
        return SQL_Version.GetVersion(conn);
      }
      catch (System.Exception excp) {
        objLog.ExceptionLog("BririLio", "Database.cs", "GetVersion", excp.Message, true);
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
    /// Base for objects that keep one pooled connection across several operations; call Create once
    /// before use and Dispose once afterwards. A second Create without Dispose leaves the first
    /// connection in usedConnections, which makes Database.Dispose throw. Dispose does not clear
    /// conn, so calling it twice adds the connection to the free list twice.
    /// </summary>
    public class DB {
      protected Database databaseObj;
      protected CyveNex.Log log;
      protected SqlConnection conn;

      public string szError = "";
      public DB(Database db, CyveNex.Log lg)
      {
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
    /// Doubles each single quote so the value can sit between quotes in SQL text, and null becomes
    /// "". Example: O'Neil becomes O''Neil.
    /// </summary>
    public static string SqlString(string s) {    // paranoic fix for SQL-injection
      if (s == null) s = "";
      return s.Replace("'", "''");
    }

    /// <summary>
    /// The boxed result is unboxed straight to int, so a NULL, a missing row or any other column
    /// type throws. That returns false and leaves result unchanged. Errors here only go to
    /// LastErrorString and are not logged.
    /// </summary>
    public bool ExecuteScalar_Int32(string sql, ref int result) {
      SqlConnection conn = GetConnectionSilent();
      if (conn == null) {
        return false;
      }

      SqlCommand cmd = new SqlCommand(sql, conn);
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
    /// With no rows ExecuteScalar returns null, which is stored in result and the method returns
    /// true. A NULL value (DBNull) or a non-string column fails the cast and returns false.
    /// </summary>
    public bool ExecuteScalar_Str(string sql, ref string result) {
      SqlConnection conn = GetConnectionSilent();
      if (conn == null) {
        return false;
      }

      SqlCommand cmd = new SqlCommand(sql, conn);
      try {
        result = (string) cmd.ExecuteScalar();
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
    /// The affected-row count is discarded; true only means the statement ran without an exception.
    /// </summary>
    public bool ExecuteNonQuery(string sql)
    {
      SqlConnection conn = GetConnectionSilent();
      if (conn == null) {
        return false;
      }

      SqlCommand cmd = new SqlCommand(sql, conn);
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
