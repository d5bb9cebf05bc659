/*
 * Maps the APP_LOV_NODEICON table onto in-memory items of type tt, which are held in the inherited
 * cItems list from position 1 onward. The constructor registers the table in the shared
 * IgnoreOptionalColumns dictionary. Writes declare parameters in AddParametersToInsertCommand or
 * AddParametersToUpdateCommand, and ApplyValuesToCommand then fills them from an item plus fresh
 * audit stamps. SUID lookups go through ExistsArrayIndexedField_PKAccess, which rebuilds the
 * shared IndexPk.StringIndexPK list with SortQuickSortSUID when needed and then searches it with
 * IndexedFindSortedString. The positions returned by these lookups, and by IndexFindSortedName,
 * are indexes into cItems, with 0 meaning not found.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Linq;
    using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;
    using SELRIREN.CRETA.Utils.Enums;
    using SELRIREN.CRETA.Utils.CommonUtils;
    using SELRIREN.CRETA.Database.DbEnums;
    using SELRIREN.CRETA.Database.DbEntity;
    using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
    using static SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer;

    /// <summary>
    /// The generic tt must derive from AppLovNodeIconItemBase and have a parameterless constructor,
    /// and ApplyValuesToCommand and SortQuickSortSUID cast items back to that base type.
    /// </summary>
    [TableName("APP_LOV_NODEICON", 1)]
    public class AppLovNodeIconBase<tt> : DALBase<tt>, IDisposable where tt : AppLovNodeIconItemBase, new()
    {
        public const long FILE_VERSION = 636355504468404412L;
        /// <summary>
        /// Columns carry the alias t, in the same order as AppLovNodeIconClassEnum, and
        /// GetProperties hands this text out for eColumnList.
        /// </summary>
        private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.ISICON,t.ISPICTURE,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        private const int cmlColumnDBTableCount = 12;
        private const int cmlColumnDBReadCount = 12;
        private AppLovNodeIconClassEnum lastFilterField;

        /// <summary>
        /// Members count from 0 after eNotDefined = -1, so each value equals the column's position
        /// in cmsColumnList, and GetValue and GetDbColumnName cast to and from int on that basis;
        /// inserting a member shifts every later index.
        /// </summary>
        public enum AppLovNodeIconClassEnum { eNotDefined = -1, eDATATAG_AppLovNodeIconClass, eDESCRIPTION_AppLovNodeIconClass, eFLAGS_AppLovNodeIconClass, eISDELETED_AppLovNodeIconClass, eISICON_AppLovNodeIconClass, eISPICTURE_AppLovNodeIconClass, eNAME_AppLovNodeIconClass, eSUID_AppLovNodeIconClass, eCREATECODE_AppLovNodeIconClass, eCREATEDATE_AppLovNodeIconClass, eCREATESERVER_AppLovNodeIconClass, eUSERCODE_AppLovNodeIconClass, eUSERDATE_AppLovNodeIconClass, eUSERSERVER_AppLovNodeIconClass };
        /// <summary>
        /// Holds the 12 readable columns, leaving out CREATESERVER and USERSERVER, which matches
        /// cmlColumnDBReadCount.
        /// </summary>
        public enum AppLovNodeIconReadClassEnum { eNotDefined = -1, eDATATAG_AppLovNodeIconClass, eDESCRIPTION_AppLovNodeIconClass, eFLAGS_AppLovNodeIconClass, eISDELETED_AppLovNodeIconClass, eISICON_AppLovNodeIconClass, eISPICTURE_AppLovNodeIconClass, eNAME_AppLovNodeIconClass, eSUID_AppLovNodeIconClass, eCREATECODE_AppLovNodeIconClass, eCREATEDATE_AppLovNodeIconClass, eUSERCODE_AppLovNodeIconClass, eUSERDATE_AppLovNodeIconClass };

        /// <summary>
        /// Returns the item class's static array, so it reflects any trimming that UpdateColumns
        /// has done.
        /// </summary>
        internal static string[] ColumnsOfItemClass { get { return AppLovNodeIconItemBase.ColumnNames; } }

        #region fields and properties



        #endregion

        #region construction and destruction

        public AppLovNodeIconBase() : base()
        {
            // Only adds the entry when it is missing, so a value already stored for this table by
            // other code is not reset to false when another instance is created.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_NODEICON"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_NODEICON"] = false;
        }



        #endregion

        #region public methods

        /// <summary>
        /// Answers four keys locally, returning an empty string for eItemFilter, and passes every
        /// other key, eIsFiltered among them, to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.eColumnList: return cmsColumnList;
                case DataLayerPropertiesEnum.eColumnDbTableCount: return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eColumnDbReadCount: return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eItemFilter: return "";
                default: return GetPropertiesBase(index);
            }


        }

        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eCurrentValue, string additionalClause = "", object defaultValue = null)
        {
            // The int is cast without a range check, so a value outside the enum is passed on
            // unchanged.
            return GetValue((AppLovNodeIconClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppLovNodeIconClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eCurrentValue, string additionalClause = "", object defaultValue = null)
        {
            // Database options forward the field as an int together with the clause. The two
            // collection options ignore the field and the clause and pass only defaultValue, and
            // any other option returns null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eMinValue:
                case DataLayerGetValueEnum.eMaxValue:
                case DataLayerGetValueEnum.eCurrentValue:
                case DataLayerGetValueEnum.eDistinctValue:
                case DataLayerGetValueEnum.eValueByClause:
                case DataLayerGetValueEnum.eSumValue:
                case DataLayerGetValueEnum.eItemsCollectionByField:
                case DataLayerGetValueEnum.eItemsCollectionByPk:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.eItemsCollection:
                case DataLayerGetValueEnum.eItemsHashSet:
                    return GetValueClassMod(defaultValue);
            }
            return null;
        }


        /// <summary>
        /// Forwards to the inherited GetItem, using automatic access unless a mode is given.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eAccessAutomatic] { get { return GetItem(vIndex, lAccess); } }

        #region main Sort procedures

        public int SortQuickSort(object resultArray, AppLovNodeIconClassEnum fieldIndex)
        {
            // Only a null argument sorts, and it does so on the inherited mv list by reference;
            // any non-null object returns 0 and nothing is sorted.
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);
            else
                return 0;
        }

        public int SortQuickSort(ref List<int> resultArray, AppLovNodeIconClassEnum fieldIndex)
        {
            // SUID is the only sortable field, and every other field returns 0 without touching
            // the index.
            switch (fieldIndex)
            {
                case AppLovNodeIconClassEnum.eSUID_AppLovNodeIconClass: return SortQuickSortSUID(ref resultArray);

                default:
                    break;
            }
            return 0;
        }
        #endregion

        #region single sort procedures

        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Clearing first and rebuilding from scratch keeps entries for items removed since the
            // last build out of the index.
            IndexPk.StringIndexPK.Clear();

            // overwrite cItems structure indexing
            for (int k = 1; k < cItems.Count; k++)
            {
                // Each entry pairs the item's SUID with its position k, so a hit in the index
                // leads straight back to the item in cItems.
                IndexPk.StringIndexPK.Add(new ItemTypeString((cItems[k] as AppLovNodeIconItemBase).SUID, k));
            }

            IndexPk.StringIndexPK.Sort(ComparerForSort);

            if (resultArray != null)
            {
                // Replaces the caller's list with a new one produced through GetIndexForSort from
                // each sorted entry, so a list passed by ref, mv included, is swapped rather than
                // filled in place.
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }

            // With no result list, the count is that of the rebuilt index, which is cItems.Count -
            // 1.
            return IndexPk.StringIndexPK.Count;
        }



        #endregion single sort


        #endregion



        #region abstract members from MCSDDataAccesLayer

        /// <summary>
        /// Declares all 14 columns in the order of cmsColumnList. The dates are Double, FLAGS and
        /// ISDELETED are Int32, and ISICON and ISPICTURE are Boolean.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            AddParameterToStatement(command, "P_DATATAG", DbType.String);
            AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            AddParameterToStatement(command, "P_ISICON", DbType.Boolean);
            AddParameterToStatement(command, "P_ISPICTURE", DbType.Boolean);
            AddParameterToStatement(command, "P_NAME", DbType.String);
            AddParameterToStatement(command, "P_SUID", DbType.String);
            AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            AddParameterToStatement(command, "P_USERCODE", DbType.String);
            AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            AddParameterToStatement(command, "P_USERSERVER", DbType.String);

        }

        /// <summary>
        /// Leaves out the three CREATE parameters and places P_SUID last, after the changeable
        /// columns.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            AddParameterToStatement(command, "P_DATATAG", DbType.String);
            AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            AddParameterToStatement(command, "P_ISICON", DbType.Boolean);
            AddParameterToStatement(command, "P_ISPICTURE", DbType.Boolean);
            AddParameterToStatement(command, "P_NAME", DbType.String);
            AddParameterToStatement(command, "P_USERCODE", DbType.String);
            AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// Sets values by name for all 14 parameters. The CREATE and USER audit values come from
        /// DAL_GetUserCode, DAL_GetUserDateAsDouble and DAL_GetUserServer, not from the entity.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {


            AppLovNodeIconItemBase oitem = entity as AppLovNodeIconItemBase;
            SetParameterValue(command, "P_DATATAG", oitem.DATATAG);
            SetParameterValue(command, "P_DESCRIPTION", oitem.DESCRIPTION);
            // FLAGSInt supplies the integer form that matches the Int32 type declared for P_FLAGS.
            SetParameterValue(command, "P_FLAGS", oitem.FLAGSInt);
            SetParameterValue(command, "P_ISDELETED", oitem.ISDELETED);
            SetParameterValue(command, "P_ISICON", oitem.ISICON);
            SetParameterValue(command, "P_ISPICTURE", oitem.ISPICTURE);
            SetParameterValue(command, "P_NAME", oitem.Name);
            SetParameterValue(command, "P_SUID", oitem.SUID);
            SetParameterValue(command, "P_CREATECODE", DAL_GetUserCode());
            SetParameterValue(command, "P_CREATEDATE", DAL_GetUserDateAsDouble());
            SetParameterValue(command, "P_CREATESERVER", DAL_GetUserServer(DataSource));
            SetParameterValue(command, "P_USERCODE", DAL_GetUserCode());
            // The new user date is also written back into the item, so after the write the
            // in-memory USERDATE matches the value sent to the database.
            SetParameterValue(command, "P_USERDATE", oitem.USERDATE = DAL_GetUserDateAsDouble());
            SetParameterValue(command, "P_USERSERVER", DAL_GetUserServer(DataSource));
        }


        #endregion


        #region local overrides

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // Registers the parent before the item is added, so it already refers to this
            // collection when it enters storage.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// returns column name from implementation class to load on demand
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <value></value>
        /// <returns></returns>
        /// <remarks>Used for foreign key loads</remarks>
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Returns the bare column name without the t alias. Any unmatched value, eNotDefined
            // (-1) included, yields "1".
            switch ((AppLovNodeIconClassEnum)fieldIndex)
            {
                case AppLovNodeIconClassEnum.eDATATAG_AppLovNodeIconClass: return "DATATAG";
                case AppLovNodeIconClassEnum.eDESCRIPTION_AppLovNodeIconClass: return "DESCRIPTION";
                case AppLovNodeIconClassEnum.eFLAGS_AppLovNodeIconClass: return "FLAGS";
                case AppLovNodeIconClassEnum.eISDELETED_AppLovNodeIconClass: return "ISDELETED";
                case AppLovNodeIconClassEnum.eISICON_AppLovNodeIconClass: return "ISICON";
                case AppLovNodeIconClassEnum.eISPICTURE_AppLovNodeIconClass: return "ISPICTURE";
                case AppLovNodeIconClassEnum.eNAME_AppLovNodeIconClass: return "NAME";
                case AppLovNodeIconClassEnum.eSUID_AppLovNodeIconClass: return "SUID";
                case AppLovNodeIconClassEnum.eCREATECODE_AppLovNodeIconClass: return "CREATECODE";
                case AppLovNodeIconClassEnum.eCREATEDATE_AppLovNodeIconClass: return "CREATEDATE";
                case AppLovNodeIconClassEnum.eCREATESERVER_AppLovNodeIconClass: return "CREATESERVER";
                case AppLovNodeIconClassEnum.eUSERCODE_AppLovNodeIconClass: return "USERCODE";
                case AppLovNodeIconClassEnum.eUSERDATE_AppLovNodeIconClass: return "USERDATE";
                case AppLovNodeIconClassEnum.eUSERSERVER_AppLovNodeIconClass: return "USERSERVER";


                default:
                    return "1";
            }
        }



        #endregion



        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // Rebuilds the SUID index in three cases: the index is empty while items exist, the
            // collection is not filtered (any TriState other than True, so it rebuilds on every
            // call), or it is filtered but the index size differs from GetCount().
            if ((IndexPk.StringIndexPK.Count == 0) && (cItems.Count > 0)) SortQuickSort(null, AppLovNodeIconClassEnum.eSUID_AppLovNodeIconClass);
            else if ((TriState)(GetProperties(DataLayerPropertiesEnum.eIsFiltered)) != TriState.True) SortQuickSort(null, AppLovNodeIconClassEnum.eSUID_AppLovNodeIconClass);
            else if (IndexPk.StringIndexPK.Count != GetCount()) {
                SortQuickSort(null, AppLovNodeIconClassEnum.eSUID_AppLovNodeIconClass);
            }
            // The access mode chooses only the TriState passed to IndexedFindSortedString, and any
            // other mode returns 0.
            if (lAccess == DataLayerAccessEnum.eAccessSUID) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eAccessMethodSpecific) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.eAccessNotIndexed) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

            return 0;
        }

        #region static DatabaseLayer properties access

        private static void UpdateColumns()
        {
            try
            {
                // Except also drops duplicate names, because LINQ Except yields distinct elements.
                // These static arrays are shared by every instance, and calling this again changes
                // nothing once the optional names are gone.
                AppLovNodeIconItemBase.ColumnNames = AppLovNodeIconItemBase.ColumnNames.Except(AppLovNodeIconItemBase.OptionalColumnNames).ToArray();
                AppLovNodeIconItemBase.ReadColumnNames = AppLovNodeIconItemBase.ReadColumnNames.Except(AppLovNodeIconItemBase.OptionalColumnNames).ToArray();
                AppLovNodeIconItemBase.UpdateColumnNames = AppLovNodeIconItemBase.UpdateColumnNames.Except(AppLovNodeIconItemBase.OptionalColumnNames).ToArray();
                AppLovNodeIconItemBase.InsertColumnNames = AppLovNodeIconItemBase.InsertColumnNames.Except(AppLovNodeIconItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // On failure the warning is logged, and arrays already reassigned keep their new
                // contents while the rest stay unchanged.
                Log.Warn(ex);
            }
        }

        #endregion

        #region new custom methods
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eReadWithOutIndexing)
        {
            // Reads with an empty clause through ReadInternal. By default the read is done without
            // building an index, so SUID lookups rebuild it later.
            return ReadInternal( string.Empty, readOption);

        }

        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountSql)
        {
            // Defaults to an SQL count, not a count of the loaded items.
            return GetCount(countOption);
        }

        /// <summary>
        /// use this sub instead of find to find 1 item without indexing 
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public int IndexFindSortedName(string NameValue)
        {
            int i = 0;
            // Starts at position 1 and takes the first item whose Name is an exact, case-sensitive
            // match. An empty cItems, whose Count the start index would exceed, is not searched.
            i = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            // Because slot 0 is never searched, 0 can stand for "not found" without clashing with
            // a real match.
            if (i < 0) i = 0;
            return i;
        }



        #endregion

        #region i disposable support
        void IDisposable.Dispose()
        {
            // The explicit IDisposable member forwards to the class's own Dispose, so both ways of
            // disposing run the same cleanup.
            Dispose();
        }

        #endregion

    }
}
