/*
 * Provides generic data access for the APP_LOV_COMMONALITYTYPE table, with items held in the
 * cItems list from position 1 upward. Field enums map to column names, and parameter builders fill
 * insert and update commands, stamping user code, date and server on each write. Key lookups go
 * through IndexPk.StringIndexPK, a list of (SUID, position) pairs that SortQuickSortSUID rebuilds
 * and sorts and ExistsArrayIndexedField_PKAccess searches. Name lookups scan cItems linearly and
 * return 0 when nothing matches.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL {
#pragma warning disable 1591 , 0168
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;
	using System.Data.SQLite;


	using SELRIREN.CRETA.Utils.Enums;

	using SELRIREN.CRETA.Utils.CommonUtils;
	using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
	using SELRIREN.CRETA.Database.XDAL.DAL.Base;

	using SELRIREN.CRETA.Database.DbEntity.Interfaces;
	using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
	using SELRIREN.CRETA.Database.DbEntity;
	using SELRIREN.CRETA.Database.DbEnums;

	/// <summary>
	/// This is a implementation of access methods to the database table APP_LOV_COMMONALITYTYPE (auto generated).
	///  </summary>
	[TableName("APP_LOV_COMMONALITYTYPE", 1)]
	public class AppLovCommonalityTypeBase<tt> : DALBase<tt>, IDisposable where tt : AppLovCommonalityTypeItemBase,  new()
	{
		/// <summary / >
		public enum AppLovCommonalityTypeClassEnum
		{
			/// <summary>
			/// Values 0 to 11 follow the order of the columns in cmsColumnList and the cases of
			/// GetDbColumnName, so a field index means the same column in all three places.
			/// </summary>
			eNotDefined = -1,

			/// <summary / >
			eDATATAG_AppLovCommonalityTypeClass = 0,

			/// <summary / >
			eDESCRIPTION_AppLovCommonalityTypeClass = 1,

			/// <summary / >
			eFLAGS_AppLovCommonalityTypeClass = 2,

			/// <summary / >
			eISDELETED_AppLovCommonalityTypeClass = 3,

			/// <summary / >
			eNAME_AppLovCommonalityTypeClass = 4,

			/// <summary / >
			eSUID_AppLovCommonalityTypeClass = 5,

			/// <summary / >
			eCREATECODE_AppLovCommonalityTypeClass = 6,

			/// <summary / >
			eCREATEDATE_AppLovCommonalityTypeClass = 7,

			/// <summary / >
			eCREATESERVER_AppLovCommonalityTypeClass = 8,

			/// <summary / >
			eUSERCODE_AppLovCommonalityTypeClass = 9,

			/// <summary / >
			eUSERDATE_AppLovCommonalityTypeClass = 10,

			/// <summary / >
			eUSERSERVER_AppLovCommonalityTypeClass = 11,
		}

		/// <summary / >
		public enum AppLovCommonalityTypeReadClassEnum
		{
			/// <summary>
			/// This read enum has no CREATESERVER or USERSERVER member, so from CREATEDATE onward
			/// its numbers differ from the full enum: USERCODE is 8 here but 9 there, and casting
			/// between the two enums would pick the wrong column.
			/// </summary>
			eNotDefined = -1,

			/// <summary / >
			eDATATAG_AppLovCommonalityTypeClass = 0,

			/// <summary / >
			eDESCRIPTION_AppLovCommonalityTypeClass = 1,

			/// <summary / >
			eFLAGS_AppLovCommonalityTypeClass = 2,

			/// <summary / >
			eISDELETED_AppLovCommonalityTypeClass = 3,

			/// <summary / >
			eNAME_AppLovCommonalityTypeClass = 4,

			/// <summary / >
			eSUID_AppLovCommonalityTypeClass = 5,

			/// <summary / >
			eCREATECODE_AppLovCommonalityTypeClass = 6,

			/// <summary / >
			eCREATEDATE_AppLovCommonalityTypeClass = 7,

			/// <summary / >
			eUSERCODE_AppLovCommonalityTypeClass = 8,

			/// <summary / >
			eUSERDATE_AppLovCommonalityTypeClass = 9,
		}

		/// <summary>
		/// FileVersion identifier to handle restores out of older file versions
		/// </summary>
		public new const long FILE_VERSION = 636355504458194412;

		private AppLovCommonalityTypeClassEnum lastFilterField;

		/// <summary>
		/// Returns the item type's static ColumnNames array, so after UpdateColumns has run it
		/// reflects the trimmed list for every instance.
		/// </summary>
		static internal string[] ColumnsOfItemClass
		{
			get
			{
				return AppLovCommonalityTypeItemBase.ColumnNames;
			}
		}


		/// <summary>
		/// This is the constructor of the class AppLovCommonalityTypeClass.
		/// </summary>
		public AppLovCommonalityTypeBase() : base()
		{
			// Adds the table to the shared IgnoreOptionalColumns map with false only when no entry
			// exists yet, so a value already set by other code is kept.
			if (MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_COMMONALITYTYPE") == false)
				MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_COMMONALITYTYPE"] = false;
		}

		#region columns definitions
		/// <summary>
		/// Holds twelve columns, each prefixed with the alias t. so the list can be used in joined
		/// queries without ambiguous names.
		/// </summary>
		private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
		/// <summary>
		/// GetProperties reports this constant and the one below as the last column and the last
		/// read column.
		/// </summary>
		private const int cmlColumnDBTableCount = 10;
		private const int cmlColumnDBReadCount = 10;
		#endregion

		/// <summary>
		/// This properties procedure gets and/or sets propertie-values of the class definition.
		/// </summary>
		public object GetProperties(DataLayerPropertiesEnum index)
		{
			// Answers four property keys from this class's constants, and every other key falls
			// through to GetPropertiesBase.
			switch (index)
			{
				case DataLayerPropertiesEnum.eColumnList:
				return cmsColumnList;
				case DataLayerPropertiesEnum.eLastColumn:
				return cmlColumnDBTableCount;
				case DataLayerPropertiesEnum.eLastReadColumn:
				return cmlColumnDBReadCount;
				case DataLayerPropertiesEnum.eErrorString_HasRecursiveChilds:
				return "";
			}
			return GetPropertiesBase(index);
		}

		/// <summary>
		/// This procedure gets and/or sets values of fix columns by field index of the class [APP_LOV_COMMONALITYTYPE (internal procedure no described)]
		/// </summary>
		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eNextKeyValue, string additionalClause = "", object defaultValue = null)
		{
			// The int is cast to the enum without a range check, so an out-of-range number simply
			// matches no column case further down.
			return GetValue((AppLovCommonalityTypeClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		}

		/// <summary>
		/// This procedure gets and/or sets values of fix columns by field index of the class
		/// </summary>
		public object GetValue(AppLovCommonalityTypeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eNextKeyValue, string additionalClause = "", object defaultValue = null)
		{
			// Key, maximum, deleted-flag and seek options go to GetValueFromDataBase with the
			// numeric field index, and the two caller-select options go to GetValueClassMod with
			// defaultValue only. Any option not listed, such as 7, returns null.
			switch (valueOption)
			{
				case DataLayerGetValueEnum.eNextKeyValueAndLock: //=1
				// //Get next key for new Insert Item
				case DataLayerGetValueEnum.eMaxKeyValueFromDB://=2, //Get Max Key of Database
				case DataLayerGetValueEnum.eNextKeyValue://=3, //Get next key
				case DataLayerGetValueEnum.ePrimaryKeyValue://=4, //Returns the Primary key
				case DataLayerGetValueEnum.eMaxDisplayOrder: //=5
				case DataLayerGetValueEnum.ePrimaryKeyValueWOThrow: //6
				case DataLayerGetValueEnum.eDeletedItemFlag: //=8
				case DataLayerGetValueEnum.ePrimaryKeyClassSeek: // 9
				return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
				case DataLayerGetValueEnum.eSelectItemInCaller: // = 12
				case DataLayerGetValueEnum.eSelectfromDBPerformChanges: // 19
				return GetValueClassMod(defaultValue);
				
			}
			return null;
		}


		/// <summary>
		/// This indexed property procedure gets and/or sets values by item index of the class..
		/// </summary>
		public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eAccessByList] { get { return GetItem(vIndex, lAccess); } }


		/// <summary>
		/// This procedure gets the name of an item by primary key.
		/// </summary>
		/// <param name="Index"> PrimaryKey of the item</param>
		public string ItemName(object Index)
		{
			// Any exception from the lookup is swallowed and turned into null, so callers cannot
			// tell a failure from a missing item.
			try
			{
				int vIdx = GetItemIndexByIdentifier(Index);
				// Only positions above 0 count as found, because slot 0 of cItems is not used for
				// items.
				if (vIdx > 0)
					return cItems[vIdx].Name;
				else
					return null;
			}
			catch (Exception)
			{
				return null;
			}
		}

		#region DataLayer-Sort-Methods
		/// <summary>
		/// This procedure sorts items by field-index.
		/// </summary>
		/// <param name="fieldIndex"> Index of the field</param>
		public int SortQuickSort(object resultArray, AppLovCommonalityTypeClassEnum fieldIndex)
		{
				// With a null argument the sort writes into the shared field mv, rebuilding the
				// SUID index as a side effect. A non-null argument returns 0 without sorting.
				if (resultArray == null)
					return SortQuickSort(ref mv, fieldIndex);
				return 0;
		}

		public int SortQuickSort(ref List<int> resultArray, AppLovCommonalityTypeClassEnum fieldIndex)
		{
			// Only the SUID field has a sort, and every other field index returns 0 without
			// touching the index.
			switch (fieldIndex)
			{
				case AppLovCommonalityTypeClassEnum.eSUID_AppLovCommonalityTypeClass:
				{
					return SortQuickSortSUID(ref resultArray);
				}
			}
			return 0;
		}


		protected int SortQuickSortSUID(ref List<int> resultArray)
		{
			// The index is cleared and fully rebuilt on each call, and positions start at 1 to
			// match cItems. For example, items at positions 1, 2 and 3 give three (SUID, position)
			// entries, which are then ordered by ComparerForSort.
			IndexPk.StringIndexPK.Clear();
			for (int i = 1; i < cItems.Count; i++)
			{
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
			}
			IndexPk.StringIndexPK.Sort(ComparerForSort);

			// When a list is supplied it is replaced by the entries mapped through GetIndexForSort
			// in sorted order, and the method returns its length. Otherwise the method returns the
			// number of index entries.
			if (resultArray != null)
			{
				resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
				return resultArray.Count;
			}
			return IndexPk.StringIndexPK.Count;
		}

		#endregion
		/// <summary>
		/// Add parameters and values to insert-statement.
		/// </summary>
		/// <param name="command"></param>
		public override void AddParametersToInsertCommand(DbCommand command)
		{
			// Binds all twelve columns, including the CREATE stamps, which only an insert sets.
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
		}

		/// <summary>
		/// Add parameters and values to update-statement.
		/// </summary>
		/// <param name="command"></param>
		public override void AddParametersToUpdateCommand(DbCommand command)
		{
			// The CREATE columns get no parameter here. SUID is added last as the key parameter
			// that identifies the row.
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);

			// pkParameters
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
		}

		///<summary>
		///Apply values from item to command
		/// </summary>
		/// <param name = "command">the command where the values should be inserted.</param>
		/// <param name = "entity">The item where the values is inserted from.</param>
		public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
			// The same method fills both insert and update commands and sets parameters by name.
			// The create and user stamps come from MDataAccesLayer, not from the item.
			var vItem = (AppLovCommonalityTypeItemBase)(entity);

			MDataAccesLayer.SetParameterValue(command, "P_DATATAG",  vItem.DATATAG);
			MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION",  vItem.DESCRIPTION);
			// FLAGSInt is used so the value matches the Int32 type given to P_FLAGS.
			MDataAccesLayer.SetParameterValue(command, "P_FLAGS",  vItem.FLAGSInt);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED",  vItem.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_NAME",  vItem.Name);
			MDataAccesLayer.SetParameterValue(command, "P_SUID",  vItem.SUID);
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// The assignment also writes the stamped date back onto the item, so the item in
			// memory holds the same USERDATE that is sent to the database. This is a separate call
			// from the one for CREATEDATE.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", vItem.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
		}

		/// <summary>
		/// Add the item to the internal result storage
		/// </summary>
		/// <param name="dataEntity">Where the data have to insert.</param>
		override protected void AddEntityToInternalStorage(tt dataEntity)
		{
			// The item is linked to this collection before it is added to the results.
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}

		#region IDataLayer

		#region property-functions
		#endregion
		/// <summary>
		/// This procedure returns the column name of the database relation of the class.
		/// </summary>
		/// <remarks>
		/// In sql we return the column names with alias "t." to evaluate ambiguous fields without defined table name.
		/// </remarks>
		protected override string GetDbColumnName(int fieldIndex)
		{
			// The names are returned without the t. alias used in cmsColumnList.
			switch ((AppLovCommonalityTypeClassEnum)fieldIndex)
			{
				case AppLovCommonalityTypeClassEnum.eDATATAG_AppLovCommonalityTypeClass:
				return "DATATAG";
				case AppLovCommonalityTypeClassEnum.eDESCRIPTION_AppLovCommonalityTypeClass:
				return "DESCRIPTION";
				case AppLovCommonalityTypeClassEnum.eFLAGS_AppLovCommonalityTypeClass:
				return "FLAGS";
				case AppLovCommonalityTypeClassEnum.eISDELETED_AppLovCommonalityTypeClass:
				return "ISDELETED";
				case AppLovCommonalityTypeClassEnum.eNAME_AppLovCommonalityTypeClass:
				return "NAME";
				case AppLovCommonalityTypeClassEnum.eSUID_AppLovCommonalityTypeClass:
				return "SUID";
				case AppLovCommonalityTypeClassEnum.eCREATECODE_AppLovCommonalityTypeClass:
				return "CREATECODE";
				case AppLovCommonalityTypeClassEnum.eCREATEDATE_AppLovCommonalityTypeClass:
				return "CREATEDATE";
				case AppLovCommonalityTypeClassEnum.eCREATESERVER_AppLovCommonalityTypeClass:
				return "CREATESERVER";
				case AppLovCommonalityTypeClassEnum.eUSERCODE_AppLovCommonalityTypeClass:
				return "USERCODE";
				case AppLovCommonalityTypeClassEnum.eUSERDATE_AppLovCommonalityTypeClass:
				return "USERDATE";
				case AppLovCommonalityTypeClassEnum.eUSERSERVER_AppLovCommonalityTypeClass:
				return "USERSERVER";
			}
			// Any unmapped index yields the literal "1", so callers always get a non-null string.
			return "1";
		}

		/// <summary>
		/// This function looks for an item by Primary Key.
		/// </summary>
		/// <param name="index"> Primary Key </param>
		/// <param name="lAccess">DataAccesModus </param>
		/// <returns>>0 = Item found, -1 = Item is deleted or not found</returns>
		protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
		{
			// The SUID index is rebuilt when it is empty but items exist, or whenever the
			// eHasRecursiveUpdate property is not True. When that property is True, it is rebuilt
			// only if its entry count differs from GetCount().
			if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
				SortQuickSort(null, AppLovCommonalityTypeClassEnum.eSUID_AppLovCommonalityTypeClass);
			else if ((TriState)GetProperties(DataLayerPropertiesEnum.eHasRecursiveUpdate) != TriState.True)
				SortQuickSort(null, AppLovCommonalityTypeClassEnum.eSUID_AppLovCommonalityTypeClass);
			else if (IndexPk.StringIndexPK.Count != GetCount()) //Die Anzahl Elemente im Index stimmt nicht  überein.
			{
				SortQuickSort(null, AppLovCommonalityTypeClassEnum.eSUID_AppLovCommonalityTypeClass);
			}

			// Each key mode passes a different TriState to IndexedFindSortedString: True for a
			// plain key, False for start-first and UseDefault for start-last. Any other access
			// mode returns 0.
			if (lAccess == DataLayerAccessEnum.eAccessByPK)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
			else if (lAccess == DataLayerAccessEnum.eAccessByPK_StartFirst)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
			else if (lAccess == DataLayerAccessEnum.eAccessByPK_StartLast)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
			return 0;
		}
		#endregion

		#region Columns
		/// <summary>
		/// Removes the optional column names from the four static column arrays, which all
		/// instances share. Except also drops duplicate names, and an exception part-way through
		/// leaves the arrays already replaced as they are, logged only as a warning.
		/// </summary>
		private static void UpdateColumns()
		{
			try
			{
				// remove the optional columns
				AppLovCommonalityTypeItemBase.ColumnNames = AppLovCommonalityTypeItemBase.ColumnNames.Except(AppLovCommonalityTypeItemBase.OptionalColumnNames).ToArray();
				AppLovCommonalityTypeItemBase.ReadColumnNames = AppLovCommonalityTypeItemBase.ReadColumnNames.Except(AppLovCommonalityTypeItemBase.OptionalColumnNames).ToArray();
				AppLovCommonalityTypeItemBase.UpdateColumnNames = AppLovCommonalityTypeItemBase.UpdateColumnNames.Except(AppLovCommonalityTypeItemBase.OptionalColumnNames).ToArray();
				AppLovCommonalityTypeItemBase.InsertColumnNames = AppLovCommonalityTypeItemBase.InsertColumnNames.Except(AppLovCommonalityTypeItemBase.OptionalColumnNames).ToArray();

			}
			catch (Exception ex)
			{
				DALBaseItemAccessors<tt>.Log.Warn(ex);
			}
		}

		#endregion
		/// <summary>Query all data for this search criterias.</summary>
		/// <param name="recordCount">
		/// 0 all, otherweise n records.
		/// </param>
		internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eRead_All)
		{
			// Reads with an empty clause and the chosen read option, so the query is not narrowed
			// by any extra condition.
			return ReadInternal(string.Empty, readOption);
		}

		/// <summary>Query count all data for this search criterias.</summary>
		internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountSQLStandard)
		{
			// Forwards the count option to GetCount, which performs the counting.
			return GetCount(countOption);
		}

		#region padsyGenerated: Class-related own created functions
    
        public int IndexFindSortedName(string NameValue)
        {
            int retVal = 0;
            // The search starts at position 1 and compares with ==, which is ordinal and
            // case-sensitive for strings. Returns the first matching position, so duplicate names
            // resolve to the lowest one. It does not use the SUID index.
            retVal = this.cItems.Count > 0 ? this.cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;

            // A failed search gives 0 rather than -1, which fits the unused slot 0, so callers
            // must treat 0 as not found.
            if (retVal < 0)
                retVal = 0;
            return retVal;
        }
    
		#endregion

	}
}
#pragma warning restore 1591
