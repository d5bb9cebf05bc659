/*
 * Maps the APP_LOV_TEXTREPLACEMENT table onto a cached list of items of type tt, on top of the
 * shared DALBase machinery. Rows are read into cItems through the base class, and each added
 * entity is registered with this instance as its parent. Lookups by unique key go through a string
 * index built from each item's SUID and then searched by MDataAccesLayer, while lookups by name
 * scan the cache. Writes first add named parameters to an insert or update command and then fill
 * them from an item, stamping the current user, time and server.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	using SELRIREN.CRETA.Utils.CommonUtils;
	using VisualBasic = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
	using SELRIREN.CRETA.Utils.Enums;
	using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
	using SELRIREN.CRETA.Database.XDAL.DAL.Base;
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Data;
	using System.Linq;
	
	/// <summary>
	/// tt must derive from AppLovTextReplacementItemBase, which lets ApplyValuesToCommand cast any
	/// entity to that type and read its columns.
	/// </summary>
	[TableName("APP_LOV_TEXTREPLACEMENT", 1)]
	public class AppLovTextReplacementBase<tt> : DALBase<tt>, IDisposable where tt : AppLovTextReplacementItemBase, new()
	{
		//--------------------------------------------
		//Static Constants and Variables
		//--------------------------------------------
	
		public enum AppLovTextReplacementClassEnum
		{
			/// <summary>
			/// Values 0 to 11 follow the column order of cmsColumnList and of the insert
			/// parameters; GetDbColumnName maps each back to its column name, and SortQuickSort
			/// takes one to choose the sort key.
			/// </summary>
			eNotDefined = -1,
			eDATATAG_AppLovTextReplacementClass = 0,
			eDESCRIPTION_AppLovTextReplacementClass = 1,
			eFLAGS_AppLovTextReplacementClass = 2,
			eISDELETED_AppLovTextReplacementClass = 3,
			eNAME_AppLovTextReplacementClass = 4,
			eSUID_AppLovTextReplacementClass = 5,
			eCREATECODE_AppLovTextReplacementClass = 6,
			eCREATEDATE_AppLovTextReplacementClass = 7,
			eCREATESERVER_AppLovTextReplacementClass = 8,
			eUSERCODE_AppLovTextReplacementClass = 9,
			eUSERDATE_AppLovTextReplacementClass = 10,
			eUSERSERVER_AppLovTextReplacementClass = 11, };
		public enum AppLovTextReplacementReadClassEnum : int
	{
			/// <summary>
			/// Read-order indexes match the full enum up to 7, then leave out CREATESERVER and
			/// USERSERVER, so USERCODE is 8 here but 9 in AppLovTextReplacementClassEnum; past
			/// index 7 the two enums cannot be cast into each other.
			/// </summary>
			eNotDefined = -1,
			eDATATAG_AppLovTextReplacementClass = 0,
			eDESCRIPTION_AppLovTextReplacementClass = 1,
			eFLAGS_AppLovTextReplacementClass = 2,
			eISDELETED_AppLovTextReplacementClass = 3,
			eNAME_AppLovTextReplacementClass = 4,
			eSUID_AppLovTextReplacementClass = 5,
			eCREATECODE_AppLovTextReplacementClass = 6,
			eCREATEDATE_AppLovTextReplacementClass = 7,
			eUSERCODE_AppLovTextReplacementClass = 8,
			eUSERDATE_AppLovTextReplacementClass = 9,
		};
		
		/// <summary>
		/// Ten, equal to the number of AppLovTextReplacementReadClassEnum values from 0 to 9.
		/// </summary>
		private const int cmlColumnDBTableCount = 10;
		private const int cmlColumnDBReadCount = 10;
		public const Int64 FILE_VERSION = 636355504475154412;
		/// <summary>
		/// Starts at 0, which is eDATATAG in the field enum.
		/// </summary>
		private AppLovTextReplacementClassEnum lastFilterField = 0;
		
		//--------------------------------------------
		
		//--------------------------------------------
		//Static Readonly Constants and Variables
		//--------------------------------------------
	
		private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
		
		/// <summary>
		/// Reads the item class's static ColumnNames on each call, so it reflects any optional
		/// columns already removed by UpdateColumns.
		/// </summary>
		internal static string[] ColumnsOfItemClass
		{
			get
			{
				return AppLovTextReplacementItemBase.ColumnNames;
			}
		}
		//--------------------------------------------
		
		//--------------------------------------------
		//Constructors and Initilalization
		//--------------------------------------------
		
		public AppLovTextReplacementBase()
		{
			// Registers the table with a false flag only when no entry exists, so a setting made
			// earlier for this table is kept when further instances are created.
			if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_TEXTREPLACEMENT"))
				MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_TEXTREPLACEMENT"] = false;
		}
		//--------------------------------------------
		//Public Functions
		//--------------------------------------------
		
		public Object GetProperties(DataLayerPropertiesEnum index)
		{
			// Answers the column list and both counts locally and the data source as an empty
			// string; every other property goes to GetPropertiesBase.
			switch (index)
			{
				case (DataLayerPropertiesEnum.eCOLUMN_NAMES): 
					return cmsColumnList;
				case (DataLayerPropertiesEnum.eDB_COLUMN_COUNT): 
					return 10;
				case (DataLayerPropertiesEnum.eCOLUMN_COUNT_READ): 
					return 10;
				case (DataLayerPropertiesEnum.DataSource): 
					return "";
				default: 
					return GetPropertiesBase(index);
			}
		}
		
		public Object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = (DataLayerGetValueEnum.eCachedValueOnly | DataLayerGetValueEnum.eDatabaseValueOnly), string additionalClause = "", Object defaultValue = null)
		{
			// Any int is cast straight to the enum without a range check, so an unknown index
			// reaches GetValueFromDataBase as that number.
			return GetValue((AppLovTextReplacementClassEnum)(fieldIndex), valueOption, additionalClause, defaultValue);
		}
		
		public Object GetValue(AppLovTextReplacementClassEnum fieldIndex, DataLayerGetValueEnum valueOption = (DataLayerGetValueEnum.eCachedValueOnly | DataLayerGetValueEnum.eDatabaseValueOnly), string additionalClause = "", Object defaultValue = null)
		{
			// Matches valueOption exactly, not bit by bit: the eight listed values or pairs read
			// through GetValueFromDataBase, the two default options return GetValueClassMod of
			// defaultValue, and any other combination, such as three query flags together, returns
			// null. The default argument, cached plus database, takes the first path.
			switch (valueOption)
			{
				case DataLayerGetValueEnum.eCachedValueOnly:
				case DataLayerGetValueEnum.eDatabaseValueOnly:
				case (DataLayerGetValueEnum.eDatabaseValueOnly | DataLayerGetValueEnum.eCachedValueOnly):
				case (DataLayerGetValueEnum.eDatabaseValueOnly | DataLayerGetValueEnum.eQueryDatabaseIfNotFound):
				case (DataLayerGetValueEnum.eCachedValueOnly | DataLayerGetValueEnum.eQueryDatabaseIfNotFound):
				case DataLayerGetValueEnum.eOptimizePropertyLength:
				case DataLayerGetValueEnum.eQueryDatabaseIfNotFound:
				case (DataLayerGetValueEnum.eDatabaseValueOnly | DataLayerGetValueEnum.eOptimizePropertyLength):
					return GetValueFromDataBase((int)(fieldIndex), valueOption, additionalClause, defaultValue);
				case DataLayerGetValueEnum.eDefaultReference:
				case DataLayerGetValueEnum.eDefaultNonEmpty:
					return GetValueClassMod(defaultValue);
				default:
					return null;
			}
		}
		
		//parameterized Property
		public tt this[Object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eItemIndex]
		{
			get
			{
				// Resolves the item through the base GetItem, with lAccess saying how vIndex is to
				// be read.
				return GetItem(vIndex, lAccess);
			}
		}
		
		public string ItemName(Object Index)
		{
			try
			{
				int lIndex = GetItemIndexByIdentifier(Index);
				// A resolved position at or below 0 counts as not found, in line with the loops in
				// this class, which start at 1; any exception during the lookup also yields null.
				if (lIndex > 0)
					return cItems[lIndex].Name;
				else
					return null;
			}
			catch (Exception)
			{
				return null;
			}
		}
		
		public int SortQuickSort(object resultArray, AppLovTextReplacementClassEnum fieldIndex)
		{
			// Only a null argument triggers a sort, which runs on mv by reference; a non-null
			// object is ignored and 0 is returned, so ExistsArrayIndexedField_PKAccess passes
			// null.
			if (resultArray == null)
				return SortQuickSort(ref mv, fieldIndex);
			else
				return 0;
		}
		
		public int SortQuickSort(ref System.Collections.Generic.List<int> resultArray, AppLovTextReplacementClassEnum fieldIndex)
		{
			AppLovTextReplacementClassEnum matchTarget1 = fieldIndex;
			// SUID is the only sortable field; any other fieldIndex leaves the index untouched and
			// returns 0.
			if (matchTarget1 == AppLovTextReplacementClassEnum.eSUID_AppLovTextReplacementClass)
			{
				return SortQuickSortSUID(ref resultArray);
			}
			return 0;
		}
		
		protected int SortQuickSortSUID(ref System.Collections.Generic.List<int> resultArray)
		{
			// Rebuilds the key index from scratch, with one entry per cached item from position 1,
			// pairing its SUID with that position, then sorts it with ComparerForSort. With
			// cItems.Count 4, positions 1 to 3 give 3 entries.
			IndexPk.StringIndexPK.Clear();
			for (int I = 1; I <= cItems.Count - 1; I++)
			{
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[I].SUID, I));
			}
			IndexPk.StringIndexPK.Sort(ComparerForSort);
			// When a list is given, it is replaced by a new list mapped through GetIndexForSort
			// and its count is returned; otherwise only the index count is returned.
			if (resultArray != null)
			{
				resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
				return resultArray.Count();
			}
			else
			{
				return IndexPk.StringIndexPK.Count();
			}
		}
		
		public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command)
		{
			// Parameters are added in table column order, the same as cmsColumnList, including all
			// six create and user audit columns.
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
		}
		
		public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
		{
			// The update command gets nine parameters: none of the create-audit ones, and P_SUID
			// is added last, after the user audit columns.
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
		}
		
		public override void ApplyValuesToCommand(System.Data.Common.DbCommand command, tt entity)
		{
			
			MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
			MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
			// FLAGS is written from FLAGSInt, matching the Int32 parameter type.
			MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
			MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
			// On every call the create and user audit values come from the current user, the clock
			// and the DataSource server, not from the item; the two dates come from separate
			// calls.
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// The new user date is also stored back in item.USERDATE, so the cached item matches
			// what is written; the create values are not kept on the item.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
		}
		
		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// The parent link is set before the item enters the result list.
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}
		
		
		protected override string GetDbColumnName(int fieldIndex)
		{
			// Covers all twelve field enum values; any other index yields the literal "1".
			switch ((AppLovTextReplacementClassEnum)fieldIndex)
			{
				case AppLovTextReplacementClassEnum.eDATATAG_AppLovTextReplacementClass:
					return "DATATAG";
				case AppLovTextReplacementClassEnum.eDESCRIPTION_AppLovTextReplacementClass:
					return "DESCRIPTION";
				case AppLovTextReplacementClassEnum.eFLAGS_AppLovTextReplacementClass:
					return "FLAGS";
				case AppLovTextReplacementClassEnum.eISDELETED_AppLovTextReplacementClass:
					return "ISDELETED";
				case AppLovTextReplacementClassEnum.eNAME_AppLovTextReplacementClass:
					return "NAME";
				case AppLovTextReplacementClassEnum.eSUID_AppLovTextReplacementClass:
					return "SUID";
				case AppLovTextReplacementClassEnum.eCREATECODE_AppLovTextReplacementClass:
					return "CREATECODE";
				case AppLovTextReplacementClassEnum.eCREATEDATE_AppLovTextReplacementClass:
					return "CREATEDATE";
				case AppLovTextReplacementClassEnum.eCREATESERVER_AppLovTextReplacementClass:
					return "CREATESERVER";
				case AppLovTextReplacementClassEnum.eUSERCODE_AppLovTextReplacementClass:
					return "USERCODE";
				case AppLovTextReplacementClassEnum.eUSERDATE_AppLovTextReplacementClass:
					return "USERDATE";
				case AppLovTextReplacementClassEnum.eUSERSERVER_AppLovTextReplacementClass:
					return "USERSERVER";
				default:
					return "1";
			}
		}
		
		
		protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
		{
			// The key index is rebuilt when it is empty while items are cached, when the
			// IsIndexSortedDesc property is anything but True, or when its size differs from
			// GetCount(); the branches are exclusive, so at most one rebuild runs per call.
			if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
				SortQuickSort(null, AppLovTextReplacementClassEnum.eSUID_AppLovTextReplacementClass);
			else if ((VisualBasic.TriState)GetProperties(DataLayerPropertiesEnum.IsIndexSortedDesc) != VisualBasic.TriState.True)
				SortQuickSort(null, AppLovTextReplacementClassEnum.eSUID_AppLovTextReplacementClass);
			else if (IndexPk.StringIndexPK.Count != GetCount())
			{
				SortQuickSort(null, AppLovTextReplacementClassEnum.eSUID_AppLovTextReplacementClass);
			}
			// Maps access kinds onto the case argument of IndexedFindSortedString:
			// case-insensitive to True, prefix case-sensitive to False and case-sensitive to
			// UseDefault; any other kind returns 0.
			if (lAccess == DataLayerAccessEnum.eCaseNonSensitivePK)
				
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.True);
			else if (lAccess == DataLayerAccessEnum.eCasePrefixCaseSensitive)
				
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.False);
			else if (lAccess == DataLayerAccessEnum.eCaseSensitive)
				
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.UseDefault);
			else
				return 0;
		}
		
		
		/// <summary>
		/// Removes the optional columns from all four static column lists of the item class, which
		/// every instance shares; Except also drops duplicates, so repeating the call changes
		/// nothing more. A failure is only logged as a warning, and lists already reduced stay
		/// reduced.
		/// </summary>
		static void UpdateColumns()
		{
			try
			{
				AppLovTextReplacementItemBase.ColumnNames = AppLovTextReplacementItemBase.ColumnNames.Except(AppLovTextReplacementItemBase.OptionalColumnNames).ToArray();
				AppLovTextReplacementItemBase.ReadColumnNames = AppLovTextReplacementItemBase.ReadColumnNames.Except(AppLovTextReplacementItemBase.OptionalColumnNames).ToArray();
				AppLovTextReplacementItemBase.UpdateColumnNames = AppLovTextReplacementItemBase.UpdateColumnNames.Except(AppLovTextReplacementItemBase.OptionalColumnNames).ToArray();
				AppLovTextReplacementItemBase.InsertColumnNames = AppLovTextReplacementItemBase.InsertColumnNames.Except(AppLovTextReplacementItemBase.OptionalColumnNames).ToArray();
			}
			catch (Exception ex)
			{
				Log.Warn(ex);
			}
		}
		
		internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eReadAll)
		{
			// Reads with an empty clause and readOption, which is eReadAll by default.
			return ReadInternal(string.Empty, readOption);
		}
		
		internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountWithDeleted)
		{
			// Deleted rows are counted unless another option is passed.
			return GetCount(countOption);
		}
		
		public int IndexFindSortedName(string NameValue)
		{
			int returnValue = 0;
			// Scans linearly from position 1 for the first item whose Name equals NameValue
			// exactly, case-sensitive; FindIndex gives -1 when there is no match, which is turned
			// into 0.
			returnValue = cItems.Count > 0 ? cItems.FindIndex(1, (itm => itm.Name == NameValue)) : -1;
			if (returnValue < 0)
				returnValue = 0;
			return returnValue;
		}
		
		
		void IDisposable.Dispose()
		{
			// Explicit interface member, so code holding an IDisposable reference reaches the
			// class's own Dispose.
			Dispose();
		}
		//--------------------------------------------
	}
	
}
