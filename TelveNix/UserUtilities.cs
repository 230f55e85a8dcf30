/*
 * Keeps a cached list of User records and mirrors it into a ListView, one row per user with
 * columns ID, login, first name, last name, phone, email and state name. LoadUsers refills the
 * cache from the database, and FillListView rebuilds the rows, optionally filtered. InsertUser and
 * ModifyUser change the cache and a single row together. Each row's Tag holds the user ID, which
 * GetUserData maps back to the cached record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;

namespace TelveNix
{
    class UserUtilities
    {
        private List<User> userList = new List<User>(20);

        public UserUtilities() { }

        /// <summary>
        /// Adds to both cache and list view without checking for an existing user with the same ID.
        /// </summary>
        public void InsertUser(User usr, ref ListView ltv)
        {
            userList.Add(usr);
            ltv.BeginUpdate();
            ltv.Items.Add(GetUserForListView(usr));
            ltv.EndUpdate();
        }

        public bool LoadUsers(bool loadInactive, bool loadDeleted)
        {
            // The cache is cleared first because the database call appends. On failure the cache
            // may hold a partial result.
            userList.Clear();
            return UsersManagement.dbUser.LoadUsers(ref userList, loadInactive, loadDeleted);
        }

        /// <summary>
        /// Case-sensitive substring match against each shown field and the ID text; filter "12"
        /// matches a user with ID 112 or a phone containing 12. All fields must be non-null, which
        /// the User defaults and LoadUsers ensure.
        /// </summary>
        private static bool CheckFilter(User usr, string filter)
        {
            if (usr.Login.IndexOf(filter) != -1)
                return true;
            if (usr.FirstName.IndexOf(filter) != -1)
                return true;
            if (usr.LastName.IndexOf(filter) != -1)
                return true;
            if (usr.Phone.IndexOf(filter) != -1)
                return true;
            if (usr.Email.IndexOf(filter) != -1)
                return true;
            if (usr.ID.ToString().IndexOf(filter) != -1)
                return true;
            if (usr.StateName.IndexOf(filter) != -1)
                return true;
            return false;
        }

        private static ListViewItem GetUserForListView(User usr)
        {
            ListViewItem lvi = new ListViewItem(new string[] { usr.ID.ToString(),
                usr.Login, usr.FirstName, usr.LastName, usr.Phone, usr.Email, usr.StateName });
            lvi.Tag = usr.ID;
            // State 0 shows blue, 1 black and 2 red; any other value keeps the default color.
            switch (usr.State)
            {
                case 0:
                    lvi.ForeColor = Color.Blue;
                    break;
                case 1:
                    lvi.ForeColor = Color.Black;
                    break;
                case 2:
                    lvi.ForeColor = Color.Red;
                    break;
            }

            return lvi;
        }

        private static void ModifyUserLVI(User usr, ref ListViewItem lvi)
        {
            // Sub-item indexes follow the column order built in GetUserForListView; index 0, the
            // ID, is never changed.
            lvi.SubItems[1].Text = usr.Login;
            lvi.SubItems[2].Text = usr.FirstName;
            lvi.SubItems[3].Text = usr.LastName;
            lvi.SubItems[4].Text = usr.Phone;
            lvi.SubItems[5].Text = usr.Email;
            lvi.SubItems[6].Text = usr.StateName;
            // A state outside 0 to 2 leaves whatever color the row already had.
            switch (usr.State)
            {
                case 0:
                    lvi.ForeColor = Color.Blue;
                    break;
                case 1:
                    lvi.ForeColor = Color.Black;
                    break;
                case 2:
                    lvi.ForeColor = Color.Red;
                    break;
            }
        }

        public void FillListView(ref ListView ltv, string sFilter)
        {
            // Items are collected first and added in one AddRange between BeginUpdate and
            // EndUpdate, so the control redraws once. A null or empty filter shows every cached
            // user.
            List<ListViewItem> lviList = new List<ListViewItem>(userList.Count);
            ltv.BeginUpdate();
            ltv.Items.Clear();
            if (sFilter == null || sFilter.Length == 0)
            {
                foreach (User usr in userList)
                {
                    lviList.Add(GetUserForListView(usr));
                }
            }
            else
            {
                foreach (User usr in userList)
                {
                    if (CheckFilter(usr, sFilter))
                        lviList.Add(GetUserForListView(usr));
                }
            }
            ltv.Items.AddRange(lviList.ToArray());
            ltv.EndUpdate();
        }

        /// <summary>
        /// A linear search that returns the first cached user with that ID, or null.
        /// </summary>
        public User GetUserData(int userId)
        {
            foreach (User usr in userList)
            {
                if (usr.ID == userId)
                    return usr;
            }
            return null;
        }

        /// <summary>
        /// Replaces the cached entry with the same ID and updates lvi to match. When no entry
        /// matches, neither the cache nor the row changes.
        /// </summary>
        public void ModifyUser(User usr, ref ListViewItem lvi)
        {
            for (int i = 0; i < userList.Count; i++)
            {
                if (userList[i].ID == usr.ID)
                {
                    userList[i] = usr;
                    ModifyUserLVI(usr, ref lvi);
                    return;
                }
            }
        }
    }
}
