/*
 * Maps the APP_CUS_MAPPING table onto items of type tt, on top of the shared DALBase machinery and
 * the MDataAccesLayer helper. Each column has a position in AppCusMappingClassEnum, and that
 * position picks the column name, the value route and the sort key. Inserts and updates first get
 * parameters declared once, then filled per entity through ApplyValuesToCommand, which also stamps
 * creator and editor details from the current session. Single values come from the database or
 * from the in-memory item, depending on the value option. Key lookups go through
 * IndexPk.StringIndexPK, a sorted list of SUID and item position that is rebuilt before a search
 * whenever it looks stale.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
   /// <summary>
   /// SELRIREN.CRETA.Database.XDAL.DAL.AppCusMapping
   /// Class: AppCusMappingBase - DataAccessLayer.
   /// </summary>
   [TableName("APP_CUS_MAPPING", 2)]
   public class AppCusMappingBase<tt> : DALBase<tt>, IDisposable where tt:AppCusMappingItemBase,new()
    {
        public const Int64 FILE_VERSION = 636355504446914412;  // G+

        /// <summary>
        /// Field positions used by GetValue, GetDbColumnName and SortQuickSort; the order from
        /// CRETASUID to USERSERVER matches the order of cmsColumnList, and eNotDefined has no
        /// column.
        /// </summary>
        public enum AppCusMappingClassEnum
        {
            // ReSharper disable InconsistentNaming
            eNotDefined = -1,
            eCRETASUID_AppCusMappingClass = 0,
            eCUSTOMER_ID_AppCusMappingClass = 1,
            eDATATAG_AppCusMappingClass = 2,
            eFLAGS_AppCusMappingClass = 3,
            eISDELETED_AppCusMappingClass = 4,
            eNAME_AppCusMappingClass = 5,
            ePROJECTSUID_AppCusMappingClass = 6,
            eSUID_AppCusMappingClass = 7,
            eTABLEINDEX_AppCusMappingClass = 8,
            eCREATECODE_AppCusMappingClass = 9,
            eCREATEDATE_AppCusMappingClass = 10,
            eCREATESERVER_AppCusMappingClass = 11,
            eUSERCODE_AppCusMappingClass = 12,
            eUSERDATE_AppCusMappingClass = 13,
            eUSERSERVER_AppCusMappingClass = 14
            // ReSharper restore InconsistentNaming
        }

        /// <summary>
        /// Mirrors AppCusMappingClassEnum value for value, so a read position and a table position
        /// can be cast into each other.
        /// </summary>
        public enum AppCusMappingReadClassEnum
        {
            // ReSharper disable InconsistentNaming
            eNotDefined = -1,
            eCRETASUID_AppCusMappingClass = 0,
            eCUSTOMER_ID_AppCusMappingClass = 1,
            eDATATAG_AppCusMappingClass = 2,
            eFLAGS_AppCusMappingClass = 3,
            eISDELETED_AppCusMappingClass = 4,
            eNAME_AppCusMappingClass = 5,
            ePROJECTSUID_AppCusMappingClass = 6,
            eSUID_AppCusMappingClass = 7,
            eTABLEINDEX_AppCusMappingClass = 8,
            eCREATECODE_AppCusMappingClass = 9,
            eCREATEDATE_AppCusMappingClass = 10,
            eCREATESERVER_AppCusMappingClass = 11,
            eUSERCODE_AppCusMappingClass = 12,
            eUSERDATE_AppCusMappingClass = 13,
            eUSERSERVER_AppCusMappingClass = 14
            // ReSharper restore InconsistentNaming
        }

        // declarations of const values for allowing a statically link to their names
        private const string cmsColumnList = "t.CRETASUID,t.CUSTOMER_ID,t.DATATAG,t.FLAGS,t.ISDELETED,t.NAME,t.PROJECTSUID,t.SUID,t.TABLEINDEX,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        /// <summary>
        /// Returned by GetProperties for eColumnsCount.
        /// </summary>
        private const int cmlColumnDBTableCount = 11;
        /// <summary>
        /// Returned by GetProperties for eColumnsReadCount.
        /// </summary>
        private const int cmlColumnDBReadCount = 11;

        private AppCusMappingClassEnum lastFilterField;

        /// <summary>
        /// Reads the static ColumnNames of the item class at each access, so it reflects any
        /// trimming done by UpdateColumns.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppCusMappingItemBase.ColumnNames;

        // default constructor
        public AppCusMappingBase()
        {
            // Adds the table with false only when it has no entry yet, so a value set earlier for
            // APP_CUS_MAPPING survives the creation of new instances.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_CUS_MAPPING"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_CUS_MAPPING"] = false;
        }

        /// <summary>
        /// used for first read only
        /// for next read it's better to use the SQL with the item index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // The four table-specific properties are answered from the constants here; every other
            // property, including eSortedPkAccess, is answered by GetPropertiesBase.
            switch (index)
            {
                case DataLayerPropertiesEnum.eColumnList:
                    return cmsColumnList;

                case DataLayerPropertiesEnum.eColumnsCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eColumnsReadCount:
                    return cmlColumnDBReadCount;
#pragma warning disable 618
                // Warning 618 is the obsolete-member warning, so eDataSort is marked obsolete;
                // this table returns an empty sort string for it.
                case DataLayerPropertiesEnum.eDataSort:
#pragma warning restore 618
                    return "";
            }

            return GetPropertiesBase(index);
        }

        /// <summary>
        /// Get a value of field property or item identifier
        /// </summary>
        /// <param name="fieldIndex">index of field spezified by <see cref="AppCusMappingClassEnum"/></param>
        /// <param name="valueOption">one of <see cref="DataLayerGetValueEnum"/></param>
        /// <param name="additionalClause">(optional) sql additional clause</param>
        /// <param name="defaultValue">(optional) default return value</param>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eSqlValueThanClass, string additionalClause = "", object defaultValue = null)
        {
            // The cast does no range check, so an int outside the enum reaches the database path
            // unchanged and GetDbColumnName maps it to the literal 1.
            return GetValue((AppCusMappingClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <inheritdoc cref="GetValue(int,SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum,string,object)"/>
        public async System.Threading.Tasks.Task<dd> GetValueAsync<dd>(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eSqlValueThanClass, string additionalClause = "", dd defaultValue= default(dd)) where dd:IConvertible
        {
            // Same cast as the synchronous overload, with the typed default passed through to the
            // enum-based async method.
            return await GetValueAsync((AppCusMappingClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// Get the value of field speficed by enumerator
        /// </summary>
        /// <param name="fieldIndex">Field Index value of <see cref="AppCusMappingClassEnum"/></param>
        /// <param name="valueOption">value option of <see cref="DataLayerGetValueEnum"/></param>
        /// <param name="additionalClause"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public object GetValue(AppCusMappingClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eSqlValueThanClass, string additionalClause = "", object defaultValue = null)

        {
            // The eight SQL options all go to the database lookup with the field position
            // converted back to int; the two class options read the in-memory value and ignore
            // fieldIndex; any other option yields null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eSqlValueThanClassAll:
                case DataLayerGetValueEnum.eSqlValueThanClassDefault:
                case DataLayerGetValueEnum.eSqlValueThanClass:
                case DataLayerGetValueEnum.eSqlDirect:
                case DataLayerGetValueEnum.eSqlDirectNoException:
                case DataLayerGetValueEnum.eSqlValueThanClassNoException:
                case DataLayerGetValueEnum.eSqlOnly:
                case DataLayerGetValueEnum.eSqlOnlyNoException:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.eClassValueModified:
                case DataLayerGetValueEnum.eClassValue:
                    // fieldIndex is not passed on, so the result does not depend on which field
                    // was asked for.
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }
        }

        /// <inheritdoc cref="GetValue(SELRIREN.CRETA.Database.XDAL.DAL.AppCusMappingBase{tt}.AppCusMappingClassEnum,SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum,string,object)"/>
        public async System.Threading.Tasks.Task<dd> GetValueAsync<dd>(AppCusMappingClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eSqlValueThanClass, string additionalClause = "", dd defaultValue = default(dd)) where dd:IConvertible
        {
            // The routing matches the synchronous GetValue, except that an unknown option yields
            // default(dd) instead of null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eSqlValueThanClassAll:
                case DataLayerGetValueEnum.eSqlValueThanClassDefault:
                case DataLayerGetValueEnum.eSqlValueThanClass:
                case DataLayerGetValueEnum.eSqlDirect:
                case DataLayerGetValueEnum.eSqlDirectNoException:
                case DataLayerGetValueEnum.eSqlValueThanClassNoException:
                case DataLayerGetValueEnum.eSqlOnly:
                case DataLayerGetValueEnum.eSqlOnlyNoException:
                    return await GetValueFromDataBaseAsync((int)fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.eClassValueModified:
                case DataLayerGetValueEnum.eClassValue:
                    // Convert.ChangeType throws InvalidCastException when the in-memory value is
                    // null and dd is a value type, or when the value cannot become dd.
                    return (dd)Convert.ChangeType(GetValueClassMod(defaultValue),typeof(dd));
                default:
                    return default(dd);
            }
        }

        /// <summary>
        /// Get all or only one item from internal storage depending on given function index and it's value
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eItemIndex] => GetItem(vIndex, lAccess);

        /// <summary>
        /// return Item Name from Index
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public string ItemName(object Index)
        {
            try
            {
                // Position 0 in cItems is never treated as an item here or in the lookups below,
                // so a result of 0 means not found and yields null.
                int nIndex = GetItemIndexByIdentifier(Index);
                return nIndex > 0 ? cItems[nIndex].Name : null;
            }
            catch (Exception)
            {
                // Any failure in the lookup or the list access ends in null instead of an
                // exception.
                return null;
            }
        }

        /// <summary>
        /// sort the given field index 
        /// </summary>
        /// <param name="resultArray">result sort array</param>
        /// <param name="fieldIndex">field index</param>
        /// <returns>number of entries sorted</returns>
        public int SortQuickSort(object resultArray, AppCusMappingClassEnum fieldIndex)
        {
            // Sorting only happens when resultArray is null, and then mv is passed by reference as
            // the target; a non-null argument returns 0 and sorts nothing.
            return resultArray == null ? SortQuickSort(ref mv, fieldIndex) : 0;
        }

        /// <summary>
        /// sort the given field index 
        /// </summary>
        /// <param name="resultArray">result sort array</param>
        /// <param name="fieldIndex">field index</param>
        /// <returns>number of entries sorted</returns>
        public int SortQuickSort(ref System.Collections.Generic.List<int> resultArray, AppCusMappingClassEnum fieldIndex)
        {
            // Only SUID is a sortable key; any other field returns 0 and leaves resultArray as it
            // was.
            switch (fieldIndex)
            {
                case AppCusMappingClassEnum.eSUID_AppCusMappingClass: return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }

        protected int SortQuickSortSUID(ref System.Collections.Generic.List<int> resultArray)
        {
            // The index is rebuilt from scratch on each call, so it never keeps entries for items
            // that have since been removed.
            IndexPk.StringIndexPK.Clear();
            // The loop starts at 1 to skip the reserved slot 0, so a list of 4 slots yields 3
            // index entries, each pairing a SUID with its position.
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new Utils.CommonUtils.ItemTypeString(cItems[i].SUID, i));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            // With a caller list, that list is replaced by the item positions in sorted order and
            // its length is returned; without one, only the index size is returned.
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;
        }

        /// <summary>
        /// Declares all 15 columns, with the two date columns as Double; values are filled later by
        /// ApplyValuesToCommand.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_CRETASUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CUSTOMER_ID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TABLEINDEX", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
        }

        /// <summary>
        /// Declares 12 parameters: the three creation columns are absent, so an update cannot send
        /// new creation values, and P_SUID comes after the editable columns.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_CRETASUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CUSTOMER_ID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TABLEINDEX", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// Serves both insert and update commands; the audit columns take their values from
        /// MDataAccesLayer at call time, not from the entity.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_CRETASUID", entity.CRETASUID);
            MDataAccesLayer.SetParameterValue(command, "P_CUSTOMER_ID", entity.CUSTOMER_ID);
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            // FLAGS is sent through FLAGSInt, matching the Int32 type declared for P_FLAGS.
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_PROJECTSUID", entity.PROJECTSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_TABLEINDEX", entity.TableIndex);
            // CREATECODE, CREATEDATE and CREATESERVER always get the current user, date and
            // server, so these values only reach the table through a command that declares them.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment inside the call also stores the new editor date on the entity, so the
            // in-memory item holds the same USERDATE that is sent.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE",entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }

        // Value Change requests sub functions for special handling
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item is given its owner before it joins the result, so code run while it is
            // added can already reach this layer.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        protected override string GetDbColumnName(int fieldIndex)
        {
            // Maps each field position to its bare column name, without the t. alias used in
            // cmsColumnList.
            switch ((AppCusMappingClassEnum)fieldIndex)
            {
                case AppCusMappingClassEnum.eCRETASUID_AppCusMappingClass: return "CRETASUID";
                case AppCusMappingClassEnum.eCUSTOMER_ID_AppCusMappingClass: return "CUSTOMER_ID";
                case AppCusMappingClassEnum.eDATATAG_AppCusMappingClass: return "DATATAG";
                case AppCusMappingClassEnum.eFLAGS_AppCusMappingClass: return "FLAGS";
                case AppCusMappingClassEnum.eISDELETED_AppCusMappingClass: return "ISDELETED";
                case AppCusMappingClassEnum.eNAME_AppCusMappingClass: return "NAME";
                case AppCusMappingClassEnum.ePROJECTSUID_AppCusMappingClass: return "PROJECTSUID";
                case AppCusMappingClassEnum.eSUID_AppCusMappingClass: return "SUID";
                case AppCusMappingClassEnum.eTABLEINDEX_AppCusMappingClass: return "TABLEINDEX";
                case AppCusMappingClassEnum.eCREATECODE_AppCusMappingClass: return "CREATECODE";
                case AppCusMappingClassEnum.eCREATEDATE_AppCusMappingClass: return "CREATEDATE";
                case AppCusMappingClassEnum.eCREATESERVER_AppCusMappingClass: return "CREATESERVER";
                case AppCusMappingClassEnum.eUSERCODE_AppCusMappingClass: return "USERCODE";
                case AppCusMappingClassEnum.eUSERDATE_AppCusMappingClass: return "USERDATE";
                case AppCusMappingClassEnum.eUSERSERVER_AppCusMappingClass: return "USERSERVER";
                // An unknown position gives the literal 1, a constant expression in SQL, instead
                // of throwing.
                default: return "1";
            }
        }

        /// <summary>
        /// PK Access function
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="lAccess">defines the use of the index</param>
        /// <returns>Item Index in the StringIndexPK list or 0 for not exists</returns>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The SUID index is rebuilt in three cases: it is empty while items exist; the base
            // reports that sorted key access is not True; or its size differs from GetCount, for
            // example after items were added since the last build.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0) SortQuickSort(null, AppCusMappingClassEnum.eSUID_AppCusMappingClass);
            else if (!((TriState)GetProperties(DataLayerPropertiesEnum.eSortedPkAccess) == TriState.True)) SortQuickSort(null, AppCusMappingClassEnum.eSUID_AppCusMappingClass);
            else if (IndexPk.StringIndexPK.Count != GetCount()) // do sort only if count different! for check
            {
                SortQuickSort(null, AppCusMappingClassEnum.eSUID_AppCusMappingClass);
            }
            // The three search modes differ only in the TriState passed to
            // IndexedFindSortedString; the caller's key is turned into a string first, so a null
            // key throws here.
            if (lAccess == DataLayerAccessEnum.eIndexData) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            if (lAccess == DataLayerAccessEnum.eIndexDataExactSearch) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            if (lAccess == DataLayerAccessEnum.eIndexDataContains) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            // Any other access mode counts as not found and returns 0.
            return 0;
        }

        private static void UpdateColumns()
        {
            try
            {
                // Removes the optional columns from the four static name arrays, which all
                // instances share; each assignment stands alone, so a failure midway leaves the
                // earlier arrays trimmed and the later ones untouched.
                AppCusMappingItemBase.ColumnNames = AppCusMappingItemBase.ColumnNames.Except(AppCusMappingItemBase.OptionalColumnNames).ToArray();
                AppCusMappingItemBase.ReadColumnNames = AppCusMappingItemBase.ReadColumnNames.Except(AppCusMappingItemBase.OptionalColumnNames).ToArray();
                AppCusMappingItemBase.UpdateColumnNames = AppCusMappingItemBase.UpdateColumnNames.Except(AppCusMappingItemBase.OptionalColumnNames).ToArray();
                AppCusMappingItemBase.InsertColumnNames = AppCusMappingItemBase.InsertColumnNames.Except(AppCusMappingItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e)
            {
                // A failure is only logged as a warning and not thrown, so the column arrays stay
                // as they were at the point of failure.
                Log.Warn(e);
            }
        }

        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eClassLeaveDirty)
        {
            // recordCount is not passed on; the read uses only an empty clause and the given read
            // option.
            return ReadInternal(string.Empty, readOption);
        }

        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountStatistic)
        {
            // Delegates to GetCount with the given counting option, defaulting to statistic
            // counting.
            return GetCount(countOption);
        }

        /// <summary>
        /// return Item index from Index, at the second time index is sorted
        /// </summary>
        /// <param name="NameValue"></param>
        /// <returns></returns>
        public int IndexFindSortedName(string NameValue)
        {
            int nIndex = 0;
            // A linear scan starting at position 1, using exact case-sensitive string equality; it
            // returns the first match. An empty cItems is not searched, because start position 1
            // would be beyond the list.
            nIndex = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            // FindIndex gives -1 when nothing matches, which is turned into 0, the not-found value
            // used throughout this class.
            if (nIndex < 0) nIndex = 0;
            return nIndex;
        }

        /// <summary>
        /// Sends calls made through the IDisposable interface to the class's public Dispose.
        /// </summary>
        void IDisposable.Dispose() => this.Dispose();
    }
}
