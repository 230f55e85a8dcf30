/*
 * Group record holding an ID, a name, a user count and the right IDs whose count gives
 * RightsCount.
 */
using System.Collections.Generic;

namespace TelveNix
	{
	internal class Group
		{
		#region Public properties

		public int RightsCount
			{
			get
				{
				return rightsIDs.Count;
				}
			}

		#endregion
		#region Public members

		public int ID				= -1;
		public string GroupName		= "";
		public List<int> rightsIDs	= new List<int>();

		public int UsersCount;

		#endregion
		}
	}
