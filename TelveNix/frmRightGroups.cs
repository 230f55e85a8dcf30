/*
 * Lists the groups and lets the user add, edit and delete them through the links, the Ins, Enter
 * and Del keys, or a double click. Each change goes first to the database through
 * UsersManagement.dbGroupRight. Only when that succeeds is it copied into the GroupUtilities cache
 * and the list view, whose items carry the group ID in Tag.
 */
using TORMEVELUtil;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelveNix
{
    partial class frmRightGroups : Form
    {
        /// <summary>
        /// Caches the groups, rights and right types; list view items find their group by the ID
        /// in Tag.
        /// </summary>
        private GroupUtilities gu = new GroupUtilities();

        public frmRightGroups()
        {
            InitializeComponent();
            // If loading fails, the list view stays empty and edit and delete find no row to act
            // on.
            if (gu.LoadData())
                gu.FillGroupListView(ref ltvGroups);
        }

        private void AddGroup()
        {
            frmGroupAddEdit frm = new frmGroupAddEdit(gu);
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            Group grp = frm.GroupData;
            frm.Dispose();
            // The group goes by ref, so the database insert can change it before the cache and the
            // list view receive it.
            if (UsersManagement.dbGroupRight.InsertNewGroup(ref grp))
                gu.InsertNewGroup(ref ltvGroups, grp);
        }

        private void ModifyGroup()
        {
            // With no row selected, or with no cached group for the Tag ID, the edit ends without
            // a message.
            if (ltvGroups.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = ltvGroups.SelectedItems[0];
            Group grp = gu.GetGroupData((int)lvi.Tag);
            if (grp == null)
                return;

            frmGroupAddEdit frm = new frmGroupAddEdit(gu);
            // The dialog starts from the cached group. The GroupData it returns is written to the
            // database and, on success, into the cache and the same lvi.
            frm.GroupData = grp;
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            grp = frm.GroupData;
            frm.Dispose();
            if (UsersManagement.dbGroupRight.UpdateGroup(grp))
                gu.UpdateGroup(grp, ref lvi);
        }

        /// <summary>
        /// A group that users still belong to is not deleted; their names are shown instead.
        /// </summary>
        private void DeleteGroup()
        {
            if (ltvGroups.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = ltvGroups.SelectedItems[0];
            int grpId = (int)lvi.Tag;
            List<string> users = new List<string>();
            // A false result means the check itself failed, and the delete stops here.
            if (!UsersManagement.dbGroupRight.CheckGroupUsed(ref users, grpId))
                return;
            if (users.Count > 0)
            {
                UtilGui.ErrorWindow("Grupa", "Grupa jest przypisana do użytkowników:" + Environment.NewLine +
                    String.Join(Environment.NewLine, users.ToArray()));
                return;
            }
            // The cache entry and the row are removed only after the database delete succeeds, so
            // neither gets ahead of the database.
            if (UsersManagement.dbGroupRight.DeleteGroup(grpId))
            {
                gu.DeleteGroup(grpId);
                ltvGroups.Items.Remove(lvi);
            }
        }

        /// <summary>
        /// KeyPreview is on: Ins adds, Enter edits, Del deletes.
        /// </summary>
        private void frmRightGroups_KeyDown(object sender, KeyEventArgs e)
        {
            // With no row selected, Enter and Del do nothing, because ModifyGroup and DeleteGroup
            // return early.
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    AddGroup();
                    break;
                case Keys.Return:
                    ModifyGroup();
                    break;
                case Keys.Delete:
                    DeleteGroup();
                    break;
            }
        }

        private void lnkAddGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddGroup();
        }

        private void lnkEditGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ModifyGroup();
        }

        private void lnkDeleteGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DeleteGroup();
        }

        private void ltvGroups_DoubleClick(object sender, EventArgs e)
        {
            // A double click with no row selected does nothing, because ModifyGroup returns early.
            ModifyGroup();
        }
    }
}
