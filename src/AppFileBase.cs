/*
 * Maps the APP_FILE table's seventeen columns between AppFileItemBase entities and database
 * commands, and serves single-column reads, name lookups and primary-key lookups on top of
 * DALBase. Insert and update commands first get their typed parameters from the AddParameters
 * methods, then ApplyValuesToCommand fills them from an entity and stamps the current user code,
 * date and server. Column positions are shared across cmsColumnList, AppFileClassEnum and
 * GetDbColumnName, so those three must stay in the same order. Primary-key lookups rebuild
 * IndexPk.StringIndexPK, a SUID-sorted list of positions into cItems, whenever it is empty, out of
 * step or flagged unsorted, and then search it. Slot 0 of cItems is never indexed or matched by
 * the code here, so position 0 serves as the not-found result.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using ConfigurationManager = System.Configuration.ConfigurationManager;
using TriState = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Generic data access class for the APP_FILE table; tt is the concrete item type, which
    /// ApplyValuesToCommand casts to AppFileItemBase to read the column values.
    /// </summary>
    [TableName("APP_FILE", 3)]
    public class AppFileBase<tt> : DALBase<tt>, IDisposable where tt : AppFileItemBase, new()
    {
        /// <summary>
        /// Field positions for the full table; each value is the index of the matching column in
        /// cmsColumnList and is turned back into a database name by GetDbColumnName, so adding a
        /// member means shifting every later value and both of those in step.
        /// </summary>
        public enum AppFileClassEnum
        {
        eNotDefined = -1,
        eDESCRIPTION_AppFileClass = 0,
        eFILECRC_AppFileClass = 1,
        eFILEDATE_AppFileClass = 2,
        eFILESIZE_AppFileClass = 3,
        eFILETYPESUID_AppFileClass = 4,
        eFLAGS_AppFileClass = 5,
        eISDELETED_AppFileClass = 6,
        eISZIPPED_AppFileClass = 7,
        eNAME_AppFileClass = 8,
        ePROJECTSUID_AppFileClass = 9,
        eSUID_AppFileClass = 10,
        eCREATECODE_AppFileClass = 11,
        eCREATEDATE_AppFileClass = 12,
        eCREATESERVER_AppFileClass = 13,
        eUSERCODE_AppFileClass = 14,
        eUSERDATE_AppFileClass = 15,
        eUSERSERVER_AppFileClass =16,
        } 
        /// <summary>
        /// Positions for reads, which lack CREATESERVER and USERSERVER, so members after
        /// eCREATEDATE are one lower than in AppFileClassEnum: eUSERCODE is 13 here but 14 there,
        /// and the two enums cannot be used interchangeably past 12.
        /// </summary>
        public enum AppFileReadClassEnum
        {
        eNotDefined = -1,
        eDESCRIPTION_AppFileClass = 0,
        eFILECRC_AppFileClass = 1,
        eFILEDATE_AppFileClass = 2,
        eFILESIZE_AppFileClass = 3,
        eFILETYPESUID_AppFileClass = 4,
        eFLAGS_AppFileClass = 5,
        eISDELETED_AppFileClass = 6,
        eISZIPPED_AppFileClass = 7,
        eNAME_AppFileClass = 8,
        ePROJECTSUID_AppFileClass = 9,
        eSUID_AppFileClass = 10,
        eCREATECODE_AppFileClass = 11,
        eCREATEDATE_AppFileClass = 12,
        eUSERCODE_AppFileClass = 13,
        eUSERDATE_AppFileClass = 14,
        } 

        public const Int64 FILE_VERSION = 636343318457711107;
        /// <summary>
        /// Seventeen t-prefixed columns in the order of AppFileClassEnum, returned through
        /// GetProperties as the column list.
        /// </summary>
        private const String cmsColumnList = "t.DESCRIPTION,t.FILECRC,t.FILEDATE,t.FILESIZE,t.FILETYPESUID,t.FLAGS,t.ISDELETED,t.ISZIPPED,t.NAME,t.PROJECTSUID,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        private const Int32 cmlColumnDBTableCount = 15;
        private const Int32 cmlColumnDBReadCount = 15;
        
        /// <summary>
        /// Reads the shared static ColumnNames array, so it reflects any trimming done by
        /// UpdateColumns.
        /// </summary>
        internal static String[] ColumnsOfItemClass
        {
            get
            {
                return AppFileItemBase.ColumnNames;
            }
        }
        /// <summary>
        /// Writes false for APP_FILE only when the key is absent, so a setting made earlier, by
        /// another instance or elsewhere, is kept rather than reset.
        /// </summary>
        public AppFileBase()
        {
            if(!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_FILE"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_FILE"] = false;
        }
        #region Methods
        /// <summary>
        /// Answers the table-specific property keys from the constants above and hands every other
        /// key, such as eIsSortedByPK used by the key lookup below, to GetPropertiesBase.
        /// </summary>
        public Object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.eColumnList:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eColumnDBTableCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eColumnDBReadCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eDataBaseViewName:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }
        }

        /// <summary>
        /// Casts the raw int to AppFileClassEnum without a range check, so a number outside 0 to 16
        /// reaches the enum overload and then the database read unchanged.
        /// </summary>
        public Object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eAsObject, String additionalClause = "", Object defaultValue = null)
        {
            return GetValue((AppFileClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }
        
        public async Task<dd> GetValueAsync<dd>(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eAsObject, String additionalClause = "", dd defaultValue = default(dd)) where dd : IConvertible
        {
            return await GetValueAsync<dd>((AppFileClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// The eAs options read one column through GetValueFromDataBase, which receives the enum's
        /// integer value as the column position; the two class-modification options ignore
        /// fieldIndex and additionalClause and pass only defaultValue on; any other option returns
        /// null.
        /// </summary>
        public Object GetValue(AppFileClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eAsObject, String additionalClause = "", Object defaultValue = null)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eAsObject:
                case DataLayerGetValueEnum.eAsDate:
                case DataLayerGetValueEnum.eAsDecimal:
                case DataLayerGetValueEnum.eAsDouble:
                case DataLayerGetValueEnum.eAsInteger:
                case DataLayerGetValueEnum.eAsLong:
                case DataLayerGetValueEnum.eAsBoolean:
                case DataLayerGetValueEnum.eAsString:
                    return GetValueFromDataBase((Int32)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eClassModificationClass:
                case DataLayerGetValueEnum.eClassModificationClass_base:
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Same dispatch as GetValue, but the class-modification result goes through
        /// Convert.ChangeType to dd, so it must be convertible to that type or the call throws;
        /// unknown options return default(dd), for example 0 when dd is int.
        /// </summary>
        public async Task<dd> GetValueAsync<dd>(AppFileClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eAsObject, String additionalClause = "", dd defaultValue = default(dd)) where dd : IConvertible
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eAsObject:
                case DataLayerGetValueEnum.eAsDate:
                case DataLayerGetValueEnum.eAsDecimal:
                case DataLayerGetValueEnum.eAsDouble:
                case DataLayerGetValueEnum.eAsInteger:
                case DataLayerGetValueEnum.eAsLong:
                case DataLayerGetValueEnum.eAsBoolean:
                case DataLayerGetValueEnum.eAsString:
                    return await GetValueFromDataBaseAsync<dd>((Int32)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eClassModificationClass:
                case DataLayerGetValueEnum.eClassModificationClass_base:
                    return (dd)Convert.ChangeType(GetValueClassMod(defaultValue), typeof(dd));
                default:
                    return default(dd);
            }
        }

        /// <summary>
        /// Read-only indexer over GetItem; with no access mode given it uses eIndexCacheAccess.
        /// </summary>
        public tt this[Object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eIndexCacheAccess]
        {
            get
            {
                return GetItem(vIndex, lAccess);
            }
        }
        /// <summary>
        /// Resolves the identifier to a cItems position and returns that item's Name; a position of
        /// 0 or below counts as not found, and any exception during the lookup or the item access
        /// also yields null.
        /// </summary>
        public String ItemName(Object Index)
        {
            try
            {
                Int32 localGetItemIndexByIdentifier = base.GetItemIndexByIdentifier(Index);
                if (localGetItemIndexByIdentifier > 0)
                    return cItems[localGetItemIndexByIdentifier].Name;
                else
                    return null;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Only a null argument triggers a sort, which then runs against mv by reference; any other
        /// object returns 0 without touching the index.
        /// </summary>
        public Int32 SortQuickSort(Object resultArray, AppFileClassEnum fieldIndex)
        {
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);

            return 0;
        }
        /// <summary>
        /// Only SUID is sortable; every other field returns 0 and leaves the index as it was.
        /// </summary>
        public Int32 SortQuickSort(ref List<Int32> resultArray, AppFileClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                case AppFileClassEnum.eSUID_AppFileClass:
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }
        /// <summary>
        /// Rebuilds the primary-key index from scratch: each item from position 1 on is added as a
        /// (SUID, position) pair, and the list is sorted by SUID with String.CompareTo, which is
        /// culture-sensitive. For items 1 = "B" and 2 = "A" the index becomes ("A",2), ("B",1); a
        /// non-null resultArray is replaced by the positions [2, 1] and 2 is returned. List.Sort is
        /// not stable, so items with equal SUIDs can come out in either order.
        /// </summary>
        protected Int32 SortQuickSortSUID(ref List<Int32> resultArray)
        {
            IndexPk.StringIndexPK.Clear();
            for (int s = 1; s < cItems.Count; s++)
            { 
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[s].SUID, s));
            }
            IndexPk.StringIndexPK.Sort(delegate (ItemTypeString i1, ItemTypeString i2)
            {
                return i1.Key.CompareTo(i2.Key);
            });

            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll<Int32>(s => s.Index);
                return resultArray.Count;
            }
            else return IndexPk.StringIndexPK.Count;
        }
        /// <summary>
        /// Declares all seventeen parameters in column order with their DbTypes;
        /// ApplyValuesToCommand fills them by name afterward.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FILECRC", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FILEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_FILESIZE", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FILETYPESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISZIPPED", DbType.Boolean);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
        }
        /// <summary>
        /// Declares thirteen parameters: CREATECODE, CREATEDATE and CREATESERVER are left out, and
        /// P_SUID comes last rather than after P_PROJECTSUID as in the insert list.
        /// </summary>
        public static void AddParametersToUpdateCommandStatic(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FILECRC", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FILEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_FILESIZE", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FILETYPESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISZIPPED", DbType.Boolean);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }
        /// <summary>
        /// Delegates to the static version so the same parameter set can also be built without an
        /// instance.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            AddParametersToUpdateCommandStatic(command);
        }
        /// <summary>
        /// Binds every parameter by name from the entity, except the audit values, which come from
        /// MDataAccesLayer: the current user code is sent as both CREATECODE and USERCODE, and both
        /// server values are derived from DataSource.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            MDataAccesLayer.SetParameterValue(command, "P_FILECRC", entity.FILECRC);
            MDataAccesLayer.SetParameterValue(command, "P_FILEDATE", entity.FILEDATE);
            MDataAccesLayer.SetParameterValue(command, "P_FILESIZE", entity.FileSize);
            MDataAccesLayer.SetParameterValue(command, "P_FILETYPESUID", entity.FileTypeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_ISZIPPED", entity.ISZIPPED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_PROJECTSUID", entity.PROJECTSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment also stores the new user date on the entity, so after the command the
            // in-memory item holds the same USERDATE that was sent.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }
        
        /// <summary>
        /// Registers this instance as the entity's parent before adding it, so the entity is
        /// already linked when it enters the result list.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Maps a field position to its bare column name; any value outside the listed members,
        /// including eNotDefined, returns the literal "1".
        /// </summary>
        protected override String GetDbColumnName(int fieldIndex)
        {
            switch ((AppFileClassEnum)fieldIndex)
            {
                case AppFileClassEnum.eDESCRIPTION_AppFileClass:
                    return "DESCRIPTION";
                case AppFileClassEnum.eFILECRC_AppFileClass:
                    return "FILECRC";
                case AppFileClassEnum.eFILEDATE_AppFileClass:
                    return "FILEDATE";
                case AppFileClassEnum.eFILESIZE_AppFileClass:
                    return "FILESIZE";
                case AppFileClassEnum.eFILETYPESUID_AppFileClass:
                    return "FILETYPESUID";
                case AppFileClassEnum.eFLAGS_AppFileClass:
                    return "FLAGS";
                case AppFileClassEnum.eISDELETED_AppFileClass:
                    return "ISDELETED";
                case AppFileClassEnum.eISZIPPED_AppFileClass:
                    return "ISZIPPED";
                case AppFileClassEnum.eNAME_AppFileClass:
                    return "NAME";
                case AppFileClassEnum.ePROJECTSUID_AppFileClass:
                    return "PROJECTSUID";
                case AppFileClassEnum.eSUID_AppFileClass:
                    return "SUID";
                case AppFileClassEnum.eCREATECODE_AppFileClass:
                    return "CREATECODE";
                case AppFileClassEnum.eCREATEDATE_AppFileClass:
                    return "CREATEDATE";
                case AppFileClassEnum.eCREATESERVER_AppFileClass:
                    return "CREATESERVER";
                case AppFileClassEnum.eUSERCODE_AppFileClass:
                    return "USERCODE";
                case AppFileClassEnum.eUSERDATE_AppFileClass:
                    return "USERDATE";
                case AppFileClassEnum.eUSERSERVER_AppFileClass:
                    return "USERSERVER";
            }
            return "1";
        }

        /// <summary>
        /// Before searching, the SUID index is rebuilt when it is empty while items exist, when the
        /// base does not report the data as sorted by key, or when its length differs from
        /// GetCount(). The three access modes pass UseDefault, True or False on to
        /// IndexedFindSortedString, and any other mode returns 0. Because of index.ToString(), a
        /// null key throws NullReferenceException.
        /// </summary>
        protected override Int32 ExistsArrayIndexedField_PKAccess(Object index, DataLayerAccessEnum lAccess)
        {
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppFileClassEnum.eSUID_AppFileClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.eIsSortedByPK) != TriState.True)
                SortQuickSort(null, AppFileClassEnum.eSUID_AppFileClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppFileClassEnum.eSUID_AppFileClass);
            }

            if (lAccess == DataLayerAccessEnum.eAccessUseIndexOnlyOnceByPk)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            else if (lAccess == DataLayerAccessEnum.eAccessPrepareIndexOnlyPkTrue)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eAccessPrepareIndexOnlyPkFalse)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            return 0;
        }
        #endregion

        #region Update column names
        /// <summary>
        /// Removes the optional column names from the four static column arrays; Except also drops
        /// duplicates within each array. Each array is replaced in turn, so if a later step throws,
        /// the earlier arrays stay trimmed and the exception is only logged as a warning.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                AppFileItemBase.ColumnNames = AppFileItemBase.ColumnNames.Except(AppFileItemBase.OptionalColumnNames).ToArray();
                AppFileItemBase.ReadColumnNames = AppFileItemBase.ReadColumnNames.Except(AppFileItemBase.OptionalColumnNames).ToArray();
                AppFileItemBase.UpdateColumnNames = AppFileItemBase.UpdateColumnNames.Except(AppFileItemBase.OptionalColumnNames).ToArray();
                AppFileItemBase.InsertColumnNames = AppFileItemBase.InsertColumnNames.Except(AppFileItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e)
            {
                DALBaseItemAccessors<tt>.Log.Warn(e);
            }

        }
        #endregion

        #region Count and Requery methods
        /// <summary>
        /// Rereads through ReadInternal with an empty clause and the given read option, and returns
        /// its result.
        /// </summary>
        public Int32 RequeryAll(Int32 recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eReadByUnknown)
        {
            return ReadInternal(String.Empty, readOption);
        }
        /// <summary>
        /// Thin wrapper over GetCount whose option defaults to eCountDbOnly.
        /// </summary>
        internal Int32 CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountDbOnly)
        {
            return GetCount(countOption);
        }
        #endregion

        /// <summary>
        /// Linear search from position 1 for the first item whose Name equals NameValue by ordinal,
        /// case-sensitive comparison; the -1 that FindIndex returns on no match becomes 0. For
        /// names at 1 = "a.txt" and 2 = "A.txt", searching "A.txt" returns 2 and "b.txt" returns 0.
        /// An empty cItems, whose count the start index 1 exceeds, is not searched.
        /// </summary>
        public Int32 IndexFindSortedName(String NameValue)
        {
            Int32 nIndexFindSorted = 0;
            nIndexFindSorted = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            if (nIndexFindSorted < 0)
                nIndexFindSorted = 0;
            return nIndexFindSorted;
        }
    }
}
