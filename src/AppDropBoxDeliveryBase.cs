/*
 * Maps rows of the APP_DROPBOXDELIVERY table to item objects of type tt through the generic
 * DALBase, and keeps them in the inherited cItems list. Column metadata is served through
 * GetProperties, single values are routed either to a database read or to a class-level helper,
 * and insert and update commands get typed parameters whose values come from the entity plus fresh
 * user, date and server stamps. Primary-key lookups search IndexPk.StringIndexPK, a sorted string
 * index rebuilt from cItems, while name lookups scan cItems linearly. Both searches start at
 * position 1 and use 0 to mean not found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRIREN.CRETA.Security.Utils;
using System.Data.Common;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using log4net;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary> 
    /// File Version: 636577545677851961 
    /// </summary> 
    [TableName("APP_DROPBOXDELIVERY", 3)]
    public class AppDropBoxDeliveryBase<tt> : DALBase<tt>, IDisposable where tt : AppDropBoxDeliveryItemBase, new()
    {
        public const long FILE_VERSION = 636577545677851961L;
        /// <summary>
        /// Names 15 columns, each with the table alias t, so any query built from this list must
        /// alias the table as t; GetProperties returns it unchanged for vColumnListLimit.
        /// </summary>
        const string cmsColumnList = "t.SUID,t.Name,t.Description,t.DropBoxSUID,t.OwnerSUID,t.ISDELETED,t.DATATAG,t.FLAGS,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.ImportPriority";
        /// <summary>
        /// Reported by GetProperties for iColumnCount.
        /// </summary>
        const int cmlColumnDBTableCount = 13;
        /// <summary>
        /// Reported by GetProperties for iColumnDBReadCount.
        /// </summary>
        const int cmlColumnDBReadCount = 13;
        #region Datafields
        AppDropBoxDeliveryClassEnum lastFilterField;
        #endregion

        /// <summary>
        /// Reads the item class's static ColumnNames on every access, so it reflects any
        /// reassignment made by UpdateColumns.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppDropBoxDeliveryItemBase.ColumnNames;
        #region Constructor

        public AppDropBoxDeliveryBase()
            : base()
        {
            // The entry is written only when the key is absent, so a value already stored in the
            // shared dictionary (for example true) survives the creation of further instances.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_DROPBOXDELIVERY")) MDataAccesLayer.IgnoreOptionalColumns["APP_DROPBOXDELIVERY"] = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Answers the table-specific keys from the constants above and hands every other key to
        /// GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.vColumnListLimit:
                    // returns a list of all available Columns seperated by ",".
                    return cmsColumnList;
                case DataLayerPropertiesEnum.iColumnCount:
                    // returns how many columns are there to use / are definied
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.iColumnDBReadCount:
                    return cmlColumnDBReadCount;
                // An empty string means queries for this table use no join.
                case DataLayerPropertiesEnum.JoinClause:
                    return "";
                default:
                    return base.GetPropertiesBase(index);
            }

        }
        #endregion

        #region GetValue
        /// <summary>
        /// returns a single value from the database. 
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <param name="ValueOption"></param>
        /// <param name="AdditionalClause"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.aMethodCallTimesOut, string additionalClause = "", object defaultValue = null)
        {
            // The int is cast to the enum without a range check, and the enum overload casts it
            // back to int before reading, so any integer passes through unchanged.
            return GetValue((AppDropBoxDeliveryClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// returns a single value from the database. 
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <param name="ValueOption"></param>
        /// <param name="AdditionalClause"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public object GetValue(AppDropBoxDeliveryClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.aMethodCallTimesOut, string additionalClause = "", object defaultValue = null)
        {
            // Eight options read the field from the database with the caller's clause and default.
            // aSum and aFirst go to GetValueClassMod with only the default value, and any other
            // option yields null, not defaultValue.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.aWhereClause:
                case DataLayerGetValueEnum.aIndexOrder:
                case DataLayerGetValueEnum.aFieldNoOrder:
                case DataLayerGetValueEnum.aMethodCallTimesOut:
                case DataLayerGetValueEnum.aNONE:
                case DataLayerGetValueEnum.aMax:
                case DataLayerGetValueEnum.aDefinedWhereClause:
                case DataLayerGetValueEnum.aMin:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.aSum:
                case DataLayerGetValueEnum.aFirst:
                    // The field index and additionalClause are not passed on for these two
                    // options.
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }
        }
        #endregion

        #region CModels [] - access by index only

        /// <summary>
        /// Accessor for Array, with by PrimaryKey
        /// </summary>
        /// <param name="vIndex"></param>
        /// <param name="lAccess"></param>
        /// <returns></returns>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.accByIndex] { get { return GetItem(vIndex, lAccess); } }
        #endregion

        #region Get Items and additional Interface-Functions to access them

        /// <summary>
        /// Only a null argument triggers work: it sorts into the inherited list mv by reference. A
        /// non-null argument returns 0 and leaves the index as it was.
        /// </summary>
        public int SortQuickSort(object resultArray, AppDropBoxDeliveryClassEnum fieldIndex)
        {
            if (resultArray == null)
                return (SortQuickSort(ref mv, fieldIndex));
            else
                return 0;
        }

        public int SortQuickSort(ref List<int> resultArray, AppDropBoxDeliveryClassEnum fieldIndex)
        {
            // Only SUID has a sort; every other field returns 0 without touching the index.
            switch (fieldIndex)
            {
                case AppDropBoxDeliveryClassEnum.eSUID_AppDropBoxDeliveryClass:
                    return SortQuickSortSUID(ref resultArray);
           }
            return 0;
        }
        
        /// <summary>
        /// SortQuickSort a dictionary based index by SUID of the element.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Clearing first means the index is rebuilt from scratch, so entries for items that
            // were removed from cItems cannot linger.
            IndexPk.StringIndexPK.Clear();
            // Starts at position 1, so cItems[0] is never indexed; each entry stores the item's
            // position in cItems. For example, a list of 4 slots gives 3 index entries, for
            // positions 1 to 3.
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            // Sorting with ComparerForSort puts the entries in the order that
            // IndexedFindSortedString searches.
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                // Replaces the caller's list with the cItems positions in sorted key order and
                // returns how many there are.
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            else
            {
                // With no result list, the index is still rebuilt; only its size is returned.
                return IndexPk.StringIndexPK.Count;
            }
        }


        #endregion

        #region Command Statements ................................................... ToString

        /// <summary>
        /// Binds all 15 columns, including the three CREATE stamps that set the record's creation
        /// data.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DropBoxSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ImportPriority", System.Data.DbType.Int32);
        }

        /// <summary>
        /// Leaves out the CREATE parameters so an update keeps the stored creation stamps, and adds
        /// SUID last. If the provider binds by position, this order must match the placeholders of
        /// the update statement.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DropBoxSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ImportPriority", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
        }

        /// <summary>
        /// Serves both insert and update commands, so it also sets the three CREATE parameters that
        /// only AddParametersToInsertCommand adds.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_DropBoxSUID", entity.DropBoxSUID);
            MDataAccesLayer.SetParameterValue(command, "P_OwnerSUID", entity.OwnerSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            // FLAGSInt is used so that the value matches the Int32 type the FLAGS parameter was
            // declared with.
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            // The user code comes from the data access layer, not from the entity, so whatever the
            // entity holds in USERCODE is not written.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment stores the new time stamp on the entity and passes the same value to
            // the command, so the in-memory item matches the saved USERDATE.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
            // The creation stamps are computed afresh on every call rather than taken from the
            // entity. On insert they describe the current user and server.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            // This is a second, separate call for the date, so CREATEDATE may differ slightly from
            // USERDATE. The entity's own CREATEDATE is not updated.
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_ImportPriority", entity.ImportPriority);
        }
        #endregion

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The parent is registered before the item is stored, so the item is already linked to
            // this list when it becomes visible in the results.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        #region Mapping ................................................... ColumnTranslation


        /// <summary>
        /// Translates a field index, in the order of AppDropBoxDeliveryClassEnum, into the bare
        /// column name without the t alias.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppDropBoxDeliveryClassEnum)fieldIndex)
            {
                case AppDropBoxDeliveryClassEnum.eSUID_AppDropBoxDeliveryClass:
                    return "SUID";
                case AppDropBoxDeliveryClassEnum.eName_AppDropBoxDeliveryClass:
                    return "Name";
                case AppDropBoxDeliveryClassEnum.eDescription_AppDropBoxDeliveryClass:
                    return "Description";
                case AppDropBoxDeliveryClassEnum.eDropBoxSUID_AppDropBoxDeliveryClass:
                    return "DropBoxSUID";
                case AppDropBoxDeliveryClassEnum.eOwnerSUID_AppDropBoxDeliveryClass:
                    return "OwnerSUID";
                case AppDropBoxDeliveryClassEnum.eISDELETED_AppDropBoxDeliveryClass:
                    return "ISDELETED";
                case AppDropBoxDeliveryClassEnum.eDATATAG_AppDropBoxDeliveryClass:
                    return "DATATAG";
                case AppDropBoxDeliveryClassEnum.eFLAGS_AppDropBoxDeliveryClass:
                    return "FLAGS";
                case AppDropBoxDeliveryClassEnum.eUSERCODE_AppDropBoxDeliveryClass:
                    return "USERCODE";
                case AppDropBoxDeliveryClassEnum.eUSERDATE_AppDropBoxDeliveryClass:
                    return "USERDATE";
                case AppDropBoxDeliveryClassEnum.eUSERSERVER_AppDropBoxDeliveryClass:
                    return "USERSERVER";
                case AppDropBoxDeliveryClassEnum.eCREATECODE_AppDropBoxDeliveryClass:
                    return "CREATECODE";
                case AppDropBoxDeliveryClassEnum.eCREATEDATE_AppDropBoxDeliveryClass:
                    return "CREATEDATE";
                case AppDropBoxDeliveryClassEnum.eCREATESERVER_AppDropBoxDeliveryClass:
                    return "CREATESERVER";
                case AppDropBoxDeliveryClassEnum.eImportPriority_AppDropBoxDeliveryClass:
                    return "ImportPriority";
                // Any other index, including eNotDefined, yields the literal 1 instead of a column
                // name.
                default:
                    return "1";
            }
        }
        #endregion

        #region IndexFind

        /// <summary>
        /// returns the index of the object with the provided primary key
        /// </summary>
        /// <param name="index"></param>
        /// <param name="lAccess"></param>
        /// <returns></returns>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // Apart from the case of an empty index over a non-empty cItems, the index is reused
            // only when ExitRequired reads True and its count equals GetCount(). Every other case
            // rebuilds it first.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppDropBoxDeliveryClassEnum.eSUID_AppDropBoxDeliveryClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.ExitRequired) != TriState.True)
                SortQuickSort(null, AppDropBoxDeliveryClassEnum.eSUID_AppDropBoxDeliveryClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppDropBoxDeliveryClassEnum.eSUID_AppDropBoxDeliveryClass);
            }

            // Each access mode chooses the TriState passed to IndexedFindSortedString. Any other
            // mode returns 0, the same value used for not found. The key is compared as a string,
            // so a null index throws NullReferenceException at ToString.
            if (lAccess == DataLayerAccessEnum.accByIndex)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.accByIndexForeward)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.accByIndexContains)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            else
                return 0;
        }

        #endregion



        /// <summary>
        /// Removes the optional column names from the four static name arrays of the item class.
        /// Because the arrays are static, the change applies to every instance.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                // LINQ Except also drops duplicate names and keeps the first-seen order of the
                // remaining ones.
                AppDropBoxDeliveryItemBase.ColumnNames = AppDropBoxDeliveryItemBase.ColumnNames.Except(AppDropBoxDeliveryItemBase.OptionalColumnNames).ToArray();
                AppDropBoxDeliveryItemBase.ReadColumnNames = AppDropBoxDeliveryItemBase.ReadColumnNames.Except(AppDropBoxDeliveryItemBase.OptionalColumnNames).ToArray();
                AppDropBoxDeliveryItemBase.UpdateColumnNames = AppDropBoxDeliveryItemBase.UpdateColumnNames.Except(AppDropBoxDeliveryItemBase.OptionalColumnNames).ToArray();
                AppDropBoxDeliveryItemBase.InsertColumnNames = AppDropBoxDeliveryItemBase.InsertColumnNames.Except(AppDropBoxDeliveryItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e)
            {
                // An exception midway leaves the arrays already reassigned in their new state; the
                // error is only logged as a warning.
                DALBaseItemAccessors<tt>.Log.Warn(e);
            }
        }


        /// <summary>
        /// Read all AppDropBoxDelivery from the database. - New Milestone 2.0 Version
        /// </summary>
        /// <param name="recordCount"></param>
        /// <param name="ReadOption"></param>
        /// <returns></returns>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.ArrayByPK)
        {
            // recordCount is not used; the read runs with an empty clause and the chosen read
            // option.
            return ReadInternal(string.Empty, readOption);
        }

        /// <summary>
        /// Returns an Int32 - the CountFunction of AppDropBoxDeliveryes.
        /// </summary>
        /// <param name="CountOption"></param>
        /// <returns></returns>
        internal Int32 CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.CountIsMassList)
        {
            // Passes the count option straight to the base implementation.
            return base.GetCount(countOption);
        }

        #region NAME finder

        /// <summary>
        /// Returns the cItems position of the first item whose Name equals NameValue exactly,
        /// comparing ordinally and case-sensitively, or 0 when none does.
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
            int index = 0;

            // Searching from 1 skips slot 0, matching the primary-key index. An empty cItems is
            // not searched, because the start index 1 would then exceed its Count.
            index = cItems.Count > 0 ? cItems.FindIndex(1, (itm) => itm.Name == NameValue) : -1;
            // FindIndex returns -1 on no match, which becomes 0. For example, with "a" at 1 and
            // "b" at 2, the name "b" gives 2 and the name "x" gives 0.
            if (index < 0) index = 0;
            return index;
        }
        #endregion

        /// <summary>
        /// The explicit interface member forwards to the class's public Dispose method.
        /// </summary>
        void IDisposable.Dispose() => Dispose();

        /// <summary>
        /// Field indices 0 to 14 follow the same order as cmsColumnList and the insert parameters.
        /// GetValue and GetDbColumnName cast plain integers to this type.
        /// </summary>
        public enum AppDropBoxDeliveryClassEnum : int
        {
            eNotDefined = -1,
            eSUID_AppDropBoxDeliveryClass = 0,
            eName_AppDropBoxDeliveryClass = 1,
            eDescription_AppDropBoxDeliveryClass = 2,
            eDropBoxSUID_AppDropBoxDeliveryClass = 3,
            eOwnerSUID_AppDropBoxDeliveryClass = 4,
            eISDELETED_AppDropBoxDeliveryClass = 5,
            eDATATAG_AppDropBoxDeliveryClass = 6,
            eFLAGS_AppDropBoxDeliveryClass = 7,
            eUSERCODE_AppDropBoxDeliveryClass = 8,
            eUSERDATE_AppDropBoxDeliveryClass = 9,
            eUSERSERVER_AppDropBoxDeliveryClass = 10,
            eCREATECODE_AppDropBoxDeliveryClass = 11,
            eCREATEDATE_AppDropBoxDeliveryClass = 12,
            eCREATESERVER_AppDropBoxDeliveryClass = 13,
            eImportPriority_AppDropBoxDeliveryClass = 14,
        }

        /// <summary>
        /// Leaves out USERSERVER and CREATESERVER, so positions after USERDATE shift: CREATECODE is
        /// 10 here instead of 11, and ImportPriority is 12 instead of 14. That gives 13 positions,
        /// the value of cmlColumnDBReadCount.
        /// </summary>
        public enum AppDropBoxDeliveryReadClassEnum : int
        {
            eNotDefined = -1,
            eSUID_AppDropBoxDeliveryClass = 0,
            eName_AppDropBoxDeliveryClass = 1,
            eDescription_AppDropBoxDeliveryClass = 2,
            eDropBoxSUID_AppDropBoxDeliveryClass = 3,
            eOwnerSUID_AppDropBoxDeliveryClass = 4,
            eISDELETED_AppDropBoxDeliveryClass = 5,
            eDATATAG_AppDropBoxDeliveryClass = 6,
            eFLAGS_AppDropBoxDeliveryClass = 7,
            eUSERCODE_AppDropBoxDeliveryClass = 8,
            eUSERDATE_AppDropBoxDeliveryClass = 9,
            eCREATECODE_AppDropBoxDeliveryClass = 10,
            eCREATEDATE_AppDropBoxDeliveryClass = 11,
            eImportPriority_AppDropBoxDeliveryClass = 12,
        }
    }
}
