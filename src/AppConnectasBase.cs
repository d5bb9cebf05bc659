/*
 * Maps APP_CONNECTAS rows, each linking a login user SUID to a connect-as user SUID with an
 * expiration date, onto the generic DALBase storage. One column order is shared by the column list
 * string, AppConnectasClassEnum, GetDbColumnName and the insert parameters, so index 3 means
 * ExpirationDate in each of them. Writing a row takes two calls in order:
 * AddParametersToInsertCommand or AddParametersToUpdateCommand declares the named parameters, then
 * ApplyValuesToCommand fills them from one entity and adds user, date and server stamps. Lookups
 * by key use IndexPk.StringIndexPK, a list of SUID and position pairs that
 * ExistsArrayIndexedField_PKAccess may rebuild and sort before it searches.
 */
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Generic over the concrete item type tt, which must derive from AppConnectasItemBase and have
    /// a parameterless constructor so the base class can create rows while reading.
    /// </summary>
    [TableName("APP_CONNECTAS", 3)]
    public class AppConnectasBase<tt> : DALBase<tt>, IDisposable where tt : AppConnectasItemBase, new()
    {
        public const long FILE_VERSION = 636355504446274412;
        /// <summary>
        /// Thirteen aliased columns whose positions match AppConnectasClassEnum: for example,
        /// position 3 is t.ExpirationDate, the same as eExpirationDate_AppConnectasClass = 3.
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.LogInUserSUID,t.ConnectAsUserSUID,t.ExpirationDate,t.Flags,t.ISDELETED,t.DataTag,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        /// <summary>
        /// Both counts equal the thirteen entries in cmsColumnList, so reading and storing use
        /// every table column. GetProperties returns them as literals, so they must be changed
        /// together.
        /// </summary>
        private const int cmlColumnDBTableCount = 13;
        private const int cmlColumnDBReadCount = 13;
        /// <summary>
        /// Exposes the item class's static column array directly. UpdateColumns may replace that
        /// array, so callers should read it again after that rather than keep a reference.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get
            {
                return AppConnectasItemBase.ColumnNames;
            }
        }
        public AppConnectasBase()
        {
            // The key is written only when it is missing, so a true value set earlier for this
            // table survives the creation of later instances.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_CONNECTAS")) MDataAccesLayer.IgnoreOptionalColumns["APP_CONNECTAS"] = false;
        }
        /// <summary>
        /// Answers the column list and the two counts locally, returns an empty frontend class
        /// name, and passes every other property request to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.eGetColumnNameList:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eGetColumnCountInTable:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eGetColumnReadCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eGetFrontendClassByName:
                    return "";
            }
            return GetPropertiesBase(index);
        }
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetFieldValues, string additionalClause = "", object defaultValue = null)
        {
            // Casts the raw index to the column enum without a range check. A value such as 20
            // passes through unchanged to the typed overload.
            return GetValue((AppConnectasClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }
        public object GetValue(AppConnectasBase<tt>.AppConnectasClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetFieldValues, string additionalClause = "", object defaultValue = null)
        {
            // The eight plain and "Try" read options go to the database with the column index. The
            // two ClassMod options use only defaultValue, and any other option returns null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eGetFieldValue:
                case DataLayerGetValueEnum.eGetFieldValues:
                case DataLayerGetValueEnum.eTryGetFieldValue:
                case DataLayerGetValueEnum.eTryGetFieldValues:
                case DataLayerGetValueEnum.eGetDistinctFieldValue:
                case DataLayerGetValueEnum.eTryDistinctFieldValue:
                case DataLayerGetValueEnum.eGetFieldType:
                case DataLayerGetValueEnum.eTryGetFieldType:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eGetFieldValueClassMod:
                case DataLayerGetValueEnum.eGetFieldValuesClassMod:
                    return GetValueClassMod(defaultValue);
            }
            return null;
        }

        /// <summary>
        /// The values are column positions 0 to 12 in cmsColumnList order. eNotDefined = -1 lies
        /// outside that range and matches no case in GetDbColumnName.
        /// </summary>
        public enum AppConnectasClassEnum : int
        {
            eNotDefined = -1,
            eSUID_AppConnectasClass = 0,
            eLogInUserSUID_AppConnectasClass = 1,
            eConnectAsUserSUID_AppConnectasClass = 2,
            eExpirationDate_AppConnectasClass = 3,
            eFlags_AppConnectasClass = 4,
            eISDELETED_AppConnectasClass = 5,
            eDataTag_AppConnectasClass = 6,
            eUSERCODE_AppConnectasClass = 7,
            eUSERDATE_AppConnectasClass = 8,
            eUserServer_AppConnectasClass = 9,
            eCREATECODE_AppConnectasClass = 10,
            eCREATEDATE_AppConnectasClass = 11,
            eCreateServer_AppConnectasClass = 12,
        }
        /// <summary>
        /// Same names and values as AppConnectasClassEnum, because the read column count equals the
        /// table column count.
        /// </summary>
        public enum AppConnectasReadClassEnum : int
        {
            eNotDefined = -1,
            eSUID_AppConnectasClass = 0,
            eLogInUserSUID_AppConnectasClass = 1,
            eConnectAsUserSUID_AppConnectasClass = 2,
            eExpirationDate_AppConnectasClass = 3,
            eFlags_AppConnectasClass = 4,
            eISDELETED_AppConnectasClass = 5,
            eDataTag_AppConnectasClass = 6,
            eUSERCODE_AppConnectasClass = 7,
            eUSERDATE_AppConnectasClass = 8,
            eUserServer_AppConnectasClass = 9,
            eCREATECODE_AppConnectasClass = 10,
            eCREATEDATE_AppConnectasClass = 11,
            eCreateServer_AppConnectasClass = 12,
        }
        AppConnectasClassEnum lastFilterField;
        /// <summary>
        /// Read-only access that passes the key and access mode straight to GetItem. The default
        /// eAccessAuto lets the base decide how the key is matched.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eAccessAuto]
        {
            get
            {
                return GetItem(vIndex, lAccess);
            }
        }
        public int SortQuickSort(object resultArray, AppConnectasClassEnum fieldIndex)
        {
            // Sorts into the shared mv list only when resultArray is null. A non-null argument
            // causes no sort and returns 0.
            if (resultArray == null) return SortQuickSort(ref mv, fieldIndex);
            return 0;
        }
        public int SortQuickSort(ref List<int> resultArray, AppConnectasClassEnum fieldIndex)
        {
            // Only the SUID column has a sort. Any other field returns 0 and leaves resultArray
            // untouched.
            switch (fieldIndex)
            {
                case AppConnectasClassEnum.eSUID_AppConnectasClass:
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // The index is rebuilt from scratch on each call, so stale entries from removed or
            // re-keyed items cannot remain.
            IndexPk.StringIndexPK.Clear();
            // The loop starts at 1, so entry 0 of cItems is never indexed. With cItems.Count = 4,
            // items 1 to 3 give three pairs.
            for (int I = 1; I < cItems.Count; I++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[I].SUID, I));
            }
            // Lookups that run after this sort on the list depend on ComparerForSort ordering the
            // SUID strings the same way IndexedFindSortedString expects.
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                // Replaces the caller's list with the item positions in sorted SUID order and
                // returns its length. With a null list, only the index size is returned.
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else return IndexPk.StringIndexPK.Count;
        }
        public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command)
        {
            // Declares all thirteen columns in cmsColumnList order. The dates are sent as Double,
            // matching the double value produced by DAL_GetUserDateAsDouble.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_LogInUserSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ConnectAsUserSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ExpirationDate", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
        }
        public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
        {
            // P_SUID is declared last, after the nine changeable columns, and no CREATE parameters
            // are declared, so an update carries no creation stamps.
            MDataAccesLayer.AddParameterToStatement(command, "P_LogInUserSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ConnectAsUserSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ExpirationDate", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }
        public override void ApplyValuesToCommand(System.Data.Common.DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_LogInUserSUID", entity.LogInUserSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ConnectAsUserSUID", entity.ConnectAsUserSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ExpirationDate", entity.ExpirationDate);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            // The user code comes from the data layer, not from the entity, so any USERCODE set on
            // the entity is not sent.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment writes the new timestamp back into the entity, so after saving, the
            // in-memory row shows the same USERDATE that was sent.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            // The creation stamps use the same user code, date and server calls as the user
            // stamps, so for one call both triples hold the current values.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The parent is registered before the item is added to the result, so the item already
            // knows its owner when it becomes visible in the collection.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppConnectasClassEnum)fieldIndex)
            {
                // Returns bare column names without the "t." alias. Position 12 maps to
                // "CREATESERVER" to match the column list, not the enum's "CreateServer" spelling.
                case AppConnectasClassEnum.eSUID_AppConnectasClass: return "SUID";
                case AppConnectasClassEnum.eLogInUserSUID_AppConnectasClass: return "LogInUserSUID";
                case AppConnectasClassEnum.eConnectAsUserSUID_AppConnectasClass: return "ConnectAsUserSUID";
                case AppConnectasClassEnum.eExpirationDate_AppConnectasClass: return "ExpirationDate";
                case AppConnectasClassEnum.eFlags_AppConnectasClass: return "Flags";
                case AppConnectasClassEnum.eISDELETED_AppConnectasClass: return "ISDELETED";
                case AppConnectasClassEnum.eDataTag_AppConnectasClass: return "DataTag";
                case AppConnectasClassEnum.eUSERCODE_AppConnectasClass: return "USERCODE";
                case AppConnectasClassEnum.eUSERDATE_AppConnectasClass: return "USERDATE";
                case AppConnectasClassEnum.eUserServer_AppConnectasClass: return "UserServer";
                case AppConnectasClassEnum.eCREATECODE_AppConnectasClass: return "CREATECODE";
                case AppConnectasClassEnum.eCREATEDATE_AppConnectasClass: return "CREATEDATE";
                case AppConnectasClassEnum.eCreateServer_AppConnectasClass: return "CREATESERVER";
            }
            // Any index outside 0 to 12, for example -1 or 13, yields the literal "1" instead of
            // throwing.
            return "1";
        }
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The three conditions trigger the same SUID rebuild: an empty index while items
            // exist, a sort-invalid property that is not True, or an index size that differs from
            // GetCount().
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppConnectasClassEnum.eSUID_AppConnectasClass);
            else if (((TriState)GetProperties(DataLayerPropertiesEnum.eIsSortedArrayInvalid) != TriState.True))
                SortQuickSort(null, AppConnectasClassEnum.eSUID_AppConnectasClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppConnectasClassEnum.eSUID_AppConnectasClass);
            }
            // The access mode chooses the TriState flag for IndexedFindSortedString: contains uses
            // True, starts-with uses False and ends-with uses UseDefault. Every other mode returns
            // 0 without searching.
            if (lAccess == DataLayerAccessEnum.eAccessContains)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eAccessWStart)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.eAccessWEnd)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            else return 0;
        }
        static void UpdateColumns()
        {
            try
            {
                // Enumerable.Except also drops duplicate names, so each resulting array holds each
                // remaining name only once. All four arrays lose the same optional names.
                AppConnectasItemBase.ColumnNames = AppConnectasItemBase.ColumnNames.Except(AppConnectasItemBase.OptionalColumnNames).ToArray();
                AppConnectasItemBase.ReadColumnNames = AppConnectasItemBase.ReadColumnNames.Except(AppConnectasItemBase.OptionalColumnNames).ToArray();
                AppConnectasItemBase.UpdateColumnNames = AppConnectasItemBase.UpdateColumnNames.Except(AppConnectasItemBase.OptionalColumnNames).ToArray();
                AppConnectasItemBase.InsertColumnNames = AppConnectasItemBase.InsertColumnNames.Except(AppConnectasItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                //we persist when something went wrong setting values 
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }
        //internal do hide base api
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eReadNormal)
        {
            // Passes an empty clause and the read option to ReadInternal. recordCount is accepted
            // but not passed on.
            return ReadInternal("", readOption);
        }
        //internal do hide UI api
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountNormal)
        {
            // Passes the count option straight to GetCount, which is the same count
            // ExistsArrayIndexedField_PKAccess compares with the index size.
            return GetCount(countOption);
        }
        /// <summary>
        /// The explicit interface member forwards to the Dispose method visible in this class, so
        /// disposing through IDisposable and disposing directly run the same code.
        /// </summary>
        void IDisposable.Dispose() => Dispose();
    }
}
