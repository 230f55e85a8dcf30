/*
 * Dialog for creating or editing one group. The constructor builds one list-view group per right
 * type, stores it under the type ID for FillRightListView, and both directions of GroupData cast
 * each item's Tag to an int right ID. The setter, used after construction so the items exist,
 * loads a group and checks its rights. The getter rebuilds a Group from the controls once Save has
 * passed the name check.
 */
using TORMEVELUtil;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace TelveNix
{
    partial class frmGroupAddEdit : Form
    {
        /// <summary>
        /// Stays -1 unless the setter runs, so a new group's data carries ID -1.
        /// </summary>
        private int nGroupId = -1;
        private int nUserCount = 0;
        private Hashtable listViewGroups = new Hashtable(10);

        public frmGroupAddEdit(GroupUtilities gu)
        {
            InitializeComponent();
            ltvRights.Groups.Clear();
            foreach (RightType rt in gu.rightTypesList)
            {
                ListViewGroup lvg = new ListViewGroup();
                lvg.Header = rt.TypeName;
                lvg.Tag = rt.ID;
                listViewGroups[rt.ID] = lvg;
                ltvRights.Groups.Add(lvg);
            }
            gu.FillRightListView(ref ltvRights, listViewGroups);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            txtGroupName.Text = txtGroupName.Text.Trim();
            if (txtGroupName.Text.Length == 0)
            {
                UtilGui.ErrorWindow("Grupa", "Podaj nazwę grupy.");
                txtGroupName.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        public Group GroupData
        {
            get
            {
                Group grp = new Group();
                grp.ID = nGroupId;
                grp.GroupName = txtGroupName.Text;
                grp.UsersCount = nUserCount;

                foreach (ListViewItem lvi in ltvRights.CheckedItems)
                {
                    grp.rightsIDs.Add((int)lvi.Tag);
                }

                return grp;
            }
            set
            {
                nGroupId = value.ID;
                nUserCount = value.UsersCount;
                txtGroupName.Text = value.GroupName;
                // This only checks items and never unchecks any, so set GroupData once on a fresh
                // form.
                foreach (ListViewItem lvi in ltvRights.Items)
                {
                    if (value.rightsIDs.Contains((int)lvi.Tag))
                        lvi.Checked = true;
                }
            }
        }
    }
}
