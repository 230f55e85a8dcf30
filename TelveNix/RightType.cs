/*
 * Right type record pairing an ID with its display name.
 */
namespace TelveNix
	{
	internal class RightType
		{
		public int ID			= -1;
		public string TypeName	= "";
		}
	}
