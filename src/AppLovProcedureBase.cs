/*
 * Serves one lookup table of procedures: it keeps loaded rows in an inherited item list, answers
 * lookups by key or name, and fills database commands from an item. Item slot 0 is never searched
 * or sorted; position 0 doubles as the "not found" result throughout. Key lookups go through a
 * sorted string index of SUID keys (IndexPk.StringIndexPK), which ExistsArrayIndexedField_PKAccess
 * rebuilds through SortQuickSort whenever it looks stale. Insert and update commands are first
 * given their parameters by the AddParametersTo methods, then ApplyValuesToCommand fills them by
 * parameter name, stamping the current user code, date and server.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using log4net;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	[TableName("APP_LOV_PROCEDURE", 4)]
	public partial class AppLovProcedureBase<tt> : DALBase<tt>, System.IDisposable where tt : AppLovProcedureItemBase, new()
	{
		public const long FILE_VERSION = 636355504469964412L;

		/// <summary>
		/// Field indexes used by GetValue, GetDbColumnName and the sort methods; each value matches
		/// the column's position in cmsColumnList.
		/// </summary>
		public enum AppLovProcedureClassEnum
		{
			eNotDefined = -1,
			eDATATAG_AppLovProcedureClass = 0,
			eDESCRIPTION_AppLovProcedureClass = 1,
			eFLAGS_AppLovProcedureClass = 2,
			eISDELETED_AppLovProcedureClass = 3,
			eNAME_AppLovProcedureClass = 4,
			eSUID_AppLovProcedureClass = 5,
			eCREATECODE_AppLovProcedureClass = 6,
			eCREATEDATE_AppLovProcedureClass = 7,
			eCREATESERVER_AppLovProcedureClass = 8,
			eUSERCODE_AppLovProcedureClass = 9,
			eUSERDATE_AppLovProcedureClass = 10,
			eUSERSERVER_AppLovProcedureClass = 11,
			eAttributeListSUID_AppLovProcedureClass = 12
		}

		/// <summary>
		/// Same fields without CREATESERVER and USERSERVER, so indexes after CREATEDATE differ from
		/// AppLovProcedureClassEnum: USERCODE is 8 here but 9 there, and AttributeListSUID is 10
		/// instead of 12.
		/// </summary>
		public enum AppLovProcedureReadClassEnum
		{
			eNotDefined = -1,
			eDATATAG_AppLovProcedureClass = 0,
			eDESCRIPTION_AppLovProcedureClass = 1,
			eFLAGS_AppLovProcedureClass = 2,
			eISDELETED_AppLovProcedureClass = 3,
			eNAME_AppLovProcedureClass = 4,
			eSUID_AppLovProcedureClass = 5,
			eCREATECODE_AppLovProcedureClass = 6,
			eCREATEDATE_AppLovProcedureClass = 7,
			eUSERCODE_AppLovProcedureClass = 8,
			eUSERDATE_AppLovProcedureClass = 9,
			eAttributeListSUID_AppLovProcedureClass = 10
		}

		private AppLovProcedureClassEnum lastFilterField;
		private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER,t.AttributeListSUID";
		private const int cmlColumnDBTableCount = 11;
		private const int cmlColumnDBReadCount = 11;

		internal static string[] ColumnsOfItemClass
		{
			get { return AppLovProcedureItemBase.ColumnNames; }
		}

		public AppLovProcedureBase()
		{
			// Adds the table key with false only when it is absent, so a setting made before
			// construction is kept.
			if(!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_PROCEDURE"))
				MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_PROCEDURE"] = false;
		}

	//------------------------------------------------------------------------------------

	/// <summary>
	/// 
	/// </summary>
	/// <param name="index"></param>
	/// <return></return>
 	public object GetProperties(SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum index)
	{
		// The column list and counts are answered from this class's constants, and the items table
		// name is an empty string; every other property falls through to GetPropertiesBase.
		switch(index)
		{
		case DataLayerPropertiesEnum.MTableColumnList:
			return cmsColumnList;
		case DataLayerPropertiesEnum.MTableColumnCount:
			return cmlColumnDBTableCount;
		case DataLayerPropertiesEnum.MReadColumnCount:
			return cmlColumnDBReadCount;
		case DataLayerPropertiesEnum.ItemsTableName:
			return "";
		}
		return GetPropertiesBase(index);
	}

	/// <summary>
	/// All kind of value reading from database, cache, modification, etc.
	/// </summary>
	/// <param name="fieldIndex"></param>
	/// <param name="valueOption"></param>
	/// <param name="additionalClause"></param>
	/// <param name="defaultValue"></param>
	/// <returns></returns>
	public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.Database, string additionalClause = "", object defaultValue = null)
	{
		// Casts the raw index to the field enum without a range check and forwards it, so an
		// out-of-range number reaches the enum overload unchanged.
		return GetValue((AppLovProcedureClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
	}
	/// <summary>
	/// All kind of value reading from database, cache, modification, etc.
	/// </summary>
	/// <param name="fieldIndex"></param>
	/// <param name="valueOption"></param>
	/// <param name="additionalClause"></param>
	/// <param name="defaultValue"></param>
	/// <returns></returns>
	public object GetValue(AppLovProcedureClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.Database, string additionalClause = "", object defaultValue = null)
	{
		// All database-style options, including PreviousValue, read through GetValueFromDataBase
		// by field index; the two ClassMod options use only defaultValue and ignore the field; any
		// other option yields null.
		switch (valueOption)
		{
			case DataLayerGetValueEnum.PreviousValue:
			case DataLayerGetValueEnum.Database:
			case DataLayerGetValueEnum.DatabaseNowait:
			case DataLayerGetValueEnum.DatabaseNowaitIgnoreLocked:
			case DataLayerGetValueEnum.DatabaseUpdlocknowait:
			case DataLayerGetValueEnum.DatabaseUpdlockwait:
			case DataLayerGetValueEnum.DouleCheckedDatabase:
			case DataLayerGetValueEnum.DouleCheckedDatabaseNowait:
				return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

			case DataLayerGetValueEnum.ClassMod:
			case DataLayerGetValueEnum.ClassModDefault:
				return GetValueClassMod(defaultValue);
			default:
					return null;
		}
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="vIndex"></param>
    /// <param name="lAccess"></param>
    /// <return>Object type AppLovProcedureItemBase</return>
    public tt this [object vIndex, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess = SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.DefaultWriteIndex]
	{
		get
		{
			// Lookup and access-mode handling are done entirely by the inherited GetItem.
			return GetItem(vIndex, lAccess);
		}
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="Index"></param>
	/// <returns></returns>
    public string ItemName(object Index)
	{
		try
		{
			// Result 0 means "not found", and slot 0 is not a real item, so only positive
			// positions return a name; any exception during lookup also gives null.
			int itemIndex = GetItemIndexByIdentifier(Index);
			return (itemIndex > 0)
				? cItems[(itemIndex)].Name
				: null;
		}
		catch
		{
			return null;
		}
	}

	//========================================================================================

	#region SELRIREN.CRETA.Utils.Interfaces.STL_Interfaces.IAccessibleToSTL - Members
	/// <summary>
	/// 
	/// </summary>
	/// <param name="resultArray"></param>
	/// <param name="fieldIndex"></param>
	/// <returns></returns>
	public int SortQuickSort(object resultArray,
		AppLovProcedureClassEnum fieldIndex)
	{
		// Only a null argument triggers a sort, and it then sorts into the inherited mv list; a
		// non-null argument returns 0 without sorting.
		if (resultArray == null)
			return SortQuickSort(ref this.mv, fieldIndex);

		return 0;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="resultArray"></param>
	/// <param name="fieldIndex"></param>
	/// <returns></returns>
	public int SortQuickSort(ref List<int> resultArray,
		AppLovProcedureClassEnum fieldIndex)
	{
		// SUID is the only sortable field; every other field returns 0 and leaves the index
		// untouched.
		switch (fieldIndex)
		{
			case AppLovProcedureClassEnum.eSUID_AppLovProcedureClass:
				return SortQuickSortSUID(ref resultArray);
		}
		return 0;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="resultArray"></param>
	/// <returns></returns>
	protected int SortQuickSortSUID(ref List<int> resultArray)
	{
		// The index is rebuilt from scratch on each call, so it always reflects cItems at this
		// moment.
		IndexPk.StringIndexPK.Clear();

		// Starts at 1 because slot 0 holds no item; each entry pairs an item's SUID with its
		// position in cItems.
		for (int i = 1; i < cItems.Count; i++)
		{
			IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
		}
		// Example: with items "B" at 1 and "A" at 2, and a comparer that orders keys ascending,
		// the index becomes ("A",2),("B",1).
		IndexPk.StringIndexPK.Sort(ComparerForSort);

		if (resultArray != null)
		{
			// The caller's list is replaced, not appended to; in the example above it becomes
			// [2,1], item positions in key order.
			resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
			return resultArray.Count;
		}
		else
		{
			return IndexPk.StringIndexPK.Count;
		}
    }

	#endregion

	//========================================================================================

	/// <summary>
	/// 
	/// </summary>
	/// <param name="command"></param>
	public override void AddParametersToInsertCommand(DbCommand command)
    {
		// One parameter per column, in the same order as cmsColumnList.
		MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
		MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
		MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
		MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
		MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_AttributeListSUID", System.Data.DbType.String);
    }

	/// <summary>
	/// 
	/// </summary>
	/// <param name="command"></param>
	public override void AddParametersToUpdateCommand(DbCommand command)
    {
		// The update command gets no create-stamp parameters, and SUID is added last, after the
		// data and user-stamp parameters.
		MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
		MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
		MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
		MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_AttributeListSUID", System.Data.DbType.String);
		MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
    }

	/// <summary>
	/// 
	/// </summary>
	/// <param name="command"></param>
	/// <param name="entity"></param>
 	public override void ApplyValuesToCommand(DbCommand command, tt entity)
	{
		// Values are set by parameter name, so this works on both insert and update commands
		// whatever order their parameters were added in.
		MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
		MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
		// FLAGS is written through its integer form to match the Int32 parameter type.
		MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
		MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
		MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
		MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
		// Create fields come from the current user, date and server on every call, not from the
		// item.
		MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
		MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
		MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
		MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
		// The stamp date is also written back to the item, so the in-memory row carries the same
		// USERDATE that was sent to the database.
		MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
		MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
		MDataAccesLayer.SetParameterValue(command, "P_AttributeListSUID", entity.AttributeListSUID);
	}


	/// <summary>
	/// 
	/// </summary>
	/// <param name="dataEntity"></param>
	protected override void AddEntityToInternalStorage(tt dataEntity)
	{
		// The parent is registered before the item joins the result list.
		dataEntity.RegisterParent(this);
		AddItemToResult(dataEntity);
	}

	/// <summary>
	/// This method maps the AppLovProcedureClassEnum indexes to DB columns
	/// </summary>
	/// <param name="fieldIndex"></param>
	/// <returns></returns>
 	protected override string GetDbColumnName(int fieldIndex)
    {
		// Mirrors the positions of AppLovProcedureClassEnum, not AppLovProcedureReadClassEnum.
		switch ((AppLovProcedureClassEnum)fieldIndex)
		{
		   case AppLovProcedureClassEnum.eDATATAG_AppLovProcedureClass:
				return "DATATAG";
		   case AppLovProcedureClassEnum.eDESCRIPTION_AppLovProcedureClass:
				return "DESCRIPTION";
		   case AppLovProcedureClassEnum.eFLAGS_AppLovProcedureClass:
				return "FLAGS";
		   case AppLovProcedureClassEnum.eISDELETED_AppLovProcedureClass:
				return "ISDELETED";
		   case AppLovProcedureClassEnum.eNAME_AppLovProcedureClass:
				return "NAME";
		   case AppLovProcedureClassEnum.eSUID_AppLovProcedureClass:
				return "SUID";
		   case AppLovProcedureClassEnum.eCREATECODE_AppLovProcedureClass:
				return "CREATECODE";
		   case AppLovProcedureClassEnum.eCREATEDATE_AppLovProcedureClass:
				return "CREATEDATE";
		   case AppLovProcedureClassEnum.eCREATESERVER_AppLovProcedureClass:
				return "CREATESERVER";
		   case AppLovProcedureClassEnum.eUSERCODE_AppLovProcedureClass:
				return "USERCODE";
		   case AppLovProcedureClassEnum.eUSERDATE_AppLovProcedureClass:
				return "USERDATE";
		   case AppLovProcedureClassEnum.eUSERSERVER_AppLovProcedureClass:
				return "USERSERVER";
		   case AppLovProcedureClassEnum.eAttributeListSUID_AppLovProcedureClass:
				return "AttributeListSUID";
		   default:
				// Any unmapped index, including eNotDefined, yields the literal "1" rather than a
				// column name.
				return "1";
		}
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="index"></param>
	/// <returns></returns>
	protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
    {
		// The SUID index is rebuilt if it is empty while items exist, if caching is not marked
		// complete, or if its size differs from GetCount(); only a complete cache with a matching
		// count reuses it.
		if ((IndexPk.StringIndexPK.Count == 0) && (cItems.Count > 0))
			SortQuickSort(null, AppLovProcedureClassEnum.eSUID_AppLovProcedureClass);
		else if ((int)(TriState)GetProperties(DataLayerPropertiesEnum.MIsCachedComplete) != (int)TriState.True)
			SortQuickSort(null, AppLovProcedureClassEnum.eSUID_AppLovProcedureClass);
		else  if(IndexPk.StringIndexPK.Count != GetCount())
		{
				SortQuickSort(null, AppLovProcedureClassEnum.eSUID_AppLovProcedureClass);
		}

		// The three access modes differ only in the TriState passed to the sorted search; keys are
		// compared as strings, so a null index throws here.
		if (lAccess == DataLayerAccessEnum.PKAccessNotThrow)
			return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);

		if (lAccess == DataLayerAccessEnum.PKAccessWriteIndexWaitForLoad)
			return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
        
		if (lAccess == DataLayerAccessEnum.PKAccessWriteIndexIgnoreLoadState)
			return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
        
		// Any other access mode reports "not found".
		return 0;
    }

	//========================================================================================

	/// <summary>
	/// removes columns dynamically if configured
	/// </summary>
	private static void UpdateColumns()
	{
		// Enumerable.Except removes the optional column names and also collapses duplicates, since
		// it returns a distinct set.
		try
		{
			AppLovProcedureItemBase.ColumnNames = AppLovProcedureItemBase.ColumnNames.Except(AppLovProcedureItemBase.OptionalColumnNames).ToArray();
			AppLovProcedureItemBase.ReadColumnNames = AppLovProcedureItemBase.ReadColumnNames.Except(AppLovProcedureItemBase.OptionalColumnNames).ToArray();
			AppLovProcedureItemBase.UpdateColumnNames = AppLovProcedureItemBase.UpdateColumnNames.Except(AppLovProcedureItemBase.OptionalColumnNames).ToArray();
			AppLovProcedureItemBase.InsertColumnNames = AppLovProcedureItemBase.InsertColumnNames.Except(AppLovProcedureItemBase.OptionalColumnNames).ToArray();
		}
		catch (Exception e)
		{
			// A failure is only logged; arrays already reassigned before the failure keep their
			// reduced form.
			DALBaseItemAccessors<tt>.Log.Warn(e);
		}
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="recordCount"></param>
	/// <param name="readOption"></param>
	/// <returns></returns>
	internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.NoSetCacheComplete)
    {
		// An empty clause makes ReadInternal read the whole table; whether the cache is then
		// marked complete depends on readOption.
		return ReadInternal(string.Empty, readOption);
    }

	/// <summary>
	/// 
	/// </summary>
	/// <param name="countOption"></param>
	/// <returns></returns>
	internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.NormalTable)
	{
		// Counting is delegated unchanged to the inherited GetCount.
		return GetCount(countOption);
    }

	/// <summary>
	/// 
	/// </summary>
    /// <param name="NameValue"></param>
    /// <returns></returns>
    public int IndexFindSortedName(string NameValue)
	{
		int result = 0;

		// Linear scan from position 1, skipping slot 0, using exact, case-sensitive string
		// equality; an empty cItems, where a start index of 1 is out of range, is not searched.
		result = cItems.Count > 0 ? cItems.FindIndex(1, (itm) => itm.Name == NameValue) : -1;

		// FindIndex gives -1 on a miss; it is mapped to 0 to match the "not found" convention used
		// by the key lookups.
		if (result < 0) result = 0;

		return result;
	}
}
}

#region Class AppLovProcedureUIDispose

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	public partial class AppLovProcedureBase<tt> : System.IDisposable
		where tt : AppLovProcedureItemBase, new()
	{
		void IDisposable.Dispose() => this.Dispose();
	}

}
#endregion
