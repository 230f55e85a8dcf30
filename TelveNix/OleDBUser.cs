/*
 * Loads, creates and edits user rows and their group links through the inherited OLE DB connection
 * conn, and checks credentials at login. Create and update run in a transaction that also rewrites
 * the user's SHE_Link_UserGroup rows through AddUserToGroup, which runs under that same
 * transaction. State 1 is the only state that can log in and is always part of LoadUsers results;
 * ExistLogin ignores rows in state 2. Failures are logged and their message kept in szError for
 * GetLastError. Most methods then return false, ExistLogin returns true and LoginUser returns 2.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;

namespace TelveNix
{
    internal class OleDBUser : BririLio.OleDatabase.DB, IDBUser
    {
        public OleDBUser(BririLio.OleDatabase db, CyveNex.Log lg)
            : base(db, lg) { }

        /// <summary>
        /// Returns the message of the most recent failure. A later successful call does not reset
        /// it, so it can be stale.
        /// </summary>
        public string GetLastError()
        {
            return szError;
        }

        /// <summary>
        /// Appends users to usrLst. Active users (State 1) are always included; inactive (0) and
        /// deleted (2) users are included only when requested.
        /// </summary>
        public bool LoadUsers(ref List<User> usrLst, bool getInactive, bool getDeleted)
        {
            string sql = "SELECT u.ID, u.Login, u.FirstName, u.LastName, u.Phone, u.Email, u.State, us.Name\r\n" +
                "FROM SHE_Users u INNER JOIN SHE_UserState us ON u.State=us.ID WHERE u.State=1";
            // The extra states are joined with OR onto a WHERE that has no other condition; both
            // flags set gives "WHERE u.State=1 OR u.State=0 OR u.State=2". Adding an AND condition
            // would need the OR terms parenthesised.
            if (getInactive)
                sql += " OR u.State=0";
            if (getDeleted)
                sql += " OR u.State=2";

            OleDbCommand comm = new OleDbCommand(sql, conn);
            OleDbDataReader dr = null;

            try
            {
                dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    User usr = new User();
                    usr.ID = dr.GetInt32(0);
                    usr.Login = dr.GetString(1);
                    usr.FirstName = dr.GetString(2);
                    usr.LastName = dr.GetString(3);
                    // A NULL Phone or Email leaves the User default of "", so string code working
                    // on these fields never sees null.
                    if (!dr.IsDBNull(4))
                        usr.Phone = dr.GetString(4);
                    if (!dr.IsDBNull(5))
                        usr.Email = dr.GetString(5);
                    // State is read as a 16-bit integer and widened into the int field.
                    usr.State = dr.GetInt16(6);
                    usr.StateName = dr.GetString(7);
                    usrLst.Add(usr);
                }

                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBUser.cs", "LoadUsers",
                    sql + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                comm.Dispose();
            }
        }

        /// <summary>
        /// Appends the IDs of the groups usr belongs to onto usr.groupsIDs without clearing it
        /// first.
        /// </summary>
        public bool GetGroupIDsForUser(ref User usr)
        {
            string sql = "SELECT ID_Group FROM SHE_Link_UserGroup WHERE ID_User=" + usr.ID.ToString();
            OleDbCommand comm = new OleDbCommand(sql, conn);
            OleDbDataReader dr = null;

            try
            {
                dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    usr.groupsIDs.Add(dr.GetInt32(0));
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBUser.cs", "GetGroupIDsForUser",
                    sql + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                comm.Dispose();
            }
        }

        /// <summary>
        /// True when a user with another ID and not in state 2 already has this login. ignoreId
        /// excludes the user being edited; a value matching no row, such as the -1 of a new User,
        /// checks against everyone. A failed query also returns true, so the login is then treated
        /// as taken.
        /// </summary>
        public bool ExistLogin(string login, int ignoreId)
        {
            string sql = "SELECT Count(ID) FROM SHE_Users WHERE Login=? AND ID<>{0} AND State<>2";
            sql = string.Format(sql, ignoreId);
            OleDbCommand comm = new OleDbCommand(sql, conn);
            comm.Parameters.AddWithValue("@Login", login);

            try
            {
                return ((int)comm.ExecuteScalar() == 0 ? false : true);
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBUser.cs", "ExistLogin",
                    sql + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return true;
            }
            finally
            {
                comm.Dispose();
            }
        }

        /// <summary>
        /// Inserts one link row per group ID under the caller's transaction and leaves commit or
        /// rollback to the caller. An empty list returns true.
        /// </summary>
        private bool AddUserToGroup(int usrId, List<int> groups, OleDbTransaction tran)
        {
            string sql = "INSERT INTO SHE_Link_UserGroup (ID_User, ID_Group) VALUES ({0}, {1})";

            OleDbCommand comm = new OleDbCommand();
            comm.Connection = conn;
            // A command on a connection with a pending local transaction must carry that
            // transaction, or it throws.
            comm.Transaction = tran;
            try
            {
                foreach (int g in groups)
                {
                    comm.CommandText = string.Format(sql, usrId, g);
                    comm.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBUser.cs", "AddUserToGroup",
                    sql + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                comm.Dispose();
            }
        }

        public bool InsertUser(ref User usr)
        {
            string sqlChk = "SELECT COUNT(ID) FROM SHE_Users WHERE Login=?";
            string sqlMain = "INSERT INTO SHE_Users (Login, [Password], FirstName, LastName, Phone, Email) " +
                "VALUES (?, ?, ?, ?, ?, ?)";
            string sqlID = "SELECT @@IDENTITY";
            string sqlState = "SELECT Name FROM SHE_UserState WHERE ID=1";

            OleDbCommand comm = new OleDbCommand();
            OleDbTransaction tran = conn.BeginTransaction();
            comm.Connection = conn;
            comm.Transaction = tran;

            try
            {
                // This count includes every row with the login, state 2 too, unlike ExistLogin. A
                // match rolls back and returns false with its own message in szError.
                comm.CommandText = sqlChk;
                comm.Parameters.AddWithValue("@Login", usr.Login);
                int exist = (int)comm.ExecuteScalar();
                comm.Parameters.Clear();
                if (exist != 0)
                {
                    tran.Rollback();
                    log.ErrorLog("TelveNix", "OleDBUser.cs", "InsertUser",
                        "Błąd! Login nie jest unikalny: " + usr.Login);
                    szError = "Login nie jest unikalny";
                    return false;
                }

                // OLE DB binds ? placeholders by position, not by name, so these calls must stay
                // in the column order of sqlMain.
                comm.CommandText = sqlMain;
                comm.Parameters.AddWithValue("@Login", usr.Login);
                comm.Parameters.AddWithValue("@Password", usr.Password);
                comm.Parameters.AddWithValue("@FirstName", usr.FirstName);
                comm.Parameters.AddWithValue("@LastName", usr.LastName);
                comm.Parameters.AddWithValue("@Phone", usr.Phone);
                comm.Parameters.AddWithValue("@Email", usr.Email);
                comm.ExecuteNonQuery();
                comm.Parameters.Clear();
                // @@IDENTITY is read right after the user insert and before AddUserToGroup adds
                // link rows, since it reports the last identity generated on this connection.
                comm.CommandText = sqlID;
                usr.ID = (int)comm.ExecuteScalar();
                // State is not in the INSERT column list. StateName is taken from the state row
                // with ID 1, and usr.State is left unchanged.
                comm.CommandText = sqlState;
                usr.StateName = (string)comm.ExecuteScalar();

                if (AddUserToGroup(usr.ID, usr.groupsIDs, tran))
                {
                    tran.Commit();
                    return true;
                }
                else
                {
                    tran.Rollback();
                    return false;
                }
            }
            catch (Exception ex)
            {
                tran.Rollback();
                log.ExceptionLog("TelveNix", "OleDBUser.cs", "InsertUser",
                    comm.CommandText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                comm.Dispose();
            }

        }

        /// <summary>
        /// Updates the user's fields, and the password only when usr.Password is non-empty, then
        /// replaces all group links from usr.groupsIDs, all in one transaction.
        /// </summary>
        public bool UpdateUser(User usr)
        {
            string sqlMain;
            // An empty Password keeps the stored one: the column is left out of the SET list and
            // no parameter is added for it.
            if (usr.Password.Length == 0)
            {
                sqlMain = "UPDATE SHE_Users SET Login=?, FirstName=?, LastName=?, " +
                    "Phone=?, Email=? WHERE ID={0}";
                sqlMain = string.Format(sqlMain, usr.ID);
            }
            else
            {
                sqlMain = "UPDATE SHE_Users SET Login=?, FirstName=?, LastName=?, " +
                    "Phone=?, Email=?, [Password]=? WHERE ID={0}";
                sqlMain = string.Format(sqlMain, usr.ID);
            }

            OleDbCommand comm = new OleDbCommand();
            OleDbTransaction tran = conn.BeginTransaction();
            comm.Connection = conn;
            comm.Transaction = tran;

            try
            {
                comm.CommandText = sqlMain;
                comm.Parameters.AddWithValue("@Login", usr.Login);
                comm.Parameters.AddWithValue("@FirstName", usr.FirstName);
                comm.Parameters.AddWithValue("@LastName", usr.LastName);
                comm.Parameters.AddWithValue("@Phone", usr.Phone);
                comm.Parameters.AddWithValue("@Email", usr.Email);
                // [Password]=? is the last placeholder in its statement, so its parameter must be
                // added last.
                if (usr.Password.Length != 0)
                    comm.Parameters.AddWithValue("@Password", usr.Password);
                comm.ExecuteNonQuery();
                comm.Parameters.Clear();

                // Deleting every link and re-inserting usr.groupsIDs replaces the membership set;
                // an empty list leaves the user in no group.
                sqlMain = "DELETE FROM SHE_Link_UserGroup WHERE ID_User=" + usr.ID.ToString();
                comm.CommandText = sqlMain;
                comm.ExecuteNonQuery();
                if (AddUserToGroup(usr.ID, usr.groupsIDs, tran))
                {
                    tran.Commit();
                    return true;
                }
                else
                {
                    tran.Rollback();
                    return false;
                }
            }
            catch (Exception ex)
            {
                tran.Rollback();
                log.ExceptionLog("TelveNix", "OleDBUser.cs", "UpdateUser",
                    sqlMain + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                comm.Dispose();
            }
        }

        /// <summary>
        /// Runs a single UPDATE without a transaction and stores the password exactly as passed. An
        /// ID matching no row changes nothing and still returns true.
        /// </summary>
        public bool ChangeUserPassword(int ID, string password)
        {
            string sql = string.Format("UPDATE SHE_Users SET [Password]=? WHERE ID={0}", ID);
            OleDbCommand comm = new OleDbCommand(sql, conn);
            comm.Parameters.AddWithValue("@Password", password);

            try
            {
                comm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBUser.cs", "ChangeUserPassword",
                    sql + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                comm.Dispose();
            }
        }

        /// <summary>
        /// Sets the state and reads its name in one transaction. Only usr.StateName is refreshed;
        /// usr.State is left for the caller to set.
        /// </summary>
        public bool ChangeUserState(ref User usr, int state)
        {
            string sql = "UPDATE SHE_Users SET State={0} WHERE ID={1}";
            string sqlSt = "SELECT Name FROM SHE_UserState WHERE ID={0}";
            sql = string.Format(sql, state, usr.ID);
            sqlSt = string.Format(sqlSt, state);

            OleDbCommand comm = new OleDbCommand();
            OleDbTransaction tran = conn.BeginTransaction();
            comm.Connection = conn;
            comm.Transaction = tran;

            try
            {
                comm.CommandText = sql;
                comm.ExecuteNonQuery();
                comm.CommandText = sqlSt;
                usr.StateName = (string)comm.ExecuteScalar();
                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                log.ExceptionLog("TelveNix", "OleDBUser.cs", "ChangeUserState",
                    comm.CommandText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                comm.Dispose();
            }
        }

        /// <summary>
        /// Returns 0 when an active user (State 1) matches the login and password and their right
        /// codes load. It returns 1 when no such row exists, and 2 on any error, including a
        /// failure in LoadRightCodes. usr is replaced only once a row matches.
        /// </summary>
        public int LoginUser(ref UserEx usr, string login, string password)
        {
            string sql = "SELECT ID, Login, FirstName, LastName, Phone, Email FROM SHE_Users " +
                "WHERE Login=? AND [Password]=? AND State=1";
            OleDbCommand comm = new OleDbCommand(sql, conn);
            comm.Parameters.AddWithValue("@Login", login);
            comm.Parameters.AddWithValue("@Password", password);
            OleDbDataReader dr = null;

            try
            {
                dr = comm.ExecuteReader();
                if (!dr.Read())
                    return 1;

                usr = new UserEx();
                usr.ID = dr.GetInt32(0);
                usr.Login = dr.GetString(1);
                usr.FirstName = dr.GetString(2);
                usr.LastName = dr.GetString(3);
                if (!dr.IsDBNull(4))
                    usr.Phone = dr.GetString(4);
                if (!dr.IsDBNull(5))
                    usr.Email = dr.GetString(5);
                // The reader is closed before LoadRightCodes opens its own reader on the same
                // connection; the second Close in finally is harmless on a closed reader.
                dr.Close();
                if (!LoadRightCodes(ref usr))
                    return 2;

                return 0;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBUser.cs", "LoginUser",
                    sql + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return 2;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                comm.Dispose();
            }
        }

        /// <summary>
        /// Appends each RightCode the view returns for usr.ID onto rightList, which HasRight and
        /// HasOneRightOf then search.
        /// </summary>
        private bool LoadRightCodes(ref UserEx usr)
        {
            string sql = "SELECT RightCode FROM SHEV_UserRights WHERE ID_User={0}";
            sql = string.Format(sql, usr.ID);
            OleDbCommand comm = new OleDbCommand(sql, conn);
            OleDbDataReader dr = null;

            try
            {
                dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    usr.rightList.Add(dr.GetString(0));
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBUser.cs", "LoadRightCodes",
                    sql + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                comm.Dispose();
            }
        }
    }
}
