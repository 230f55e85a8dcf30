/*
 * Reads and writes permission groups, their right links and the right catalogue through the
 * inherited OLE DB connection conn. LoadGroupsInfo fills the groups first and then their right
 * IDs, because the second pass queries by the IDs the first pass read. Writes that touch more than
 * one table open a transaction on conn, and every command issued while it is open carries it,
 * including those in InsertRightForGroup. Each method logs a failure, keeps its message in the
 * inherited szError and returns false. The list-filling methods append to the caller's list rather
 * than clearing it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;

namespace TelveNix
{
    internal class OleDBGroupRight : BririLio.OleDatabase.DB, IDBGroupRight
    {
        public OleDBGroupRight(BririLio.OleDatabase db, CyveNex.Log lg)
            : base(db, lg) { }

        /// <summary>
        /// Fills grpLst with every group and its right IDs. If LoadGroups fails, rights are not
        /// loaded and grpLst may already hold some groups.
        /// </summary>
        public bool LoadGroupsInfo(ref List<Group> grpLst)
        {
            if (!LoadGroups(ref grpLst))
                return false;
            return LoadRightForGroups(ref grpLst);
        }

        private bool LoadGroups(ref List<Group> grpLst)
        {
            // The LEFT OUTER JOIN keeps groups that have no users. Count(u.ID_Group) counts only
            // non-null join values, so such a group gets 0 rather than 1; a group linked to three
            // users gets 3.
            string sql = "SELECT grp.ID, grp.GroupName, Count(u.ID_Group) AS Users\r\n" +
                "FROM SHE_RightGroups grp LEFT OUTER JOIN SHE_Link_UserGroup u ON u.ID_Group=grp.ID\r\n" +
                "GROUP BY grp.ID, grp.GroupName";
            OleDbCommand comm = new OleDbCommand(sql, conn);
            OleDbDataReader dr = null;

            try
            {
                dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    Group grp = new Group();
                    grp.ID = dr.GetInt32(0);
                    grp.GroupName = dr.GetString(1);
                    grp.UsersCount = dr.GetInt32(2);
                    grpLst.Add(grp);
                }

                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBGroupRight.cs", "LoadGroups",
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
        /// Issues one query per group, reusing a single command and changing only its text. Each
        /// reader is closed before the next ExecuteReader because an ADO.NET connection serves only
        /// one open data reader at a time.
        /// </summary>
        private bool LoadRightForGroups(ref List<Group> grpLst)
        {
            string sql = "SELECT ID_Right FROM SHE_Link_RightGroup WHERE ID_Group={0}";
            OleDbCommand comm = new OleDbCommand();
            comm.Connection = conn;
            OleDbDataReader dr = null;

            try
            {
                foreach (Group grp in grpLst)
                {
                    comm.CommandText = string.Format(sql, grp.ID);
                    dr = comm.ExecuteReader();
                    while (dr.Read())
                    {
                        // Right IDs are appended to the group's existing rightsIDs, so running
                        // this twice on the same groups duplicates them.
                        grp.rightsIDs.Add(dr.GetInt32(0));
                    }
                    dr.Close();
                    dr.Dispose();
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBGroupRight.cs", "LoadRightForGroups",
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
        /// Appends all right types in the order of their SORT column.
        /// </summary>
        public bool LoadRightTypes(ref List<RightType> rtLst)
        { 
            string sql = "SELECT ID, Name FROM SHE_RightTypes ORDER BY SORT";
            OleDbCommand comm = new OleDbCommand(sql, conn);
            OleDbDataReader dr = null;

            try
            {
                dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    RightType rt = new RightType();
                    rt.ID = dr.GetInt32(0);
                    rt.TypeName = dr.GetString(1);
                    rtLst.Add(rt);
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBGroupRight.cs", "LoadRightTypes",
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
        /// Appends all rights ordered by RightCode; Type is read as a plain integer.
        /// </summary>
        public bool LoadRights(ref List<Right> rLst)
        {
            string sql = "SELECT ID, RightCode, RightName, Type FROM SHE_Rights ORDER BY RightCode";
            OleDbCommand comm = new OleDbCommand(sql, conn);
            OleDbDataReader dr = null;

            try
            {
                dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    Right r = new Right();
                    r.ID = dr.GetInt32(0);
                    r.RightCode = dr.GetString(1);
                    r.RightName = dr.GetString(2);
                    r.Type = dr.GetInt32(3);
                    rLst.Add(r);
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBGroupRight.cs", "LoadRights",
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
        /// Inserts the group row and its right links in one transaction and writes the new identity
        /// back into grp.ID.
        /// </summary>
        public bool InsertNewGroup(ref Group grp)
        {
            string sql = "INSERT INTO SHE_RightGroups (GroupName) VALUES (?)";
            // @@IDENTITY returns the last identity generated on this connection, so it is read
            // right after the group insert and before InsertRightForGroup adds link rows.
            string sqlID = "SELECT @@IDENTITY";

            OleDbCommand comm = new OleDbCommand();
            OleDbTransaction tran = conn.BeginTransaction();
            comm.Connection = conn;
            comm.Transaction = tran;

            try
            {
                comm.CommandText = sql;
                comm.Parameters.AddWithValue("@GroupName", grp.GroupName);
                comm.ExecuteNonQuery();
                // The identity query has no placeholders, so the GroupName parameter is removed
                // before the command text changes.
                comm.Parameters.Clear();
                comm.CommandText = sqlID;
                // The object from ExecuteScalar is unboxed to int. grp.ID keeps this value even if
                // the transaction is rolled back afterwards.
                grp.ID = (int)comm.ExecuteScalar();

                // A false result from InsertRightForGroup has already been logged there, so only
                // the rollback remains here.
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
                // comm.CommandText holds whichever of the two statements was running when the
                // exception occurred.
                log.ExceptionLog("TelveNix", "OleDBGroupRight.cs", "InsertNewGroup",
                    comm.CommandText + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                comm.Dispose();
                tran.Dispose();
            }
        }

        /// <summary>
        /// Renames the group and replaces its whole right set in one transaction: existing links
        /// are deleted and grp.rightsIDs inserted afresh, so a failure restores the previous links.
        /// An empty rightsIDs leaves the group with no rights.
        /// </summary>
        public bool UpdateGroup(Group grp)
        {
            // Only GroupName goes through a positional ? parameter; the ID is formatted into the
            // text as a number.
            string sql = "UPDATE SHE_RightGroups SET GroupName=? WHERE ID={0}";
            sql = string.Format(sql, grp.ID);
            OleDbCommand comm = new OleDbCommand();
            OleDbTransaction tran = conn.BeginTransaction();
            comm.CommandText = sql;
            comm.Parameters.AddWithValue("@GroupName", grp.GroupName);
            comm.Connection = conn;
            comm.Transaction = tran;

            try
            {
                comm.ExecuteNonQuery();
                // The DELETE that follows has no placeholders, so the GroupName parameter must not
                // stay on the reused command.
                comm.Parameters.Clear();
                sql = string.Format("DELETE FROM SHE_Link_RightGroup WHERE ID_Group={0}", grp.ID);
                comm.CommandText = sql;
                comm.ExecuteNonQuery();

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
                log.ExceptionLog("TelveNix", "OleDBGroupRight.cs", "UpdateGroup",
                    sql + Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                comm.Dispose();
                tran.Dispose();
            }
        }

        /// <summary>
        /// Adds one SHE_Link_RightGroup row per entry in rights under the caller's transaction. It
        /// neither commits nor rolls back, which is left to the caller. An empty list returns true
        /// with nothing inserted, and the first failing insert stops the loop and returns false.
        /// </summary>
        private bool InsertRightForGroup(List<int> rights, int groupId, OleDbTransaction tran)
        {
            string sql = "INSERT INTO SHE_Link_RightGroup (ID_Group, ID_Right) VALUES ({0}, {1})";
            OleDbCommand comm = new OleDbCommand();
            comm.Connection = conn;
            // An OLE DB command on a connection with a pending local transaction must be given
            // that transaction, or executing it throws.
            comm.Transaction = tran;

            try
            {
                foreach (int r in rights)
                {
                    comm.CommandText = string.Format(sql, groupId, r);
                    comm.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBGroupRight.cs", "InsertRightForGroup",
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
        /// Appends the names of users linked to grpID onto users. It returns true even when none
        /// are found, so the caller decides from users.Count whether the group is in use.
        /// </summary>
        public bool CheckGroupUsed(ref List<string> users, int grpID)
        {
            // Each name is built in SQL as FirstName, a space, then LastName.
            string sql = "SELECT u.FirstName + ' ' + u.LastName AS UserName FROM " +
                "SHE_Link_UserGroup lu INNER JOIN SHE_Users u ON lu.ID_User=u.ID WHERE ID_Group={0}";
            sql = string.Format(sql, grpID);
            OleDbCommand comm = new OleDbCommand(sql, conn);
            OleDbDataReader dr = null;

            try
            {
                dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    users.Add(dr.GetString(0));
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ExceptionLog("TelveNix", "OleDBGroupRight.cs", "CheckGroupUsed",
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
        /// Removes the group's right links, then its user links, then the group row, all in one
        /// transaction. The link rows go first so none is left pointing at a removed group ID.
        /// </summary>
        public bool DeleteGroup(int groupId)
        {
            string sqlRemRights = "DELETE FROM SHE_Link_RightGroup WHERE ID_Group=" + groupId.ToString();
            string sqlRemUsers = "DELETE FROM SHE_Link_UserGroup WHERE ID_Group=" + groupId.ToString();
            string sqlMainGrp = "DELETE FROM SHE_RightGroups WHERE ID=" + groupId.ToString();
            OleDbCommand comm = new OleDbCommand();
            OleDbTransaction tran = conn.BeginTransaction();
            comm.Connection = conn;
            comm.Transaction = tran;

            try
            {
                comm.CommandText = sqlRemRights;
                comm.ExecuteNonQuery();
                comm.CommandText = sqlRemUsers;
                comm.ExecuteNonQuery();
                comm.CommandText = sqlMainGrp;
                comm.ExecuteNonQuery();
                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                // Only the exception message is logged here, not the statement that failed.
                log.ExceptionLog("TelveNix", "OleDBGroupRight.cs", "DeleteGroup",
                    Environment.NewLine + ex.Message, true);
                szError = ex.Message;
                return false;
            }
            finally
            {
                comm.Dispose();
                tran.Dispose();
            }
        }
    }
}
