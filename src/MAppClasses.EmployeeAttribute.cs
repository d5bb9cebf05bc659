/*
 * Finds the position of an employee-attribute item in an item array; the string form matches a key
 * built from the employee SUID and the attribute SUID joined by a pipe.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	public static partial class MAppClasses
	{
		#region  AppEmployeeAttributeItemC

		internal static int GetIndex_AppEmployeeAttributeItemC<tt>(object vIndex, AppEmployeeAttributeBase<tt> cAppEmployeeAttributeClass, AppEmployeeAttributeItemBase[] myItems) where tt : AppEmployeeAttributeItemBase, new()
		{
			int GetIndex_AppEmployeeAttributeItemCRet = 0;

			int lIndex = 1;

			while (lIndex <= myItems.GetUpperBound(0))
			{
				lIndex++;
			}

			return GetIndex_AppEmployeeAttributeItemCRet;
		}


		internal static int GetIndex_AppEmployeeAttributeItemCLong<tt>(int lIndex, AppEmployeeAttributeBase<tt> cAppEmployeeAttributeClass, AppEmployeeAttributeItemBase[] myItems) where tt : AppEmployeeAttributeItemBase, new()
		{
			int GetIndex_AppEmployeeAttributeItemCLongRet = 0;

			return GetIndex_AppEmployeeAttributeItemCLongRet;
		}


		/// <summary>
		/// Compares slots 1 through the upper bound, leaving slot 0 out, and returns the first
		/// match; for EmpSUID "E1" and EMPATTRIBSUID "A3" the key must be "E1|A3". No match, or an
		/// array holding only slot 0, returns 0.
		/// </summary>
		internal static int GetIndex_AppEmployeeAttributeItemCString<tt>(string sIndex, AppEmployeeAttributeBase<tt> cAppEmployeeAttributeClass, AppEmployeeAttributeItemBase[] myItems) where tt : AppEmployeeAttributeItemBase, new()
		{
			int GetIndex_AppEmployeeAttributeItemCStringRet = 0;

			for (int lIndex = 1; lIndex <= myItems.GetUpperBound(0); lIndex++)
			{
				if (myItems[lIndex].EmpSUID + "|" + myItems[lIndex].EMPATTRIBSUID == sIndex)
				{
					GetIndex_AppEmployeeAttributeItemCStringRet = lIndex;
					break;
				}
			}

			return GetIndex_AppEmployeeAttributeItemCStringRet;
		}


		#endregion

	}
}
