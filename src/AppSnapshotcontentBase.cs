/*
 * Provides generic data access for the APP_SNAPSHOTCONTENT table, tied to an item type tt that
 * derives from AppSnapshotcontentItemBase. Field enum values map to column names, and the sixteen
 * columns are bound as named parameters on insert and update commands. Those parameters are filled
 * from an entity, with user code, date and server stamped from the data layer. Primary-key lookups
 * search a SUID string index that is rebuilt from the loaded items whenever it is empty, flagged
 * invalid or out of step with the item count. Reads, counts, item retrieval and disposal are
 * handed to the DALBase<tt> members this class calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using SELRIREN.CRETA.Utils.CommonUtils;
using VisualBasic = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.TELRELIX.Database.XDAL.DAL;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [TableName("APP_SNAPSHOTCONTENT", 1)]
    public class AppSnapshotcontentBase<tt> : DALBase<tt>, IDisposable where tt : AppSnapshotcontentItemBase, new()
    {
        /// <summary>
        /// Field indexes used throughout the class: eNotDefined is -1, so eSUID is 0 and
        /// eCreateServer is 15, giving sixteen real fields in the same order as cmsColumnList.
        /// GetValue(int) and GetDbColumnName cast plain ints to this enum, so reordering members
        /// changes which column an int selects.
        /// </summary>
        public enum AppSnapshotcontentClassEnum
        {
            eNotDefined = -1,
            eSUID_AppSnapshotcontentClass,
            eSoftwareSUID_AppSnapshotcontentClass,
            eSoftwareName_AppSnapshotcontentClass,
            eRevisionSUID_AppSnapshotcontentClass,
            eRevisionName_AppSnapshotcontentClass,
            eSoftwarePartNumber_AppSnapshotcontentClass,
            eSoftwareVersion_AppSnapshotcontentClass,
            eISDELETED_AppSnapshotcontentClass,
            eDataTag_AppSnapshotcontentClass,
            eFlags_AppSnapshotcontentClass,
            eUSERCODE_AppSnapshotcontentClass,
            eUSERDATE_AppSnapshotcontentClass,
            eUserServer_AppSnapshotcontentClass,
            eCREATECODE_AppSnapshotcontentClass,
            eCREATEDATE_AppSnapshotcontentClass,
            eCreateServer_AppSnapshotcontentClass,
        }

        /// <summary>
        /// Same sixteen members in the same order and with the same values as
        /// AppSnapshotcontentClassEnum; keep both enums and cmsColumnList aligned when adding a
        /// column.
        /// </summary>
        public enum AppSnapshotcontentReadClassEnum
        {
            eNotDefined = -1,
            eSUID_AppSnapshotcontentClass,
            eSoftwareSUID_AppSnapshotcontentClass,
            eSoftwareName_AppSnapshotcontentClass,
            eRevisionSUID_AppSnapshotcontentClass,
            eRevisionName_AppSnapshotcontentClass,
            eSoftwarePartNumber_AppSnapshotcontentClass,
            eSoftwareVersion_AppSnapshotcontentClass,
            eISDELETED_AppSnapshotcontentClass,
            eDataTag_AppSnapshotcontentClass,
            eFlags_AppSnapshotcontentClass,
            eUSERCODE_AppSnapshotcontentClass,
            eUSERDATE_AppSnapshotcontentClass,
            eUserServer_AppSnapshotcontentClass,
            eCREATECODE_AppSnapshotcontentClass,
            eCREATEDATE_AppSnapshotcontentClass,
            eCreateServer_AppSnapshotcontentClass,
        }

        /// <summary>
        /// Reads the static ColumnNames array on each access, so once UpdateColumns trims optional
        /// columns, callers see the trimmed list.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppSnapshotcontentItemBase.ColumnNames;

        /// <summary>
        /// Every column carries the alias t, so any read statement built from this list must name
        /// the table as t; the entry count must stay equal to the read and insert counts returned
        /// by GetProperties.
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.SoftwareSUID,t.SoftwareName,t.RevisionSUID,t.RevisionName,t.SoftwarePartNumber,t.SoftwareVersion,t.ISDELETED,t.DataTag,t.Flags,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        /// <summary>
        /// Equals the number of entries in cmsColumnList.
        /// </summary>
        private const int cmlColumnDBTableCount = 16;
        private const int cmlColumnDBReadCount = 16;
        public const long FILE_VERSION = 636355504480744412L;

        private AppSnapshotcontentClassEnum lastFilterField;

        public AppSnapshotcontentBase()
        {
            // Adds the table key as false only when it is absent, so a value already stored for
            // this table, for example true, survives the creation of further instances.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_SNAPSHOTCONTENT")) MDataAccesLayer.IgnoreOptionalColumns["APP_SNAPSHOTCONTENT"] = false;

        }

        /// <summary>
        /// Answers the table-specific settings here and passes any other setting, such as
        /// eValidIndexList used by the PK lookup, to GetPropertiesBase. Both the read count and the
        /// insert count come from cmlColumnDBReadCount, which is 16.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.eReadColumns:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eReadColumnCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eInsertColumnCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eUpdateColumns:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }
        }
        /// <summary>
        /// Casts without a range check: 0 selects eSUID, -1 selects eNotDefined, and a value above
        /// 15 passes through as an undefined enum value to the overload below.
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eLoadReloadObj, string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppSnapshotcontentClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }
        public object GetValue(AppSnapshotcontentClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eLoadReloadObj, string additionalClause = "", object defaultValue = null)
        {
            // The eight load, reload and check options all fetch through GetValueFromDataBase with
            // the field as an int. The two initial options ignore the field and return
            // GetValueClassMod(defaultValue). Any other option returns null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eLoadObj:
                case DataLayerGetValueEnum.eReload:
                case DataLayerGetValueEnum.eLoadReloadObj:
                case DataLayerGetValueEnum.eLoad:
                case DataLayerGetValueEnum.eCheckLoad:
                case DataLayerGetValueEnum.eCheckReload:
                case DataLayerGetValueEnum.eLoadReload:
                case DataLayerGetValueEnum.eCheckLoadReload:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eInitial:
                case DataLayerGetValueEnum.eInitialExport:
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }
        }
        /// <summary>
        /// With no access kind given, lookup defaults to ePK; GetItem resolves the key and the
        /// access kind.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.ePK]
        {
            get
            {
                return GetItem(vIndex, lAccess);
            }
        }
        /// <summary>
        /// Sorts only when resultArray is null: the index is then rebuilt for fieldIndex and the
        /// base list mv receives the sorted positions by reference. Any non-null argument returns 0
        /// without sorting.
        /// </summary>
        public int SortQuickSort(object resultArray, AppSnapshotcontentClassEnum fieldIndex)
        {
            if (resultArray == null)
                return this.SortQuickSort(ref mv, fieldIndex);
            else
                return 0;
        }
        /// <summary>
        /// SUID is the only sortable field; every other field, eNotDefined included, returns 0 and
        /// leaves resultArray untouched.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppSnapshotcontentClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                case AppSnapshotcontentClassEnum.eSUID_AppSnapshotcontentClass:
                    return SortQuickSortSUID(ref resultArray);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Rebuilds the string PK index as (SUID, position) pairs, sorts it with ComparerForSort,
        /// and optionally hands back the positions in sorted order. Example: with cItems.Count of 4
        /// it adds positions 1, 2 and 3, so it returns 3. If resultArray is null, only the index is
        /// rebuilt and its count is returned.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            IndexPk.StringIndexPK.Clear();
            // Starts at 1, so the item at position 0 of cItems never enters the index.
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                // Replaces the caller's list object with a new one that is built from the sorted
                // pairs through GetIndexForSort.
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;
        }

        /// <summary>
        /// Declares all sixteen parameters in cmsColumnList order; values are supplied afterwards
        /// by ApplyValuesToCommand, which sets them by name.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareName", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RevisionSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RevisionName", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwarePartNumber", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareVersion", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
        }
        /// <summary>
        /// Declares twelve changeable columns followed by P_SUID last. The three CREATE fields get
        /// no parameter here, so an update command carries only the user stamp.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareName", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RevisionSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RevisionName", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwarePartNumber", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareVersion", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// Fills parameters by name from the entity; the same method serves both insert and update
        /// commands. The as cast always yields an AppSnapshotcontentItemBase for a non-null entity,
        /// because of the constraint on tt.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            AppSnapshotcontentItemBase entityValue = entity as AppSnapshotcontentItemBase;
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entityValue.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_SoftwareSUID", entityValue.SoftwareSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SoftwareName", entityValue.SoftwareName);
            MDataAccesLayer.SetParameterValue(command, "P_RevisionSUID", entityValue.RevisionSUID);
            MDataAccesLayer.SetParameterValue(command, "P_RevisionName", entityValue.RevisionName);
            MDataAccesLayer.SetParameterValue(command, "P_SoftwarePartNumber", entityValue.SoftwarePartNumber);
            MDataAccesLayer.SetParameterValue(command, "P_SoftwareVersion", entityValue.SoftwareVersion);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entityValue.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entityValue.DataTag);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entityValue.Flags);
            // Takes the user code from the data layer on every write; the entity's own USERCODE is
            // not read.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment writes the fresh date back onto the entity, so the in-memory item
            // carries the same USERDATE that is sent to the database.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entityValue.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            // Takes a second reading of the date, so CREATEDATE can differ slightly from USERDATE;
            // it is not copied back onto the entity.
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));

        }

        /// <summary>
        /// Registers this collection as the item's parent before AddItemToResult stores it.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }
        /// <summary>
        /// Translates a field index into its database column name. The CreateServer field maps to
        /// the upper-case CREATESERVER, matching cmsColumnList.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppSnapshotcontentClassEnum)fieldIndex)
            {
                case AppSnapshotcontentClassEnum.eSUID_AppSnapshotcontentClass:
                    return "SUID";
                case AppSnapshotcontentClassEnum.eSoftwareSUID_AppSnapshotcontentClass:
                    return "SoftwareSUID";
                case AppSnapshotcontentClassEnum.eSoftwareName_AppSnapshotcontentClass:
                    return "SoftwareName";
                case AppSnapshotcontentClassEnum.eRevisionSUID_AppSnapshotcontentClass:
                    return "RevisionSUID";
                case AppSnapshotcontentClassEnum.eRevisionName_AppSnapshotcontentClass:
                    return "RevisionName";
                case AppSnapshotcontentClassEnum.eSoftwarePartNumber_AppSnapshotcontentClass:
                    return "SoftwarePartNumber";
                case AppSnapshotcontentClassEnum.eSoftwareVersion_AppSnapshotcontentClass:
                    return "SoftwareVersion";
                case AppSnapshotcontentClassEnum.eISDELETED_AppSnapshotcontentClass:
                    return "ISDELETED";
                case AppSnapshotcontentClassEnum.eDataTag_AppSnapshotcontentClass:
                    return "DataTag";
                case AppSnapshotcontentClassEnum.eFlags_AppSnapshotcontentClass:
                    return "Flags";
                case AppSnapshotcontentClassEnum.eUSERCODE_AppSnapshotcontentClass:
                    return "USERCODE";
                case AppSnapshotcontentClassEnum.eUSERDATE_AppSnapshotcontentClass:
                    return "USERDATE";
                case AppSnapshotcontentClassEnum.eUserServer_AppSnapshotcontentClass:
                    return "UserServer";
                case AppSnapshotcontentClassEnum.eCREATECODE_AppSnapshotcontentClass:
                    return "CREATECODE";
                case AppSnapshotcontentClassEnum.eCREATEDATE_AppSnapshotcontentClass:
                    return "CREATEDATE";
                case AppSnapshotcontentClassEnum.eCreateServer_AppSnapshotcontentClass:
                    return "CREATESERVER";
            }
            // Reached for eNotDefined and for any int outside 0 to 15: the literal string "1" is
            // returned rather than a column name.
            return "1";
        }

        /// <summary>
        /// Makes sure the SUID index is current and then searches it. It is rebuilt when it is
        /// empty while items exist, when eValidIndexList is not True, or when its count differs
        /// from GetCount(). Example: 5 loaded items and an index of 4 entries cause a rebuild
        /// before the search.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {

            // When both the index and cItems are empty, this test fails and the validity flag
            // decides whether to rebuild.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                this.SortQuickSort(null, AppSnapshotcontentClassEnum.eSUID_AppSnapshotcontentClass);
            else if ((VisualBasic.TriState)this.GetProperties(DataLayerPropertiesEnum.eValidIndexList) != VisualBasic.TriState.True)
                this.SortQuickSort(null, AppSnapshotcontentClassEnum.eSUID_AppSnapshotcontentClass);
            else if (IndexPk.StringIndexPK.Count != this.GetCount())
            {
                this.SortQuickSort(null, AppSnapshotcontentClassEnum.eSUID_AppSnapshotcontentClass);
            }
            // The key is compared as index.ToString(). Only the three access kinds below search
            // the index, each passing a different TriState to IndexedFindSortedString; any other
            // access kind, ePK included, returns 0.
            if (lAccess == DataLayerAccessEnum.eReloadFirst)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.True);
            else if (lAccess == DataLayerAccessEnum.eExistsSorted)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.False);
            else if (lAccess == DataLayerAccessEnum.eExistsFirstReload)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.UseDefault);
            return 0;
        }


        /// <summary>
        /// Removes the optional column names from the four static column lists that every instance
        /// shares. LINQ Except also drops duplicate names, so ["A","B","A"] minus ["B"] becomes
        /// ["A"].
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                AppSnapshotcontentItemBase.ColumnNames = AppSnapshotcontentItemBase.ColumnNames.Except(AppSnapshotcontentItemBase.OptionalColumnNames).ToArray();
                AppSnapshotcontentItemBase.ReadColumnNames = AppSnapshotcontentItemBase.ReadColumnNames.Except(AppSnapshotcontentItemBase.OptionalColumnNames).ToArray();
                AppSnapshotcontentItemBase.UpdateColumnNames = AppSnapshotcontentItemBase.UpdateColumnNames.Except(AppSnapshotcontentItemBase.OptionalColumnNames).ToArray();
                AppSnapshotcontentItemBase.InsertColumnNames = AppSnapshotcontentItemBase.InsertColumnNames.Except(AppSnapshotcontentItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // A failure is only logged; lists reassigned before the failing step stay trimmed
                // and later ones keep their earlier contents.
                Log.Warn(ex);
            }
        }

        /// <summary>
        /// Passes String.Empty and the read option to ReadInternal and returns its result.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eInitialRead)
        {
            return ReadInternal(String.Empty, readOption);
        }
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountAll)
        {
            return GetCount(countOption);
        }
        /// <summary>
        /// The explicit interface member forwards to the Dispose method that is reachable from this
        /// class, so disposing through IDisposable takes the same path as calling Dispose directly.
        /// </summary>
        void IDisposable.Dispose() => Dispose();
    }
}
