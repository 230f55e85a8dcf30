/*
 * Reads and writes permission groups, their right links, right types and rights in SQL Server
 * through the inherited connection conn, logger log and error field szError. Every public method
 * returns true on success and false on failure, after logging the SQL text with the exception
 * message and storing that message in szError. The load methods append to the caller's list
 * instead of replacing it, so the list must be non-null and existing entries stay. Group writes
 * run inside a local transaction on conn. The private InsertRightForGroup joins that transaction,
 * so a group row and its right links commit or roll back together.
 */
using BririLio;
using CyveNex;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace TelveNix
{
    /// <summary>
    /// Each method creates its own SqlCommand on the shared connection and disposes it in finally.
    /// A connection carries one open reader at a time by default, so each reader is closed before
    /// another command runs on conn.
    /// </summary>
    class DBGroupRight : Database.DB, IDBGroupRight
    {
        public DBGroupRight(Database db, Log lg) : 
            base(db, lg)
        {
        }

        /// <summary>
        /// Fills grpLst in two passes: first one Group per row of SHE_RightGroups with its user
        /// count, then the right IDs of each group. If the first pass fails, the second is skipped.
        /// If the second fails, grpLst still holds the groups already read, some of them possibly
        /// with partial rights lists.
        /// </summary>
        public bool LoadGroupsInfo(ref List<Group> grpLst)
        {
            if (!LoadGroups(ref grpLst))
                return false;

            return LoadRightForGroups(ref grpLst);
        }

        private bool LoadGroups(ref List<Group> grpLst)
        {
            // The LEFT OUTER JOIN keeps groups that have no users. Count over u.ID_Group skips the
            // NULL produced for them, so such a group reads as 0 users, while a group with three
            // link rows reads as 3.
            string sqlText =
@"SELECT grp.ID, grp.GroupName, Count(u.ID_Group) AS Users
FROM SHE_RightGroups grp LEFT OUTER JOIN SHE_Link_UserGroup u ON u.ID_Group=grp.ID
GROUP BY grp.ID, grp.GroupName";
            SqlCommand cmd = new SqlCommand(sqlText, conn);
            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    Group grp = new Group();
                    grp.ID = reader.GetInt32(0);
                    grp.GroupName = reader.GetString(1);
                    grp.UsersCount = reader.GetInt32(2);
                    grpLst.Add(grp);
                }
                return true;
            }
            catch (Exception ex)
            {
                // The log entry pairs the failing SQL with the exception message; szError keeps
                // only the message for the caller.
                log.ExceptionLog("TelveNix", "DBGroupRight.cs", "LoadGroups", sqlText + Environment.NewLine + ex.Message, true);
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
        /// Runs one query per group and appends each linked right ID to that group's rightsIDs. An
        /// empty grpLst issues no query and returns true.
        /// </summary>
        private bool LoadRightForGroups(ref List<Group> grpLst)
        {
            string sqlText = "SELECT ID_Right FROM SHE_Link_RightGroup WHERE ID_Group={0}";
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            SqlDataReader reader = null;
            try
            {
                foreach (Group g in grpLst)
                {
                    // The same command is reused for every group; only its text changes, with the
                    // group ID formatted in, e.g. group 4 gives WHERE ID_Group=4.
                    cmd.CommandText = String.Format(sqlText, g.ID);
                    reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        g.rightsIDs.Add(reader.GetInt32(0));
                    }
                    // The reader must be closed before the next ExecuteReader on the same
                    // connection, or the next iteration throws.
                    reader.Close();
                    reader.Dispose();
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBGroupRight.cs", "LoadRightForGroups", 
                    sqlText + Environment.NewLine + ex.Message, true);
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
        /// Appends every right type in the table's SORT order, which is the order the caller then
        /// sees in rtLst.
        /// </summary>
        public bool LoadRightTypes(ref List<RightType> rtLst)
        {
            string sqlText = "SELECT ID, Name FROM SHE_RightTypes ORDER BY SORT";
            SqlCommand cmd = new SqlCommand(sqlText, conn);
            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    RightType r = new RightType();
                    r.ID = reader.GetInt32(0);
                    r.TypeName = reader.GetString(1);
                    rtLst.Add(r);
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBGroupRight.cs", "LoadRightTypes", sqlText + Environment.NewLine + ex.Message, true);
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
        /// Appends every right ordered by RightCode. Type holds a right type ID and is read with
        /// GetInt32, so that column must be a 32-bit integer.
        /// </summary>
        public bool LoadRights(ref List<Right> rLst)
        {
            string sqlText = "SELECT ID, RightCode, RightName, Type FROM SHE_Rights ORDER BY RightCode";
            SqlCommand cmd = new SqlCommand(sqlText, conn);
            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    Right r = new Right();
                    r.ID = reader.GetInt32(0);
                    r.RightCode = reader.GetString(1);
                    r.RightName = reader.GetString(2);
                    r.Type = reader.GetInt32(3);
                    rLst.Add(r);
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBGroupRight.cs", "LoadRights", sqlText + Environment.NewLine + ex.Message, true);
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
        /// Creates the group row and its right links in one transaction and writes the new identity
        /// into grp.ID. SCOPE_IDENTITY returns a decimal value, so the batch casts it to INT; that
        /// lets the (int) cast unbox what ExecuteScalar returns.
        /// </summary>
        public bool InsertNewGroup(ref Group grp)
        {
            string sqlText =
@"INSERT INTO SHE_RightGroups (GroupName) VALUES (@groupName);
SELECT CAST(SCOPE_IDENTITY() AS INT)";

            SqlCommand cmd = new SqlCommand();
            // A command on a connection with a pending local transaction must carry that
            // transaction, so both cmd and the helper receive tran.
            SqlTransaction tran = conn.BeginTransaction();
            cmd.CommandText = sqlText;
            cmd.Connection = conn;
            cmd.Transaction = tran;
            // A null name is stored as an empty string.
            cmd.Parameters.AddWithValue("@groupName", grp.GroupName ?? String.Empty);
            try
            {
                grp.ID = (int)cmd.ExecuteScalar();

                // A false from the helper has already been logged and stored in szError there, so
                // only the rollback remains here.
                if (!InsertRightForGroup(grp.rightsIDs, grp.ID, tran))
                {
                    tran.Rollback();
                    return false;
                }

                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                log.ExceptionLog("TelveNix", "DBGroupRight.cs", "InsertNewGroup", sqlText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                cmd.Dispose();
                tran.Dispose();
            }
        }

        /// <summary>
        /// Replaces the group's name and its whole set of right links. The batch renames the row
        /// and deletes every existing link, then InsertRightForGroup adds grp.rightsIDs, all in one
        /// transaction. An empty rightsIDs leaves the group with no rights, and any failure
        /// restores the previous name and links.
        /// </summary>
        public bool UpdateGroup(Group grp)
        {
            string sqlText =
@"UPDATE SHE_RightGroups SET GroupName=@groupName WHERE ID={0};
DELETE FROM SHE_Link_RightGroup WHERE ID_Group={0}";
            // Both {0} placeholders take grp.ID, e.g. ID 7 gives WHERE ID=7 and WHERE ID_Group=7,
            // while @groupName is left for the parameter.
            sqlText = String.Format(sqlText, grp.ID);

            SqlCommand cmd = new SqlCommand();
            SqlTransaction tran = conn.BeginTransaction();
            cmd.CommandText = sqlText;
            cmd.Connection = conn;
            cmd.Transaction = tran;
            cmd.Parameters.AddWithValue("@groupName", grp.GroupName ?? String.Empty);
            try
            {
                cmd.ExecuteNonQuery();

                if (!InsertRightForGroup(grp.rightsIDs, grp.ID, tran))
                {
                    tran.Rollback();
                    return false;
                }

                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                log.ExceptionLog("TelveNix", "DBGroupRight.cs", "UpdateGroup", sqlText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                cmd.Dispose();
                tran.Dispose();
            }
        }

        /// <summary>
        /// Inserts one link row per right ID, each as a separate statement on the caller's
        /// transaction. It never commits or rolls back; that stays with the caller. An empty list
        /// inserts nothing and returns true.
        /// </summary>
        private bool InsertRightForGroup(List<int> rights, int groupId, SqlTransaction tran)
        {
            string sqlText = "INSERT INTO SHE_Link_RightGroup (ID_Group, ID_Right) VALUES ({0}, {1})";

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.Transaction = tran;
            try
            {
                foreach (int r in rights)
                {
                    cmd.CommandText = String.Format(sqlText, groupId, r);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBGroupRight.cs", "InsertRightForGroup", sqlText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Collects the display names (first and last name joined by a space) of users linked to
        /// grpID. It returns true on success even when no user is found, so the caller judges
        /// whether the group is in use from users.Count.
        /// </summary>
        public bool CheckGroupUsed(ref List<string> users, int grpID)
        {
            string sqlText =
                @"SELECT u.FirstName + ' ' + u.LastName AS UserName FROM SHE_Link_UserGroup lu INNER JOIN SHE_Users u ON lu.ID_User=u.ID WHERE ID_Group={0}";
            sqlText = String.Format(sqlText, grpID);
            SqlCommand cmd = new SqlCommand(sqlText, conn);
            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    users.Add(reader.GetString(0));
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "DBGroupRight.cs", "CheckGroupUsed", sqlText + Environment.NewLine + ex.Message, true);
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
        /// Deletes the group's right links, then its user links, then the group row, in one
        /// transaction, so either all three deletes apply or none does. Removing the link rows
        /// first leaves no link row referring to the deleted ID. An ID with no rows still returns
        /// true, since affected-row counts are not checked.
        /// </summary>
        public bool DeleteGroup(int groupId)
        {
            string sqlText1 = "DELETE FROM SHE_Link_RightGroup WHERE ID_Group=" + groupId.ToString();
            string sqlText2 = "DELETE FROM SHE_Link_UserGroup WHERE ID_Group=" + groupId.ToString();
            string sqlText3 = "DELETE FROM SHE_RightGroups WHERE ID=" + groupId.ToString();

            SqlCommand cmd = new SqlCommand();
            SqlTransaction tran = conn.BeginTransaction();
            cmd.Connection = conn;
            cmd.Transaction = tran;
            try
            {
                cmd.CommandText = sqlText1;
                cmd.ExecuteNonQuery();

                cmd.CommandText = sqlText2;
                cmd.ExecuteNonQuery();

                cmd.CommandText = sqlText3;
                cmd.ExecuteNonQuery();

                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                log.ExceptionLog("TelveNix", "DBGroupRight.cs", "DeleteGroup", Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                cmd.Dispose();
                tran.Dispose();
            }
        }
    }
}
