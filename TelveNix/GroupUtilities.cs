/*
 * Keeps in-memory lists of groups, rights and right types loaded through
 * UsersManagement.dbGroupRight and mirrors them into WinForms ListViews. LoadData fills all three
 * lists, and the lookup, fill, update and delete methods work only on those lists, not on the
 * database. Each ListView row stores its record's ID in Tag, which is how a selected row maps back
 * to a record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TORMEVELUtil;

namespace TelveNix
	{
	class GroupUtilities
		{

		#region Public members

		public List<Group> groupList		= new List<Group>(10);
		public List<Right> rightList		= new List<Right>(20);
		public List<RightType> rightTypesList = new List<RightType>(10);

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns a new list of groups, or null when the load fails. groupList is left untouched.
		/// </summary>
		public static List<Group> LoadGroups()
			{
			List<Group> l_ret			= new List<Group>(10);

			if(!UsersManagement.dbGroupRight.LoadGroupsInfo(ref l_ret))
				return null;

			return l_ret;
			}

		/// <summary>
		/// Loads groups, then rights, then right types, clearing each list just before its load.
		/// The first failure returns false, so the lists after it keep their previous contents.
		/// </summary>
		public bool LoadData()
			{
			groupList.Clear();
			if(!UsersManagement.dbGroupRight.LoadGroupsInfo(ref groupList))
				return false;

			rightList.Clear();
			if(!UsersManagement.dbGroupRight.LoadRights(ref rightList))
				return false;

			rightTypesList.Clear();
			if(!UsersManagement.dbGroupRight.LoadRightTypes(ref rightTypesList))
				return false;

			return true;
			}

		public Group GetGroupData(int grpID)
			{
			foreach(Group g in groupList)
				{
				if(g.ID == grpID)
					return g;
				}
			return null;
			}

		private static ListViewItem GetGroupForListView(Group grp)
			{
			ListViewItem lvi	= new ListViewItem(new string[]	{
																grp.GroupName,
																grp.RightsCount.ToString(),
																grp.UsersCount.ToString()
																});
			lvi.Tag		= grp.ID;
			return lvi;
			}

		public void FillGroupListView(ref ListView ltv)
			{
			ltv.BeginUpdate();
			ltv.Items.Clear();

			List<ListViewItem> lviList = new List<ListViewItem>(groupList.Count);
			foreach(Group g in groupList)
				{
				lviList.Add(GetGroupForListView(g));
				}

			ltv.Items.AddRange(lviList.ToArray());
			ltv.EndUpdate();
			return;
			}

		public void InsertNewGroup(ref ListView ltv, Group grp)
			{
			ltv.BeginUpdate();

			groupList.Add(grp);
			ltv.Items.Add(GetGroupForListView(grp));

			ltv.EndUpdate();
			return;
			}

		/// <summary>
		/// Removes only the first group with this ID from groupList. No ListView row is touched,
		/// and an unknown ID does nothing.
		/// </summary>
		public void DeleteGroup(int grpId)
			{
			Group g	= null;

			foreach(Group g0 in groupList)
				{
				if(g0.ID == grpId)
					{
					g = g0;
					break;
					}
				}
			if(g != null)
				groupList.Remove(g);

			return;
			}

		public void UpdateGroup(Group grp, ref ListViewItem lvi)
			{
			for(int i = 0;i < groupList.Count;i++)
				{
				if(groupList[i].ID == grp.ID)
					{
					groupList[i] = grp;
					ModifyGroupLVI(grp, ref lvi);
					return;
					}
				}
			return;
			}

		/// <summary>
		/// Rewrites only the name and rights-count columns; the users-count column keeps its old
		/// text.
		/// </summary>
		private static void ModifyGroupLVI(Group grp, ref ListViewItem lvi)
			{
			lvi.SubItems[0].Text	= grp.GroupName;
			lvi.SubItems[1].Text	= grp.RightsCount.ToString();

			return;
			}

		public void FillRightListView(ref ListView ltv, Hashtable ltvg)
			{
			ltv.BeginUpdate();
			ltv.Items.Clear();

			List<ListViewItem> lviList	= new List<ListViewItem>(rightList.Count);
			foreach(Right r in rightList)
				{
				ListViewItem lvi	= new ListViewItem(new string[]	{
																	r.RightCode,
																	r.RightName
																	});
				lvi.Tag		= r.ID;
				// A Type missing from ltvg gives null here, so the row belongs to no group.
				lvi.Group	= ltvg[r.Type] as ListViewGroup;
				lviList.Add(lvi);
				}

			ltv.Items.AddRange(lviList.ToArray());
			ltv.EndUpdate();

			return;
			}

		#endregion
		}
	}
