/*
 * Maps rows of the APP_LOV_CORPORATION table to item objects of type tt and back, on top of the
 * shared DALBase machinery. Reads use the column list and counts returned by GetProperties. Writes
 * first declare named parameters in the Add...Command methods, then ApplyValuesToCommand fills
 * them per entity and stamps the current user code, date and server. Lookups by SUID go through a
 * sorted string index in IndexPk. SortQuickSortSUID rebuilds that index from cItems whenever
 * ExistsArrayIndexedField_PKAccess finds it empty, uncached or out of step with the item count,
 * while name lookups scan cItems directly.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;

    using SELRIREN.CRETA.Database.DbEntity;
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;
    using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
    using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
    using SELRIREN.CRETA.Utils.CommonUtils;
    using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
    using SELRIREN.CRETA.Utils.Enums;


    /// <summary>
    /// Binds the class to APP_LOV_CORPORATION, the same name the constructor uses as its key into
    /// IgnoreOptionalColumns.
    /// </summary>
    [TableName("APP_LOV_CORPORATION", 1)]
    public class AppLovCorporationBase<tt> : DALBase<tt>, IDisposable
        where tt : AppLovCorporationItemBase, new()
    {
        public const long FILE_VERSION = 636355504459364412L;
        /// <summary>
        /// Field indexes used by GetValue, SortQuickSort and GetDbColumnName; the numbers follow
        /// the column order of cmsColumnList, so eSUID (5) is the sixth column, t.SUID.
        /// </summary>
        public enum AppLovCorporationClassEnum
        {
            eNotDefined = -1,
            eDATATAG_AppLovCorporationClass = 0,
            eDESCRIPTION_AppLovCorporationClass = 1,
            eFLAGS_AppLovCorporationClass = 2,
            eISDELETED_AppLovCorporationClass = 3,
            eNAME_AppLovCorporationClass = 4,
            eSUID_AppLovCorporationClass = 5,
            eCREATECODE_AppLovCorporationClass = 6,
            eCREATEDATE_AppLovCorporationClass = 7,
            eCREATESERVER_AppLovCorporationClass = 8,
            eUSERCODE_AppLovCorporationClass = 9,
            eUSERDATE_AppLovCorporationClass = 10,
            eUSERSERVER_AppLovCorporationClass = 11
        }
        /// <summary>
        /// Read-side field indexes: identical to AppLovCorporationClassEnum up to eCREATEDATE (7),
        /// but without the CREATESERVER and USERSERVER entries, so USERCODE is 8 here and 9 in the
        /// other enum and the two cannot be cast into each other.
        /// </summary>
        public enum AppLovCorporationReadClassEnum
        {
            eNotDefined = -1,
            eDATATAG_AppLovCorporationClass = 0,
            eDESCRIPTION_AppLovCorporationClass = 1,
            eFLAGS_AppLovCorporationClass = 2,
            eISDELETED_AppLovCorporationClass = 3,
            eNAME_AppLovCorporationClass = 4,
            eSUID_AppLovCorporationClass = 5,
            eCREATECODE_AppLovCorporationClass = 6,
            eCREATEDATE_AppLovCorporationClass = 7,
            eUSERCODE_AppLovCorporationClass = 8,
            eUSERDATE_AppLovCorporationClass = 9
        }
        /// <summary>
        /// Reads the item class's static ColumnNames on every access, so it reflects any
        /// replacement of that array made by UpdateColumns.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppLovCorporationItemBase.ColumnNames;

        /// <summary>
        /// Select list with the table alias t, returned for dlpSqlExecuteGetColumns; its order
        /// matches AppLovCorporationClassEnum, so a field index is also the position of its column
        /// here.
        /// </summary>
        private const String cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        /// <summary>
        /// These two counts are what GetProperties returns for dlpDBTableFieldCount and
        /// dlpDataFields respectively.
        /// </summary>
        private const int cmlColumnDBTableCount = 10;
        private const int cmlColumnDBReadCount = 10;

        public AppLovCorporationBase()
        {
            // Adds the table to the shared IgnoreOptionalColumns map with false only when no entry
            // exists yet, so a value already stored there by another instance or caller is kept.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_CORPORATION"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_CORPORATION"] = false;
        }
        private AppLovCorporationClassEnum lastFilterField;

        #region Properties

        /// <summary>
        /// Answers the table-specific property indexes itself and hands every other index, such as
        /// dlpCacheForValueExists, to GetPropertiesBase; dlpQualifiedClassName yields an empty
        /// string.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.dlpSqlExecuteGetColumns:
                    return cmsColumnList;

                case DataLayerPropertiesEnum.dlpDBTableFieldCount:
                    return cmlColumnDBTableCount;

                case DataLayerPropertiesEnum.dlpDataFields:
                    return cmlColumnDBReadCount;

                case DataLayerPropertiesEnum.dlpQualifiedClassName:
                    return "";
            }
            return GetPropertiesBase(index);
        }
        #endregion Properties

        #region Item Accessors

        /// <summary>
        /// Integer overload for generic callers: casts the index to the enum, so 5 becomes
        /// eSUID_AppLovCorporationClass, and delegates to the typed overload.
        /// </summary>
        public Object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.glCurrentItemLoaded, String additionalClause = "", Object defaultValue = null)
        {
            return GetValue((AppLovCorporationClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// The eight current, first and last options read through GetValueFromDataBase with the
        /// field index and clause; the two Mod options ignore field and clause and pass only the
        /// default value to GetValueClassMod; any other option returns null rather than
        /// defaultValue.
        /// </summary>
        public Object GetValue(AppLovCorporationClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.glCurrentItemLoaded, String additionalClause = "", Object defaultValue = null)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.glCurrentItemLoaded:
                case DataLayerGetValueEnum.glCurrentLoadedOrDefault:
                case DataLayerGetValueEnum.glCurrentFirstItemMatching:
                case DataLayerGetValueEnum.glCurrentFirstItemLoaded:
                case DataLayerGetValueEnum.glCurrentFirstItemMatchingOrDefault:
                case DataLayerGetValueEnum.glCurrentLoadedOrFirstMatchingOrDefault:
                case DataLayerGetValueEnum.glCurrentLastItemMatching:
                case DataLayerGetValueEnum.glCurrentLastItemLoaded:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.glCurrentLoadedOrDefaultMod:
                case DataLayerGetValueEnum.glCurrentLoadedOrMatchingModXOrDfltModX:
                    return GetValueClassMod(defaultValue);
            }
            return null;
        }

        /// <summary>
        /// Access by index directly to Item and Position
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.dlaDefault]
        {
            get
            {
                // Key and access mode pass unchanged to GetItem, which decides how vIndex is
                // interpreted.
                return GetItem(vIndex, lAccess);
            }
        }
        #endregion Item Accessors

        #region Sort

        /// <summary>
        /// ExistsArrayIndexedField_PKAccess calls this with null to rebuild the SUID index, passing
        /// the field mv by reference as the result list; a non-null argument returns 0 without
        /// sorting.
        /// </summary>
        public int SortQuickSort(object resultArray, AppLovCorporationClassEnum fieldIndex)
        {
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);
            return 0;
        }

        /// <summary>
        /// Only eSUID is sortable; every other field returns 0 and leaves both resultArray and the
        /// index as they were.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppLovCorporationClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                case AppLovCorporationClassEnum.eSUID_AppLovCorporationClass:
                    return SortQuickSortSUID(ref resultArray);

            }
            return 0;
        }

        /// <summary>
        /// Rebuilds IndexPk.StringIndexPK from scratch as pairs of SUID and position in cItems,
        /// then orders them with ComparerForSort so IndexedFindSortedString can search them.
        /// Because the list is shared, every rebuild replaces the index for all lookups on this
        /// instance.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            IndexPk.StringIndexPK.Clear();
            // Starts at position 1, so the entry at position 0 never enters the index; with a
            // cItems count of 4 the index holds positions 1, 2 and 3 and its count is 3.
            for (int lLoop = 1; lLoop < cItems.Count; lLoop++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[lLoop].SUID, lLoop));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            // A non-null list is replaced by a new list built from the sorted pairs through
            // GetIndexForSort, so the caller's reference then points to that new list; with null
            // only the index count is returned.
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else
            {
                return IndexPk.StringIndexPK.Count;
            }
        }
        #endregion Sort

        #region Write Methods

        /// <summary>
        /// Adds parameters to the insert command
        /// </summary>
        /// <param name="command">The derived database specific SQL command wrapper</param>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            //add fix columns create
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            //add fix columns user
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
        }

        /// <summary>
        /// Binds the editable columns and the user stamps but none of the create columns, so an
        /// update leaves the creation stamps of a row as they are; P_SUID comes last as the primary
        /// key.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            //add fix columns user
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            //add primary key
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);

        }

        /// <summary>
        /// Fills parameters by name, so their order here does not matter. Each field is read
        /// through the interface the entity implements, such as IFlags for FLAGSInt. The create and
        /// user stamps both take the current user code, date and server at call time; only USERDATE
        /// is also written back to the item, so the item in memory keeps the date that was sent.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            object vParam;
            //add fix columns
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", (vParam = ((IDataTag)entity.Entity).DATATAG));
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", (vParam = ((IDescription)entity.Entity).DESCRIPTION));
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", (vParam = ((IFlags)entity.Entity).FLAGSInt));
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", (vParam = ((IIsDeleted)entity.Entity).ISDELETED));
            MDataAccesLayer.SetParameterValue(command, "P_NAME", (vParam = ((IName)entity.Entity).Name));
            MDataAccesLayer.SetParameterValue(command, "P_SUID", (vParam = ((ISuid)entity.Entity).SUID));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", (vParam = MDataAccesLayer.DAL_GetUserCode()));
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", (vParam = MDataAccesLayer.DAL_GetUserDateAsDouble()));
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", (vParam = MDataAccesLayer.DAL_GetUserServer(DataSource)));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", (vParam = MDataAccesLayer.DAL_GetUserCode()));
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", (vParam = entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble()));
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", (vParam = MDataAccesLayer.DAL_GetUserServer(DataSource)));
        }
        #endregion Write Methods

        /// <summary>
        /// Sets the item's parent link to this collection before AddItemToResult stores it.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            // add to local storage
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Returns the bare column name for a field index; any index outside 0 to 11, including
        /// eNotDefined, yields "1".
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppLovCorporationClassEnum)fieldIndex)
            {
                case AppLovCorporationClassEnum.eDATATAG_AppLovCorporationClass: return "DATATAG";
                case AppLovCorporationClassEnum.eDESCRIPTION_AppLovCorporationClass: return "DESCRIPTION";
                case AppLovCorporationClassEnum.eFLAGS_AppLovCorporationClass: return "FLAGS";
                case AppLovCorporationClassEnum.eISDELETED_AppLovCorporationClass: return "ISDELETED";
                case AppLovCorporationClassEnum.eNAME_AppLovCorporationClass: return "NAME";
                case AppLovCorporationClassEnum.eSUID_AppLovCorporationClass: return "SUID";
                case AppLovCorporationClassEnum.eCREATECODE_AppLovCorporationClass: return "CREATECODE";
                case AppLovCorporationClassEnum.eCREATEDATE_AppLovCorporationClass: return "CREATEDATE";
                case AppLovCorporationClassEnum.eCREATESERVER_AppLovCorporationClass: return "CREATESERVER";
                case AppLovCorporationClassEnum.eUSERCODE_AppLovCorporationClass: return "USERCODE";
                case AppLovCorporationClassEnum.eUSERDATE_AppLovCorporationClass: return "USERDATE";
                case AppLovCorporationClassEnum.eUSERSERVER_AppLovCorporationClass: return "USERSERVER";
                default: return "1";
            }
        }

        #region Update Database Columns

        /// <summary>
        /// Removes OptionalColumnNames from all four static column arrays of the item class,
        /// replacing each with a new array, so the change affects every instance. Except also drops
        /// duplicate names. A failure is logged as a warning, and arrays already replaced before it
        /// stay replaced.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                AppLovCorporationItemBase.ColumnNames = AppLovCorporationItemBase.ColumnNames.Except(AppLovCorporationItemBase.OptionalColumnNames).ToArray();
                AppLovCorporationItemBase.ReadColumnNames = AppLovCorporationItemBase.ReadColumnNames.Except(AppLovCorporationItemBase.OptionalColumnNames).ToArray();
                AppLovCorporationItemBase.UpdateColumnNames = AppLovCorporationItemBase.UpdateColumnNames.Except(AppLovCorporationItemBase.OptionalColumnNames).ToArray();
                AppLovCorporationItemBase.InsertColumnNames = AppLovCorporationItemBase.InsertColumnNames.Except(AppLovCorporationItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }
        #endregion Update Database Columns

        #region Exist helper

        /// <summary>
        /// Answers from the sorted SUID index, first rebuilding it when it is empty while items
        /// exist, when dlpCacheForValueExists is not True, or when its count differs from
        /// GetCount(). For example, with no value cache every call pays for a full rebuild and sort
        /// before searching.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            //if list empty - fill it
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
            {
                //special handling: only if items are in, no cache is filled
                SortQuickSort(null, AppLovCorporationClassEnum.eSUID_AppLovCorporationClass);
            }
            //if no cache is existing
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.dlpCacheForValueExists) != TriState.True)
            {
                //take current items even if not matching
                SortQuickSort(null, AppLovCorporationClassEnum.eSUID_AppLovCorporationClass);
            }
            //if count is unequal, cache must be extended -> bad performance!!!!
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                //take current items even if not matching
                SortQuickSort(null, AppLovCorporationClassEnum.eSUID_AppLovCorporationClass);
            }
            // The three check modes differ only in the TriState passed to IndexedFindSortedString,
            // which decides the returned value; the key is compared as its ToString() text, and
            // any other access mode returns 0 without searching.
            if (lAccess == DataLayerAccessEnum.dlaOnlyCheckIfExists)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            if (lAccess == DataLayerAccessEnum.dlaOnlyCheckIfFound)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            if (lAccess == DataLayerAccessEnum.dlaOnlyCheckIfExistsNot)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            return 0;
        }
        #endregion

        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.geAllDatasetsFromActMasterModel)
        {
            // Passes an empty clause and readOption to ReadInternal and returns its result.
            return ReadInternal(String.Empty, readOption);
        }
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.gcCountDbTableAll)
        {
            // Forwards to the base GetCount with the chosen count option, by default
            // gcCountDbTableAll.
            return GetCount(countOption);
        }
        /// <summary>
        /// Linear search from position 1 for an exact match using string ==, which is ordinal and
        /// case-sensitive; it does not use the sorted SUID index. No match returns 0, the position
        /// the search skips, so 0 means not found.
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
            int vIndex = 0;
            vIndex = cItems.Count > 0 ? cItems.FindIndex(1, delegate (tt itm) { return itm.Name == NameValue; }) : -1;
            if (vIndex < 0)
                vIndex = 0;
            return vIndex;
        }
        /// <summary>
        /// Explicit interface implementation forwarding to the class's own Dispose, so callers
        /// holding only an IDisposable reach the same cleanup.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }
    }
}
