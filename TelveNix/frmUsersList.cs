/*
 * Form that lists users and lets them be added, edited, activated or deactivated, deleted and
 * restored. Each action reads the first selected row and finds its User in usrUtil by the ID kept
 * in the row's Tag. It then writes the change through UsersManagement.dbUser and updates the row
 * through usrUtil only when that write succeeds. The two checkboxes reload users with their
 * filters, while the search box only refills the list. Link labels, shortcut keys and a
 * double-click all route to the same private methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TORMEVELUtil;

namespace TelveNix
    {
    internal partial class frmUsersList : Form
        {
        #region Private members

        /// <summary>
        /// Holds the loaded users; every lookup and row update goes through it.
        /// </summary>
        private UserUtilities usrUtil = new UserUtilities();

        #endregion

        #region Constructors

        public frmUsersList()
            {
            InitializeComponent();

            // Starts with deactivated and removed users excluded and no search text, matching both
            // checkboxes unchecked.
            if(usrUtil.LoadUsers(false, false))
                usrUtil.FillListView(ref ltvUsers, null);
            }

        #endregion

        #region Frequently used Methods

        private void AddUser()
            {
            frmUserAddEdit frm = new frmUserAddEdit(false);
            if(frm.ShowDialog() != DialogResult.OK)
                return;

            User u = frm.UserData;
            // The user is passed by ref to InsertUser, and that same object is then added to the
            // list. A failed insert shows an error only when it leaves ID at -2; otherwise it
            // fails silently.
            if(UsersManagement.dbUser.InsertUser(ref u))
                usrUtil.InsertUser(u, ref ltvUsers);
            else if(u.ID == -2)
                UtilGui.ErrorWindow("Użytkownik", UsersManagement.dbUser.GetLastError());

            return;
            }

        private void ModifyUser()
            {
            if(ltvUsers.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = ltvUsers.SelectedItems[0];
            User user   = usrUtil.GetUserData((int)lvi.Tag);
            if(user == null)
                return;
            // Group IDs are emptied and reloaded from the database so the dialog shows current
            // membership. A failed load cancels the edit.
            user.groupsIDs.Clear();
            if(!UsersManagement.dbUser.GetGroupIDsForUser(ref user))
                return;

            frmUserAddEdit frm  = new frmUserAddEdit(false);
            frm.UserData        = user;
            if(frm.ShowDialog() != DialogResult.OK)
                return;

            user = frm.UserData;
            // The row is refreshed only when the database update succeeds.
            if(UsersManagement.dbUser.UpdateUser(user))
                usrUtil.ModifyUser(user, ref lvi);

            return;
            }

        private void DeActivateUser()
            {
            if(ltvUsers.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = ltvUsers.SelectedItems[0];
            User user   = usrUtil.GetUserData((int)lvi.Tag);
            if(user == null)
                return;
            // Toggles between states 1 and 0. Any other state, such as 2 set by DeleteUser, leaves
            // st at -1, and the method returns without a database call.
            int st  = -1;
            switch(user.State)
                {
                case 0:
                    {
                    st  = 1;
                    break;
                    }
                case 1:
                    {
                    st  = 0;
                    break;
                    }
                }
            if(st == -1)
                return;
            if(UsersManagement.dbUser.ChangeUserState(ref user, st))
                {
                user.State  = st;
                usrUtil.ModifyUser(user, ref lvi);
                // A user switched to state 0 drops out of the list unless chkShowDeactivated is
                // checked.
                if(st == 0)
                    {
                    if(chkShowDeactivated.Checked == false)
                        ltvUsers.Items.Remove(lvi);
                    }
                }
            return;
            }

        private void DeleteUser()
            {
            if(ltvUsers.SelectedItems.Count == 0)
                return;
            ListViewItem lvi    = ltvUsers.SelectedItems[0];
            User user           = usrUtil.GetUserData((int)lvi.Tag);
            if(user == null)
                return;
            // Deleting only sets state 2 in the database; the row disappears unless chkShowRemoved
            // is checked.
            if(UsersManagement.dbUser.ChangeUserState(ref user, 2))
                {
                user.State  = 2;
                usrUtil.ModifyUser(user, ref lvi);
                if(chkShowRemoved.Checked == false)
                    ltvUsers.Items.Remove(lvi);
                }
            return;
            }

        private void UnDeleteUser()
            {
            if(ltvUsers.SelectedItems.Count == 0)
                return;
            ListViewItem lvi    = ltvUsers.SelectedItems[0];
            User user           = usrUtil.GetUserData((int)lvi.Tag);
            // Only users in state 2 can be restored.
            if(user == null || (user.State != 2))
                return;

            // ExistLogin gets the user's own ID along with the login. On a clash, the dialog opens
            // with the login cleared so a new one can be entered. Cancelling it, or failing to
            // reload groups, stops the restore.
            if(UsersManagement.dbUser.ExistLogin(user.Login,user.ID) == true)
                {
                UtilGui.InfoWindow("Użytkownik", "Wśród nieusuniętych użytkowników istnieje użytkownik o loginie [" + user.Login + "]. Zmień login przywracanemu użytkownikowi.");
                user.groupsIDs.Clear();
                if(!UsersManagement.dbUser.GetGroupIDsForUser(ref user))
                    return;
                frmUserAddEdit frm  = new frmUserAddEdit(false);
                frm.UserData        = user;
                frm.ClearLogin();
                if(frm.ShowDialog() != DialogResult.OK)
                    return;
                user = frm.UserData;
                if(UsersManagement.dbUser.UpdateUser(user))
                    usrUtil.ModifyUser(user, ref lvi);
                }
            // Reached both when there is no login clash and after the edit above; the restored
            // user gets state 1.
            if(UsersManagement.dbUser.ChangeUserState(ref user, 1))
                {
                user.State  = 1;
                usrUtil.ModifyUser(user, ref lvi);
                }
            return;
            }

        #endregion
        #region Events Handlers

        /// <summary>
        /// Enter or Ctrl+E edits, Insert adds, Ctrl+Insert toggles activation, Delete deletes and
        /// Ctrl+Delete restores. KeyPreview on the form lets these fire whichever control has
        /// focus.
        /// </summary>
        private void frmUsersList_KeyDown(object sender, KeyEventArgs e)
            {
            switch(e.KeyCode)
                {
                case Keys.Return :
                    {
                    ModifyUser();
                    break;
                    }
                case Keys.Insert :
                    {
                    if(e.Control)
                        DeActivateUser();
                    else
                        AddUser();
                    break;
                    }
                case Keys.E :
                    {
                    if(e.Control)
                        ModifyUser();
                    break;
                    }
                case Keys.Delete :
                    {
                    if(e.Control)
                        UnDeleteUser();
                    else
                        DeleteUser();
                    break;
                    }
                default :
                    {
                    break;
                    }
                }
            return;
            }

        private void lnkAddUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
            AddUser();
            return;
            }

        private void lnkActiveUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
            DeActivateUser();
            return;
            }

        private void lnkEditUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
            ModifyUser();
            return;
            }

        private void lnkDeleteUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
            DeleteUser();
            return;
            }

        private void lnkUndeleteUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
            UnDeleteUser();
            return;
            }

        private void ltvUsers_DoubleClick(object sender, EventArgs e)
            {
            ModifyUser();
            return;
            }

        private void txtSearch_TextChanged(object sender, EventArgs e)
            {
            // Refills the list with the current search text; unlike the checkboxes, it does not
            // call LoadUsers first.
            usrUtil.FillListView(ref ltvUsers, txtSearch.Text);
            return;
            }

        private void chkShowRemoved_CheckedChanged(object sender, EventArgs e)
            {
            // Passes both checkbox states, so either change reloads with the full filter pair and
            // keeps the search text applied.
            if(usrUtil.LoadUsers(chkShowDeactivated.Checked, chkShowRemoved.Checked) == true)
                usrUtil.FillListView(ref ltvUsers, txtSearch.Text);
            return;
            }

        private void chkShowDeactivated_CheckedChanged(object sender, EventArgs e)
            {
            // Same reload as chkShowRemoved_CheckedChanged.
            if(usrUtil.LoadUsers(chkShowDeactivated.Checked, chkShowRemoved.Checked) == true)
                usrUtil.FillListView(ref ltvUsers, txtSearch.Text);
            return;
            }

        #endregion
        }
    }
