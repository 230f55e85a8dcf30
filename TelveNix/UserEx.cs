/*
 * Holds the logged-in user's profile and right codes, filled by OleDBUser.LoginUser, and answers
 * permission checks by exact match against those codes. ChangePassword keeps a UsersManagement
 * instance alive while InternalChangePassword works through the static UsersManagement.dbUser.
 * That call shows the edit form and saves only the new password.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace TelveNix
{
    public class UserEx
    {
        public int ID = -1;
        public string Login = "";
        public string FirstName = "";
        public string LastName = "";
        public string Phone = "";
        public string Email = "";
        public DateTime LastLogged = DateTime.MinValue;
        public MelriTra.Settings settings;
        public List<string> rightList = new List<string>(10);

        /// <summary>
        /// settings must have been assigned before this is called.
        /// </summary>
        public void Dispose()
        {
            settings.Dispose();
        }

        public bool HasRight(string rightCode)
        {
            return rightList.Contains(rightCode);
        }

        /// <summary>
        /// Returns true as soon as any given code is held; with no codes passed it returns false.
        /// </summary>
        public bool HasOneRightOf(params string[] rightCodes)
        {
            foreach (string s in rightCodes)
            {
                if (rightList.Contains(s))
                    return true;
            }
            return false;
        }

        public bool ChangePassword(BririLio.OleDatabase db, CyveNex.Log lg)
        {
            UsersManagement um = new UsersManagement(db, lg);
            bool res = InternalChangePassword();
            um.Dispose();
            return res;
        }

        public bool ChangePassword(BririLio.Database db, CyveNex.Log lg)
        {
            UsersManagement um = new UsersManagement(db, lg);
            bool res = InternalChangePassword();
            um.Dispose();
            return res;
        }

        private bool InternalChangePassword()
        {
            User usr = new User();
            usr.ID = ID;
            usr.Login = Login;
            usr.FirstName = FirstName;
            usr.LastName = LastName;
            usr.Phone = Phone;
            usr.Email = Email;
            if (!UsersManagement.dbUser.GetGroupIDsForUser(ref usr))
                return false;
            // Only the Password from the form's data is saved afterwards; other edits made in the
            // form are not written by this method.
            frmUserAddEdit frm = new frmUserAddEdit(true);
            frm.UserData = usr;
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return false;
            usr = frm.UserData;
            frm.Dispose();
            return UsersManagement.dbUser.ChangeUserPassword(ID, usr.Password);
        }
    }
}
