/*
 * Builds the database access layer for the APP_LOV_PROJECTTRB table on top of DALBase. It maps
 * field numbers to column names and adds named parameters to insert and update commands.
 * ApplyValuesToCommand then fills those parameters by name from an entity, with user, date and
 * server audit values taken from MDataAccesLayer. Loaded items are held in cItems, and
 * SortQuickSortSUID rebuilds IndexPk.StringIndexPK from them as SUID and position pairs.
 * ExistsArrayIndexedField_PKAccess rebuilds that shared index when it looks stale and then
 * searches it, so a sort always runs before a lookup that needs one.
 */
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Security.Utils;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	/// <summary>
	/// Binds the class to the APP_LOV_PROJECTTRB table as a base table, and the generic item type
	/// must derive from AppLovProjectTrbItemBase.
	/// </summary>
	[TableName("APP_LOV_PROJECTTRB", (int)DBTableTypesEnum.eBaseTable)]
	public class AppLovProjectTrbBase<tt> : DALBase<tt>, IDisposable where tt : AppLovProjectTrbItemBase, new()
	{
	#region Fields
		// ##### Fields & Constants

		public enum AppLovProjectTrbClassEnum : int
		{
		    /// <summary>
		    /// eNotDefined has no case in GetDbColumnName, so asking for its column name falls
		    /// through to the default "1".
		    /// </summary>
		    eNotDefined						= -1,
			/// <summary>
			/// Each number matches a position in cmsColumnList, from SUID at 0 to NodeTypeSUID at
			/// 14, and GetDbColumnName relies on this numbering.
			/// </summary>
			eSUID_AppLovProjectTrbClass		= 0,
			eProjectSUID_AppLovProjectTrbClass		= 1,
			eEmpSUID_AppLovProjectTrbClass		= 2,
			eISDELETED_AppLovProjectTrbClass		= 3,
			eUSERCODE_AppLovProjectTrbClass		= 4,
			eUSERDATE_AppLovProjectTrbClass		= 5,
			eUserServer_AppLovProjectTrbClass		= 6,
			eCREATECODE_AppLovProjectTrbClass		= 7,
			eCREATEDATE_AppLovProjectTrbClass		= 8,
			eCreateServer_AppLovProjectTrbClass		= 9,
			eValuePart1_AppLovProjectTrbClass		= 10,
			eValuePart2_AppLovProjectTrbClass		= 11,
			eValuePart3_AppLovProjectTrbClass		= 12,
			eValuePart4_AppLovProjectTrbClass		= 13,
			eNodeTypeSUID_AppLovProjectTrbClass		= 14,
		}

		public const long FILE_VERSION = 636355504470574412L;
		/// <summary>
		/// Being expression-bodied, the property reads AppLovProjectTrbItemBase.ColumnNames on
		/// every access, so it also shows any trimming that UpdateColumns has done.
		/// </summary>
		static internal String[] ColumnsOfItemClass => AppLovProjectTrbItemBase.ColumnNames;
		/// <summary>
		/// The read numbering leaves out UserServer and CreateServer, so every field after
		/// CREATEDATE sits two lower than in the table enum; for example, ValuePart1 is 10 there
		/// and 8 here.
		/// </summary>
		public enum AppLovProjectTrbReadClassEnum : int
		{
		    eNotDefined						= -1,
			eSUID_AppLovProjectTrbClass	    = 0,
			eProjectSUID_AppLovProjectTrbClass	    = 1,
			eEmpSUID_AppLovProjectTrbClass	    = 2,
			eISDELETED_AppLovProjectTrbClass	    = 3,
			eUSERCODE_AppLovProjectTrbClass	    = 4,
			eUSERDATE_AppLovProjectTrbClass	    = 5,
			eCREATECODE_AppLovProjectTrbClass	= 6,
			eCREATEDATE_AppLovProjectTrbClass	= 7,
			eValuePart1_AppLovProjectTrbClass	= 8,
			eValuePart2_AppLovProjectTrbClass	= 9,
			eValuePart3_AppLovProjectTrbClass	= 10,
			eValuePart4_AppLovProjectTrbClass	= 11,
			eNodeTypeSUID_AppLovProjectTrbClass	= 12,
		}
		private const String cmsColumnList = "t.SUID,t.ProjectSUID,t.EmpSUID,t.ISDELETED,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.ValuePart1,t.ValuePart2,t.ValuePart3,t.ValuePart4,t.NodeTypeSUID";
		private const int cmlColumnDBTableCount = 13;
		/// <summary>
		/// 13 equals the number of read fields, 0 through 12, in the read enum.
		/// </summary>
		private const int cmlColumnDBReadCount = 13;
		private AppLovProjectTrbClassEnum lastFilterField;
	#endregion Fields

	#region Construction
		// ##### Construction

		public AppLovProjectTrbBase()
		{
			// Adds a false entry for this table to the shared dictionary only if the key is
			// missing, so constructing more instances never overwrites a value already set.
			if(!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_PROJECTTRB"))
				{MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_PROJECTTRB"] = false;}
		}
	#endregion Construction

	#region Properties
		// ##### Properties

		public object GetProperties(DataLayerPropertiesEnum index)
		{
			// Answers the column list and the two counts from this class's constants. Every other
			// property, including isSortedFlag used by the key lookup, comes from
			// GetPropertiesBase.
			switch(index)
			{
				case DataLayerPropertiesEnum.dbColumnNameList:
					return cmsColumnList;
				case DataLayerPropertiesEnum.dbColumnDBTableCount:
					return cmlColumnDBTableCount;
				case DataLayerPropertiesEnum.dbColumnDBReadCount:
					return cmlColumnDBReadCount;
				case DataLayerPropertiesEnum.tableName:
					// For tableName this override returns an empty string instead of deferring to
					// the base.
					return "";
			}
			return GetPropertiesBase(index);
		}

		public object GetValue(Int32 fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetWrappedFieldFromCurrentRecord, String additionalClause = "", Object defaultValue = null)
		{
			// The cast does no range check, so any integer reaches the enum overload and is passed
			// on as the same number.
			return GetValue((AppLovProjectTrbClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		}
		public object GetValue(AppLovProjectTrbClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetWrappedFieldFromCurrentRecord, String additionalClause = "", Object defaultValue = null)
		{
		    // The eight database and current-record options all pass the field number to
		    // GetValueFromDataBase. The two class-mod options ignore fieldIndex and
		    // additionalClause and pass only defaultValue.
		    switch(valueOption)
		    {
		        case DataLayerGetValueEnum.eGetWrappedFieldFromDataBase:
		        case DataLayerGetValueEnum.eGetWrappedSkipOldFieldFromDataBase:
		        case DataLayerGetValueEnum.eGetWrappedFieldFromCurrentRecord:
		        case DataLayerGetValueEnum.eGetWrappedSkipOldFieldFromCurrentRecord:
		        case DataLayerGetValueEnum.eGetFieldNameFromDataBase:
		        case DataLayerGetValueEnum.eGetFieldNameFromCurrentRecord:
		        case DataLayerGetValueEnum.eGetFieldNameFromDataBaseEvenIfItIsNull:
		        case DataLayerGetValueEnum.eGetFieldNameFromCurrentRecordEvenIfItIsNull:
		            return GetValueFromDataBase((int)fieldIndex,valueOption,additionalClause,defaultValue);
		        case DataLayerGetValueEnum.eGetWrappedValueFromCurrentClassMod:
		        case DataLayerGetValueEnum.eGetFieldNameFromCurrentClassMod:
		            return GetValueClassMod(defaultValue);
		    }
			// Any option not listed above returns null.
			return null;
		}

		/// <summary>
		/// Hides the base indexer so that it returns the typed item, with indexed access as the
		/// default mode.
		/// </summary>
		public new tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eIndexed] { get {return GetItem(vIndex, lAccess);} }
	#endregion Properties

	#region Methods
		// ##### Methods

		public Int32 SortQuickSort(Object resultArray, AppLovProjectTrbClassEnum fieldIndex)
		{
			// Sorting happens only when resultArray is null; mv is then passed by reference, so
			// the inner sort may replace it. A non-null argument returns 0 and leaves the index
			// unchanged.
			if(resultArray == null)
				return SortQuickSort(ref mv, fieldIndex);
			else
				return 0;
		}
			//Internal Call
		public Int32 SortQuickSort(ref List<Int32> resultArray, AppLovProjectTrbClassEnum fieldIndex)
		{
		    // SUID is the only field that can be sorted; any other field returns 0 and does not
		    // rebuild the index.
		    switch(fieldIndex)
		    {
		        case AppLovProjectTrbClassEnum.eSUID_AppLovProjectTrbClass:
		            return SortQuickSortSUID(ref resultArray);
		    }
			return 0;
		}
		protected Int32 SortQuickSortSUID(ref List<Int32> resultArray)
		{
			//Fill Array
			IndexPk.StringIndexPK.Clear();
			// The loop starts at 1, so cItems[0] is never indexed. With four entries in cItems,
			// the index gets three pairs, for positions 1, 2 and 3, each holding that item's SUID.
			for(Int32 lCountGlobal1 = 1; lCountGlobal1 < cItems.Count; lCountGlobal1++)
				{IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[lCountGlobal1].SUID,lCountGlobal1));}

			//Sort the Array
			IndexPk.StringIndexPK.Sort(ComparerForSort);

			// When a list is given, it is replaced by the cItems positions in the order
			// ComparerForSort produced. The return value is the same entry count either way.
			if(resultArray != null)
			{
				resultArray = IndexPk.StringIndexPK.ConvertAll<Int32>(GetIndexForSort);
				return resultArray.Count;
			}
			else
				return IndexPk.StringIndexPK.Count;
		}

	    /// <summary>
	    /// Adds parameters for all fifteen columns with SUID first, each named "P_" plus the column
	    /// name and given the column's database type.
	    /// </summary>
	    public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command)
	    {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EmpSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart1", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart2", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart3", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart4", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeTypeSUID", System.Data.DbType.String);
        }

        /// <summary>
        /// No CREATECODE, CREATEDATE or CreateServer parameters are added, so the update command
        /// carries no creation audit values.
        /// </summary>
        public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
        {
            //2) The DbParamter Name starts with "P_" + DBColumnName.
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EmpSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart1", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart2", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart3", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart4", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeTypeSUID", System.Data.DbType.String);
            //Index for update statement as last parameter
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
        }

        /// <summary>
        /// Serves both the insert and the update command. Data columns come from the entity, while
        /// the user code, dates and servers come from MDataAccesLayer, so any audit values already
        /// set on the entity are not sent, except that USERDATE is overwritten below.
        /// </summary>
        public override void ApplyValuesToCommand(System.Data.Common.DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_SUID",  entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID",  entity.ProjectSUID);
            MDataAccesLayer.SetParameterValue(command, "P_EmpSUID",  entity.EmpSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED",  entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE",  MDataAccesLayer.DAL_GetUserCode());
            // The assignment expression stores the new date on the entity and also passes it as
            // the parameter value, so the record in memory matches the value that was written.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble() );
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            // CREATEDATE comes from a separate call and, unlike USERDATE, is not stored back on
            // the entity.
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_ValuePart1",  entity.ValuePart1);
            MDataAccesLayer.SetParameterValue(command, "P_ValuePart2",  entity.ValuePart2);
            MDataAccesLayer.SetParameterValue(command, "P_ValuePart3",  entity.ValuePart3);
            MDataAccesLayer.SetParameterValue(command, "P_ValuePart4",  entity.ValuePart4);
            MDataAccesLayer.SetParameterValue(command, "P_NodeTypeSUID",  entity.NodeTypeSUID);
        }


		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
	        // Registers this collection as the item's parent before the item is added to the
	        // result set.
	        dataEntity.RegisterParent(this);
	        AddItemToResult(dataEntity);
        }

	    protected override String GetDbColumnName(Int32 fieldIndex)
	    {
	        switch((AppLovProjectTrbClassEnum)fieldIndex)
	        {
	            case AppLovProjectTrbClassEnum.eSUID_AppLovProjectTrbClass:
	                return "SUID";
	            case AppLovProjectTrbClassEnum.eProjectSUID_AppLovProjectTrbClass:
	                return "ProjectSUID";
	            case AppLovProjectTrbClassEnum.eEmpSUID_AppLovProjectTrbClass:
	                return "EmpSUID";
	            case AppLovProjectTrbClassEnum.eISDELETED_AppLovProjectTrbClass:
	                return "ISDELETED";
	            case AppLovProjectTrbClassEnum.eUSERCODE_AppLovProjectTrbClass:
	                return "USERCODE";
	            case AppLovProjectTrbClassEnum.eUSERDATE_AppLovProjectTrbClass:
	                return "USERDATE";
	            case AppLovProjectTrbClassEnum.eUserServer_AppLovProjectTrbClass:
	                return "UserServer";
	            case AppLovProjectTrbClassEnum.eCREATECODE_AppLovProjectTrbClass:
	                return "CREATECODE";
	            case AppLovProjectTrbClassEnum.eCREATEDATE_AppLovProjectTrbClass:
	                return "CREATEDATE";
	            case AppLovProjectTrbClassEnum.eCreateServer_AppLovProjectTrbClass:
	                // The enum member is spelled CreateServer, but the column name returned is
	                // CREATESERVER, matching cmsColumnList.
	                return "CREATESERVER";
	            case AppLovProjectTrbClassEnum.eValuePart1_AppLovProjectTrbClass:
	                return "ValuePart1";
	            case AppLovProjectTrbClassEnum.eValuePart2_AppLovProjectTrbClass:
	                return "ValuePart2";
	            case AppLovProjectTrbClassEnum.eValuePart3_AppLovProjectTrbClass:
	                return "ValuePart3";
	            case AppLovProjectTrbClassEnum.eValuePart4_AppLovProjectTrbClass:
	                return "ValuePart4";
	            case AppLovProjectTrbClassEnum.eNodeTypeSUID_AppLovProjectTrbClass:
	                return "NodeTypeSUID";
	        }
	        // Returns "1" for eNotDefined or any number outside 0 to 14.
	        return (1).ToString();
	    }

	    protected override Int32 ExistsArrayIndexedField_PKAccess(Object index, DataLayerAccessEnum lAccess)
	    {
	        // Rebuilds the SUID index in three cases: it is empty while items exist, the base
	        // sorted flag is not True, or its size differs from GetCount().
	        if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
	            SortQuickSort((Object)null, AppLovProjectTrbClassEnum.eSUID_AppLovProjectTrbClass);
	        else if (!(((TriState)GetProperties(DataLayerPropertiesEnum.isSortedFlag)) == TriState.True))
	            SortQuickSort((Object)null, AppLovProjectTrbClassEnum.eSUID_AppLovProjectTrbClass);
	        else if (!(IndexPk.StringIndexPK.Count == GetCount()))
	        {
	            SortQuickSort((Object)null, AppLovProjectTrbClassEnum.eSUID_AppLovProjectTrbClass);
	        }
	        // The find mode chooses the TriState flag given to IndexedFindSortedString. Any other
	        // access mode returns 0 without searching, and in the three find modes a null index
	        // throws on ToString.
	        if (lAccess == DataLayerAccessEnum.eFindInSortedPK)
	            return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
	        else if (lAccess == DataLayerAccessEnum.eFindInSortedPKIfNeeded)
	            return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
	        else if (lAccess == DataLayerAccessEnum.eFindInSortedPKFastNoCheck)
	            return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
	        return 0;
	    }

	    private static void UpdateColumns()
	    {
	        try
	        {
	            // Removes the optional column names from each of the four static name arrays.
	            // Except also drops duplicate names and applies set semantics to each array.
	            AppLovProjectTrbItemBase.ColumnNames = AppLovProjectTrbItemBase.ColumnNames.Except(
	                AppLovProjectTrbItemBase.OptionalColumnNames).ToArray();
	            AppLovProjectTrbItemBase.ReadColumnNames = AppLovProjectTrbItemBase.ReadColumnNames.Except(
	                AppLovProjectTrbItemBase.OptionalColumnNames).ToArray();
	            AppLovProjectTrbItemBase.UpdateColumnNames = AppLovProjectTrbItemBase.UpdateColumnNames.Except(
	                AppLovProjectTrbItemBase.OptionalColumnNames).ToArray();
	            AppLovProjectTrbItemBase.InsertColumnNames = AppLovProjectTrbItemBase.InsertColumnNames.Except(
	                AppLovProjectTrbItemBase.OptionalColumnNames).ToArray();
	        }
	        catch (Exception ex)
	        {
	            // An exception is logged as a warning, and any arrays already trimmed before the
	            // failure stay trimmed.
	            DALBaseItemAccessors<tt>.Log.Warn(ex);
	        }
	    }

	    internal Int32 RequeryAll(Int32 recordCount = 0, DataLayerReadEnum readOption = default(DataLayerReadEnum))
	    {
	        // Reads with an empty clause and the given read option.
	        return ReadInternal(String.Empty, readOption);
	    }

	    internal Int32 CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountAll)
	    {
	        // Forwards the count option to GetCount.
	        return GetCount(countOption);
	    }

	    void IDisposable.Dispose()
	    {
	        // The explicit interface member forwards to the Dispose() that this class can reach,
	        // so a using block runs the same cleanup.
	        Dispose();
	    }
	#endregion Methods
    }
}
