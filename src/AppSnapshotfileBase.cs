/*
 * Provides the typed collection for APP_SNAPSHOTFILE rows. It translates field enum positions to
 * column names, declares and fills the parameters for insert and update commands, and keeps an
 * index of item SUIDs for key lookups. Each entity added to the collection is registered with it
 * as parent before it is stored. Key lookups in ExistsArrayIndexedField_PKAccess rebuild the SUID
 * index through SortQuickSort when it may be stale, then run a sorted search on it. Audit values
 * for user, date and server are read from MDataAccesLayer when parameters are filled, not from the
 * entity.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;


namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Binds the class to the APP_SNAPSHOTFILE table; the same table name keys the optional-column
    /// switch set in the constructor.
    /// </summary>
    [TableName("APP_SNAPSHOTFILE", 3)]
    public class AppSnapshotfileBase<tt> : DALBase<tt>, IDisposable where tt : AppSnapshotfileItemBase, new()
    {

        #region " Base Class  MetaData "

        /// <summary>
        /// Positions 0 to 12 follow the column order of cmsColumnList, so a member cast to int is
        /// also that column's position in the list; eNotDefined (-1) lies outside the mapped range.
        /// </summary>
        public enum AppSnapshotfileReadClassEnum
        {
            eNotDefined = -1,

            eSUID_AppSnapshotfileClass = 0,

            eFileSUID_AppSnapshotfileClass = 1,

            eSnapshotSUID_AppSnapshotfileClass = 2,

            eFileHash_AppSnapshotfileClass = 3,

            eISDELETED_AppSnapshotfileClass = 4,

            eDataTag_AppSnapshotfileClass = 5,

            eFlags_AppSnapshotfileClass = 6,

            eUSERCODE_AppSnapshotfileClass = 7,

            eUSERDATE_AppSnapshotfileClass = 8,

            eUserServer_AppSnapshotfileClass = 9,

            eCREATECODE_AppSnapshotfileClass = 10,

            eCREATEDATE_AppSnapshotfileClass = 11,

            eCreateServer_AppSnapshotfileClass = 12

        }

        /// <summary>
        /// Holds the same positions as the read enum, but this is the type that GetValue,
        /// SortQuickSort and GetDbColumnName take, so a member added here also needs a case in
        /// GetDbColumnName, which otherwise returns "1".
        /// </summary>
        public enum AppSnapshotfileClassEnum
        {
            eNotDefined = -1,

            eSUID_AppSnapshotfileClass = 0,

            eFileSUID_AppSnapshotfileClass = 1,

            eSnapshotSUID_AppSnapshotfileClass = 2,

            eFileHash_AppSnapshotfileClass = 3,

            eISDELETED_AppSnapshotfileClass = 4,

            eDataTag_AppSnapshotfileClass = 5,

            eFlags_AppSnapshotfileClass = 6,

            eUSERCODE_AppSnapshotfileClass = 7,

            eUSERDATE_AppSnapshotfileClass = 8,

            eUserServer_AppSnapshotfileClass = 9,

            eCREATECODE_AppSnapshotfileClass = 10,

            eCREATEDATE_AppSnapshotfileClass = 11,

            eCreateServer_AppSnapshotfileClass = 12,

        }

        #endregion

        #region "DataLayerAccess"
        /// <summary>
        /// Being expression-bodied, it reads AppSnapshotfileItemBase.ColumnNames on every access
        /// and so reflects any new array that UpdateColumns assigns.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppSnapshotfileItemBase.ColumnNames;
        // DATA_LAYER_DATABASE_QUERY_COLUMNS_CONST
        private const string cmsColumnList = @"t.SUID,t.FileSUID,t.SnapshotSUID,t.FileHash,t.ISDELETED,t.DataTag,t.Flags,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        // DATA_LAYER_DATABASE_QUERY_COLUMNS_COUNT
        private const int cmlColumnDBTableCount = 13;
        // DATA_LAYER_DATABASE_READ_COUNT
        private const int cmlColumnDBReadCount = 13;

        // VERSION_FILE_BASE_CONSTANT_FIELD_CODE
        public const long FILE_VERSION = 636355504481264412;

        private AppSnapshotfileClassEnum lastFilterField;

        // CONSTRUCTORS
        public AppSnapshotfileBase()
        {
            // Sets the flag only when the key is absent, so a value already stored for this table,
            // true or false, survives the creation of further instances.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_SNAPSHOTFILE")) MDataAccesLayer.IgnoreOptionalColumns["APP_SNAPSHOTFILE"] = false;
        }

        // DATA_LAYER_GET_PROPERTY_VALUE_CODE
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // The column list and both column counts are answered from this class's constants; any
            // other property falls through to GetPropertiesBase.
            switch (index)
            {
                case DataLayerPropertiesEnum.eQueryDatabaseColumnListString:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eQueryDatabaseColumnCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eDataBaseReadCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eLogTraceList:
                    // The trace list is answered here with an empty string instead of being passed
                    // to GetPropertiesBase.
                    return "";
            }
            return GetPropertiesBase(index);
        }



        // DATA_LAYER_GET_VALUE_INDEXED_CODE
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eAsReadOnly, string additionalClause = "", object defaultValue = null)
        {
            // The int is cast without a range check; a value with no enum member, such as 20,
            // reaches the enum overload unchanged and is passed on as 20.
            return GetValue((AppSnapshotfileClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        // DATA_LAYER_GET_VALUE_ENUM_CODE
        public object GetValue(AppSnapshotfileClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eAsReadOnly, string additionalClause = "", object defaultValue = null)
        {
            // Text, list, array, combo and data-table options read from the database by field
            // position; class-module and structure options build an object instead.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eAsText:
                case DataLayerGetValueEnum.eAsFormattedText:
                case DataLayerGetValueEnum.eAsReadOnly:
                case DataLayerGetValueEnum.eAsTextLineList:
                case DataLayerGetValueEnum.eAsArray:
                case DataLayerGetValueEnum.eAsList:
                case DataLayerGetValueEnum.eAsComboSource:
                case DataLayerGetValueEnum.eForDataTable:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eAsClassModule:
                case DataLayerGetValueEnum.eAsStructure:
                    // Only defaultValue is passed on for these two options; the field index and
                    // additionalClause are ignored.
                    return GetValueClassMod(defaultValue);
            }
            // Any option not listed above yields null.
            return null;
        }


        // INDEXED_ACCESS_GET_ITEM_CODE
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eByPk] => GetItem(vIndex, lAccess);


        public int SortQuickSort(object resultArray, AppSnapshotfileClassEnum fieldIndex)
        {
            if (resultArray == null)
            {
                // Only a null argument triggers a sort, delegating to the list overload; any
                // non-null argument returns 0 without sorting.
                return SortQuickSort(ref mv, fieldIndex);
            }
            return 0;
        }


        public int SortQuickSort(ref List<int> resultArray, AppSnapshotfileClassEnum fieldIndex)
        {
            // Only the SUID field has a sort routine; every other field returns 0 and leaves
            // resultArray untouched.
            switch (fieldIndex)
            {
                case AppSnapshotfileClassEnum.eSUID_AppSnapshotfileClass:
                    {
                        return SortQuickSortSUID(ref resultArray);
                    }
            }
            return 0;
        }

        // FILTER_QUICK_SORT CLASS FIELD_CODE
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Clearing first means a rebuild never keeps entries for items that were removed or
            // have moved in cItems.
            IndexPk.StringIndexPK.Clear();

            // UPDATE LIST 

            for (int i = 1; i < cItems.Count; i++)
            {
                // Each entry pairs the item's SUID, read through the DALItemBase cast, with its
                // position in cItems, so the sorted list maps a SUID back to a position.
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }

            // The lookups in ExistsArrayIndexedField_PKAccess search this list as a sorted one, so
            // the sort must follow every rebuild.
            this.IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                // ConvertAll replaces the caller's list with a new one built through
                // GetIndexForSort, one entry per index entry, in sorted order.
                resultArray = this.IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            // With no result list the count of index entries is returned.
            return this.IndexPk.StringIndexPK.Count;
        }

        #endregion
        #region "DataLayer Abstract Pattern Implementation"

        #region "DataLayer"
        // PARAMETER FOR INSERT INTO TABLE
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Declares all 13 columns in the order of cmsColumnList; both dates use DbType.Double
            // because ApplyValuesToCommand fills them from DAL_GetUserDateAsDouble.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FileSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SnapshotSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FileHash", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
        }

        // PARAMETER FOR UPDATE TABLE
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // Declares ten parameters: the nine modifiable columns, then P_SUID last; the three
            // creation columns are not declared here.
            MDataAccesLayer.AddParameterToStatement(command, "P_FileSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SnapshotSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FileHash", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
        }


        // PARAMETER FOR  TABLE
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // The same method fills insert and update commands and sets all 13 names, although
            // only the insert command declares the three creation parameters.
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_FileSUID", entity.FileSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SnapshotSUID", entity.SnapshotSUID);
            MDataAccesLayer.SetParameterValue(command, "P_FileHash", entity.FileHash);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            // USERCODE comes from DAL_GetUserCode, so whatever the entity holds in that field is
            // not written.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment inside the call writes the new date back to the entity, so afterwards
            // the item's USERDATE equals the value sent.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            // Creation code, date and server come from the same sources as the user audit values;
            // the date is a separate DAL_GetUserDateAsDouble call and is not written back to the
            // entity.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }
        #endregion
        #endregion



        // ADD_ENTITY_GENERIC_CODE
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The parent is registered before the item is added, so the entity already knows its
            // collection when AddItemToResult runs.
            dataEntity.RegisterParent(this);
            this.AddItemToResult(dataEntity);
        }

        // DATA_LAYER_GET_DBNAME_FOR_INDEXED_COLUMNS_CODE
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Turns an enum position into the database column name, so the names must stay in step
            // with the enum order.
            switch (fieldIndex)
            {
                case (int)AppSnapshotfileClassEnum.eSUID_AppSnapshotfileClass:
                    return "SUID";
                case (int)AppSnapshotfileClassEnum.eFileSUID_AppSnapshotfileClass:
                    return "FileSUID";
                case (int)AppSnapshotfileClassEnum.eSnapshotSUID_AppSnapshotfileClass:
                    return "SnapshotSUID";
                case (int)AppSnapshotfileClassEnum.eFileHash_AppSnapshotfileClass:
                    return "FileHash";
                case (int)AppSnapshotfileClassEnum.eISDELETED_AppSnapshotfileClass:
                    return "ISDELETED";
                case (int)AppSnapshotfileClassEnum.eDataTag_AppSnapshotfileClass:
                    return "DataTag";
                case (int)AppSnapshotfileClassEnum.eFlags_AppSnapshotfileClass:
                    return "Flags";
                case (int)AppSnapshotfileClassEnum.eUSERCODE_AppSnapshotfileClass:
                    return "USERCODE";
                case (int)AppSnapshotfileClassEnum.eUSERDATE_AppSnapshotfileClass:
                    return "USERDATE";
                case (int)AppSnapshotfileClassEnum.eUserServer_AppSnapshotfileClass:
                    return "UserServer";
                case (int)AppSnapshotfileClassEnum.eCREATECODE_AppSnapshotfileClass:
                    return "CREATECODE";
                case (int)AppSnapshotfileClassEnum.eCREATEDATE_AppSnapshotfileClass:
                    return "CREATEDATE";
                // Returned in upper case, as in cmsColumnList, unlike the spelling of the enum
                // member.
                case (int)AppSnapshotfileClassEnum.eCreateServer_AppSnapshotfileClass:
                    return "CREATESERVER";
                // Unknown positions, eNotDefined included, map to the literal "1" instead of
                // throwing.
                default:
                    return "1";
            }
        }

        // DATA_LAYER_GET_POSITION_BY_INDEX_CODE
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The index is rebuilt when it is empty while items exist, when eUnsortedItems is
            // anything but TriState.True, or when its entry count differs from GetCount(); for
            // example, with eUnsortedItems True, 5 entries and GetCount() returning 6, the third
            // check rebuilds it, while the flag True with matching counts reuses the index.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0) SortQuickSort(null, AppSnapshotfileClassEnum.eSUID_AppSnapshotfileClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.eUnsortedItems) != TriState.True) SortQuickSort(null, AppSnapshotfileClassEnum.eSUID_AppSnapshotfileClass);
            else if (IndexPk.StringIndexPK.Count != GetCount()) { SortQuickSort(null, AppSnapshotfileClassEnum.eSUID_AppSnapshotfileClass); }

            // All three access modes search the same SUID index and differ only in the TriState
            // argument: True for eByPk, False for eById, UseDefault for eByFk; index.ToString()
            // means any key type is compared by its string form.
            if (lAccess == DataLayerAccessEnum.eByPk) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eById) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            if (lAccess == DataLayerAccessEnum.eByFk) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            // Any other access mode returns 0 without searching.
            return 0;
        }


        // COMMENT    Added From Comment Object replace if arrises  necessity
        private static void UpdateColumns()
        {
            // Strips every optional column name from the four static column arrays of the item
            // class; Except also drops duplicate names, since it returns distinct elements only.
            try
            {
                AppSnapshotfileItemBase.ColumnNames = AppSnapshotfileItemBase.ColumnNames.Except(AppSnapshotfileItemBase.OptionalColumnNames).ToArray();
                AppSnapshotfileItemBase.ReadColumnNames = AppSnapshotfileItemBase.ReadColumnNames.Except(AppSnapshotfileItemBase.OptionalColumnNames).ToArray();
                AppSnapshotfileItemBase.UpdateColumnNames = AppSnapshotfileItemBase.UpdateColumnNames.Except(AppSnapshotfileItemBase.OptionalColumnNames).ToArray();
                AppSnapshotfileItemBase.InsertColumnNames = AppSnapshotfileItemBase.InsertColumnNames.Except(AppSnapshotfileItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // A failure is logged as a warning only, and arrays assigned before it keep their
                // new values.
                SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }
        // COMMENT_END 

        #region "XXX"
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eAuto)
        {
            // ReadInternal receives an empty string as its first argument together with
            // readOption; the count of records read is returned.
            return ReadInternal(string.Empty, readOption);

        }

        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eAll)
        {
            // Forwards the count option unchanged to GetCount.
            return this.GetCount(countOption);
        }
        // region XXX
        #endregion

        #region Abstract Code


        // DISPOSE_CODE
        void IDisposable.Dispose()
        {
            // The explicit IDisposable member forwards to the class's own Dispose, so a using
            // block and a direct call take the same path.
            Dispose();
        }

        #endregion
    }
}
