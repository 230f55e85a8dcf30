/*
 * Right record: ID, code, display name and its type's ID.
 */
namespace TelveNix
	{
	internal class Right
		{
		public int ID			= -1;
		public string RightCode	= "";
		public string RightName	= "";
		public int Type			= -1;
		}
	}
