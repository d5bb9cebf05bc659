/*
 * Provides data access for the APP_LOV_EMPSTATUS table, with loaded records held in cItems, whose
 * slot 0 is left empty so that position 0 can stand for "not found". Field enum values are mapped
 * to column names, and insert and update commands get their named parameters bound from an item
 * plus audit values taken from MDataAccesLayer. For lookups by SUID, SortQuickSortSUID rebuilds
 * IndexPk.StringIndexPK as sorted SUID and position pairs. ExistsArrayIndexedField_PKAccess
 * rebuilds that index before each binary search whenever it may be stale. Lookups by name instead
 * scan cItems in order, and both paths return a cItems position, with 0 for a miss.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using VB = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	/////////////////////////////////////////////////////////
	///
	/// Generated Class AppLovEmpStatusBase 
	///
	/////////////////////////////////////////////////////////
	///
	[TableName("APP_LOV_EMPSTATUS", 1)]
	public class AppLovEmpStatusBase<tt> : DALBase<tt>, IDisposable
	where tt : AppLovEmpStatusItemBase, new()
	{
		/// <summary>
		/// Tracks, if a filter was applied for the preceeding Load operation
		/// </summary>
		private AppLovEmpStatusClassEnum lastFilterField;

		/// <summary>
		/// File version of this Business object
		/// </summary>
		public const long FILE_VERSION = 636355504461724412;

		internal static string[] ColumnsOfItemClass => AppLovEmpStatusItemBase.ColumnNames;

		#region AppLovEmpStatus Enumerators

		/// <summary>
		/// This enum is used to select some functionality on the entire Class
		/// </summary>
		public enum AppLovEmpStatusReadClassEnum : int
		{
			/// <summary>
			/// Default value. Not an option.
			/// </summary>
			eNotDefined = -1,
			eDATATAG_AppLovEmpStatusClass = 0,
			eDESCRIPTION_AppLovEmpStatusClass = 1,
			eFLAGS_AppLovEmpStatusClass = 2,
			eISDELETED_AppLovEmpStatusClass = 3,
			eNAME_AppLovEmpStatusClass = 4,
			/// <summary>
			///   Field SUID - Primary Key
			/// </summary>
			eSUID_AppLovEmpStatusClass = 5,
			eCREATECODE_AppLovEmpStatusClass = 6,
			eCREATEDATE_AppLovEmpStatusClass = 7,
			/// <summary>
			/// Here the value 8 is USERCODE, but in AppLovEmpStatusClassEnum the value 8 is
			/// CREATESERVER and USERCODE is 9, because this enum has no server columns; casting
			/// between the two enums by number therefore picks different fields from 8 upward.
			/// </summary>
			eUSERCODE_AppLovEmpStatusClass = 8,
			eUSERDATE_AppLovEmpStatusClass = 9,
		}

		/// <summary>
		/// This enum is used to select some functionality on the entire Class
		/// </summary>
		public enum AppLovEmpStatusClassEnum : int
		{
			/// <summary>
			/// Default value. Not an option.
			/// </summary>
			eNotDefined = -1,
			eDATATAG_AppLovEmpStatusClass = 0,
			eDESCRIPTION_AppLovEmpStatusClass = 1,
			eFLAGS_AppLovEmpStatusClass = 2,
			eISDELETED_AppLovEmpStatusClass = 3,
			eNAME_AppLovEmpStatusClass = 4,
			/// <summary>
			///   Field SUID - Primary Key
			/// </summary>
			eSUID_AppLovEmpStatusClass = 5,
			eCREATECODE_AppLovEmpStatusClass = 6,
			eCREATEDATE_AppLovEmpStatusClass = 7,
			/// <summary>
			/// CREATESERVER and USERSERVER exist only in this enum, giving twelve fields that match
			/// the twelve columns in cmsColumnList and the twelve insert parameters.
			/// </summary>
			eCREATESERVER_AppLovEmpStatusClass = 8,
			eUSERCODE_AppLovEmpStatusClass = 9,
			eUSERDATE_AppLovEmpStatusClass = 10,
			eUSERSERVER_AppLovEmpStatusClass = 11,
		}
		#endregion AppLovEmpStatus Enumerators

		#region Generated DAL Accesser Methods

		/// <summary>
		/// constructor
		/// </summary>
		public AppLovEmpStatusBase()
		{
			// Stores false for this table only when it has no entry yet, so a value already set
			// for APP_LOV_EMPSTATUS is not overwritten when another instance is constructed.
			if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_EMPSTATUS"))
				MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_EMPSTATUS"] = false;
		}
		#region Data Properties access

		#region AppLovEmpStatus
		#region DAL Specific accesser methods

		private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t."
				+ "SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
		private const int cmlColumnDBTableCount = 10;
		private const int cmlColumnDBReadCount = 10;

		public object GetProperties(DataLayerPropertiesEnum index)
		{
			switch (index)
			{
				case DataLayerPropertiesEnum.eColumnKeysCommaSeperated:
					return cmsColumnList;

				case DataLayerPropertiesEnum.eColumnNumberTotal:
					return cmlColumnDBTableCount;

				case DataLayerPropertiesEnum.eColumnNumberRead:
					return cmlColumnDBReadCount;

				case DataLayerPropertiesEnum.eDataTableName:
					return "";

				default:
					// Any other property, such as eHasCompoundIndexUnique queried during PK
					// lookup, is answered by GetPropertiesBase.
					return GetPropertiesBase(index);
			}
		}
		#endregion DAL Specific accesser methods

		#region GetValue methods
		/// <summary>
		///  This method extracts the requested field from the on Database column or the local object and returns it as an object.
		/// </summary>
		/// <param name="fieldIndex">
		///   Field Index
		/// </param>
		/// <param name="valueOption">
		///   This switch determines from where the data shall be retrieved 
		///   GPdsByCheckIfInPkIndex	- if the fields Primary Key is set, the corresponding data table entry is used, otherwise the data row
		///   GPdsCurrentDataRow	- field is fetched from the current data row
		///   GPdsCurrentDataRowCastToLocal	- the field is fetched from the current data row. In addition, for the very next read access 
		///   from this field, its value has to be sent back to the database (SetModified).
		///   GPdsPkIndexArg	- the fields data is fetched from the specified PK index
		///   GPdsDataSetColumn	- the fields data is taken from the modified data table
		///   GPdsOriginalDataSetColumn	- the fields data is taken from the original data table
		///   GPdsClassLocalCopy	- the fields data is taken from the class local copy
		/// </param>
		/// <param name="additionalClause">
		///   An optional SQL SELECT condition extension clause in C# Visual Style.
		/// </param>
		/// <param name="defaultValue">
		///   A substitution value returned in case field evaluation results in meaningless expressions
		/// </param>
		/// <returns>
		///  The requested value from the Database or from the local Data Table copy depending on the valueOption.
		/// </returns>
		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.GPdsDataSetColumn,
							   string additionalClause = "", object defaultValue = null)
		{
			// Casts the raw int to AppLovEmpStatusClassEnum with no range check, so 4 selects
			// eNAME and 10 selects eUSERDATE, and then delegates to the enum overload.
			return (GetValue((AppLovEmpStatusClassEnum)fieldIndex, valueOption, additionalClause, defaultValue));
		}

		/// <summary>
		///  This method extracts the requested field from the on Database column or the local object and returns it as an object.
		/// </summary>
		/// <param name="fieldIndex">
		///   Field Index
		/// </param>
		/// <param name="valueOption">
		///   This switch determines from where the data shall be retrieved 
		///   GPdsByCheckIfInPkIndex	- if the fields Primary Key is set, the corresponding data table entry is used, otherwise the data row
		///   GPdsCurrentDataRow	- field is fetched from the current data row
		///   GPdsCurrentDataRowCastToLocal	- the field is fetched from the current data row. In addition, for the very next read access 
		///   from this field, its value has to be sent back to the database (SetModified).
		///   GPdsPkIndexArg	- the fields data is fetched from the specified PK index
		///   GPdsDataSetColumn	- the fields data is taken from the modified data table
		///   GPdsOriginalDataSetColumn	- the fields data is taken from the original data table
		///   GPdsClassLocalCopy	- the fields data is taken from the class local copy
		/// </param>
		/// <param name="additionalClause">
		///   An optional SQL SELECT condition extension clause in C# Visual Style.
		/// </param>
		/// <param name="defaultValue">
		///   A substitution value returned in case field evaluation results in meaningless expressions
		/// </param>
		/// <returns>
		///  The requested value from the Database or from the local Data Table copy depending on the valueOption.
		/// </returns>
		public object GetValue(AppLovEmpStatusClassEnum fieldIndex,
					DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.GPdsDataSetColumn,
					string additionalClause = "",
					object defaultValue = null)
		{
			// Splits the options into two groups: the data-row and data-set options read the field
			// through GetValueFromDataBase, while the two class-mod options ignore the field index
			// and the clause and pass only defaultValue on.
			switch (valueOption)
			{
				case DataLayerGetValueEnum.GPdsByCheckIfInPkIndex:
				case DataLayerGetValueEnum.GPdsClassLocalCopy:
				case DataLayerGetValueEnum.GPdsCurrentDataRow:
				case DataLayerGetValueEnum.GPdsCurrentDataRowCastToLocal:
				case DataLayerGetValueEnum.GPdsDataSetColumn:
				case DataLayerGetValueEnum.GPdsDbValueForDataRow:
				case DataLayerGetValueEnum.GPdsOriginalDataSetColumn:
				case DataLayerGetValueEnum.GPdsPkIndexArg:
					return (GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue));

				case DataLayerGetValueEnum.GPdsClassMod:
				case DataLayerGetValueEnum.GPdsClassMod_GPLD_IfNotSetInModClassData:
					return GetValueClassMod(defaultValue);
			}

			// An option outside both groups returns null, not defaultValue.
			return (null);
		}
		#endregion GetValue methods

		#region this - indexed access method

		/// <summary>
		///  returns the requested entry from class local DataTable
		/// </summary>
		/// <param name="vIndex">Index of requested Entry</param>
		/// <param name="lAccess">select wether the Index is a primary key or the systemwide unique ID</param>
		public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.GPdsByIDkIndexPar]
		{
			get
			{
				// Delegates to GetItem with the access mode, which defaults to GPdsByIDkIndexPar
				// when the caller gives none.
				return (GetItem(vIndex, lAccess));
			}
		}
		#endregion  this - indexed access method
		#region ItemName method

		/// <summary>
		///  Retrieves the NAME from a dataclass item, either selected by index within the dataset, by mimimizing the compound primary key
		/// </summary>
		/// <param name="Index">the item index</param>
		public string ItemName(object Index)
		{
			try
			{
				// Resolves the identifier to a cItems position; the test below requires a value
				// above 0 because slot 0 is never a real item and 0 means no match.
				int lItemNo = GetItemIndexByIdentifier(Index);
				if (lItemNo > 0)
				{ return (cItems[lItemNo].Name); }
				else
					return (null);
			}
			catch (Exception)
			{
				// Any exception during lookup is reported the same way as a miss, with null.
				return (null);
			}
		}
		#endregion ItemName method

		#region SortQuickSort methods

		/// <summary>
		///   The SortQuickSort method sorts an array according to the Quick-Sort algorithm
		///   The elements are sorted according to the aggregated index values of the Primary Key.
		///   The copy can contain less entries than the to be sorted class DataTable, 
		///   if the index is selected according to a restricting AdditionalClause.
		/// </summary>
		/// <param name="resultArray">
		///   Mostly empty array. En return, the sorted array contains all indices of currently valid class instances, sorted
		///   by Primary Key.
		/// </param>
		/// <returns>
		///   the number of sorted items
		/// </returns>
		public int SortQuickSort(object resultArray, AppLovEmpStatusClassEnum fieldIndex)
		{
			// Sorting happens only when null is passed, and then mv is sorted by reference; a
			// non-null argument returns 0 without touching the index.
			if (resultArray == null)
				return SortQuickSort(ref mv, fieldIndex);
			else return 0;
		}

		/// <summary>
		///   The SortQuickSort method sorts an array according to the Quick-Sort algorithm
		///   The elements are sorted according to the aggregated index values of one of the Unique Indices.
		///   The copy can contain less entries than the to be sorted class DataTable, 
		///   if the index is selected according to a restricting AdditionalClause.
		/// </summary>
		/// <param name="resultArray">
		///   Mostly empty array. En return, the sorted array contains all indices of currently valid class instances, sorted
		///   by Primary Key.
		/// </param>
		/// <returns>
		///   the number of sorted items
		/// </returns>
		public int SortQuickSort(ref List<int> resultArray, AppLovEmpStatusClassEnum fieldIndex)
		{
			// Only SUID is a sortable key, so every other field returns 0 and leaves
			// IndexPk.StringIndexPK unchanged.
			switch (fieldIndex)
			{
				case AppLovEmpStatusClassEnum.eSUID_AppLovEmpStatusClass:
					return (SortQuickSortSUID(ref resultArray));
			}
			return (0);
		}

		protected int SortQuickSortSUID(ref List<int> resultArray)
		{
			// The index is cleared first so that entries from an earlier load cannot stay behind
			// after cItems has changed.
			IndexPk.StringIndexPK.Clear();

			// Create an index array
			// ClassLocal DataTable Row 0 is not used !!!
			for (int i = 1; i < cItems.Count; i++) { IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i)); }

			// The order comes from ComparerForSort, and List.Sort is not stable, so items with
			// equal SUIDs may end up in either order.
			IndexPk.StringIndexPK.Sort(ComparerForSort);
			// A non-null list is replaced by the cItems positions in sorted order; for SUIDs "C",
			// "A", "B" at positions 1, 2, 3 sorted ascending, it becomes [2, 3, 1] and the method
			// returns 3.
			if (resultArray != null) { resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort); return (resultArray.Count); }
			else return (IndexPk.StringIndexPK.Count);
		}
		#endregion SortQuickSort methods

		#region Database Accesser methods

		public override void AddParametersToInsertCommand(DbCommand command)
		{
			// The insert command declares all twelve columns, including the CREATE* audit columns,
			// and the dates are bound as Double values.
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

		public override void AddParametersToUpdateCommand(DbCommand command)
		{
			// The update command leaves out the CREATE* parameters, so the creation audit data
			// stays as it was on update; P_SUID is added last, after the USER* fields.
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

		public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
			// The `as` cast cannot yield null for a non-null entity, because tt is constrained to
			// AppLovEmpStatusItemBase.
			AppLovEmpStatusItemBase item = entity as AppLovEmpStatusItemBase;

			MDataAccesLayer.SetParameterValue(command, "P_DATATAG", item.DATATAG);
			MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", item.DESCRIPTION);
			// FLAGSInt feeds the Int32 parameter declared for P_FLAGS.
			MDataAccesLayer.SetParameterValue(command, "P_FLAGS", item.FLAGSInt);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", item.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_NAME", item.Name);
			MDataAccesLayer.SetParameterValue(command, "P_SUID", item.SUID);
			// The creator and user audit values come from the current session through
			// MDataAccesLayer and not from the item, so any audit values already on the item are
			// not sent.
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// The assignment also writes the new timestamp back into item.USERDATE, so the
			// in-memory item matches what is written; no CREATE* value is written back this way.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", item.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
		}

		/// <summary>
		///   Add an entity to the internal result list.
		/// </summary>
		/// <param name="dataEntity"></param>
		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// The item is registered with this collection before it is added to the results, so it
			// already has its parent once it is stored.
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}
		#endregion Database Accesser methods

		#region ColumnIndex2FieldName
		/// <summary>
		///   Maps a FieldIndex to the name of its database column
		/// </summary>
		/// <param name="fieldIndex">Index of field in AppLovEmpStatusClass being mapped to the DbColumn</param>
		protected override string GetDbColumnName(int fieldIndex)
		{
			// Maps each of the twelve AppLovEmpStatusClassEnum values to its column name; an index
			// read through the other enum's numbering maps by value, not by name.
			switch ((AppLovEmpStatusClassEnum)fieldIndex)
			{
				case AppLovEmpStatusClassEnum.eDATATAG_AppLovEmpStatusClass:
					return ("DATATAG");
				case AppLovEmpStatusClassEnum.eDESCRIPTION_AppLovEmpStatusClass:
					return ("DESCRIPTION");
				case AppLovEmpStatusClassEnum.eFLAGS_AppLovEmpStatusClass:
					return ("FLAGS");
				case AppLovEmpStatusClassEnum.eISDELETED_AppLovEmpStatusClass:
					return ("ISDELETED");
				case AppLovEmpStatusClassEnum.eNAME_AppLovEmpStatusClass:
					return ("NAME");
				case AppLovEmpStatusClassEnum.eSUID_AppLovEmpStatusClass:
					return ("SUID");
				case AppLovEmpStatusClassEnum.eCREATECODE_AppLovEmpStatusClass:
					return ("CREATECODE");
				case AppLovEmpStatusClassEnum.eCREATEDATE_AppLovEmpStatusClass:
					return ("CREATEDATE");
				case AppLovEmpStatusClassEnum.eCREATESERVER_AppLovEmpStatusClass:
					return ("CREATESERVER");
				case AppLovEmpStatusClassEnum.eUSERCODE_AppLovEmpStatusClass:
					return ("USERCODE");
				case AppLovEmpStatusClassEnum.eUSERDATE_AppLovEmpStatusClass:
					return ("USERDATE");
				case AppLovEmpStatusClassEnum.eUSERSERVER_AppLovEmpStatusClass:
					return ("USERSERVER");
			}
			// An index outside the enum returns the literal "1" instead of throwing.
			return ("1");
		}
		#endregion ColumnIndex2FieldName
		#region ExistsFieldAccess methods

		/// <summary>
		///   Search for in index array
		/// </summary>
		/// <param name="index">Index being searched for - string in this case</param>
		/// <param name="lAccess"></param>
		/// <returns>Object containing the value being searched for</returns>
		protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
		{
			// The index is rebuilt in three cases: it is empty while cItems has entries, the table
			// does not report a unique compound index (then it is rebuilt on every call), or its
			// count differs from GetCount().
			if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0) { SortQuickSort(null, AppLovEmpStatusClassEnum.eSUID_AppLovEmpStatusClass); }
			else if ((VB.TriState)GetProperties(DataLayerPropertiesEnum.eHasCompoundIndexUnique) != VB.TriState.True) { SortQuickSort(null, AppLovEmpStatusClassEnum.eSUID_AppLovEmpStatusClass); }
			else if (IndexPk.StringIndexPK.Count != GetCount())
			{
				SortQuickSort(null, AppLovEmpStatusClassEnum.eSUID_AppLovEmpStatusClass);
			}

			// Each of the three ZeroEle access modes calls IndexedFindSortedString with a
			// different TriState (True, False or UseDefault) on the SUID index, using
			// index.ToString() as the key.
			switch (lAccess)
			{
				// Search for the sorted index element, return the position within the DataTable
				// For String, binary search is used
				case DataLayerAccessEnum.GPdsByIDZeroEleIEQ:
					return (MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VB.TriState.True));
				case DataLayerAccessEnum.GPdsByIDZeroEleILE:
					return (MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VB.TriState.False));
				case DataLayerAccessEnum.GPdsByIDZeroEleILT:
					return (MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VB.TriState.UseDefault));
			}
			// Any other access mode returns 0, which callers such as ItemName treat as not found.
			return (0);
		}
		#endregion ExistsFieldAccess methods

		#region Update Columns Method

		/// <summary>
		///   Updates the ColumnNames array to get rid of data layer and specific optional columns
		/// </summary>
		private static void UpdateColumns()
		{
			try
			{
				// Except removes every optional column name and also collapses duplicate entries,
				// so calling this again changes nothing further.
				AppLovEmpStatusItemBase.ColumnNames = (AppLovEmpStatusItemBase.ColumnNames.Except(AppLovEmpStatusItemBase.OptionalColumnNames)).ToArray();
				// The read, update and insert arrays are narrowed in the same way, so all four
				// lists are built from one shared set of static arrays.
				AppLovEmpStatusItemBase.ReadColumnNames = (AppLovEmpStatusItemBase.ReadColumnNames.Except(AppLovEmpStatusItemBase.OptionalColumnNames)).ToArray();
				AppLovEmpStatusItemBase.UpdateColumnNames = (AppLovEmpStatusItemBase.UpdateColumnNames.Except(AppLovEmpStatusItemBase.OptionalColumnNames)).ToArray();
				AppLovEmpStatusItemBase.InsertColumnNames = (AppLovEmpStatusItemBase.InsertColumnNames.Except(AppLovEmpStatusItemBase.OptionalColumnNames)).ToArray();
			}
			catch (Exception excp)
			{
				// If a step throws, the arrays assigned before it keep their narrowed form and the
				// rest keep their old contents, and the error is only logged as a warning.
				DALBaseItemAccessors<tt>.Log.Warn(excp);
			}
		}

		#endregion Update Columns Method
		#endregion AppLovEmpStatus

		#endregion Data Properties access

		#region Fill Methods

		internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.GPdsReadAlways)
		{
			// recordCount is not used; only readOption and string.Empty are passed to
			// ReadInternal.
			return ReadInternal(string.Empty, readOption);
		}

		internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.GPdsValidCount)
		{
			// Forwards to GetCount, so the default GPdsValidCount gives the same count the PK
			// index rebuild compares against.
			return GetCount(countOption);
		}
		#endregion Fill Methods

		/// <summary>
		///   IndexFindSortedName
		/// </summary>
		public int IndexFindSortedName(string NameValue)
		{
			int lIndexNo = 0;

			// Scans linearly from slot 1 with ordinal string equality and returns the first match,
			// so duplicate names resolve to the lowest position; despite the method's name, no
			// sorted index is used.
			lIndexNo = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
			// FindIndex returns -1 for no match, which is mapped to 0 to follow the convention
			// that 0 means not found.
			if (lIndexNo < 0) lIndexNo = 0;
			return (lIndexNo);
		}

		/// <summary>
		/// Dispose method
		/// </summary>
		void IDisposable.Dispose() => Dispose();


		#endregion Generated DAL Accesser Methods
	}
}
