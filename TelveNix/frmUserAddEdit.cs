using TORMEVELUtil;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelveNix
{
    partial class frmUserAddEdit : Form
    {
        private bool bChangePassword;
        /// <summary>
        /// -1 marks a new user until the UserData setter loads one. btnSave uses it to decide
        /// whether a password is required.
        /// </summary>
        private int nUserId = -1;
        /// <summary>
        /// State and its name have no control on the form. They are kept only so that a loaded user
        /// comes back through UserData with them unchanged.
        /// </summary>
        private int nState = 1;
        private string sStateName = "";

        /// <summary>
        /// With changePassword only the password can be entered; the rest is shown read-only.
        /// </summary>
        public frmUserAddEdit(bool changePassword)
        {
            InitializeComponent();
            bChangePassword = changePassword;
            if (changePassword)
            {
                this.Text = "Zmiana hasła...";
                txtLogin.ReadOnly = txtFirstName.ReadOnly = txtLastName.ReadOnly = true;
                txtPhone.ReadOnly = txtEmail.ReadOnly = true;
                ltvGroups.Enabled = false;
            }

            // If LoadGroups gives null, the group list stays empty and nothing after this runs.
            List<Group> groups = GroupUtilities.LoadGroups();
            if (groups == null)
                return;
            foreach (Group g in groups)
            {
                ListViewItem lvi = new ListViewItem(g.GroupName);
                // The group ID in Tag is read back as an int by UserData.
                lvi.Tag = g.ID;
                ltvGroups.Items.Add(lvi);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The trimmed login is written back so that UserData returns it trimmed.
            txtLogin.Text = txtLogin.Text.Trim();
            if (txtLogin.Text.Length == 0)
            {
                UtilGui.ErrorWindow("Użytkownik", "Podaj login.");
                txtLogin.Focus();
                return;
            }
            // This check is skipped for a password change, because the login is read-only then.
            if (!bChangePassword && UsersManagement.dbUser.ExistLogin(txtLogin.Text, nUserId))
            {
                UtilGui.ErrorWindow("Użytkownik", "Użytkownik o loginie [" + txtLogin.Text + "] już istnieje.");
                txtLogin.Focus();
                return;
            }
            // A new user and a password change need a password; an edit keeps the old one when empty.
            if (txtPassword.Text.Length == 0 && (bChangePassword || nUserId == -1))
            {
                UtilGui.ErrorWindow("Użytkownik", "Podaj hasło.");
                txtPassword.Focus();
                return;
            }
            // Two empty fields pass this check, so editing a user without typing a password keeps
            // the old one.
            if (txtPassword.Text != txtPassword2.Text)
            {
                UtilGui.ErrorWindow("Użytkownik", "Hasło i jego powtórzenie się różnią.");
                txtPassword2.Focus();
                return;
            }
            // Setting DialogResult closes the modal dialog; after any failed check it stays open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Password comes back empty when none was entered, otherwise as its MD5 hash.
        /// </summary>
        public User UserData
        {
            get
            {
                User usr = new User();
                usr.ID = nUserId;
                usr.State = nState;
                usr.StateName = sStateName;
                usr.Login = txtLogin.Text;
                usr.FirstName = txtFirstName.Text;
                usr.LastName = txtLastName.Text;
                usr.Phone = txtPhone.Text;
                usr.Email = txtEmail.Text;
                usr.Password = txtPassword.Text.Length == 0 ? "" : Util.GetMD5FromString(txtPassword.Text);
                foreach (ListViewItem lvi in ltvGroups.CheckedItems)
                {
                    usr.groupsIDs.Add((int)lvi.Tag);
                }
                return usr;
            }
            set
            {
                nUserId = value.ID;
                nState = value.State;
                sStateName = value.StateName;
                txtLogin.Text = value.Login;
                txtFirstName.Text = value.FirstName;
                txtLastName.Text = value.LastName;
                txtPhone.Text = value.Phone;
                txtEmail.Text = value.Email;
                // Groups are matched by ID, so this must run after the constructor has filled the
                // list. IDs with no list item are ignored.
                foreach (ListViewItem lvi in ltvGroups.Items)
                {
                    lvi.Checked = value.groupsIDs.Contains((int)lvi.Tag);
                }
            }
        }

        public void ClearLogin()
        {
            txtLogin.Text = "";
        }
    }
}
