namespace TelveNix
    {
    partial class frmUsersList
        {
        #region Obsługa zasobów

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
            {
            if(disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #endregion

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
            {
            this.ltvUsers = new System.Windows.Forms.ListView();
            this.clhId = new System.Windows.Forms.ColumnHeader();
            this.clhLogin = new System.Windows.Forms.ColumnHeader();
            this.clhFirstName = new System.Windows.Forms.ColumnHeader();
            this.clhLastName = new System.Windows.Forms.ColumnHeader();
            this.clhPhone = new System.Windows.Forms.ColumnHeader();
            this.clhEmail = new System.Windows.Forms.ColumnHeader();
            this.clhActive = new System.Windows.Forms.ColumnHeader();
            this.chkShowDeactivated = new System.Windows.Forms.CheckBox();
            this.chkShowRemoved = new System.Windows.Forms.CheckBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            System.Windows.Forms.GroupBox gpoOperations = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.LinkLabel lnkUndeleteUser = new System.Windows.Forms.LinkLabel();
            System.Windows.Forms.LinkLabel lnkDeleteUser = new System.Windows.Forms.LinkLabel();
            System.Windows.Forms.LinkLabel lnkActiveUser = new System.Windows.Forms.LinkLabel();
            System.Windows.Forms.LinkLabel lnkEditUser = new System.Windows.Forms.LinkLabel();
            System.Windows.Forms.LinkLabel lnkAddUser = new System.Windows.Forms.LinkLabel();
            System.Windows.Forms.GroupBox gpoUsers = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label lblSearch = new System.Windows.Forms.Label();
            System.Windows.Forms.Button btnClose = new System.Windows.Forms.Button();
            gpoOperations.SuspendLayout();
            gpoUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpoOperations
            // 
            gpoOperations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            gpoOperations.Controls.Add(lnkUndeleteUser);
            gpoOperations.Controls.Add(lnkDeleteUser);
            gpoOperations.Controls.Add(lnkActiveUser);
            gpoOperations.Controls.Add(lnkEditUser);
            gpoOperations.Controls.Add(lnkAddUser);
            gpoOperations.FlatStyle = System.Windows.Forms.FlatStyle.System;
            gpoOperations.Location = new System.Drawing.Point(10, 4);
            gpoOperations.Name = "gpoOperations";
            gpoOperations.Size = new System.Drawing.Size(670, 50);
            gpoOperations.TabIndex = 1;
            gpoOperations.TabStop = false;
            gpoOperations.Text = "Operacje";
            // 
            // lnkUndeleteUser
            // 
            lnkUndeleteUser.AutoSize = true;
            lnkUndeleteUser.Cursor = System.Windows.Forms.Cursors.Hand;
            lnkUndeleteUser.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            lnkUndeleteUser.Location = new System.Drawing.Point(546, 18);
            lnkUndeleteUser.Name = "lnkUndeleteUser";
            lnkUndeleteUser.Size = new System.Drawing.Size(112, 26);
            lnkUndeleteUser.TabIndex = 4;
            lnkUndeleteUser.TabStop = true;
            lnkUndeleteUser.Text = "Przywróć użytkownika\r\nCtrl+Del";
            lnkUndeleteUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lnkUndeleteUser.VisitedLinkColor = System.Drawing.Color.Blue;
            lnkUndeleteUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUndeleteUser_LinkClicked);
            // 
            // lnkDeleteUser
            // 
            lnkDeleteUser.AutoSize = true;
            lnkDeleteUser.Cursor = System.Windows.Forms.Cursors.Hand;
            lnkDeleteUser.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            lnkDeleteUser.Location = new System.Drawing.Point(425, 18);
            lnkDeleteUser.Name = "lnkDeleteUser";
            lnkDeleteUser.Size = new System.Drawing.Size(94, 26);
            lnkDeleteUser.TabIndex = 3;
            lnkDeleteUser.TabStop = true;
            lnkDeleteUser.Text = "Usuń użytkownika\r\nDel";
            lnkDeleteUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lnkDeleteUser.VisitedLinkColor = System.Drawing.Color.Blue;
            lnkDeleteUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDeleteUser_LinkClicked);
            // 
            // lnkActiveUser
            // 
            lnkActiveUser.AutoSize = true;
            lnkActiveUser.Cursor = System.Windows.Forms.Cursors.Hand;
            lnkActiveUser.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            lnkActiveUser.Location = new System.Drawing.Point(132, 18);
            lnkActiveUser.Name = "lnkActiveUser";
            lnkActiveUser.Size = new System.Drawing.Size(125, 26);
            lnkActiveUser.TabIndex = 1;
            lnkActiveUser.TabStop = true;
            lnkActiveUser.Text = "(De)aktywuj użytkownika\r\nCtrl+Ins";
            lnkActiveUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lnkActiveUser.VisitedLinkColor = System.Drawing.Color.Blue;
            lnkActiveUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkActiveUser_LinkClicked);
            // 
            // lnkEditUser
            // 
            lnkEditUser.AutoSize = true;
            lnkEditUser.Cursor = System.Windows.Forms.Cursors.Hand;
            lnkEditUser.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            lnkEditUser.Location = new System.Drawing.Point(284, 18);
            lnkEditUser.Name = "lnkEditUser";
            lnkEditUser.Size = new System.Drawing.Size(114, 26);
            lnkEditUser.TabIndex = 2;
            lnkEditUser.TabStop = true;
            lnkEditUser.Text = "Modyfikuj użytkownika\r\nCtrl+E";
            lnkEditUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lnkEditUser.VisitedLinkColor = System.Drawing.Color.Blue;
            lnkEditUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEditUser_LinkClicked);
            // 
            // lnkAddUser
            // 
            lnkAddUser.AutoSize = true;
            lnkAddUser.Cursor = System.Windows.Forms.Cursors.Hand;
            lnkAddUser.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            lnkAddUser.Location = new System.Drawing.Point(8, 18);
            lnkAddUser.Name = "lnkAddUser";
            lnkAddUser.Size = new System.Drawing.Size(97, 26);
            lnkAddUser.TabIndex = 0;
            lnkAddUser.TabStop = true;
            lnkAddUser.Text = "Dodaj użytkownika\r\nIns";
            lnkAddUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lnkAddUser.VisitedLinkColor = System.Drawing.Color.Blue;
            lnkAddUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAddUser_LinkClicked);
            // 
            // gpoUsers
            // 
            gpoUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            gpoUsers.Controls.Add(this.ltvUsers);
            gpoUsers.Controls.Add(this.chkShowDeactivated);
            gpoUsers.Controls.Add(this.chkShowRemoved);
            gpoUsers.Controls.Add(this.txtSearch);
            gpoUsers.Controls.Add(lblSearch);
            gpoUsers.FlatStyle = System.Windows.Forms.FlatStyle.System;
            gpoUsers.Location = new System.Drawing.Point(10, 56);
            gpoUsers.Name = "gpoUsers";
            gpoUsers.Size = new System.Drawing.Size(670, 303);
            gpoUsers.TabIndex = 0;
            gpoUsers.TabStop = false;
            gpoUsers.Text = "Użytkownicy";
            // 
            // ltvUsers
            // 
            this.ltvUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ltvUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhId,
            this.clhLogin,
            this.clhFirstName,
            this.clhLastName,
            this.clhPhone,
            this.clhEmail,
            this.clhActive});
            this.ltvUsers.FullRowSelect = true;
            this.ltvUsers.HideSelection = false;
            this.ltvUsers.Location = new System.Drawing.Point(11, 45);
            this.ltvUsers.MultiSelect = false;
            this.ltvUsers.Name = "ltvUsers";
            this.ltvUsers.Size = new System.Drawing.Size(649, 252);
            this.ltvUsers.TabIndex = 4;
            this.ltvUsers.UseCompatibleStateImageBehavior = false;
            this.ltvUsers.View = System.Windows.Forms.View.Details;
            this.ltvUsers.DoubleClick += new System.EventHandler(this.ltvUsers_DoubleClick);
            // 
            // clhId
            // 
            this.clhId.Text = "ID";
            this.clhId.Width = 35;
            // 
            // clhLogin
            // 
            this.clhLogin.Text = "Login";
            this.clhLogin.Width = 80;
            // 
            // clhFirstName
            // 
            this.clhFirstName.Text = "Imię";
            this.clhFirstName.Width = 120;
            // 
            // clhLastName
            // 
            this.clhLastName.Text = "Nazwisko";
            this.clhLastName.Width = 120;
            // 
            // clhPhone
            // 
            this.clhPhone.Text = "Telefon";
            this.clhPhone.Width = 80;
            // 
            // clhEmail
            // 
            this.clhEmail.Text = "E-mail";
            this.clhEmail.Width = 120;
            // 
            // clhActive
            // 
            this.clhActive.Text = "Aktywny";
            // 
            // chkShowDeactivated
            // 
            this.chkShowDeactivated.AutoSize = true;
            this.chkShowDeactivated.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkShowDeactivated.Location = new System.Drawing.Point(529, 19);
            this.chkShowDeactivated.Name = "chkShowDeactivated";
            this.chkShowDeactivated.Size = new System.Drawing.Size(129, 18);
            this.chkShowDeactivated.TabIndex = 3;
            this.chkShowDeactivated.Text = "pokaż nieaktywnych";
            this.chkShowDeactivated.UseVisualStyleBackColor = true;
            this.chkShowDeactivated.CheckedChanged += new System.EventHandler(this.chkShowDeactivated_CheckedChanged);
            // 
            // chkShowRemoved
            // 
            this.chkShowRemoved.AutoSize = true;
            this.chkShowRemoved.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkShowRemoved.Location = new System.Drawing.Point(404, 20);
            this.chkShowRemoved.Name = "chkShowRemoved";
            this.chkShowRemoved.Size = new System.Drawing.Size(115, 18);
            this.chkShowRemoved.TabIndex = 2;
            this.chkShowRemoved.Text = "pokaż usuniętych";
            this.chkShowRemoved.UseVisualStyleBackColor = true;
            this.chkShowRemoved.CheckedChanged += new System.EventHandler(this.chkShowRemoved_CheckedChanged);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(56, 18);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(331, 20);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // lblSearch
            // 
            lblSearch.AutoSize = true;
            lblSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblSearch.Location = new System.Drawing.Point(8, 22);
            lblSearch.Name = "lblSearch";
            lblSearch.Size = new System.Drawing.Size(42, 13);
            lblSearch.TabIndex = 0;
            lblSearch.Text = "Szukaj:";
            // 
            // btnClose
            // 
            btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnClose.Location = new System.Drawing.Point(605, 365);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 2;
            btnClose.Text = "Zamknij";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // frmUsersList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = btnClose;
            this.ClientSize = new System.Drawing.Size(690, 394);
            this.Controls.Add(btnClose);
            this.Controls.Add(gpoUsers);
            this.Controls.Add(gpoOperations);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUsersList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Użytkownicy...";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUsersList_KeyDown);
            gpoOperations.ResumeLayout(false);
            gpoOperations.PerformLayout();
            gpoUsers.ResumeLayout(false);
            gpoUsers.PerformLayout();
            this.ResumeLayout(false);

            }

        #endregion

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox chkShowRemoved;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.CheckBox chkShowDeactivated;
        private System.Windows.Forms.ListView ltvUsers;
        private System.Windows.Forms.ColumnHeader clhId;
        private System.Windows.Forms.ColumnHeader clhLogin;
        private System.Windows.Forms.ColumnHeader clhFirstName;
        private System.Windows.Forms.ColumnHeader clhLastName;
        private System.Windows.Forms.ColumnHeader clhPhone;
        private System.Windows.Forms.ColumnHeader clhEmail;
        private System.Windows.Forms.ColumnHeader clhActive;
        }
    }
