/*
 * Finds the position of an employee-permission item in an item array from a key; the string form
 * matches a composite key built from two SUID fields.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	public static partial class MAppClasses
	{
		#region  AppEmpPermissionItemC

		internal static int GetIndex_AppEmpPermissionItemC<tt>(object vIndex, AppEmpPermissionBase<tt> cAppEmpPermissionClass, AppEmpPermissionItemBase[] myItems) where tt : AppEmpPermissionItemBase, new()
		{
			int GetIndex_AppEmpPermissionItemCRet = 0;

			return GetIndex_AppEmpPermissionItemCRet;
		}


		internal static int GetIndex_AppEmpPermissionItemCLong<tt>(int lIndex, AppEmpPermissionBase<tt> cAppEmpPermissionClass, AppEmpPermissionItemBase[] myItems) where tt : AppEmpPermissionItemBase, new()
		{
			int GetIndex_AppEmpPermissionItemCLongRet = 0;

			return GetIndex_AppEmpPermissionItemCLongRet;
		}


		/// <summary>
		/// Scans from index 1 to the upper bound, so slot 0 is never compared, and stops at the
		/// first match, so duplicates resolve to the lowest index. The key is EmpSUID, a pipe, then
		/// PERMISSIONSUID, e.g. "E1|P7", and 0 means no match.
		/// </summary>
		internal static int GetIndex_AppEmpPermissionItemCString<tt>(string sIndex, AppEmpPermissionBase<tt> cAppEmpPermissionClass, AppEmpPermissionItemBase[] myItems) where tt : AppEmpPermissionItemBase, new()
		{
			int GetIndex_AppEmpPermissionItemCStringRet = 0;

			for (int lIndex = 1; lIndex <= myItems.GetUpperBound(0); lIndex++)
			{
				if (myItems[lIndex].EmpSUID + "|" + myItems[lIndex].PERMISSIONSUID == sIndex)
				{
					GetIndex_AppEmpPermissionItemCStringRet = lIndex;
					break;
				}
			}

			return GetIndex_AppEmpPermissionItemCStringRet;
		}

		#endregion
	}
}
