namespace TelveNix
{
    partial class frmRightGroups
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ltvGroups = new System.Windows.Forms.ListView();
            this.clhName = new System.Windows.Forms.ColumnHeader();
            this.clhRights = new System.Windows.Forms.ColumnHeader();
            this.clhUsers = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.GroupBox gpoOperations = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.LinkLabel lnkAddGroup = new System.Windows.Forms.LinkLabel();
            System.Windows.Forms.LinkLabel lnkEditGroup = new System.Windows.Forms.LinkLabel();
            System.Windows.Forms.LinkLabel lnkDeleteGroup = new System.Windows.Forms.LinkLabel();
            System.Windows.Forms.GroupBox gpoGroups = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Button btnClose = new System.Windows.Forms.Button();
            gpoOperations.SuspendLayout();
            gpoGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpoOperations
            // 
            gpoOperations.Controls.Add(lnkDeleteGroup);
            gpoOperations.Controls.Add(lnkEditGroup);
            gpoOperations.Controls.Add(lnkAddGroup);
            gpoOperations.FlatStyle = System.Windows.Forms.FlatStyle.System;
            gpoOperations.Location = new System.Drawing.Point(10, 4);
            gpoOperations.Name = "gpoOperations";
            gpoOperations.Size = new System.Drawing.Size(410, 50);
            gpoOperations.TabIndex = 1;
            gpoOperations.TabStop = false;
            gpoOperations.Text = "Operacje";
            // 
            // lnkAddGroup
            // 
            lnkAddGroup.AutoSize = true;
            lnkAddGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            lnkAddGroup.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            lnkAddGroup.Location = new System.Drawing.Point(8, 18);
            lnkAddGroup.Name = "lnkAddGroup";
            lnkAddGroup.TabIndex = 0;
            lnkAddGroup.TabStop = true;
            lnkAddGroup.Text = "Dodaj grupę\r\nIns";
            lnkAddGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lnkAddGroup.VisitedLinkColor = System.Drawing.Color.Blue;
            lnkAddGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAddGroup_LinkClicked);
            // 
            // lnkEditGroup
            // 
            lnkEditGroup.AutoSize = true;
            lnkEditGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            lnkEditGroup.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            lnkEditGroup.Location = new System.Drawing.Point(140, 18);
            lnkEditGroup.Name = "lnkEditGroup";
            lnkEditGroup.TabIndex = 1;
            lnkEditGroup.TabStop = true;
            lnkEditGroup.Text = "Modyfikuj grupę\r\nEnter";
            lnkEditGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lnkEditGroup.VisitedLinkColor = System.Drawing.Color.Blue;
            lnkEditGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEditGroup_LinkClicked);
            // 
            // lnkDeleteGroup
            // 
            lnkDeleteGroup.AutoSize = true;
            lnkDeleteGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            lnkDeleteGroup.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            lnkDeleteGroup.Location = new System.Drawing.Point(290, 18);
            lnkDeleteGroup.Name = "lnkDeleteGroup";
            lnkDeleteGroup.TabIndex = 2;
            lnkDeleteGroup.TabStop = true;
            lnkDeleteGroup.Text = "Usuń grupę\r\nDel";
            lnkDeleteGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lnkDeleteGroup.VisitedLinkColor = System.Drawing.Color.Blue;
            lnkDeleteGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDeleteGroup_LinkClicked);
            // 
            // gpoGroups
            // 
            gpoGroups.Controls.Add(this.ltvGroups);
            gpoGroups.FlatStyle = System.Windows.Forms.FlatStyle.System;
            gpoGroups.Location = new System.Drawing.Point(10, 56);
            gpoGroups.Name = "gpoGroups";
            gpoGroups.Size = new System.Drawing.Size(410, 250);
            gpoGroups.TabIndex = 0;
            gpoGroups.TabStop = false;
            gpoGroups.Text = "Grupy";
            // 
            // ltvGroups
            // 
            this.ltvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhName,
            this.clhRights,
            this.clhUsers});
            this.ltvGroups.FullRowSelect = true;
            this.ltvGroups.HideSelection = false;
            this.ltvGroups.Location = new System.Drawing.Point(11, 19);
            this.ltvGroups.MultiSelect = false;
            this.ltvGroups.Name = "ltvGroups";
            this.ltvGroups.Size = new System.Drawing.Size(389, 220);
            this.ltvGroups.TabIndex = 0;
            this.ltvGroups.UseCompatibleStateImageBehavior = false;
            this.ltvGroups.View = System.Windows.Forms.View.Details;
            this.ltvGroups.DoubleClick += new System.EventHandler(this.ltvGroups_DoubleClick);
            // 
            // clhName
            // 
            this.clhName.Text = "Grupa";
            this.clhName.Width = 200;
            // 
            // clhRights
            // 
            this.clhRights.Text = "Uprawnienia";
            this.clhRights.Width = 80;
            // 
            // clhUsers
            // 
            this.clhUsers.Text = "Użytkownicy";
            this.clhUsers.Width = 80;
            // 
            // btnClose
            // 
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnClose.Location = new System.Drawing.Point(345, 312);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 2;
            btnClose.Text = "Zamknij";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // frmRightGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = btnClose;
            this.ClientSize = new System.Drawing.Size(430, 344);
            this.Controls.Add(btnClose);
            this.Controls.Add(gpoGroups);
            this.Controls.Add(gpoOperations);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRightGroups";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Grupy i uprawnienia...";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRightGroups_KeyDown);
            gpoOperations.ResumeLayout(false);
            gpoOperations.PerformLayout();
            gpoGroups.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView ltvGroups;
        private System.Windows.Forms.ColumnHeader clhName;
        private System.Windows.Forms.ColumnHeader clhRights;
        private System.Windows.Forms.ColumnHeader clhUsers;
    }
}
