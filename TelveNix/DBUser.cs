/*
 * Loads, creates, edits and authenticates application users in SQL Server over the inherited
 * connection conn, and manages their group links. Failures are logged and their message kept in
 * szError, which GetLastError returns. Most methods report failure with false, but ExistLogin
 * returns true on failure and LoginUser returns a numeric code. InsertUser and UpdateUser write
 * the user row and then, on the same transaction, call AddUserToGroup for groupsIDs, so the row
 * and its links commit together. LoginUser reads the matching active user, closes that reader, and
 * only then lets LoadRightCodes query the user's right codes.
 */
using BririLio;
using CyveNex;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace TelveNix
{
    class DBUser : Database.DB, IDBUser
    {
        public DBUser(Database db, Log lg) : 
            base(db, lg)
        {
        }

        /// <summary>
        /// Returns the message of the latest failure recorded by this object; no method shown here
        /// clears it after a later success.
        /// </summary>
        public string GetLastError()
        {
            return szError;
        }

        /// <summary>
        /// Appends users to usrLst together with their state name from SHE_UserState. The base
        /// filter returns state 1; getInactive adds state 0 and getDeleted adds state 2 with OR,
        /// e.g. false/true gives WHERE u.State=1 OR u.State=2.
        /// </summary>
        public bool LoadUsers(ref List<User> usrLst, bool getInactive, bool getDeleted)
        {
            // IsNull turns NULL phone and email into empty strings so GetString does not throw on
            // them. Login and names have no such guard and must be non-NULL.
            string sqlText = 
@"SELECT u.ID, u.Login, u.FirstName, u.LastName, IsNull(u.Phone, ''), IsNull(u.Email, ''), u.State, us.Name
FROM SHE_Users u INNER JOIN SHE_UserState us ON u.State=us.ID WHERE u.State=1";

            if(getInactive)
                sqlText += " OR u.State=0";
            if(getDeleted)
                sqlText += " OR u.State=2";

            SqlCommand cmd = new SqlCommand(sqlText, conn);
            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    User usr = new User();

                    usr.ID = reader.GetInt32(0);
                    usr.Login = reader.GetString(1);
                    usr.FirstName = reader.GetString(2);
                    usr.LastName = reader.GetString(3);
                    usr.Phone = reader.GetString(4);
                    usr.Email = reader.GetString(5);
                    // GetInt16 requires State to be a 16-bit integer column; any other type
                    // throws, and the method returns false.
                    usr.State = reader.GetInt16(6);
                    usr.StateName = reader.GetString(7);
                    usrLst.Add(usr);
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBUser.cs", "LoadUsers", sqlText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                if(reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }

                cmd.Dispose();
            }
        }

        /// <summary>
        /// Appends the ID of every group linked to usr.ID to usr.groupsIDs, keeping entries already
        /// there.
        /// </summary>
        public bool GetGroupIDsForUser(ref User usr)
        {
            string sqlText = "SELECT ID_Group FROM SHE_Link_UserGroup WHERE ID_User=" + usr.ID.ToString();

            SqlCommand cmd = new SqlCommand(sqlText, conn);
            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    usr.groupsIDs.Add(reader.GetInt32(0));
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBUser.cs", "GetGroupIDsForUser", sqlText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }

                cmd.Dispose();
            }
        }

        /// <summary>
        /// Reports whether another user not in state 2 already has this login. ignoreId excludes
        /// the user being edited, so keeping user 5's own login counts nothing; for a new user,
        /// pass an ID that no row has. On a query failure it returns true, so the login is reported
        /// as taken.
        /// </summary>
        public bool ExistLogin(string login, int ignoreId)
        {
            string sqlText = "SELECT Count(ID) FROM SHE_Users WHERE Login=@login AND ID<>{0} AND State<>2";

            sqlText = String.Format(sqlText, ignoreId);

            SqlCommand cmd = new SqlCommand(sqlText, conn);
            cmd.Parameters.AddWithValue("@login", login ?? String.Empty);
            try
            {
                return (((int)cmd.ExecuteScalar() == 0) ? false : true);
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBUser.cs", "ExistLogin", sqlText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return true;
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Inserts one SHE_Link_UserGroup row per group ID on the caller's transaction and leaves
        /// commit or rollback to the caller. An empty list does nothing and returns true.
        /// </summary>
        private bool AddUserToGroup(int usrId, List<int> groups, SqlTransaction tran)
        {
            string sqlText = @"INSERT INTO SHE_Link_UserGroup (ID_User, ID_Group) VALUES ({0}, {1})";

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.Transaction = tran;
            try
            {
                foreach (int grp in groups)
                {
                    cmd.CommandText = String.Format(sqlText, usrId, grp);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBUser.cs", "AddUserToGroup", sqlText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Creates a user through shep_insertUser and adds its group links in one transaction. The
        /// procedure's first row gives the new ID in column 0 and the state name in column 1. An ID
        /// of -2 is treated as a rejected insert: the method rolls back, writes an error log entry
        /// and a fixed message to szError, and returns false. On success, usr.ID and usr.StateName
        /// are filled.
        /// </summary>
        public bool InsertUser(ref User usr)
        {
            string sqlText = "shep_insertUser @login, @password, @firstName, @lastName, @phone, @email";

            SqlCommand cmd = new SqlCommand();
            SqlTransaction tran = conn.BeginTransaction();
            cmd.Connection = conn;
            cmd.Transaction = tran;
            cmd.CommandText = sqlText;
            cmd.Parameters.AddWithValue("@login", usr.Login ?? String.Empty);
            cmd.Parameters.AddWithValue("@password", usr.Password ?? String.Empty);
            cmd.Parameters.AddWithValue("@firstName", usr.FirstName ?? String.Empty);
            cmd.Parameters.AddWithValue("@lastName", usr.LastName ?? String.Empty);
            cmd.Parameters.AddWithValue("@phone", usr.Phone ?? String.Empty);
            cmd.Parameters.AddWithValue("@email", usr.Email ?? String.Empty);
            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();
                // The result of Read is not checked; if the procedure returns no row, GetInt32
                // throws and the catch rolls back.
                reader.Read();
                usr.ID = reader.GetInt32(0);

                if (usr.ID == -2)
                {
                    // Closing the reader frees the connection for the rollback, and setting it to
                    // null makes finally skip it.
                    reader.Close();
                    reader = null;
                    tran.Rollback();
                    log.ErrorLog("TelveNix", "DBUser.cs", "InsertUser", sqlText + Environment.NewLine +
                        "Błąd! Login nie jest unikalny");
                    szError = "Login nie jest unikalny";
                    return false;
                }

                usr.StateName = reader.GetString(1);
                // The reader must be closed before AddUserToGroup runs its own commands on the
                // same connection.
                reader.Close();
                reader = null;

                if (AddUserToGroup(usr.ID, usr.groupsIDs, tran))
                {
                    tran.Commit();
                    return true;
                }

                tran.Rollback();
                return false;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                log.ExceptionLog("TelveNix", "DBUser.cs", "InsertUser", sqlText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                if(reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }

                cmd.Dispose();
            }
        }

        /// <summary>
        /// Overwrites login, names, phone and email of row usr.ID and replaces the user's group
        /// links, all in one transaction. An empty Password keeps the stored password; a non-empty
        /// one overwrites it. Password must not be null, because its Length is read before the try
        /// block.
        /// </summary>
        public bool UpdateUser(User usr)
        {
            string sqlText;
            if (usr.Password.Length == 0)
            {
                sqlText = @"UPDATE SHE_Users SET Login=@login, FirstName=@firstName, LastName=@lastName, Phone=@phone, Email=@email WHERE ID={0}";
                sqlText = String.Format(sqlText, usr.ID);
            }
            else
            {
                sqlText = @"UPDATE SHE_Users SET Login=@login, FirstName=@firstName, LastName=@lastName, Phone=@phone, Email=@email, [Password]=@password WHERE ID={0}";
                sqlText = String.Format(sqlText, usr.ID);
            }

            SqlCommand cmd = new SqlCommand();
            SqlTransaction tran = conn.BeginTransaction();
            cmd.Connection = conn;
            cmd.Transaction = tran;
            cmd.Parameters.AddWithValue("@login", usr.Login ?? String.Empty);
            cmd.Parameters.AddWithValue("@firstName", usr.FirstName ?? String.Empty);
            cmd.Parameters.AddWithValue("@lastName", usr.LastName ?? String.Empty);
            cmd.Parameters.AddWithValue("@phone", usr.Phone ?? String.Empty);
            cmd.Parameters.AddWithValue("@email", usr.Email ?? String.Empty);
            // @password is added in both cases; the first statement simply does not reference it.
            cmd.Parameters.AddWithValue("@password", usr.Password);
            try
            {
                cmd.CommandText = sqlText;
                cmd.ExecuteNonQuery();

                // The delete reuses the same command and transaction, so the row update and the
                // link replacement commit or roll back together.
                sqlText = "DELETE FROM SHE_Link_UserGroup WHERE ID_User=" + usr.ID.ToString();
                cmd.CommandText = sqlText;
                cmd.ExecuteNonQuery();

                if (AddUserToGroup(usr.ID, usr.groupsIDs, tran))
                {
                    tran.Commit();
                    return true;
                }
                tran.Rollback();
                return false;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                log.ExceptionLog("TelveNix", "DBUser.cs", "UpdateUser", sqlText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Sets one user's stored password with a single statement and no transaction. A null
        /// password is stored as an empty string, and an ID with no row still returns true.
        /// </summary>
        public bool ChangeUserPassword(int ID, string password)
        {
            string sqlText = 
                String.Format("UPDATE SHE_Users SET [Password]=@password WHERE ID={0}", ID);

            SqlCommand cmd = new SqlCommand(sqlText, conn);
            cmd.Parameters.AddWithValue("@password", password ?? String.Empty);
            try
            {
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBUser.cs", "ChangeUserPassword", sqlText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Sets the user's state and, in the same batch, reads that state's name into
        /// usr.StateName. The UPDATE yields no result set, so the reader's first result is the
        /// SELECT. If the state has no SHE_UserState row, GetString throws and the method returns
        /// false.
        /// </summary>
        public bool ChangeUserState(ref User usr, int state)
        {
            string sqlText =
                @"UPDATE SHE_Users SET State={0} WHERE ID={1}; SELECT Name FROM SHE_UserState WHERE ID={0}";
            // {0} appears twice, so the state number both sets the column and selects its name,
            // e.g. state 0 for user 12 gives SET State=0 WHERE ID=12 and SELECT Name ... WHERE
            // ID=0.
            sqlText = String.Format(sqlText, state, usr.ID);

            SqlCommand cmd = new SqlCommand(sqlText, conn);
            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();

                reader.Read();
                usr.StateName = reader.GetString(0);

                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBUser.cs", "ChangeUserState", sqlText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }

                cmd.Dispose();
            }
        }

        /// <summary>
        /// Returns 0 when an active user (state 1) matches the login and password and its right
        /// codes load, 1 when no row matches, and 2 on a query error or a failed right load. usr is
        /// replaced by a new UserEx only after a match, so on code 1 the caller's object is
        /// unchanged.
        /// </summary>
        public int LoginUser(ref UserEx usr, string login, string password)
        {
            // The password is compared in SQL exactly as passed, so it must be in the same form
            // the insert and update methods stored.
            string sqlText = "SELECT ID, Login, FirstName, LastName, IsNull(Phone, ''), IsNull(Email, '') FROM SHE_Users WHERE Login=@login AND [Password]=@password AND State=1";

            SqlCommand cmd = new SqlCommand(sqlText, conn);
            cmd.Parameters.AddWithValue("@login", login ?? String.Empty);
            cmd.Parameters.AddWithValue("@password", password ?? String.Empty);
            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();

                if (!reader.Read())
                {
                    return 1;
                }

                usr = new UserEx();
                usr.ID = reader.GetInt32(0);
                usr.Login = reader.GetString(1);
                usr.FirstName = reader.GetString(2);
                usr.LastName = reader.GetString(3);
                usr.Phone = reader.GetString(4);
                usr.Email = reader.GetString(5);

                // This reader must be closed before LoadRightCodes opens another on the same
                // connection; closing it again in finally has no effect.
                reader.Close();

                if (LoadRightCodes(ref usr))
                    return 0;
                else
                    return 2;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBUser.cs", "LoginUser", sqlText + Environment.NewLine + ex.Message, true);
                szError =  ex.Message;
                return 2;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }

                cmd.Dispose();
            }
        }

        /// <summary>
        /// Appends the RightCode of each row for usr.ID to usr.rightList. A user with no rights
        /// adds nothing and still returns true.
        /// </summary>
        private bool LoadRightCodes(ref UserEx usr)
        {
            string sqlText = "SELECT RightCode FROM SHEV_UserRights WHERE ID_User = {0}";
            sqlText = String.Format(sqlText, usr.ID);

            SqlCommand cmd = new SqlCommand(sqlText, conn);
            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    usr.rightList.Add(reader.GetString(0));
                }

                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBUser.cs", "LoadRightCodes", sqlText + Environment.NewLine + ex.Message, true);
                szError =  ex.Message;
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }

                cmd.Dispose();
            }
        }
    }
}
