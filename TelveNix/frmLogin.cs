/*
 * Asks for a login and password and checks them through IDBUser.LoginUser, which gets the password
 * only as its MD5 hex hash. On result 0 the user it returns becomes UserData and the dialog closes
 * with OK.
 */
using TORMEVELUtil;
using System;
using System.Windows.Forms;

namespace TelveNix
{
    partial class frmLogin : Form
    {
        private IDBUser dbUser;
        private UserEx userData;

        public frmLogin(string appName, IDBUser db)
        {
            InitializeComponent();
            dbUser = db;
            this.Text = appName;
        }

        /// <summary>
        /// The logged-in user; null until the login succeeds.
        /// </summary>
        public UserEx UserData
        {
            get { return userData; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            UserEx ue = null;
            // Any result other than 0 and 1 leaves the dialog open with both fields as typed.
            switch (dbUser.LoginUser(ref ue, txtLogin.Text, Util.GetMD5FromString(txtPassword.Text)))
            {
                case 0:
                    userData = ue;
                    this.DialogResult = DialogResult.OK;
                    break;
                case 1:
                    UtilGui.ErrorWindow("Logowanie", "Niepoprawny login lub hasło.");
                    // Only the password is cleared, so the login stays for the next attempt.
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    break;
                // 2: the database error is already logged and shown.
            }
        }
    }
}
