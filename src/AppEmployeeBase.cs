/*
 * Keeps loaded employee records in cItems and finds them by position, key, project filter or
 * sorted index, where lookups start at position 1 and a result of 0 means no match. ExistsArray is
 * the central dispatcher: it picks a search by access mode, turns failures into 0 and stores the
 * last hit in lastIndexFound for later calls. Filter and SortQuickSort build the helper lists
 * laFilter, IndexPk.StringIndexPK and IndexSk.LongIndexSK, and the filtered and indexed lookups
 * rebuild them when their recorded size no longer matches the items. For writing, AddParametersToInsertCommand or
 * AddParametersToUpdateCommand declares a command's parameters, and ApplyValuesToCommand then
 * fills them from one entity plus audit values.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{

	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;
	using System.Linq;
	using log4net;
	using SELRIREN.CRETA.Utils.CommonUtils;
	using SELRIREN.CRETA.Utils.CommonUtils.Extensions;
	using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
	using SELRIREN.CRETA.Utils.Enums;

	using SELRIREN.CRETA.Database.XDAL.DAL.Base;
	using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
	using SELRIREN.CRETA.Database.DbEnums.DAL;
	

	#region Index - description of the class and supported functionality
	/*

		AppEmployeeClass ist erweitert auf Guid PK

		Terminologie
		------------
			PK		Primary Key

						IndexedFind()			indexed mit array, in der nur die indizierten Felder gespeichert sind
						ExistArrayFind()		sequentiell


		Available Index Access read methods:
			eIndexed_by_SortedName		ExistArrayFind()
			eIndexed_by_GUID			ExistArrayFind()

			eIsArray				Prüft ob das Objekt initialisiert ist
									return = cItems.Count()-1

		Generation date 		: 25.10.2019 04:20:20
		Generation version		: 202009.2.1.32

	*//*---------------------------------------------------------------------------
	GENERATED FILE
	NOT EDITABLE
	---------------------------------------------------------------------------*/
	#endregion

	/// <summary>
    /// DAL class for table APP_EMPLOYEE
	/// </summary>
	[TableName("APP_EMPLOYEE", 2)]
	public class AppEmployeeBase<tt> : DALBase<tt>, IDisposable where tt : AppEmployeeItemBase, new()
	{
		public const long FILE_VERSION = 636355504450064412;

		/// <summary>
		/// Field of the most recent Filter call. A call with eNotDefined reuses it together with
		/// lastFilterValue, which is how FilterRebuild repeats the last filter against the current
		/// items.
		/// </summary>
		private AppEmployeeClassEnum lastFilterField;

		#region Constructors

        public AppEmployeeBase()
            : base()
		{
			// The flag is set to false only when the table has no entry yet, so a value already
			// stored for APP_EMPLOYEE is kept. The dictionary is shared, so this affects every
			// instance.
			if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_EMPLOYEE")) MDataAccesLayer.IgnoreOptionalColumns["APP_EMPLOYEE"] = false;

			
		    // Each instance gets its own secondary-key index, which
		    // ExistsArrayIndexedField_SKAccess reads.
		    this.IndexSk = new DalIndexSK();
		}

		#endregion // Constructors

		#region Own, Parent and Child Classes
		// Es sind keine CONTAINED oder CONTAINING Klassen oder PARENTs hinterlegt






		#endregion // Own, Parent and Child Classes

		#region Properties

		#region ColumnList
		internal static string[] ColumnsOfItemClass => AppEmployeeItemBase.ColumnNames;

		/// <summary>
		/// Has 22 values, 0 through 21, which matches cmlColumnDBReadCount. It leaves out
		/// CREATECODE, CREATESERVER, USERCODE and USERSERVER, although cmsColumnList contains them.
		/// </summary>
		public enum AppEmployeeReadClassEnum
		{
			eNotDefined = -1,
			eCOMPANYSUID_AppEmployeeClass = 0,
			eCORPORATIONSUID_AppEmployeeClass = 1,
			eCOSTCENTERSUID_AppEmployeeClass = 2,
			eDATATAG_AppEmployeeClass = 3,
			eDEPARTMENTSUID_AppEmployeeClass = 4,
			eDESCRIPTION_AppEmployeeClass = 5,
			eEMAIL_AppEmployeeClass = 6,
			eFLAGS_AppEmployeeClass = 7,
			eISDELETED_AppEmployeeClass = 8,
			eLOCATIONSUID_AppEmployeeClass = 9,
			eNAME_AppEmployeeClass = 10,
			ePNR_AppEmployeeClass = 11,
			ePROJECTSUID_AppEmployeeClass = 12,
			eSTATUSSUID_AppEmployeeClass = 13,
			eSUID_AppEmployeeClass = 14,
			eUSERNAME_AppEmployeeClass = 15,
			eUSERPWD_AppEmployeeClass = 16,
			eCREATEDATE_AppEmployeeClass = 17,
			eUSERDATE_AppEmployeeClass = 18,
			eOwnerSUID_AppEmployeeClass = 19,
			eDeputySUID_AppEmployeeClass = 20,
			eEmpIdx_AppEmployeeClass = 21
		}

		#endregion ColumnList
		#region Column Defs
		/// <summary>
		/// Returned by GetProperties for CTIReadColumn.
		/// </summary>
		private const string cmsSecondaryKeyColumnName = "EmpIdx";

		/// <summary>
		/// Every column carries the alias t, so the SELECT that uses this list must name the table
		/// as t.
		/// </summary>
		private const string cmsColumnList = @"t.COMPANYSUID,t.CORPORATIONSUID,t.COSTCENTERSUID,t.DATATAG,t.DEPARTMENTSUID,t.DESCRIPTION,t.EMAIL,t.FLAGS,t.ISDELETED,t.LOCATIONSUID,t.NAME,t.PNR,t.PROJECTSUID,t.STATUSSUID,t.SUID,t.USERNAME,t.USERPWD,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER,t.OwnerSUID,t.DeputySUID,t.EmpIdx";
		/// <summary>
		/// The table count and the read count are both 22. GetProperties hands out only the read
		/// count.
		/// </summary>
		private const int cmlColumnDBTableCount = 22;
		private const int cmlColumnDBReadCount	= 22;
		#endregion

		#region BK public constants

		#endregion // Public Constants

		#endregion

		#region Getter and Setter Functions

		#region Properties
		public object GetProperties(DataLayerPropertiesEnum index)
		{
			object result;

			// ColumnDBNameCount and TableRowCountAtDAO both return the read count. Any property
			// not listed here, such as eUseSortedIndex, is answered by GetPropertiesBase.
			switch (index)
			{
				case DataLayerPropertiesEnum.ColumnList:
					result = cmsColumnList;
					break;

				case DataLayerPropertiesEnum.ColumnDBNameCount:
					result = cmlColumnDBReadCount;
					break;

				case DataLayerPropertiesEnum.TableRowCountAtDAO:
					result = cmlColumnDBReadCount;
					break;

				case DataLayerPropertiesEnum.CTIReadColumn:
					result = cmsSecondaryKeyColumnName;
					break;

				default:
					result = GetPropertiesBase(index);
					break;
			}

			return result;
		}
		#endregion Properties
		#region GetValue
		/// <summary>
		/// Casts the integer straight to the field enum without a range check, so callers must pass
		/// a valid field number.
		/// </summary>
		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eValueAsInternalType, string additionalClause = "", object defaultValue = null)
		{
			return GetValue((AppEmployeeClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
		}

		public object GetValue(AppEmployeeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eValueAsInternalType, string additionalClause = "", object defaultValue = null)
		{
			object result;

			// Output formats that need a column value go through GetValueFromDataBase. The two
			// schema options ignore fieldIndex and use only defaultValue. Any other option returns
			// null.
			switch (valueOption)
			{
				// NICHT CACHED Spaltenwert ermitteln
				case DataLayerGetValueEnum.eValueItemValue:
				case DataLayerGetValueEnum.eValueAsInternalType:
				case DataLayerGetValueEnum.eValueAsHTML:
				case DataLayerGetValueEnum.eValueAsSQL:
				case DataLayerGetValueEnum.eValueFromDatabase:
				case DataLayerGetValueEnum.eValueAsCSharpCode:
				case DataLayerGetValueEnum.eValueAsSQLInsertValue:
				case DataLayerGetValueEnum.eValueAsXML:
					result =  GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
					break;

				case DataLayerGetValueEnum.eValueAsCModelSchema:
				case DataLayerGetValueEnum.eValueAsCModelClassMod:
					result =  GetValueClassMod(defaultValue);
					break;
				default:
					result = null;
					break;
			}

			return result;
		}
		#endregion GetValue
		#endregion Getter and Setter Functions

		#region Table Based Methods
		#region Filter Methods
		/// <summary>
		/// Maps a 1-based position within the current filter to an item position. Slot 0 of
		/// laFilter holds the item count the filter was built for. For example, with cItems.Count 5
		/// and laFilter [5, 2, 4], index 1 gives 2, index 2 gives 4, and index 0 or 3 gives 0.
		/// </summary>
		private int ExistsArrayFiltered(object index)
		{
			int result = 0;
			int iIndex = index.ToIntorDefault(0);

			if (laFilter.Count >= 0)
			{
				// noop
			}
			else
			{
				laFilter.Clear();
				laFilter.Add(-1);
			}

			// A stale filter, where the recorded count differs from cItems.Count (for example
			// after items were added), is rebuilt with the last used field and value before it is
			// read.
			if (laFilter == null || laFilter.Count < 1 || laFilter[0] != cItems.Count)
			{
				FilterRebuild();
			}

			// Index 0 is the stamp slot and never a result. Out-of-range positions return 0,
			// meaning not found.
			if (iIndex < 1 || iIndex >= laFilter.Count)
			{
				result = 0;
			}
			else
			{
				result = laFilter[iIndex];
			}

			return result;
		}

		/// <summary>
		/// Passing eNotDefined makes Filter fall back to lastFilterValue and lastFilterField.
		/// </summary>
		private int FilterRebuild()
		{
			return Filter(ref NullReferenceFilter, null, AppEmployeeClassEnum.eNotDefined);
		}

        /// <summary>
        /// Filters only when resultArray is null, and then uses NullReferenceFilter as the result
        /// target. A non-null object argument returns 0 without filtering.
        /// </summary>
        public int Filter(ref object resultArray, object value, AppEmployeeClassEnum fieldIndex = AppEmployeeClassEnum.eEmpIdx_AppEmployeeClass) { if (resultArray == null) return Filter(ref NullReferenceFilter, value, fieldIndex); return 0; }

		/// <summary>
		/// Leaves laFilter holding only its stamp slot. The default -1 never equals an item count,
		/// so a filtered lookup rebuilds it unless slot 0 is overwritten first.
		/// </summary>
		public void ClearFilter(int countItems = -1)
		{
			laFilter.Clear();
		    laFilter.Add(countItems);
		}

		public int Filter(ref List<int> resultArray, object value, AppEmployeeClassEnum fieldIndex = AppEmployeeClassEnum.eEmpIdx_AppEmployeeClass)
		{
			// eNotDefined means "repeat the last filter", so the stored value and field replace
			// the arguments.
			if (fieldIndex == AppEmployeeClassEnum.eNotDefined)
			{
				value = lastFilterValue;
				fieldIndex = lastFilterField;
			}

			int indexType = (int) fieldIndex;
			// A null value, or one that IsFilterType rejects, selects every item regardless of the
			// requested field.
			if (value == null) indexType = DEFAULT_FOR_ALL_ITEMS;
			if (!value.IsFilterType()) indexType = DEFAULT_FOR_ALL_ITEMS;
			switch (indexType)
			{
                case DEFAULT_FOR_ALL_ITEMS: //All Items
                    // The stamp is the current count, followed by the positions 1 through
                    // cItems.Count - 1 in order.
                    ClearFilter(cItems.Count);
                    for (int i = 1; i < cItems.Count; i++)
                    {
                        laFilter.Add(i);
                    }
                    break;

                // Only PROJECTSUID has its own filter. The value is cast to string, so a
                // non-string value of a filter type throws InvalidCastException here.
                case (int)AppEmployeeClassEnum.ePROJECTSUID_AppEmployeeClass: //eFILTER_BY_ForeignKeyId
                    string sFilterValue = (string)value; // Value changed to string
                    ClearFilter();
                    laFilter.AddRange(from item in cItems
                                      where item.PROJECTSUID == sFilterValue
                                      select item.Index);

                    // ClearFilter() left -1 in slot 0. Stamping the current count marks this
                    // filter as fresh, so ExistsArrayFiltered uses it without rebuilding.
                    laFilter[0] = cItems.Count;
                    break;

				// For any other field, laFilter keeps its previous contents, but the field and
				// value below are still stored as the last filter.
				default:
				    break;
			}
            // The stored field is the chosen case, so after an all-items fallback a rebuild
            // repeats the all-items selection.
            lastFilterValue = value;
            lastFilterField = (AppEmployeeClassEnum)indexType;

		    // A non-null list is replaced by a new copy of laFilter, including the stamp in slot
		    // 0, so later filters do not change it.
		    if (resultArray != null)
		    {
		        resultArray = new List<int>();
		        resultArray.AddRange(laFilter);
		    }
		    // The count includes the stamp slot, so the number of matches is one less.
		    return laFilter.Count;
		}
		#endregion

		#region Access Properties
        /// <summary>
        /// Zugriff auf ein Item anhand verschiedener Identifier (Primary Key, fortlaufende Zahl, ...
        /// </summary>
        /// <param name="vIndex"></param>
        /// <param name="lAccess"></param>
        /// <returns></returns>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eIndexed_by_Index]
        {
	        // Resolves vIndex through GetItem using the chosen access mode. The default treats
	        // vIndex as a position.
	        get
	        {
		        return GetItem(vIndex, lAccess);
			}
        }
		#endregion

		#region Public Methods

		/// <summary>
        /// ItemName ist der Name des Items
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public string ItemName(object Index)
        {
            try
            {
				int index = GetItemIndexByIdentifier(Index);
	            // GetItemIndexByIdentifier uses 0 for not found, so only positive results are
	            // read. Any exception during the lookup also yields null.
	            return index > 0 ? cItems[index].Name : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
		#endregion Methods

		#region SORT Routines


		/// <summary>
		/// Sorts only when resultArray is null and then writes into mv. A non-null object argument
		/// returns 0 without sorting.
		/// </summary>
		public int SortQuickSort(object resultArray, AppEmployeeClassEnum fieldIndex) { if (resultArray == null) return SortQuickSort(ref mv, fieldIndex); return 0; }

		public int SortQuickSort(ref List<int> resultArray, AppEmployeeClassEnum fieldIndex)
		{
			// SUID sorts the primary-key index and EmpIdx the secondary-key index. Any other field
			// returns 0 and leaves every index unchanged.
			switch (fieldIndex)
			{
				case AppEmployeeClassEnum.eSUID_AppEmployeeClass:
					return SortQuickSortSUID(ref resultArray);
				case AppEmployeeClassEnum.eEmpIdx_AppEmployeeClass:
					return SortQuickSortEmpIdx(ref resultArray);

			}
			return 0;
		}
        #endregion SORT system since Longs are not sorted

        #region SORT SQL Update Routines
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // The primary-key index is rebuilt from scratch on each call, so it always reflects
            // the current items.
            IndexPk.StringIndexPK.Clear();

            // Starts at 1 so that slot 0, which is not a record, stays out of the index. Each
            // entry pairs a SUID with its item position.
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }

            // If ComparerForSort orders by SUID ascending, items 1 to 3 with SUIDs c, a, b become
            // (a,2), (b,3), (c,1).
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                // With the order above, a non-null list is replaced by the positions [2, 3, 1].
                // The returned count is the number of items, not counting slot 0.
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            return IndexPk.StringIndexPK.Count;
        }

        protected int SortQuickSortEmpIdx(ref List<int> resultArray)
        {
            // Same as SortQuickSortSUID, for the secondary-key index of (EmpIdx, position) pairs.
            IndexSk.LongIndexSK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexSk.LongIndexSK.Add(new ItemTypeLong(cItems[i].EmpIdx, i));
            }
            IndexSk.LongIndexSK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                resultArray = IndexSk.LongIndexSK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            return IndexSk.LongIndexSK.Count;
        }
        #endregion SORT SQL Update Routines

		#region AddParametersTo... 
		#region General Access Method

        /// <summary>
		/// Fügt die Spalten des Datenbank Statements hinzu
		/// Add columns to the BD Statement
		/// </summary>  
        public override void AddParametersToInsertCommand(DbCommand command)
        {
			// The insert command takes 25 parameters, including the create and change audit
			// columns. EmpIdx gets no parameter, so its value is not supplied by an insert.
			MDataAccesLayer.AddParameterToStatement(command, "P_COMPANYSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CORPORATIONSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_COSTCENTERSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DEPARTMENTSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_EMAIL", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_LOCATIONSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_PNR", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_STATUSSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERNAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERPWD", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);			
			MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DeputySUID", DbType.String);
		}

		/// <summary>
		/// Fügt die Spalten des Datenbank Statements hinzu
		/// Add columns to the BD Statement
		/// </summary>  
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
			// The update command takes 22 parameters. It leaves out the three CREATE audit
			// columns, so the creation data of a record is not written on update, and P_SUID is
			// added last.
			MDataAccesLayer.AddParameterToStatement(command, "P_COMPANYSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CORPORATIONSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_COSTCENTERSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DEPARTMENTSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_EMAIL", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_LOCATIONSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_PNR", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_STATUSSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERNAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERPWD", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);			
			MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DeputySUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
		}

		/// <summary>
		/// Schreibt die Werte einer Entity Klasse in die Parameter des Datenbank Statements
		/// </summary>  
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {

			MDataAccesLayer.SetParameterValue(command, "P_COMPANYSUID", entity.COMPANYSUID);
			MDataAccesLayer.SetParameterValue(command, "P_CORPORATIONSUID", entity.CORPORATIONSUID);
			MDataAccesLayer.SetParameterValue(command, "P_COSTCENTERSUID", entity.COSTCENTERSUID);
			MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
			MDataAccesLayer.SetParameterValue(command, "P_DEPARTMENTSUID", entity.DepartmentSUID);
			MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
			MDataAccesLayer.SetParameterValue(command, "P_EMAIL", entity.EMAIL);
			MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_LOCATIONSUID", entity.LOCATIONSUID);
			MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
			MDataAccesLayer.SetParameterValue(command, "P_PNR", entity.PNR);
			MDataAccesLayer.SetParameterValue(command, "P_PROJECTSUID", entity.PROJECTSUID);
			MDataAccesLayer.SetParameterValue(command, "P_STATUSSUID", entity.STATUSSUID);
			MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
			MDataAccesLayer.SetParameterValue(command, "P_USERNAME", entity.Username);
			MDataAccesLayer.SetParameterValue(command, "P_USERPWD", entity.USERPWD);
			// The audit values come from MDataAccesLayer, not from the entity. The server value is
			// derived from this instance's DataSource.
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// The new change timestamp is also written back into the entity, so the item in memory
			// shows the same USERDATE that was sent. CREATEDATE comes from a separate call and may
			// differ slightly.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
			MDataAccesLayer.SetParameterValue(command, "P_OwnerSUID", entity.OwnerSUID);
			MDataAccesLayer.SetParameterValue(command, "P_DeputySUID", entity.DeputySUID);
		}

		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// The parent is registered before the item is stored, so the item already refers to
			// this collection when AddItemToResult receives it.
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}
		#endregion

		#endregion // Add Parameters... DAL

		#endregion // Table Based Methods

		#region Metadaten
		/// <summary>
		/// liefert die Data Base Column Namen in Abhängigkeit vom Index des ClassEnum zurück
		/// </summary>
		/// <param name="fieldIndex">der Index aus dem ClassEnum</param>
		/// <returns>Data Base Column Name</returns>
		protected override string GetDbColumnName (int fieldIndex)
		{
			// Maps a field enum value to its database column. Any value not listed, including
			// eNotDefined, returns "1".
			switch((AppEmployeeClassEnum) fieldIndex) 
			{
				case AppEmployeeClassEnum.eCOMPANYSUID_AppEmployeeClass: return "COMPANYSUID";
				case AppEmployeeClassEnum.eCORPORATIONSUID_AppEmployeeClass: return "CORPORATIONSUID";
				case AppEmployeeClassEnum.eCOSTCENTERSUID_AppEmployeeClass: return "COSTCENTERSUID";
				case AppEmployeeClassEnum.eDATATAG_AppEmployeeClass: return "DATATAG";
				case AppEmployeeClassEnum.eDEPARTMENTSUID_AppEmployeeClass: return "DEPARTMENTSUID";
				case AppEmployeeClassEnum.eDESCRIPTION_AppEmployeeClass: return "DESCRIPTION";
				case AppEmployeeClassEnum.eEMAIL_AppEmployeeClass: return "EMAIL";
				case AppEmployeeClassEnum.eFLAGS_AppEmployeeClass: return "FLAGS";
				case AppEmployeeClassEnum.eISDELETED_AppEmployeeClass: return "ISDELETED";
				case AppEmployeeClassEnum.eLOCATIONSUID_AppEmployeeClass: return "LOCATIONSUID";
				case AppEmployeeClassEnum.eNAME_AppEmployeeClass: return "NAME";
				case AppEmployeeClassEnum.ePNR_AppEmployeeClass: return "PNR";
				case AppEmployeeClassEnum.ePROJECTSUID_AppEmployeeClass: return "PROJECTSUID";
				case AppEmployeeClassEnum.eSTATUSSUID_AppEmployeeClass: return "STATUSSUID";
				case AppEmployeeClassEnum.eSUID_AppEmployeeClass: return "SUID";
				case AppEmployeeClassEnum.eUSERNAME_AppEmployeeClass: return "USERNAME";
				case AppEmployeeClassEnum.eUSERPWD_AppEmployeeClass: return "USERPWD";
				case AppEmployeeClassEnum.eCREATECODE_AppEmployeeClass: return "CREATECODE";
				case AppEmployeeClassEnum.eCREATEDATE_AppEmployeeClass: return "CREATEDATE";
				case AppEmployeeClassEnum.eCREATESERVER_AppEmployeeClass: return "CREATESERVER";
				case AppEmployeeClassEnum.eUSERCODE_AppEmployeeClass: return "USERCODE";
				case AppEmployeeClassEnum.eUSERDATE_AppEmployeeClass: return "USERDATE";
				case AppEmployeeClassEnum.eUSERSERVER_AppEmployeeClass: return "USERSERVER";				
				case AppEmployeeClassEnum.eOwnerSUID_AppEmployeeClass: return "OwnerSUID";
				case AppEmployeeClassEnum.eDeputySUID_AppEmployeeClass: return "DeputySUID";
				case AppEmployeeClassEnum.eEmpIdx_AppEmployeeClass: return "EmpIdx";
				default: return "1";
			}
		}


		public override int ExistsArray(object index, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eIndexed_by_Index)
        {
			int result;
            int iReturn;
	        int lastIndex;

            // With fewer than two entries there is no record past slot 0, so every lookup gives 0.
            if (cItems.Count < 2)
	        {
				result = 0;
	        }
	        else
	        {
				iReturn = 0;
                string keyStringVaue = index.ToString();

		        // Clamps the last hit into the range of real items. With 10 items (Count 11), a
		        // lastIndexFound of 0 becomes 1 and 50 becomes 10.
		        lastIndex = Math.Min(cItems.Count -1, Math.Max(1 ,lastIndexFound));
                try
                {
                    switch (lAccess)
                    {
                        case DataLayerAccessEnum.eIndexed_by_Index:
                            iReturn = ExistsArrayIndexAccess(index);
                            break;

                        case DataLayerAccessEnum.eIndexed_by_PrimaryKey:
                        case DataLayerAccessEnum.eNetworkCall:
                            iReturn = ExistsArrayPKAccess(index);
                            break;

                        case DataLayerAccessEnum.eValueTimesValueStartsWith:
                            // This exact PKValue match searches from position 1, so slot 0 is
                            // skipped.
                            iReturn = cItems.Count > 0 ? cItems.FindIndex(1, bk => bk.PKValue == keyStringVaue) : -1;
                            if (iReturn < 0) iReturn = 0;
                            break;

                        case DataLayerAccessEnum.eValueTimesValueEndsWith:
                            // This search runs backwards over the whole list, so a match in slot 0
                            // returns 0 and looks the same as not found.
                            iReturn = cItems.FindLastIndex(bk => bk.PKValue == keyStringVaue);
                            if (iReturn < 0) iReturn = 0;
                            break;

                        case DataLayerAccessEnum.eValueTimesValueContains:
							iReturn = ExistsArrayPrimaryKeyAccessStartWithLast(keyStringVaue, lastIndex);
                            break;

                        case DataLayerAccessEnum.eAsyncResultByPrimaryKey:
			                // Returns the previous hit unchanged, so the result depends on the
			                // call that came before.
			                iReturn = lastIndexFound;               
                            break;

                        case DataLayerAccessEnum.eFiltered:
				            iReturn = ExistsArrayFiltered(index);
                            break;

						case DataLayerAccessEnum.eValueTimesValueEqual:
						case DataLayerAccessEnum.eValueTimesValueBeingBetween:
						case DataLayerAccessEnum.eValueTimesValueGreaterOrEqualThan:
						case DataLayerAccessEnum.eValueTimesValueGreaterThan:
						case DataLayerAccessEnum.eValueTimesValueLowerOrEqualThan:
						case DataLayerAccessEnum.eValueTimesValueLowerThan:
						case DataLayerAccessEnum.eValueNotDefined:
						case DataLayerAccessEnum.eIndexed_by_CloneOfIndex:
							break;
                        
                        case DataLayerAccessEnum.eIndexed_by_PrimaryKeyIndexed:
                        case DataLayerAccessEnum.eIndexed_by_PrimaryKeyIndexedAndStartWith:
                        case DataLayerAccessEnum.eIndexed_by_PrimaryKeyIndexedAndEndsWith:
				            iReturn = ExistsArrayIndexedField_PKAccess(index, lAccess);
                            break;

                        case DataLayerAccessEnum.eIndexed_by_SecondaryKeyIndexed:
                        case DataLayerAccessEnum.eIndexed_by_SecondaryKeyIndexedAndStartWith:
                        case DataLayerAccessEnum.eIndexed_by_SecondaryKeyIndexedAndEndsWith:
                            iReturn = ExistsArrayIndexedField_SKAccess(index, lAccess);
                            break;

                        case DataLayerAccessEnum.eIndexed_by_Index1Indexed:
                        case DataLayerAccessEnum.eIndexed_by_Index1IndexedAndStartWith:
                        case DataLayerAccessEnum.eIndexed_by_Index1IndexedAndEndsWith:
                            iReturn = ExistsArrayIndexedField_1Access(index, lAccess);
                            break;

                        case DataLayerAccessEnum.eIndexed_by_Index2Indexed:
                        case DataLayerAccessEnum.eIndexed_by_Index2IndexedAndStartWith:
                        case DataLayerAccessEnum.eIndexed_by_Index2IndexedAndEndsWith:
                            iReturn = ExistsArrayIndexedField_2Access(index, lAccess);
                            break;

                        default:
                            iReturn = 0;
                            break;
                    }

                    // Negative search results become 0, so callers only ever see 0 for not found.
                    // Every access mode except plain position lookup stores its result as the new
                    // last hit.
                    if (iReturn < 0) iReturn = 0;
                    if (lAccess != DataLayerAccessEnum.eIndexed_by_Index && iReturn != -1)
                        lastIndexFound = iReturn;
                }
                
                catch (Exception)
                {
                    // Any exception in the chosen lookup gives 0, and lastIndexFound keeps its
                    // earlier value.
                    iReturn = 0;
                }

				result = iReturn;
            }

			return result;
        }

        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The sorted primary-key index is rebuilt when it is empty, when the eUseSortedIndex
            // property is not True, or when its size differs from GetCount(). Otherwise the
            // existing index is searched.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
            {
                SortQuickSort(null, AppEmployeeClassEnum.eSUID_AppEmployeeClass);
            }
            else if (
                (TriState)GetProperties(DataLayerPropertiesEnum.eUseSortedIndex)
                != TriState.True)
            {
                SortQuickSort(null, AppEmployeeClassEnum.eSUID_AppEmployeeClass);
            }
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                
                SortQuickSort(null, AppEmployeeClassEnum.eSUID_AppEmployeeClass);
            }

	        // The three access variants pass True, False and UseDefault to the sorted string
	        // search. Any other mode returns 0.
	        switch (lAccess)
	        {
				case DataLayerAccessEnum.eIndexed_by_PrimaryKeyIndexed:
					return MDataAccesLayer.IndexedFindSortedString(
					                        IndexPk.StringIndexPK,
					                        index.ToString(), 
					                        TriState.True);
                            
				case DataLayerAccessEnum.eIndexed_by_PrimaryKeyIndexedAndStartWith:
					return MDataAccesLayer.IndexedFindSortedString(
					                        IndexPk.StringIndexPK,
					                        index.ToString(), 
					                        TriState.False);

				case DataLayerAccessEnum.eIndexed_by_PrimaryKeyIndexedAndEndsWith:
					return MDataAccesLayer.IndexedFindSortedString(
					                        IndexPk.StringIndexPK,
					                        index.ToString(), 
					                        TriState.UseDefault);
		        default:
			        return 0;
	        }
        }

		protected override int ExistsArrayIndexedField_SKAccess(object index, DataLayerAccessEnum lAccess)
		{
            // The secondary-key index is re-sorted through SortQuickSort when it is empty or its
            // size differs from GetCount().
            if (IndexSk.LongIndexSK.Count == 0 && cItems.Count > 0)
            {
                SortQuickSort(null, AppEmployeeClassEnum.eEmpIdx_AppEmployeeClass);
            }
            else if (IndexSk.LongIndexSK.Count != GetCount())
            {
                
                SortQuickSort(null, AppEmployeeClassEnum.eEmpIdx_AppEmployeeClass);
            }

	        var longValue = index.ToInt(0);

            // The search takes its array by reference, so it works on a copy of the index list.
            var arrIndexSK = IndexSk.LongIndexSK.ToArray();
            return MDataAccesLayer.IndexedFindSortedLong(ref arrIndexSK, longValue, TriState.True);
		}
		#endregion // Metadaten

		/// <summary>
		/// Trägt die neuen Spalten in den entsprechenden DB-Dateien ein und entfernt neue Felder aus allen weiteren
		/// </summary>
		private static void UpdateColumns()
		{
			// Removes the optional column names from all four static column lists of the item
			// class, which affects every instance. Except also drops duplicates, and running it
			// again changes nothing. If one step throws, the exception is logged as a warning and
			// lists changed before it stay changed.
			try
			{
				// Entferne optionale Felder bei allen weiteren nicht read / write Columns
				AppEmployeeItemBase.ColumnNames				= AppEmployeeItemBase.ColumnNames.Except(AppEmployeeItemBase.OptionalColumnNames).ToArray();
				AppEmployeeItemBase.ReadColumnNames			= AppEmployeeItemBase.ReadColumnNames.Except(AppEmployeeItemBase.OptionalColumnNames).ToArray();
				AppEmployeeItemBase.UpdateColumnNames			= AppEmployeeItemBase.UpdateColumnNames.Except(AppEmployeeItemBase.OptionalColumnNames).ToArray();
				AppEmployeeItemBase.InsertColumnNames			= AppEmployeeItemBase.InsertColumnNames.Except(AppEmployeeItemBase.OptionalColumnNames).ToArray();
			}
			catch (Exception ex)
			{
				Log.Warn(ex);
			}
		}


		#region Daten Lesen

		/// <summary>
		/// Number of real items, excluding slot 0.
		/// </summary>
		protected int mlItemCounter => cItems.Count - 1;

		public int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eReadNotDefined)
		{
			// recordCount is not used. ReadInternal is called with an empty string as its first
			// argument and the given read option.
			return ReadInternal(string.Empty, readOption);
		}

		internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountSelect)
		{
			return GetCount(countOption);
		}
		#endregion Daten Lesen

		public int IndexFindSortedName(string NameValue)
		{
		    int result = 0;
		    // Searches sequentially from position 1 for an exact Name match. With duplicate names
		    // the first match wins, and no match gives 0.
		    result = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
		    if (result < 0) result = 0;
		    return result;
		}

	}
}
