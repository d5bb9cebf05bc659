/*
 * Holds the employee-to-group assignment rows of APP_EMPGROUP as an in-memory item list and
 * answers lookups and writes for them. Loaded items enter the inherited list through
 * AddEntityToInternalStorage. Filter narrows that list by employee or group key into laFilter, and
 * SortQuickSortSUID builds a SUID-sorted index in IndexPk.StringIndexPK. ExistsArray sends each
 * access mode to one of these, and rebuilds the sorted index first when needed. For writes, the
 * insert and update parameters are declared by name, and ApplyValuesToCommand fills them from an
 * item plus the current user code, time and server.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Binds the class to the APP_EMPGROUP table. The item type must derive from
    /// AppEmpGroupItemBase and have a parameterless constructor, so the base can create rows while
    /// reading.
    /// </summary>
    [TableName("APP_EMPGROUP", 3)]

    public class AppEmpGroupBase<tt> : DALBase<tt>, IDisposable where tt : AppEmpGroupItemBase, new()
    {
        #region Enums

        /// <summary>
        /// Field indexes used by GetValue, Filter, SortQuickSort and GetDbColumnName. Values 0 to
        /// 10 follow the column order in cmsColumnList, and eNotDefined tells Filter to repeat its
        /// last filter.
        /// </summary>
        public enum AppEmpGroupClassEnum
        {
            eNotDefined = -1,
            eEMPSUID_AppEmpGroupClass = 0,
            eFLAGS_AppEmpGroupClass = 1,
            eGROUPSUID_AppEmpGroupClass = 2,
            eISDELETED_AppEmpGroupClass = 3,
            eSUID_AppEmpGroupClass = 4,
            eCREATECODE_AppEmpGroupClass = 5,
            eCREATEDATE_AppEmpGroupClass = 6,
            eCREATESERVER_AppEmpGroupClass = 7,
            eUSERCODE_AppEmpGroupClass = 8,
            eUSERDATE_AppEmpGroupClass = 9,
            eUSERSERVER_AppEmpGroupClass = 10,
        }

        #endregion

        #region variables

        public const long FILE_VERSION = 636355504449534412;
        /// <summary>
        /// Set together with lastFilterValue at the end of every Filter call, and read back when
        /// Filter is called with eNotDefined, as FilterRebuild does.
        /// </summary>
        AppEmpGroupClassEnum lastFilterField;
        #endregion

        #region Constructor

        public AppEmpGroupBase()

        {
            #region PropertyInitialization
            #endregion
            // Adds the table key with false only when it is absent, so a setting already stored in
            // the shared dictionary by another instance or caller is kept.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_EMPGROUP"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_EMPGROUP"] = false;
        }

        #endregion

        #region Properties
        #endregion

        #region [KeepThisRegionStatic]InternalPropertie

        /// <summary>
        /// Reads the static array on each access, so after UpdateColumns has run it returns the
        /// reduced column set.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get { return AppEmpGroupItemBase.ColumnNames; }
        }

        #endregion

        #region System.IDisposable Member

        /// <summary>
        /// Routes the explicit interface call to the class's other Dispose, so disposal through
        /// IDisposable and direct disposal share one path.
        /// </summary>
        void IDisposable.Dispose() => Dispose();

        #endregion

        #region Public Method

        #region GetProperties

        /// <summary>
        /// Covers only the first five fields, EMPSUID through SUID, which matches the read count of
        /// 5 below. The audit columns have no entry here.
        /// </summary>
        public enum AppEmpGroupReadClassEnum
        {
            eNotDefined = -1,
            eEMPSUID_AppEmpGroupClass = 0,
            eFLAGS_AppEmpGroupClass = 1,
            eGROUPSUID_AppEmpGroupClass = 2,
            eISDELETED_AppEmpGroupClass = 3,
            eSUID_AppEmpGroupClass = 4,
        }

        /// <summary>
        /// Same order as AppEmpGroupClassEnum, with every column prefixed by the alias t.
        /// </summary>
        private const string cmsColumnList =
           "t.EMPSUID,t.FLAGS,t.GROUPSUID,t.ISDELETED,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        /// <summary>
        /// Both counts are 5, meaning the first five listed columns, EMPSUID through SUID, not all
        /// eleven.
        /// </summary>
        private const int cmlColumnDBTableCount = 5;
        private const int cmlColumnDBReadCount = 5;

        /// <summary>
        /// Answers four properties locally, with TablePrefix always empty. Every other property,
        /// such as the HasPrimaryKey query made during indexed lookups, falls through to
        /// GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.ColumnList:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.ColumnDBTableCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.ColumnDBReadCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.TablePrefix:
                    return "";
            }
            return GetPropertiesBase(index);
        }

        #endregion

        #region GetValue

        /// <summary>
        /// Casts any int to the field enum without range checks. An unmatched value reaches the
        /// later switches and ends in their default branches.
        /// </summary>
        public object GetValue(int fieldIndex,
           DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFromActualIndex,
           string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppEmpGroupClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// Eight options query the database through the inherited reader. eVirtualOrAggregate
        /// computes over the loaded items, and eClassMod reports on an empty list. Any other option
        /// returns null, not defaultValue.
        /// </summary>
        public object GetValue(AppEmpGroupClassEnum fieldIndex,
            DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFromActualIndex,
            string additionalClause = "", object defaultValue = null)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eFromActualIndex:
                case DataLayerGetValueEnum.eFromSelected:
                case DataLayerGetValueEnum.ePrimaryKeyAccess:
                case DataLayerGetValueEnum.ePredicateSmart:
                case DataLayerGetValueEnum.eRowNumPageControl:
                case DataLayerGetValueEnum.eFromActualIndex_OpenFilter:
                case DataLayerGetValueEnum.eCountQuery:
                case DataLayerGetValueEnum.eRowNum:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eVirtualOrAggregate:
                    return GetClassValueAggregate(valueOption, fieldIndex, defaultValue);
                case DataLayerGetValueEnum.eClassMod:
                    return GetValueClassMod(defaultValue);
            }
            return null;
        }

        #endregion

        #region ExistsArray

        /// <summary>
        /// Resolves a 1-based position within the current filter result to an item index.
        /// laFilter[0] holds the item count at the time of filtering. If the list is empty or that
        /// count differs from cItems.Count, the last filter is rerun first. Example: with 5 items
        /// and matches at 2 and 4, laFilter is [5,2,4]; position 2 returns 4, and position 3
        /// returns 0.
        /// </summary>
        private int ExistsArrayFiltered(object index)
        {
            int rInt = 0;
            int iIndex = index.ToIntorDefault(0);
            if (laFilter.Count < 0)
            {
                // nohting was filter so default return has to be 0 or -1 if any Item exists in laItems
                laFilter.Clear();
                laFilter.Add(-1);
            }
            if (laFilter == null || laFilter.Count < 1 || laFilter[0] != cItems.Count)
            {
                FilterRebuild();
            }
            // Position 0 is the count entry, so only positions 1 to Count-1 map to items; anything
            // else returns 0.
            if (iIndex < 1 | iIndex >= laFilter.Count)
            {
                rInt = 0;
            }
            else
            {
                rInt = laFilter[iIndex];
            }
            return rInt;
        }
        /// <summary>
        /// Passing eNotDefined makes Filter reuse lastFilterValue and lastFilterField. The result
        /// is copied into the passed list only when that list is non-null.
        /// </summary>
        private int FilterRebuild()
        {
            return Filter(ref NullReferenceFilter, null, AppEmpGroupClassEnum.eNotDefined);
        }

        /// <summary>
        /// Leaves a single entry holding the count, -1 by default. Filter replaces or follows it
        /// with matching item indexes.
        /// </summary>
        public void ClearFilter(int countItems = -1)
        {
            laFilter.Clear();
            laFilter.Add(countItems);
        }


        /// <summary>
        /// Rebuilds laFilter as a count entry followed by item indexes and returns laFilter.Count,
        /// so the number of matches is the result minus one. A null value, or one that fails
        /// IsFilterType, lists every item: with 3 stored entries laFilter becomes [3,1,2] and 3 is
        /// returned. EMPSUID and GROUPSUID match by exact string equality. Any other field leaves
        /// laFilter unchanged.
        /// </summary>
        public int Filter(ref System.Collections.Generic.List<int> resultArray, object value, AppEmpGroupClassEnum fieldIndex = AppEmpGroupClassEnum.eSUID_AppEmpGroupClass)
        {
            if (fieldIndex == AppEmpGroupClassEnum.eNotDefined)
            {
                value = lastFilterValue;
                fieldIndex = lastFilterField;
            }
            var validField = (int)fieldIndex;
            if (value == null) validField = DEFAULT_FOR_ALL_ITEMS;
            // Both checks fall back to listing all items, so an unusable value widens the result
            // instead of emptying it.
            if (!value.IsFilterType()) validField = DEFAULT_FOR_ALL_ITEMS;

            switch (validField)
            {
                case DEFAULT_FOR_ALL_ITEMS:
                    ClearFilter(cItems.Count);
                    for (int i = 1; i < cItems.Count; i++)
                    {
                        laFilter.Add(i);
                    }
                    break;
                case (int)AppEmpGroupClassEnum.eEMPSUID_AppEmpGroupClass:
                    {
                        // The value must be a string here; any other type makes this cast throw.
                        var sFilterValue = (string)value;
                        // ClearFilter leaves -1 at position 0. It is overwritten with the item
                        // count below, so ExistsArrayFiltered treats this result as current.
                        ClearFilter();
                        laFilter.AddRange((from item in cItems where item.EmpSUID == sFilterValue select item.Index).ToList());
                    }
                    // index 0 ist fuer den Standard Count 
                    laFilter[0] = cItems.Count;
                    break;
                case (int)AppEmpGroupClassEnum.eGROUPSUID_AppEmpGroupClass:
                    {
                        var sFilterValue = (string)value;
                        ClearFilter();
                        laFilter.AddRange((from item in cItems where item.GROUPSUID == sFilterValue select item.Index).ToList());
                    }
                    // index 0 ist fuer den Standard Count 
                    laFilter[0] = cItems.Count;
                    break;
                default:
                    //NoResultSet
                    break;
            }
            // Stores validField rather than the requested field. After a null value, a later
            // rebuild therefore repeats the all-items listing instead of the field filter.
            lastFilterValue = value;
            lastFilterField = (AppEmpGroupClassEnum)validField;
            // A fresh list is assigned, so the caller receives a copy and later filters do not
            // change it.
            if (resultArray != null)
            {
                resultArray = new List<int>();
                resultArray.AddRange(laFilter);
            }
            return laFilter.Count;
        }
        #endregion

        #region indexer

        /// <summary>
        /// Read-only access that defaults to plain index access; lookup and range handling are left
        /// to GetItem.
        /// </summary>
        public tt this[object vIndex,
            DataLayerAccessEnum lAccess = DataLayerAccessEnum.eIndexAccess] => GetItem(vIndex, lAccess);

        #endregion

        #region SortQuickSort

        /// <summary>
        /// With null, sorts into the inherited mv list, which is how
        /// ExistsArrayIndexedField_PKAccess rebuilds the index. With any non-null argument it
        /// returns 0 and sorts nothing.
        /// </summary>
        public int SortQuickSort(object resultArray, AppEmpGroupClassEnum fieldIndex)
        {
            return resultArray == null ? SortQuickSort(ref mv, fieldIndex) : 0;
        }

        /// <summary>
        /// SUID is the only sortable field. Every other field returns 0 and leaves both the index
        /// and resultArray untouched.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppEmpGroupClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                case AppEmpGroupClassEnum.eSUID_AppEmpGroupClass:
                    return SortQuickSortSUID(ref resultArray);
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Pairs each SUID with its list position, starting at position 1, so position 0 is never
        /// indexed. The pairs are then sorted with ComparerForSort. With 4 stored entries, 3 pairs
        /// are built and 3 is returned.
        /// </summary>
        protected int SortQuickSortSUID(ref System.Collections.Generic.List<int> resultArray)
        {
            IndexPk.StringIndexPK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            if (resultArray != null)
            {
                // Replaces the caller's list with the item positions in SUID order, as mapped by
                // GetIndexForSort.
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            return IndexPk.StringIndexPK.Count;
        }
        #endregion

        #endregion

        #region XDAL Abstract Implementation

        /// <summary>
        /// Declares all eleven columns. The two date columns are typed Double, matching
        /// DAL_GetUserDateAsDouble in ApplyValuesToCommand.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_EMPSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_GROUPSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
        }

        /// <summary>
        /// Omits the three creation columns and adds SUID last, after the changed columns.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_EMPSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_GROUPSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
        }

        /// <summary>
        /// Fills parameters from the item for the five data fields, and from the current user code,
        /// time and server for the audit fields. The creation values are taken from the current
        /// context each time, not from values stored on the item.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
			MDataAccesLayer.SetParameterValue(command, "P_EMPSUID", entity.EmpSUID);
			MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
			MDataAccesLayer.SetParameterValue(command, "P_GROUPSUID", entity.GROUPSUID);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE",	MDataAccesLayer.DAL_GetUserCode());
			// The assignment writes the new timestamp back into the item, so after the write it
			// holds the same USERDATE that was sent.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }

        /// <summary>
        /// The item is given its owner before it is stored, so it already knows its parent once it
        /// is in the result list.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }
        #endregion

        #region Local Abstract Overrides

        /// <summary>
        /// Maps field indexes to the column names of cmsColumnList. Any unmatched index, including
        /// eNotDefined, yields the literal "1".
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppEmpGroupClassEnum)fieldIndex)
            {
                case AppEmpGroupClassEnum.eEMPSUID_AppEmpGroupClass:
                    return "EMPSUID";
                case AppEmpGroupClassEnum.eFLAGS_AppEmpGroupClass:
                    return "FLAGS";
                case AppEmpGroupClassEnum.eGROUPSUID_AppEmpGroupClass:
                    return "GROUPSUID";
                case AppEmpGroupClassEnum.eISDELETED_AppEmpGroupClass:
                    return "ISDELETED";
                case AppEmpGroupClassEnum.eSUID_AppEmpGroupClass:
                    return "SUID";
                case AppEmpGroupClassEnum.eCREATECODE_AppEmpGroupClass:
                    return "CREATECODE";
                case AppEmpGroupClassEnum.eCREATEDATE_AppEmpGroupClass:
                    return "CREATEDATE";
                case AppEmpGroupClassEnum.eCREATESERVER_AppEmpGroupClass:
                    return "CREATESERVER";
                case AppEmpGroupClassEnum.eUSERCODE_AppEmpGroupClass:
                    return "USERCODE";
                case AppEmpGroupClassEnum.eUSERDATE_AppEmpGroupClass:
                    return "USERDATE";
                case AppEmpGroupClassEnum.eUSERSERVER_AppEmpGroupClass:
                    return "USERSERVER";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// The overload chosen depends on each property's type. Only the int and double overloads
        /// sum under eVirtualOrAggregate; the others return defaultValue, as do all audit fields.
        /// </summary>
        private object GetClassValueAggregate(DataLayerGetValueEnum valueOption, AppEmpGroupClassEnum fieldIndex, object defaultValue)
        {
            switch (fieldIndex)
            {
                case AppEmpGroupClassEnum.eEMPSUID_AppEmpGroupClass:
                    return AggregateList((from itemBase in cItems select itemBase.EmpSUID), valueOption, defaultValue);
                case AppEmpGroupClassEnum.eFLAGS_AppEmpGroupClass:
                    return AggregateList((from itemBase in cItems select itemBase.FLAGSInt), valueOption, defaultValue);
                case AppEmpGroupClassEnum.eGROUPSUID_AppEmpGroupClass:
                    return AggregateList((from itemBase in cItems select itemBase.GROUPSUID), valueOption, defaultValue);
                case AppEmpGroupClassEnum.eISDELETED_AppEmpGroupClass:
                    return AggregateList((from itemBase in cItems select itemBase.ISDELETED), valueOption, defaultValue);
                case AppEmpGroupClassEnum.eSUID_AppEmpGroupClass:
                    return AggregateList((from itemBase in cItems select ((DALItemBase)itemBase).SUID), valueOption, defaultValue);
                default:
                    {
                        return defaultValue;
                    }
            }
        }


        /// <summary>
        /// With fewer than two entries, returns 0 before any lookup. iStart clamps lastIndexFound
        /// into 1..Count-1: with 10 entries, 0 becomes 1 and 15 becomes 9. A negative result or any
        /// exception becomes 0, so 0 means not found. Modes whose case only breaks always return 0.
        /// </summary>
        public override int ExistsArray(object index, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eIndexAccess)
        {
            if (cItems.Count < 2)
            {
                return 0;
            }
            int iIndex = 0;
            var keyStringVaue = index.ToString();
            int iStart = Math.Min(cItems.Count - 1, Math.Max(1, lastIndexFound));
            try
            {
                switch (lAccess)
                {
                    case DataLayerAccessEnum.eIndexAccess:
                        iIndex = ExistsArrayIndexAccess(index);
                        break;
                    case DataLayerAccessEnum.ePrimaryKeyAccess:
                    case DataLayerAccessEnum.ePredicateSmart:
                        iIndex = ExistsArrayPKAccess(index);
                        break;
                    case DataLayerAccessEnum.eFirstPrimaryKeyAccess:
                        // Starts the search at position 1, so a key held at position 0 is not
                        // matched.
                        iIndex = cItems.Count > 0 ? cItems.FindIndex(1, bk => bk.PKValue == keyStringVaue) : -1;
                        if (iIndex < 0) iIndex = 0;
                        break;
                    case DataLayerAccessEnum.eLastPrimaryKeyAccess:
                        iIndex = cItems.FindLastIndex(bk => bk.PKValue == keyStringVaue);
                        if (iIndex < 0) iIndex = 0;
                        break;
                    case DataLayerAccessEnum.ePrimaryKeyAccessStartWithLast:
                        iIndex = ExistsArrayPrimaryKeyAccessStartWithLast(keyStringVaue, iStart);
                        break;
                    case DataLayerAccessEnum.eLastAccessIndex:
                        iIndex = lastIndexFound;
                        break;
                    case DataLayerAccessEnum.eSpecialForFilter:
                        iIndex = ExistsArrayFiltered(index);
                        break;
                    case DataLayerAccessEnum.eRowNumAccess:
                        break;
                    case DataLayerAccessEnum.eNameAccess:
                        break;
                    case DataLayerAccessEnum.eFindMaxIndex:
                        break;
                    case DataLayerAccessEnum.eMetaDataAccess:
                        break;
                    case DataLayerAccessEnum.eCSVNameAccess:
                        break;
                    case DataLayerAccessEnum.eIndexedFieldAccess_IsEqualTo:
                    case DataLayerAccessEnum.eIndexedFieldAccess_IsLargerAs:
                    case DataLayerAccessEnum.eIndexedFieldAccess_IsLargerEqualAs:
                        iIndex = ExistsArrayIndexedField_PKAccess(index, lAccess);
                        break;
                    default:
                        iIndex = 0;
                        break;
                }
                if (iIndex < 0) iIndex = 0;
                // Every mode other than plain index access records its result here, including 0.
                // eLastAccessIndex returns that value, and the start-with-last search begins from
                // it.
                if (lAccess != DataLayerAccessEnum.eIndexAccess && iIndex != -1)
                    lastIndexFound = iIndex;
            }
            catch (Exception)
            {
                iIndex = 0;
            }
            return iIndex;
        }        
        /// <summary>
        /// Rebuilds the SUID index in three cases: it is empty while items exist, the table does
        /// not report a primary key as True, or its size differs from GetCount(). The three access
        /// modes then select the comparison passed to the sorted search: True for equal, False for
        /// larger, UseDefault for larger-or-equal. Other modes return 0.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)

        {

            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppEmpGroupClassEnum.eSUID_AppEmpGroupClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.HasPrimaryKey) != TriState.True)
                SortQuickSort(null, AppEmpGroupClassEnum.eSUID_AppEmpGroupClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppEmpGroupClassEnum.eSUID_AppEmpGroupClass);
            }

            if (lAccess == DataLayerAccessEnum.eIndexedFieldAccess_IsEqualTo)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eIndexedFieldAccess_IsLargerAs)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.eIndexedFieldAccess_IsLargerEqualAs)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            return 0;
        }

        #endregion

        #region Local Routines

        /// <summary>
        /// Removes the optional column names from the four static arrays shared by every instance.
        /// Except also drops duplicate names. Each assignment stands alone, so a failure leaves the
        /// arrays after it unchanged and is only logged as a warning.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                AppEmpGroupItemBase.ColumnNames = AppEmpGroupItemBase.ColumnNames.Except(AppEmpGroupItemBase.OptionalColumnNames).ToArray();
                AppEmpGroupItemBase.ReadColumnNames = AppEmpGroupItemBase.ReadColumnNames.Except(AppEmpGroupItemBase.OptionalColumnNames).ToArray();
                AppEmpGroupItemBase.UpdateColumnNames = AppEmpGroupItemBase.UpdateColumnNames.Except(AppEmpGroupItemBase.OptionalColumnNames).ToArray();
                AppEmpGroupItemBase.InsertColumnNames = AppEmpGroupItemBase.InsertColumnNames.Except(AppEmpGroupItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e)
            {
                Log.Warn(e);
            }
        }

        /// <summary>
        /// An empty item list reports "0|0". Otherwise the caller's default is returned unchanged.
        /// </summary>
        protected override object GetValueClassMod(object defaultValue = null)
        {
            if (cItems.Count == 0)
                return "0" + "|" + "0";
            return defaultValue;
        }

        /// <summary>
        /// Strings have no aggregate, so every option returns defaultValue.
        /// </summary>
        protected object AggregateList(IEnumerable<string> list, DataLayerGetValueEnum valueOption, object defaultValue)
        {
            switch (valueOption)
            {
                default:
                    {
                        return defaultValue;
                    }
            }
        }

        /// <summary>
        /// Sums under eVirtualOrAggregate. Integer Sum is checked, so a total beyond int range
        /// throws and is not wrapped.
        /// </summary>
        protected object AggregateList(IEnumerable<int> list, DataLayerGetValueEnum valueOption, object defaultValue)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eVirtualOrAggregate:
                    return list.Sum();
                default:
                    {
                        return defaultValue;
                    }
            }
        }

        /// <summary>
        /// Sums under eVirtualOrAggregate. A double total does not throw on overflow; it becomes
        /// infinity.
        /// </summary>
        protected object AggregateList(IEnumerable<double> list, DataLayerGetValueEnum valueOption, object defaultValue)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eVirtualOrAggregate:
                    return list.Sum();
                default:
                    {
                        return defaultValue;
                    }
            }
        }

        /// <summary>
        /// DateTime values have no aggregate here, so defaultValue is returned for every option.
        /// </summary>
        protected object AggregateList(IEnumerable<DateTime> list, DataLayerGetValueEnum valueOption, object defaultValue)
        {
            switch (valueOption)
            {
                default:
                    {
                        return defaultValue;
                    }
            }
        }

        /// <summary>
        /// Boolean values have no aggregate here, so defaultValue is returned for every option.
        /// </summary>
        protected object AggregateList(IEnumerable<bool> list, DataLayerGetValueEnum valueOption, object defaultValue)
        {
            switch (valueOption)
            {
                default:
                    {
                        return defaultValue;
                    }
            }
        }
        /// <summary>
        /// Byte arrays have no aggregate here, so defaultValue is returned for every option.
        /// </summary>
        protected object AggregateList(IEnumerable<byte[]> list, DataLayerGetValueEnum valueOption, object defaultValue)
        {
            switch (valueOption)
            {
                default:
                    {
                        return defaultValue;
                    }
            }
        }
        #endregion

        #region internal Function

        /// <summary>
        /// Reloads through ReadInternal with an empty clause and the given read option, and returns
        /// its result.
        /// </summary>
        public int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.ePredicateSmart)
        {
            return ReadInternal(string.Empty, readOption);

        }
        /// <summary>
        /// Passes the count option to the inherited GetCount; the default asks for the internal
        /// item count.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eInternalItemCount)
        {
            return GetCount(countOption);
        }
        #endregion
    }
}
