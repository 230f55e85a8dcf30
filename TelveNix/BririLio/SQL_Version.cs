/*
 * Reads three version numbers from the SHE_Version table over either a SqlClient or an OleDb
 * connection and returns them as a Database.Version. The caller supplies an open connection and
 * keeps ownership of it; only the command and the reader are disposed here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace BririLio {
  class SQL_Version {
    /// <summary>
    /// The private constructor prevents creating instances outside the class, leaving only the
    /// static methods.
    /// </summary>
    private SQL_Version() { }

    public static Database.Version GetVersion(SqlConnection conn) {
      // Joins the table with itself three times to put the DB_1, DB_2 and DB_3 values in one row.
      // If any key is missing, the result is empty, Read's false is ignored and GetInt32 throws to
      // the caller. A duplicated key gives several rows, and only the first is read.
      SqlCommand cmd = new SqlCommand("SELECT v1.nValue, v2.nValue, v3.nValue\r\nFROM SHE_Version v1, SHE_Version v2, SHE_Version v3\r\nWHERE v1.sKey='DB_1' AND v2.sKey='DB_2' AND v3.sKey='DB_3'", conn);
      SqlDataReader sdr = null;

      try {
        sdr = cmd.ExecuteReader();
        Database.Version ret = new Database.Version();
        sdr.Read();
        ret.nDB_1 = sdr.GetInt32(0);
        ret.nDB_2 = sdr.GetInt32(1);
        ret.nDB_3 = sdr.GetInt32(2);
        return ret;
      }
      finally {
        if (sdr != null) {
          sdr.Close();
          sdr.Dispose();
        }
        cmd.Dispose();
      }
    }

    public static Database.Version GetVersion(OleDbConnection conn)
    {
      OleDbCommand cmd = new OleDbCommand("SELECT v1.nValue, v2.nValue, v3.nValue\r\nFROM SHE_Version v1, SHE_Version v2, SHE_Version v3\r\nWHERE v1.sKey='DB_1' AND v2.sKey='DB_2' AND v3.sKey='DB_3'", conn);
      OleDbDataReader sdr = null;

      try {
        sdr = cmd.ExecuteReader();
        Database.Version ret = new Database.Version();
        sdr.Read();
        ret.nDB_1 = sdr.GetInt32(0);
        ret.nDB_2 = sdr.GetInt32(1);
        ret.nDB_3 = sdr.GetInt32(2);
        return ret;
      }
      finally {
        if (sdr != null) {
          sdr.Close();
          sdr.Dispose();
        }
        cmd.Dispose();
      }
    }
  }
}
