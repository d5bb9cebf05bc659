/*
 * Holds the employee-to-node records of the APP_EMPNODE table in a 1-based item list (cItems),
 * where slot 0 is skipped by the sort loops and by the item counter. Lookups enter through
 * ExistsArray (and the indexer), which picks a strategy by access mode: a linear scan by key, a
 * binary search on a string index, or a position in the current filter. Filter stores matching
 * item indices in laFilter, whose first element records the item count it was built for, so later
 * filtered access can detect stale results. The two sort routines build the string indexes that
 * the indexed lookups search. Insert and update commands get named parameters first and values
 * second, with the audit columns filled from the current user, time and server.
 */
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.Data;
using System.Data.SqlClient;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Database.DbEntity;
using System.Data.Common;
using log4net;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	[TableName("APP_EMPNODE", 3)]
	public class AppEmpNodeBase<tt> : DALBase<tt>, IDisposable where tt : AppEmpNodeItemBase, new()
	{
		public const Int64 FILE_VERSION = 636355504451024412;
		/// <summary>
		/// Returned as PARENT_END_SELECT_CLAUSE, so NODESUID is the secondary key; the same column
		/// feeds the secondary string index (IndexSk).
		/// </summary>
		private const string cmsSecondaryKeyColumnName = "NODESUID";
		/// <summary>
		/// Lists all 14 columns under the alias t: the 8 record columns first, then the 6
		/// create/update audit columns.
		/// </summary>
		private const string cmsColumnList = "t.EMPSUID,t.FLAGS,t.ISDELETED,t.NODESUID,t.PERMISSION,t.PERMISSIONCHILD,t.PROJECTSUID,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
		/// <summary>
		/// Both counts are 8, matching the 8 values of AppEmpNodeReadClassEnum, so only the record
		/// columns count and the 6 audit columns do not.
		/// </summary>
		private const int cmlColumnDBTableCount = 8;
		private const int cmlColumnDBReadCount = 8;
		/// <summary>
		/// Remembered with lastFilterValue so that a call with eNotDefined (as FilterRebuild makes)
		/// can repeat the previous filter.
		/// </summary>
		private AppEmpNodeClassEnum lastFilterField;
		/// <summary>
		/// Enum values follow the order of cmsColumnList and are the field indexes used by
		/// GetValue, Filter, SortQuickSort and GetDbColumnName.
		/// </summary>
		public enum AppEmpNodeClassEnum
		{
			eNotDefined = -1,
			eEMPSUID_AppEmpNodeClass = 0,
			eFLAGS_AppEmpNodeClass = 1,
			eISDELETED_AppEmpNodeClass = 2,
			eNODESUID_AppEmpNodeClass = 3,
			ePERMISSION_AppEmpNodeClass = 4,
			ePERMISSIONCHILD_AppEmpNodeClass = 5,
			ePROJECTSUID_AppEmpNodeClass = 6,
			eSUID_AppEmpNodeClass = 7,
			eCREATECODE_AppEmpNodeClass = 8,
			eCREATEDATE_AppEmpNodeClass = 9,
			eCREATESERVER_AppEmpNodeClass = 10,
			eUSERCODE_AppEmpNodeClass = 11,
			eUSERDATE_AppEmpNodeClass = 12,
			eUSERSERVER_AppEmpNodeClass = 13

		}

		/// <summary>
		/// Same values as the first 8 entries of AppEmpNodeClassEnum, leaving out the audit
		/// columns.
		/// </summary>
		public enum AppEmpNodeReadClassEnum
		{
			eNotDefined = -1,
			eEMPSUID_AppEmpNodeClass = 0,
			eFLAGS_AppEmpNodeClass = 1,
			eISDELETED_AppEmpNodeClass = 2,
			eNODESUID_AppEmpNodeClass = 3,
			ePERMISSION_AppEmpNodeClass = 4,
			ePERMISSIONCHILD_AppEmpNodeClass = 5,
			ePROJECTSUID_AppEmpNodeClass = 6,
			eSUID_AppEmpNodeClass = 7

		}

		/// <summary>
		/// Reads AppEmpNodeItemBase.ColumnNames each time it is called, so it reflects the array
		/// after UpdateColumns has removed the optional columns.
		/// </summary>
		internal static string[] ColumnsOfItemClass => AppEmpNodeItemBase.ColumnNames;

		public AppEmpNodeBase()
		{
			// Adds APP_EMPNODE to the shared IgnoreOptionalColumns map with false only when the
			// table is not already there, so a setting made earlier is kept.
			if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_EMPNODE"))
				MDataAccesLayer.IgnoreOptionalColumns["APP_EMPNODE"] = false;
			IndexSk = new DalIndexSK();
		}

		/// <summary>
		/// Answers the four table-specific properties from the constants above and passes every
		/// other property to GetPropertiesBase.
		/// </summary>
		public object GetProperties(DataLayerPropertiesEnum index)
		{
			switch (index)
			{
				case DataLayerPropertiesEnum.PARENT_SELECT_CLAUSE:
					return cmsColumnList;

				case DataLayerPropertiesEnum.DB_COLUMN_COUNT:
					return cmlColumnDBTableCount;

				case DataLayerPropertiesEnum.DB_READCOLUMN_COUNT:
					return cmlColumnDBReadCount;

				case DataLayerPropertiesEnum.PARENT_END_SELECT_CLAUSE:
					return cmsSecondaryKeyColumnName;

				default:
					return GetPropertiesBase(index);
			}
		}

		/// <summary>
		/// Casts the integer to AppEmpNodeClassEnum, so a number outside the enum still reaches the
		/// typed overload unchanged.
		/// </summary>
		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.DB_VALUE_BYINDEX_TAKE_CURRENT, string additionalClause = "", object defaultValue = null)
		{
			return GetValue((AppEmpNodeClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		}

		public object GetValue(AppEmpNodeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.DB_VALUE_BYINDEX_TAKE_CURRENT, string additionalClause = "", object defaultValue = null)
		{
			switch (valueOption)
			{

				case DataLayerGetValueEnum.DB_VALUE:
				case DataLayerGetValueEnum.DB_VALUE_BYINDEX:
				case DataLayerGetValueEnum.DB_VALUE_WITH_STANDARD_CONDITIONS:
				case DataLayerGetValueEnum.DB_VALUE_BYINDEX_TAKE_CURRENT:
				case DataLayerGetValueEnum.DB_VALUE_BYINDEX_TAKE_FIRST:
				case DataLayerGetValueEnum.DB_VALUE_BYINDEX_TAKE_LAST:
				case DataLayerGetValueEnum.DB_MAX:
				case DataLayerGetValueEnum.DB_MIN:
					// Every database-backed option, including MAX and MIN, goes to
					// GetValueFromDataBase with the field index as an integer.
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

				// These two options never query the database: GetValueClassMod returns "0|0" when
				// the list is empty and defaultValue otherwise.
				case DataLayerGetValueEnum.CLASS_VALUE_LAST_FOUND:
				case DataLayerGetValueEnum.DB_CHECKCACHE:
					return GetValueClassMod(defaultValue);

				default:
					return null;
			}
		}

		// **************************************************************************************
		// Perform a default fast filter
		// **************************************************************************************
		#region Filter

		int ExistsArrayFiltered(object index)
		{
			// Turns the position into an int, with 0 when it cannot be converted; position 0 is
			// the count header and is never returned as an item.
			int lResult = 0;
			int index_long = index.ToIntorDefault(0);

				// An empty list gets the header -1. Since cItems.Count is never negative, the
				// check below always rebuilds it.
				if (laFilter.Count == 0) // invalid array list
				{
					laFilter.Clear();
					laFilter.Add(-1);
				}

				// laFilter[0] holds the item count at build time. If items were added or removed
				// it no longer equals cItems.Count, and the last filter is run again before
				// reading.
				if (laFilter == null || laFilter.Count < 1 || laFilter[0] != cItems.Count)
				{
					FilterRebuild();
				}
			// For example, with laFilter = [5, 2, 4], position 1 gives 2, position 2 gives 4, and
			// position 3 or 0 gives 0.
			if (index_long < 1 || index_long >= laFilter.Count)
			{
				lResult = 0;
			}
			else
			{
				lResult = laFilter[index_long];
			}


			return lResult;
		}

		int FilterRebuild()
		{
			// eNotDefined makes Filter reuse lastFilterValue and lastFilterField.
			return Filter(ref NullReferenceFilter, null, AppEmpNodeClassEnum.eNotDefined);
		}

		/// <summary>
		/// Only a null resultArray leads to filtering, using the shared NullReferenceFilter; any
		/// other object returns 0 and leaves laFilter unchanged.
		/// </summary>
		public int Filter(ref object resultArray, object value, AppEmpNodeClassEnum fieldIndex = AppEmpNodeClassEnum.eNODESUID_AppEmpNodeClass)
		{
			if (resultArray == null)
				return Filter(ref NullReferenceFilter, value, fieldIndex);
			return 0;
		}

        /// <summary>
        /// The default -1 makes the header differ from any item count, so the next filtered access
        /// rebuilds.
        /// </summary>
        public void ClearFilter(int countItems = -1)
        {
            laFilter.Clear();
            laFilter.Add(countItems);
        }

        /// <summary>
        /// result array holds all data in list and allow use with external sources (several DBs)
        /// value object holds the filter string
        /// field index gives the filter field , best use the AppEmpNodeClassEnum value
        /// </summary>
		public int Filter(ref List<int> resultArray, object value, AppEmpNodeClassEnum fieldIndex = AppEmpNodeClassEnum.eNODESUID_AppEmpNodeClass)
		{
			// Repeats the previous filter. This is how FilterRebuild refreshes a stale filter.
			if (fieldIndex == AppEmpNodeClassEnum.eNotDefined)
			{
				value = lastFilterValue ;
				fieldIndex = lastFilterField;
			}


			int lastFilterfield = (int)fieldIndex;

			// A null value, or one that IsFilterType rejects, turns the call into an all-items
			// filter whatever field was asked for.
			if (value == null)
				lastFilterfield = DEFAULT_FOR_ALL_ITEMS;

			if (!value.IsFilterType())
				lastFilterfield = DEFAULT_FOR_ALL_ITEMS;

			switch (lastFilterfield)
			{
				case DEFAULT_FOR_ALL_ITEMS:
					// The header is set to the current count, then positions 1 through
					// cItems.Count - 1 are added in order.
					ClearFilter(cItems.Count);
						for (int i = 1; i < cItems.Count; i++)
						{
							laFilter.Add(i);
						}
					break;
								// Matches with ordinal, case-sensitive string equality against
								// every item's EmpSUID and adds each match's Index property. The
								// header is set to the count afterwards.
								case (int)AppEmpNodeClassEnum.eEMPSUID_AppEmpNodeClass:
					{
						var sFilterValue = (string)value;
							ClearFilter();
						    laFilter.AddRange(from item in cItems where item.EmpSUID == sFilterValue select item.Index);
					}
					// ClearFilter() left the header at -1; setting it to cItems.Count marks the
					// result as current.
					laFilter[0] = cItems.Count;
					break;
								case (int)AppEmpNodeClassEnum.eNODESUID_AppEmpNodeClass:
					{
						var sFilterValue = (string)value;
							ClearFilter();
						        laFilter.AddRange(from item in cItems where item.NodeSUID == sFilterValue select item.Index);
					}
					laFilter[0] = cItems.Count;
					break;
			}
			// A field with no case here (for example FLAGS) leaves laFilter as it was, but is
			// still stored as the last filter.
			lastFilterValue = value;
			lastFilterField = (AppEmpNodeClassEnum)lastFilterfield;

			// The caller gets a copy that includes the header at position 0. Later filter calls do
			// not change it.
			if (resultArray != null)
			{
				resultArray = new List<int>();
				resultArray.AddRange(laFilter);
			}

			// The count includes the header, so the number of matches is the return value minus 1.
			// For example, two matches with 5 items give [5, a, b] and return 3.
			return laFilter.Count;
		}

		#endregion
		// End with Filter

		public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.ACCESS_BY_INDEX]
		{
			// Passes the key and access mode to GetItem, which does the lookup.
			get
			{
				return GetItem(vIndex, lAccess);
			}
		}

		// **************************************************************************************
		// Perform sorting
		// **************************************************************************************
		#region Sorting

		public int SortQuickSort(object resultArray, AppEmpNodeClassEnum fieldIndex)
		{
			// Only a null argument leads to sorting, and the result is written into the inherited
			// mv; any other object returns 0 without sorting.
			if (resultArray == null)
				return SortQuickSort(ref mv, fieldIndex);
			return 0;
		}

		public int SortQuickSort(ref List<int> resultArray, AppEmpNodeClassEnum fieldIndex)
		{
			// Only NODESUID and SUID can be sorted; any other field returns 0 and leaves both
			// indexes untouched.
			switch (fieldIndex)
			{
				case AppEmpNodeClassEnum.eNODESUID_AppEmpNodeClass:
				return SortQuickSortNodeSUID(ref resultArray);
									case AppEmpNodeClassEnum.eSUID_AppEmpNodeClass:
					return SortQuickSortSUID(ref resultArray);
				default: break;
			}
			return 0;
		}

		/// <summary>
		/// Builds the secondary index from scratch each time, so its entries always match the
		/// current items.
		/// </summary>
		protected int SortQuickSortNodeSUID(ref List<int> resultArray)
		{
			IndexSk.StringIndexSK.Clear();
			// Starts at 1, so slot 0 is never indexed; each entry pairs a NodeSUID with its item
			// position.
			for (int i = 1; i < cItems.Count; i++)
			{
				IndexSk.StringIndexSK.Add(new ItemTypeString(cItems[i].NodeSUID, i));
			}

			// The order depends on ComparerForSort. IndexedFindSortedString searches this sorted
			// list later.
			IndexSk.StringIndexSK.Sort(ComparerForSort);

			// If a list is passed, it is replaced by the item positions in sorted order. For
			// example, NodeSUIDs "B","A" at 1,2 give [2,1].
			if (resultArray != null)
			{
				resultArray = IndexSk.StringIndexSK.ConvertAll(GetIndexForSort);
				return resultArray.Count;
			}
			return IndexSk.StringIndexSK.Count;

		}

		/// <summary>
		/// Same steps as the NodeSUID sort, but it fills the primary index with each item's SUID.
		/// </summary>
		protected int SortQuickSortSUID(ref List<int> resultArray)
		{
			IndexPk.StringIndexPK.Clear();
			for (int i = 1; i < cItems.Count; i++)
			{
				// The cast reads SUID from the DALItemBase base type.
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
			}

			IndexPk.StringIndexPK.Sort(ComparerForSort);

			if (resultArray != null)
			{
				resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
				return resultArray.Count;
			}
			return IndexPk.StringIndexPK.Count;
		}


		#endregion
		// End with Sorting



		public override void AddParametersToInsertCommand(DbCommand command)
		{
							// Names here must match those set in ApplyValuesToCommand; the two
							// date columns are sent as Double.
							MDataAccesLayer.AddParameterToStatement(command, "P_EMPSUID", DbType.String);
							MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
							MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
							MDataAccesLayer.AddParameterToStatement(command, "P_NODESUID", DbType.String);
							MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSION", DbType.Int32);
							MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONCHILD", DbType.Int32);
							MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
							MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);

							// Only the insert command carries the CREATE audit parameters, so the
							// creation stamp is written once.
							MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
							MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
							MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
							MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
							MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
							MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
					}

		public override void AddParametersToUpdateCommand(DbCommand command)
		{
							// The update command has no CREATE parameters, and only the record
							// columns and the USER audit columns are sent.
							MDataAccesLayer.AddParameterToStatement(command, "P_EMPSUID", DbType.String);
							MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
							MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
							MDataAccesLayer.AddParameterToStatement(command, "P_NODESUID", DbType.String);
							MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSION", DbType.Int32);
							MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONCHILD", DbType.Int32);
							MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);

							MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
							MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
							MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
							// P_SUID is added last, after the USER audit parameters.
							MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
					}

		/// <summary>
		/// Sets values for all 14 names, whether the command came from the insert or the update
		/// parameter setup.
		/// </summary>
		public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
							MDataAccesLayer.SetParameterValue(command, "P_EMPSUID", entity.EmpSUID);
							MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
							MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
							MDataAccesLayer.SetParameterValue(command, "P_NODESUID", entity.NodeSUID);
							MDataAccesLayer.SetParameterValue(command, "P_PERMISSION", entity.PERMISSION);
							MDataAccesLayer.SetParameterValue(command, "P_PERMISSIONCHILD", entity.PERMISSIONCHILD);
							MDataAccesLayer.SetParameterValue(command, "P_PROJECTSUID", entity.PROJECTSUID);
							MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);

							// The acting user code and server are fetched fresh for every command,
							// not taken from the entity.
							MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
							MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
							MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
							MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
							// The assignment also stores the new USERDATE on the entity, so the
							// item in memory holds the same timestamp that was sent. CREATEDATE
							// above gets its value from a separate call.
							MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
							MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
					}

		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// The parent is registered before the item is added to the results.
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}

		/// <summary>
		/// Maps field indexes to column names in enum order. Any index not listed returns the
		/// literal "1" instead of a column name.
		/// </summary>
		protected override string GetDbColumnName(int fieldIndex)
		{
			switch ((AppEmpNodeClassEnum)fieldIndex)
			{
				case AppEmpNodeClassEnum.eEMPSUID_AppEmpNodeClass:
					return "EMPSUID";
				case AppEmpNodeClassEnum.eFLAGS_AppEmpNodeClass:
					return "FLAGS";
				case AppEmpNodeClassEnum.eISDELETED_AppEmpNodeClass:
					return "ISDELETED";
				case AppEmpNodeClassEnum.eNODESUID_AppEmpNodeClass:
					return "NODESUID";
				case AppEmpNodeClassEnum.ePERMISSION_AppEmpNodeClass:
					return "PERMISSION";
				case AppEmpNodeClassEnum.ePERMISSIONCHILD_AppEmpNodeClass:
					return "PERMISSIONCHILD";
				case AppEmpNodeClassEnum.ePROJECTSUID_AppEmpNodeClass:
					return "PROJECTSUID";
				case AppEmpNodeClassEnum.eSUID_AppEmpNodeClass:
					return "SUID";
				case AppEmpNodeClassEnum.eCREATECODE_AppEmpNodeClass:
					return "CREATECODE";
				case AppEmpNodeClassEnum.eCREATEDATE_AppEmpNodeClass:
					return "CREATEDATE";
				case AppEmpNodeClassEnum.eCREATESERVER_AppEmpNodeClass:
					return "CREATESERVER";
				case AppEmpNodeClassEnum.eUSERCODE_AppEmpNodeClass:
					return "USERCODE";
				case AppEmpNodeClassEnum.eUSERDATE_AppEmpNodeClass:
					return "USERDATE";
				case AppEmpNodeClassEnum.eUSERSERVER_AppEmpNodeClass:
					return "USERSERVER";
				default:
					return "1";
			}
		}

		public override int ExistsArray(object index, DataLayerAccessEnum lAccess = DataLayerAccessEnum.ACCESS_BY_INDEX)
		{
			// With fewer than 2 entries there is no item past slot 0, so every mode returns 0.
			if (cItems.Count < 2)
				return 0;

			int lResult = 0;
			// index must not be null: ToString runs before the try block, so a null key throws to
			// the caller instead of returning 0.
			var keyStringVaue = index.ToString();
			// Clamps lastIndexFound to the range 1 through Count-1. For example, with Count 5, a
			// value of 0 becomes 1 and 9 becomes 4.
			int lastIndexFoundValid = Math.Min(cItems.Count - 1, Math.Max(1, lastIndexFound));

			try
			{
				switch (lAccess)
				{
					case DataLayerAccessEnum.ACCESS_BY_INDEX:
						lResult = ExistsArrayIndexAccess(index);
						break;

					case DataLayerAccessEnum.ACCESS_BY_SUID:
					case DataLayerAccessEnum.ACCESS_BY_PRIMARY_KEY:
						lResult = ExistsArrayPKAccess(index);
						break;

					case DataLayerAccessEnum.ACCESS_BY_PRIMARY_KEY_EXACT_FIRST:
						// A linear scan that starts at 1, so slot 0 is skipped. PKValue is
						// compared with the key text using ordinal equality, and the first match
						// wins.
						lResult = cItems.Count > 0 ? cItems.FindIndex(1, bk => bk.PKValue == keyStringVaue) : -1;
						if (lResult < 0) lResult = 0;
						break;

					case DataLayerAccessEnum.ACCESS_BY_PRIMARY_KEY_EXACT_LAST:
						// Scans the whole list from the end, so the last item with an equal
						// PKValue wins.
						lResult = cItems.FindLastIndex(bk => bk.PKValue == keyStringVaue);
						if (lResult < 0) lResult = 0;
						break;

					case DataLayerAccessEnum.ACCESS_BY_SUID_EXACT_LAST:
						lResult = ExistsArrayPrimaryKeyAccessStartWithLast(keyStringVaue, lastIndexFoundValid);
						break;

					case DataLayerAccessEnum.DIRECT_LASTINDEX:
						lResult = lastIndexFound;
						break;

					case DataLayerAccessEnum.DIRECT_FILTERED_ACCESS:
						lResult = ExistsArrayFiltered(index);
						break;

					// These six modes do no lookup and leave the result at 0.
					case DataLayerAccessEnum.ACCESS_BY_FIELD_CLASS_BOOKMARK:
					case DataLayerAccessEnum.ACCESS_BY_ALL_KEYS_SEQUENTIAL:
					case DataLayerAccessEnum.ACCESS_BY_FIELD_CLASS_BOOKMARK_SEQUENTIAL:
						break;

					case DataLayerAccessEnum.ACCESS_BY_ALL_KEYS:
					case DataLayerAccessEnum.ACCESS_BY_SUID_EXACT_FIRST:
					case DataLayerAccessEnum.ACCESS_BY_FIELD_CLASS_USE_LAST_FOUND:
						break;

					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_PK_CASE_SENSITIVE:
					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_PK_CASE_INSENSITIVE:
					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_PK_LAST_FOUND:
						lResult = ExistsArrayIndexedField_PKAccess(index, lAccess);
						break;

					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_SK_CASE_SENSITIVE:
					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_SK_CASE_INSENSITIVE:
					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_SK_LAST_FOUND:
						lResult = ExistsArrayIndexedField_SKAccess(index, lAccess);
						break;

					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_1_CASE_SENSITIVE:
					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_1_CASE_INSENSITIVE:
					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_1_LAST_FOUND:
						lResult = ExistsArrayIndexedField_1Access(index, lAccess);
						break;

					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_2_CASE_SENSITIVE:
					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_2_CASE_INSENSITIVE:
					case DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_2_LAST_FOUND:
						lResult = ExistsArrayIndexedField_2Access(index, lAccess);
						break;

					default:
						lResult = 0;
						break;
				}
				// Any miss or negative result becomes 0, so 0 means not found to every caller.
				if (lResult < 0)
					lResult = 0;

				// Negatives were already turned into 0, so every mode other than ACCESS_BY_INDEX
				// stores its result, and a miss leaves lastIndexFound at 0.
				if (lAccess != DataLayerAccessEnum.ACCESS_BY_INDEX && lResult != -1)
					lastIndexFound = lResult;
			}
			catch (Exception)
			{
				// Any exception from a lookup is swallowed and reported as not found.
				lResult = 0;
			}

			return lResult;
		}
		/// <summary>
		/// Rebuilds the SUID index when it is empty while items exist, when the base does not
		/// report the array as sorted, or when its size differs from GetCount(); otherwise the
		/// existing index is reused.
		/// </summary>
		protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
		{
			if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
				SortQuickSort(null, AppEmpNodeClassEnum.eSUID_AppEmpNodeClass);
						else if ((TriState)GetProperties(DataLayerPropertiesEnum.ARRAY_SORTED) != TriState.True)
				SortQuickSort(null, AppEmpNodeClassEnum.eSUID_AppEmpNodeClass);
			else if (IndexPk.StringIndexPK.Count != GetCount())
				SortQuickSort(null, AppEmpNodeClassEnum.eSUID_AppEmpNodeClass);


			// The TriState argument picks the mode: True for case-sensitive, False for
			// case-insensitive, UseDefault for last-found. Any other access mode returns 0.
			if (lAccess == DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_PK_CASE_SENSITIVE)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
			if (lAccess == DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_PK_CASE_INSENSITIVE)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
			if (lAccess == DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_PK_LAST_FOUND)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

			return 0;
		}

		protected override int ExistsArrayIndexedField_SKAccess(object index, DataLayerAccessEnum lAccess)
		{
			// Unlike the primary index, there is no sorted-state check here: the NodeSUID index is
			// rebuilt only when empty or when its size differs from GetCount().
			if (IndexSk.StringIndexSK.Count == 0 && cItems.Count > 0)
				SortQuickSort(null, AppEmpNodeClassEnum.eNODESUID_AppEmpNodeClass);
			else if (IndexSk.StringIndexSK.Count != GetCount())
				SortQuickSort(null, AppEmpNodeClassEnum.eNODESUID_AppEmpNodeClass);

			if (lAccess == DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_SK_CASE_SENSITIVE)
				return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.True);
			if (lAccess == DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_SK_CASE_INSENSITIVE)
				return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.False);
			if (lAccess == DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_SK_LAST_FOUND)
				return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.UseDefault);

			return 0;
		}
		/// <summary>
		/// Removes the optional columns from all four static column lists of the item class, which
		/// every instance shares.
		/// </summary>
		private static void UpdateColumns()
		{
			try
			{
				// Except is a set operation, so duplicate names are dropped as well; running it
				// again changes nothing more.
				AppEmpNodeItemBase.ColumnNames = AppEmpNodeItemBase.ColumnNames.Except(AppEmpNodeItemBase.OptionalColumnNames).ToArray();

				AppEmpNodeItemBase.ReadColumnNames = AppEmpNodeItemBase.ReadColumnNames.Except(AppEmpNodeItemBase.OptionalColumnNames).ToArray();

				AppEmpNodeItemBase.UpdateColumnNames = AppEmpNodeItemBase.UpdateColumnNames.Except(AppEmpNodeItemBase.OptionalColumnNames).ToArray();

				AppEmpNodeItemBase.InsertColumnNames = AppEmpNodeItemBase.InsertColumnNames.Except(AppEmpNodeItemBase.OptionalColumnNames).ToArray();
			}
			catch (Exception exception)
			{
				// A failure is logged as a warning and leaves the arrays not yet reassigned
				// unchanged.
				DALBaseItemAccessors<tt>.Log.Warn(exception);
			}
		}

		protected override object GetValueClassMod(object defaultValue = null)
		{
			if (cItems.Count == 0)
				return "0|0";
			return defaultValue;
		}
		// Some other stuff
		public int mlItemCounter => cItems.Count - 1;

		/// <summary>
		/// recordCount is not used; an empty clause with READ_ALL by default re-reads the table
		/// through ReadInternal.
		/// </summary>
		public int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.READ_ALL)
		{
			return ReadInternal(string.Empty, readOption);
		}

		/// <summary>
		/// Passes the count option unchanged to GetCount.
		/// </summary>
		internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.COUNT_ALL)
		{
			return GetCount(countOption);
		}

		/// <summary>
		/// The explicit IDisposable member forwards to the class's public Dispose, so both calls do
		/// the same work.
		/// </summary>
		void IDisposable.Dispose() => Dispose();
	}
}
