//*****************************************************************
// Xdal Data Provider Class
//*****************************************************************
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;

using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Utils.Zip;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Binds the APP_DROPBOXLOG table to a DALBase&lt;tt&gt; collection and supplies the
    /// table-specific pieces the base class calls: the column list and counts, parameter
    /// declarations for insert and update commands, per-entity parameter values, and the mapping
    /// from field enum to column name. Both the SUID sort and the name search use positions in
    /// cItems from 1 upward. Key lookups go through IndexPk.StringIndexPK, a sorted list of SUID
    /// and position pairs. ExistsArrayIndexedField_PKAccess rebuilds that list through
    /// SortQuickSort whenever it is empty, stale or a different size, then searches it. The
    /// column-name arrays of AppDropBoxLogItemBase are static, so UpdateColumns changes them for
    /// every instance at once.
    /// </summary>
    [TableName("APP_DROPBOXLOG", 4)]
    public class AppDropBoxLogBase<tt> : DALBase<tt>, System.IDisposable
        where tt : AppDropBoxLogItemBase, new()
    {
        #region Properties

        /// <summary>
        /// Returns the static AppDropBoxLogItemBase.ColumnNames array itself, so it reflects any
        /// optional columns UpdateColumns has already removed, and changes made through it affect
        /// every instance.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get { return AppDropBoxLogItemBase.ColumnNames; }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Adds an entry for this table to the shared IgnoreOptionalColumns map only when none
        /// exists, so a value set earlier by another instance is not reset to false.
        /// </summary>
        public AppDropBoxLogBase() : base()
        {
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_DROPBOXLOG"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_DROPBOXLOG"] = false;

        }

        #endregion Constructors

        #region GetProperties

        /// <summary>
        /// Declared with new, so it hides any base member of the same name instead of overriding
        /// it, and callers see these answers only through a reference of this class's type. Four
        /// properties are answered here and every other one falls through to GetPropertiesBase.
        /// </summary>
        public new object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.dplESelectStatement:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.dplEValueCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.dplEReadCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.dplEDefaultOrderClause:
                    return "";
            }
            return GetPropertiesBase(index);
        }

        #endregion

        #region GetValue

        /// <summary>
        /// Casts the raw integer to AppDropBoxLogClassEnum without a range check, so any int,
        /// including values with no named member, reaches the enum overload.
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.glvEItemOrDBValuePar, string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppDropBoxLogClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// The database-backed options all go to GetValueFromDataBase with the field as its integer
        /// value. The two item-object options go to GetValueClassMod, which receives only
        /// defaultValue, so fieldIndex and additionalClause are not passed on there. Any other
        /// option yields null.
        /// </summary>
        public object GetValue(AppDropBoxLogClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.glvEItemOrDBValuePar, string additionalClause = "", object defaultValue = null)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.glvEItemOrDBValue:
                case DataLayerGetValueEnum.glvEItemOrDBValueCommon:
                case DataLayerGetValueEnum.glvEItemOrDBValuePar:
                case DataLayerGetValueEnum.glvEDBValueSingleCell:
                case DataLayerGetValueEnum.glvEDBValueSorted:
                case DataLayerGetValueEnum.glvEDBValueSingleRow:
                case DataLayerGetValueEnum.glvEItemOrDBValueSet:
                case DataLayerGetValueEnum.glvEDBValueSingleRowArray:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.glvEPropertyFromItemObject:
                case DataLayerGetValueEnum.glvEDBValueSortedInfo:
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }
        }
        #endregion GetValue

        #region Index

        /// <summary>
        /// Read-only indexer that passes the key and access mode unchanged to GetItem; lAccess
        /// defaults to dlaUndefined when only a key is given.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.dlaUndefined]
        {
            get { return GetItem(vIndex, lAccess); }
        }
        #endregion Index

        #region SortField

        #region SortField Direct

        /// <summary>
        /// Sorts only when resultArray is null, and then does so by passing mv by reference to the
        /// list overload; any non-null argument returns 0 without sorting.
        /// ExistsArrayIndexedField_PKAccess calls this form with a null to rebuild the key index.
        /// </summary>
        public int SortQuickSort(object resultArray, AppDropBoxLogClassEnum fieldIndex)
        {
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);
            return 0;
        }

        /// <summary>
        /// Only the SUID field has a sort; every other field returns 0 and leaves both resultArray
        /// and the index untouched.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppDropBoxLogClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                case AppDropBoxLogClassEnum.eSUID_AppDropBoxLogClass:
                    return this.SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }
        #endregion SortField Direct

        /// <summary>
        /// Rebuilds the shared key index from scratch. Each item from position 1 to the end is
        /// paired with its SUID and position, so the item at position 0 is never indexed, and the
        /// pairs are then sorted with ComparerForSort. Example: with cItems.Count of 4, positions
        /// 1, 2 and 3 are added and 3 is returned.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            IndexPk.StringIndexPK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            // A supplied list is replaced, not filled, with the item positions in sorted key order
            // as mapped by GetIndexForSort; a null list leaves only the rebuilt index and returns
            // its size.
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            return IndexPk.StringIndexPK.Count;
        }

        #endregion SortField

        #region DALBase Impelmentation part

        private AppDropBoxLogClassEnum lastFilterField;

        /// <summary>
        /// Declares seventeen parameters, one per column in the same order as
        /// AppDropBoxLogClassEnum, including the three CREATE audit columns; ApplyValuesToCommand
        /// later fills them by name.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PARENTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_REVISIONSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SOFTWARESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VARIANTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FILESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
        }

        /// <summary>
        /// Declares fourteen parameters: the CREATE audit columns are absent, so this command
        /// carries no creation values, and P_SUID comes last rather than first.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PARENTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_REVISIONSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SOFTWARESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VARIANTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FILESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// Fills parameters by name for either command. Business-column values come from the
        /// entity. User code, date and server for both the USER and CREATE audit fields are fetched
        /// from MDataAccesLayer at the moment of the call, and any such values the entity already
        /// holds are ignored.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            tt dataEntity = ((tt)(entity));
            MDataAccesLayer.SetParameterValue(command, "P_SUID", dataEntity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", dataEntity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", dataEntity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_PARENTSUID", dataEntity.ParentSUID);
            MDataAccesLayer.SetParameterValue(command, "P_REVISIONSUID", dataEntity.RevisionSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SOFTWARESUID", dataEntity.SOFTWARESUID);
            MDataAccesLayer.SetParameterValue(command, "P_VARIANTSUID", dataEntity.VARIANTSUID);
            MDataAccesLayer.SetParameterValue(command, "P_FILESUID", dataEntity.FILESUID);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", dataEntity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", dataEntity.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", dataEntity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment inside the call writes the new date back into the entity's USERDATE,
            // so the item in memory matches what is sent; CREATEDATE comes from a separate call
            // and is not stored on the entity.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", dataEntity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
        }

        /// <summary>
        /// Parent registration comes before AddItemToResult, so the item already refers to this
        /// collection when it is stored.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            this.AddItemToResult(dataEntity);
            return;
        }

        /// <summary>
        /// Maps a field index to the column name used in SQL text, in the same order as
        /// cmsColumnList. Any index outside 0 to 16, including eNotDefined, returns the literal
        /// "1".
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppDropBoxLogClassEnum)fieldIndex)
            {
                case AppDropBoxLogClassEnum.eSUID_AppDropBoxLogClass: return "SUID";
                case AppDropBoxLogClassEnum.eName_AppDropBoxLogClass: return "Name";
                case AppDropBoxLogClassEnum.eDescription_AppDropBoxLogClass: return "Description";
                case AppDropBoxLogClassEnum.ePARENTSUID_AppDropBoxLogClass: return "PARENTSUID";
                case AppDropBoxLogClassEnum.eREVISIONSUID_AppDropBoxLogClass: return "REVISIONSUID";
                case AppDropBoxLogClassEnum.eSOFTWARESUID_AppDropBoxLogClass: return "SOFTWARESUID";
                case AppDropBoxLogClassEnum.eVARIANTSUID_AppDropBoxLogClass: return "VARIANTSUID";
                case AppDropBoxLogClassEnum.eFILESUID_AppDropBoxLogClass: return "FILESUID";
                case AppDropBoxLogClassEnum.eISDELETED_AppDropBoxLogClass: return "ISDELETED";
                case AppDropBoxLogClassEnum.eDATATAG_AppDropBoxLogClass: return "DATATAG";
                case AppDropBoxLogClassEnum.eFLAGS_AppDropBoxLogClass: return "FLAGS";
                case AppDropBoxLogClassEnum.eUSERCODE_AppDropBoxLogClass: return "USERCODE";
                case AppDropBoxLogClassEnum.eUSERDATE_AppDropBoxLogClass: return "USERDATE";
                case AppDropBoxLogClassEnum.eUSERSERVER_AppDropBoxLogClass: return "USERSERVER";
                case AppDropBoxLogClassEnum.eCREATECODE_AppDropBoxLogClass: return "CREATECODE";
                case AppDropBoxLogClassEnum.eCREATEDATE_AppDropBoxLogClass: return "CREATEDATE";
                case AppDropBoxLogClassEnum.eCREATESERVER_AppDropBoxLogClass: return "CREATESERVER";
                default: return "1";
            }
        }

        /// <summary>
        /// Checks the key index before every lookup and rebuilds it by sorting on SUID in three
        /// cases: it is empty while items are loaded, the dplVPKSortingChanged property is anything
        /// other than TriState.True, or its length differs from GetCount(). The conditions are
        /// tested in order, so at most one rebuild happens per call.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort((object)null, AppDropBoxLogClassEnum.eSUID_AppDropBoxLogClass);
            else if (!((TriState)GetProperties(DataLayerPropertiesEnum.dplVPKSortingChanged) == TriState.True))
                SortQuickSort((object)null, AppDropBoxLogClassEnum.eSUID_AppDropBoxLogClass);
            else if (!(IndexPk.StringIndexPK.Count == GetCount()))
            {
                // Array sizes differ - Load and sort the object array again.
                SortQuickSort((object)null, AppDropBoxLogClassEnum.eSUID_AppDropBoxLogClass);
            }
            // The three access modes differ only in the TriState passed to
            // IndexedFindSortedString, and any other mode returns 0 without searching. These three
            // modes call index.ToString(), so a null key throws NullReferenceException.
            if (lAccess == DataLayerAccessEnum.dlaPkExistsPkContainsTest)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.dlaPkExistsPkPositionTest)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.dlaPkExistsPkFirstContainsTest)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            return 0;
        }
        #endregion DALBase Impelmentation part
        /// <summary>
        /// Field indexes 0 to 16 of the full column set, in the order of cmsColumnList and the
        /// insert parameters; GetDbColumnName, GetValue and SortQuickSort all take values of this
        /// enum.
        /// </summary>
        public enum AppDropBoxLogClassEnum
        {
            eNotDefined = -1,
            eSUID_AppDropBoxLogClass = 0,
            eName_AppDropBoxLogClass = 1,
            eDescription_AppDropBoxLogClass = 2,
            ePARENTSUID_AppDropBoxLogClass = 3,
            eREVISIONSUID_AppDropBoxLogClass = 4,
            eSOFTWARESUID_AppDropBoxLogClass = 5,
            eVARIANTSUID_AppDropBoxLogClass = 6,
            eFILESUID_AppDropBoxLogClass = 7,
            eISDELETED_AppDropBoxLogClass = 8,
            eDATATAG_AppDropBoxLogClass = 9,
            eFLAGS_AppDropBoxLogClass = 10,
            eUSERCODE_AppDropBoxLogClass = 11,
            eUSERDATE_AppDropBoxLogClass = 12,
            eUSERSERVER_AppDropBoxLogClass = 13,
            eCREATECODE_AppDropBoxLogClass = 14,
            eCREATEDATE_AppDropBoxLogClass = 15,
            eCREATESERVER_AppDropBoxLogClass = 16,
        }

        /// <summary>
        /// Fifteen read-side indexes. USERSERVER and CREATESERVER have no member here, so from
        /// CREATECODE on the numbers differ from AppDropBoxLogClassEnum: CREATECODE is 13 here but
        /// 14 there. Casting between the two enums matches fields only up to USERDATE at 12.
        /// </summary>
        public enum AppDropBoxLogReadClassEnum
        {
            eNotDefined = -1,
            eSUID_AppDropBoxLogClass = 0,
            eName_AppDropBoxLogClass = 1,
            eDescription_AppDropBoxLogClass = 2,
            ePARENTSUID_AppDropBoxLogClass = 3,
            eREVISIONSUID_AppDropBoxLogClass = 4,
            eSOFTWARESUID_AppDropBoxLogClass = 5,
            eVARIANTSUID_AppDropBoxLogClass = 6,
            eFILESUID_AppDropBoxLogClass = 7,
            eISDELETED_AppDropBoxLogClass = 8,
            eDATATAG_AppDropBoxLogClass = 9,
            eFLAGS_AppDropBoxLogClass = 10,
            eUSERCODE_AppDropBoxLogClass = 11,
            eUSERDATE_AppDropBoxLogClass = 12,
            eCREATECODE_AppDropBoxLogClass = 13,
            eCREATEDATE_AppDropBoxLogClass = 14,
        }

        /// <summary>The FILE_VERSION member variable is used to identify the version of the data stored in serialized storage.</summary>
        public const Int64 FILE_VERSION = 636355504447974412L;

        /// <summary>
        /// Select list with every column prefixed by the alias t, returned by GetProperties for
        /// dplESelectStatement, so the statement using it must name the table as t.
        /// </summary>
        private const string cmsColumnList = @"t.SUID,t.Name,t.Description,t.PARENTSUID,t.REVISIONSUID,t.SOFTWARESUID,t.VARIANTSUID,t.FILESUID,t.ISDELETED,t.DATATAG,t.FLAGS,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        /// <summary>
        /// Returned by GetProperties for dplEValueCount; the constant below is returned for
        /// dplEReadCount.
        /// </summary>
        private const int cmlColumnDBTableCount = 15;
        private const int cmlColumnDBReadCount = 15;

        #region Implementation DALBase - Storing data

        /// <summary>
        /// Strips every optional column from the four static column-name arrays with Except, which
        /// keeps the remaining names in their original order but also drops duplicate names. The
        /// arrays are reassigned one after another, so an exception part way leaves the earlier
        /// ones already shortened, and the exception is only logged as a warning.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                //Try to make it all compatible - if not log it
                AppDropBoxLogItemBase.ColumnNames = AppDropBoxLogItemBase.ColumnNames.Except(AppDropBoxLogItemBase.OptionalColumnNames).ToArray();
                AppDropBoxLogItemBase.ReadColumnNames = AppDropBoxLogItemBase.ReadColumnNames.Except(AppDropBoxLogItemBase.OptionalColumnNames).ToArray();
                AppDropBoxLogItemBase.UpdateColumnNames = AppDropBoxLogItemBase.UpdateColumnNames.Except(AppDropBoxLogItemBase.OptionalColumnNames).ToArray();
                AppDropBoxLogItemBase.InsertColumnNames = AppDropBoxLogItemBase.InsertColumnNames.Except(AppDropBoxLogItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }

        #endregion Implementation DALBase - Storing data

        /// <summary>
        /// Reads with an empty clause string and the given read option, and returns whatever
        /// ReadInternal returns.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.dreEDefault)
        {
            return ReadInternal(String.Empty, readOption);
        }

        /// <summary>
        /// Forwards the count option to GetCount; by default it counts the item container.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.dceEItemContainerCount)
        {
            return GetCount(countOption);
        }

        /// <summary>
        /// Scans linearly without any sorted index. FindIndex starts at position 1 and returns the
        /// first item whose Name equals NameValue by case-sensitive ordinal comparison. A miss
        /// becomes 0, which can never be a real match because the scan begins at 1. An empty
        /// cItems, whose count the start index exceeds, is not searched.
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
            int returnValue = 0;
            returnValue = cItems.Count > 0 ? cItems.FindIndex(1, delegate (tt itm) { return itm.Name == NameValue; }) : -1;
            if (returnValue < 0)
                returnValue = 0;
            return returnValue;
        }

    }
}
