/*
 * Maps the label-status table's columns to names and command parameters, and reads values and
 * items from it through the shared data-layer base class. Insert and update commands are built in
 * two steps: the AddParametersTo methods declare typed parameters, then ApplyValuesToCommand fills
 * them from an item and stamps audit user, date and server. Loaded items sit in cItems with
 * position 0 holding no real record, so the lookups here start at 1 and treat 0 as "not found".
 * Key lookups go through IndexPk.StringIndexPK, a list of SUID and position pairs.
 * ExistsArrayIndexedField_PKAccess rebuilds that list through SortQuickSortSUID whenever it is
 * empty, not ready or out of step with the row count.
 */
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Class for accessing of data of DB Table APP_LOV_LABELSTATUSUSER.
    /// </summary>
    [TableName("APP_LOV_LABELSTATUSUSER", 1)]
    public class AppLovLblStatUserBase<tt> : DALBase<tt>, IDisposable where tt : AppLovLblStatUserItemBase, new()
    {
        /// <summary>
        /// The enumeration of the columns.
        /// </summary>
        /// <remarks>The supported types are limited to: Integer, Double, String, DateTime.</remarks>
        public enum AppLovLblStatUserClassEnum
        {
            /// <summary>
            /// Real columns start at 0 because eNotDefined is -1. The order matches cmsColumnList
            /// and the cases in GetDbColumnName, so the three must be changed together.
            /// </summary>
            eNotDefined = -1,
            eDESCRIPTION_AppLovLblStatUserClass,
            eDISPLAYFLAGS_AppLovLblStatUserClass,
            eFLAGS_AppLovLblStatUserClass,
            eFORMATFLAGS_AppLovLblStatUserClass,
            eISDELETED_AppLovLblStatUserClass,
            eNAME_AppLovLblStatUserClass,
            eNEXTSUID_AppLovLblStatUserClass,
            eSUID_AppLovLblStatUserClass,
            eCREATECODE_AppLovLblStatUserClass,
            eCREATEDATE_AppLovLblStatUserClass,
            eCREATESERVER_AppLovLblStatUserClass,
            eUSERCODE_AppLovLblStatUserClass,
            eUSERDATE_AppLovLblStatUserClass,
            eUSERSERVER_AppLovLblStatUserClass
        }

        /// <summary>
        /// Columns to be read from Data Base.
        /// </summary>
        public enum AppLovLblStatUserReadClassEnum
        {
            /// <summary>
            /// This list drops CREATESERVER and USERSERVER from the full column enum, which leaves
            /// the 12 read columns that cmlColumnDBReadCount reports.
            /// </summary>
            eNotDefined = -1,
            eDESCRIPTION_AppLovLblStatUserClass,
            eDISPLAYFLAGS_AppLovLblStatUserClass,
            eFLAGS_AppLovLblStatUserClass,
            eFORMATFLAGS_AppLovLblStatUserClass,
            eISDELETED_AppLovLblStatUserClass,
            eNAME_AppLovLblStatUserClass,
            eNEXTSUID_AppLovLblStatUserClass,
            eSUID_AppLovLblStatUserClass,
            eCREATECODE_AppLovLblStatUserClass,
            eCREATEDATE_AppLovLblStatUserClass,
            eUSERCODE_AppLovLblStatUserClass,
            eUSERDATE_AppLovLblStatUserClass
        }

        /// <summary>
        /// The version of the file.
        /// Every change of this class should result in a increment FILE_VERSION field value.
        /// </summary>
        public const Int64 FILE_VERSION=636355504466254412L;

        /// <summary>
        /// The select list uses the alias t and names all 14 columns in the same order as
        /// AppLovLblStatUserClassEnum. GetProperties returns it for eColumnList.
        /// </summary>
        private const String cmsColumnList =
            "t.DESCRIPTION,t.DISPLAYFLAGS,t.FLAGS,t.FORMATFLAGS,t.ISDELETED,t.NAME,t.NEXTSUID,"
           +"t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";

        /// <summary>
        /// This constant must be changed, if the table structure changes. It serves as a self
        /// test ceriteria to verify if GetProperties values have correct parameter values, especially
        /// the number of columns in select lists is verified.
        /// </summary>
        private const Int32 cmlColumnDBTableCount=12;

        /// <summary>
        /// This constant must be changed, if the table list of columns are changed. It serves as a self
        /// test ceriteria to verify if GetProperties values have correct parameter values, especially
        /// the number of columns in select lists is verified.
        /// </summary>
        private const Int32 cmlColumnDBReadCount=12;

        private AppLovLblStatUserClassEnum lastFilterField;

        /// <summary>
        /// Property returns the all the columns of the APP_LOV_LABELSTATUSUSER table.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            // Returns the item class's current array, so once UpdateColumns has removed optional
            // columns, callers see the reduced list.
            get
            {
                return AppLovLblStatUserItemBase.ColumnNames;
            }
        }

        public AppLovLblStatUserBase() : base()
        {
            // The entry is only created when missing, so a setting already stored for this table,
            // for example true, is not reset by constructing another instance.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_LABELSTATUSUSER"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_LABELSTATUSUSER"] = false;
        }

        /// <summary>
        /// Removes the optional columns from the column lists of the item class.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                // Except removes every optional name and also drops duplicates, while keeping the
                // first-seen order of the remaining names. If one of these four assignments
                // throws, the ones before it stay applied and the exception is only logged as a
                // warning.
                AppLovLblStatUserItemBase.ColumnNames = AppLovLblStatUserItemBase.ColumnNames.Except(AppLovLblStatUserItemBase.OptionalColumnNames).ToArray();
                AppLovLblStatUserItemBase.ReadColumnNames = AppLovLblStatUserItemBase.ReadColumnNames.Except(AppLovLblStatUserItemBase.OptionalColumnNames).ToArray();
                AppLovLblStatUserItemBase.UpdateColumnNames = AppLovLblStatUserItemBase.UpdateColumnNames.Except(AppLovLblStatUserItemBase.OptionalColumnNames).ToArray();
                AppLovLblStatUserItemBase.InsertColumnNames = AppLovLblStatUserItemBase.InsertColumnNames.Except(AppLovLblStatUserItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex){ Log.Warn(ex); }

        }

        /// <summary>
        /// This function retrieves column properties defined in the MDataAccesLayer.
        /// </summary>
        /// <param name="index">DataLayerPropertiesEnum defined in MDataAccesLayer</param>
        /// <returns>Object value of the column property.</returns>
        /// <exception cref="DataLayerException">Thrown when errors occurred while returning the requested property.</exception>
        public Object GetProperties(DataLayerPropertiesEnum index)
        {
            // The column list and both counts are answered from this class's constants. Every
            // other property, such as eIndexingIsReady, is passed to GetPropertiesBase.
            switch(index)
            {
                case DataLayerPropertiesEnum.eColumnList:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eColumnDBTableCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eColumnDBReadCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eSqlReadQueryParameter:
                    // This table supplies no extra parameter for the read query, so an empty
                    // string is returned.
                    return "";
                default:
                    return GetPropertiesBase(index);
            }


        }

        /// <summary>
        /// Function adds paramaters to statement for Insert.
        /// </summary>
        /// <param name="command">IOracleCommand type specified</param>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Declares the parameters only, with no values. ApplyValuesToCommand fills them by the
            // same names afterwards. The dates are Double, matching DAL_GetUserDateAsDouble.
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DISPLAYFLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATFLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NEXTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
        }

        /// <summary>
        /// Function adds paramaters to statement for Update
        /// </summary>
        /// <param name="command">IOracleCommand type specified</param>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // Update declares no CREATECODE, CREATEDATE or CREATESERVER parameters, so an update
            // sets only the USER audit columns and keeps the creation audit values. P_SUID comes
            // last here, unlike in the insert list.
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DISPLAYFLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATFLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NEXTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
        }

        /// <summary>
        /// Function applies values from AppLovLblStatUserItemBase instance to statement parameters
        /// </summary>
        /// <param name="command">IOracleCommand type specified</param>
        /// <param name="entity">Given AppLovLblStatUserItemBase instance</param>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // Item fields supply the data columns. Both audit sets are taken from the data layer
            // at call time, not from the item, so the values already in an item's audit fields are
            // never sent.
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            MDataAccesLayer.SetParameterValue(command, "P_DISPLAYFLAGS", entity.DISPLAYFLAGS);
            // FLAGS is written from the item's FLAGSInt property rather than from a property named
            // FLAGS.
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_FORMATFLAGS", entity.FORMATFLAGS);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_NEXTSUID", entity.NEXTSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment stores the new timestamp on the item as well, so the in-memory
            // USERDATE matches the value written. CREATEDATE gets its own call above, so the two
            // stamps come from separate calls.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
        }
        /// <summary>
        /// protected function Add_Entity_To_Internal_Storage.
        /// </summary>
        /// <remarks>AppLovLblStatUserItemBase and its inherits must have a function Set_parent.</remarks>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The parent is registered before the item is added to the result, so the item already
            // refers to this collection once it is stored.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Returns the name of a column based on the field of the Data Layer.
        /// </summary>
        /// <param name="fieldIndex">"Enum that goes from 0 to n.</param>
        /// <returns>Column name as string</returns>
        protected override String GetDbColumnName(Int32 fieldIndex)
        {
            // Maps the numeric field index to the bare column name without the t alias. For
            // example, 7 is eSUID_AppLovLblStatUserClass and gives "SUID".
            switch((AppLovLblStatUserClassEnum) fieldIndex)
            {

                case AppLovLblStatUserClassEnum.eDESCRIPTION_AppLovLblStatUserClass:
                     {
                            return "DESCRIPTION";
                     }
                case AppLovLblStatUserClassEnum.eDISPLAYFLAGS_AppLovLblStatUserClass:
                     {
                            return "DISPLAYFLAGS";
                     }
                case AppLovLblStatUserClassEnum.eFLAGS_AppLovLblStatUserClass:
                     {
                            return "FLAGS";
                     }
                case AppLovLblStatUserClassEnum.eFORMATFLAGS_AppLovLblStatUserClass:
                     {
                            return "FORMATFLAGS";
                     }
                case AppLovLblStatUserClassEnum.eISDELETED_AppLovLblStatUserClass:
                     {
                            return "ISDELETED";
                     }
                case AppLovLblStatUserClassEnum.eNAME_AppLovLblStatUserClass:
                     {
                            return "NAME";
                     }
                case AppLovLblStatUserClassEnum.eNEXTSUID_AppLovLblStatUserClass:
                     {
                            return "NEXTSUID";
                     }
                case AppLovLblStatUserClassEnum.eSUID_AppLovLblStatUserClass:
                     {
                            return "SUID";
                     }
                case AppLovLblStatUserClassEnum.eCREATECODE_AppLovLblStatUserClass:
                     {
                            return "CREATECODE";
                     }
                case AppLovLblStatUserClassEnum.eCREATEDATE_AppLovLblStatUserClass:
                     {
                            return "CREATEDATE";
                     }
                case AppLovLblStatUserClassEnum.eCREATESERVER_AppLovLblStatUserClass:
                     {
                            return "CREATESERVER";
                     }
                case AppLovLblStatUserClassEnum.eUSERCODE_AppLovLblStatUserClass:
                     {
                            return "USERCODE";
                     }
                case AppLovLblStatUserClassEnum.eUSERDATE_AppLovLblStatUserClass:
                     {
                            return "USERDATE";
                     }
                case AppLovLblStatUserClassEnum.eUSERSERVER_AppLovLblStatUserClass:
                     {
                            return "USERSERVER";
                     }
                default:
                {
                    // Any index outside the enum, including eNotDefined (-1), yields the literal
                    // "1" instead of a column name.
                    return "1";
                }
            }
        }


        /// <summary>
        /// The function returns the value of the column that is used in access of data.
        /// </summary>
        /// <param name="fieldIndex">The index of the column.</param>
        /// <param name="valueOption">The kind of value to retrieve.</param>
        /// <param name="additionalClause">Any string in SQL format.</param>
        /// <param name="defaultValue">Default value that may be given by caller.</param>
        /// <returns>Value of the field.</returns>
        public Object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eDefaultLov,
                               String additionalClause = "", Object defaultValue = null)
        {
            // Casts the integer straight to the enum and does not range-check it. An unknown
            // number reaches GetValueFromDataBase with that raw value.
            return GetValue((AppLovLblStatUserClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public Object GetValue(AppLovLblStatUserClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eDefaultLov,
                               String additionalClause = "", Object defaultValue = null)
        {
            // The LOV, min, max, count and next-value options all query the database with the
            // field's number. The two modification options ignore the field and return
            // GetValueClassMod(defaultValue).
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eLovByName:
                case DataLayerGetValueEnum.eLovBySUID:
                case DataLayerGetValueEnum.eLovByDESCRIPTION:
                case DataLayerGetValueEnum.eDefaultLov:
                case DataLayerGetValueEnum.eMaxValueFromDB:
                case DataLayerGetValueEnum.eMinValueFromDB:
                case DataLayerGetValueEnum.eCountFromDB:
                case DataLayerGetValueEnum.eNextValueFromDB:
                    return GetValueFromDataBase((Int32)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eValueClassMod:
                case DataLayerGetValueEnum.eValueFileMod:
                    return GetValueClassMod(defaultValue);

                case DataLayerGetValueEnum.eValueCurrent:
                default:
                    // eValueCurrent and any unhandled option return null, so no current in-memory
                    // value is read here.
                    return null;
            }
        }

        /// <summary>
        /// Indexer for locking access. Note that once an item is accesses it is locked automatically for read.
        /// </summary>
        /// <param name="vIndex"></param>
        /// <param name="lAccess"></param>
        /// <returns>Item including the desired index.</returns>
        /// <exception cref="DataLayerException">Thrown when errors occurred while returning the requested property.</exception>
        public tt this[Object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eItemReadLock]
        {
            get
            {
                // Without an access argument, the lookup uses eItemReadLock. GetItem receives the
                // identifier as given, not an array position.
                return GetItem(vIndex, lAccess);
            }
        }

        /// <summary>
        /// The function returns the name of the item with the given identifier.
        /// </summary>
        /// <param name="Index">The identifier of the item.</param>
        /// <returns>The name of the matching item or null.</returns>
        public String ItemName(Object Index)
        {
            try
            {
                // GetItemIndexByIdentifier gives a cItems position. Position 0 holds no real
                // record, so only a positive result counts as a match.
                var vIndex = GetItemIndexByIdentifier(Index);
                if (vIndex>0)
                    return this.cItems[vIndex].Name;
                return null;
            }
            catch (Exception)
            {
                // Any lookup failure is swallowed and reported the same way as "not found": the
                // method returns null.
                return null;
            }
            
        }

        /// <summary>
        /// Generic function to sort any Column in the virtual ItemBase.
        /// 
        /// </summary>
        /// <param name="resultArray">List of ints to sort - descending, can be a empty set when returning a sorted array.</param>
        /// <param name="fieldIndex">The index of the AppLovLblStatUserClassEnum enumaration.</param>
        /// <returns><0 or the length of the array resultArray.</returns>
        public Int32 SortQuickSort(object resultArray, AppLovLblStatUserClassEnum fieldIndex)
        {
            // Only a null argument starts a sort, and that sort works on mv. Any non-null argument
            // returns 0 without sorting.
            if (resultArray == null)
            {
                return SortQuickSort(ref mv, fieldIndex);
            }
            return 0;
        }

        /// <summary>
        /// Generic function to sort any Column in the virtual ItemBase, referenced version.
        /// </summary>
        /// <param name="resultArray">List of ints to sort - descending, can be a empty set when returning a sorted array.</param>
        /// <param name="fieldIndex">The index of the AppLovLblStatUserClassEnum enumaration.</param>
        /// <returns><0 or the length of the array resultArray.</returns>
        public Int32 SortQuickSort(ref List<Int32> resultArray, AppLovLblStatUserClassEnum fieldIndex)
        {
            // SUID is the only column with a sort. Any other field returns 0 and leaves
            // resultArray unchanged.
            var fieldEnum = fieldIndex;
            switch(fieldEnum)
            {
                case AppLovLblStatUserClassEnum.eSUID_AppLovLblStatUserClass:
                    {
                        return SortQuickSortSUID(ref resultArray);
                    }

            }
            return 0;
        }

        protected Int32 SortQuickSortSUID(ref List<Int32> resultArray)
        {
            // The whole index is rebuilt from scratch. The loop starts at 1 to skip the empty item
            // at position 0, so each entry pairs a SUID with its cItems position.
            IndexPk.StringIndexPK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            // After sorting with ComparerForSort, the entry order sets the lookup order. For
            // example, SUIDs "B" at 1 and "A" at 2 give [2,1] if the comparer places "A" first.
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                // ConvertAll replaces the caller's list with a new list of item positions in
                // sorted order, so a ref argument is required to receive it.
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);

                return resultArray.Count;
            }
            // With a null list, the index is still rebuilt, and the result is its entry count,
            // which is cItems.Count - 1.
            return IndexPk.StringIndexPK.Count;
        }

        /// <summary>
        /// Method is used by the base classes to enforce comparability of
        /// internal item count.
        /// </summary>
        /// <returns>The number of items, not counting the item at index 0.</returns>
        protected int mlItemCounter
        {
            // The slot at position 0 is excluded. For example, 5 stored entries count as 4 items,
            // and an empty cItems gives -1.
            get { return cItems.Count - 1; }
        }

        /// <summary>
        /// This function reads all the records from Oracle table.
        /// </summary>
        /// <param name="recordCount">Not supported.</param>
        /// <param name="readOption">DataLayerReadEnum..." to pass to DataSheet.</param>
        /// <returns>Count of items after reading.</returns>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eNormalRead)
        {
            // recordCount is ignored. An empty clause is passed to ReadInternal, so no filter
            // restricts the read and every row is read.
            return ReadInternal(String.Empty, readOption);
        }

        /// <summary>
        /// This function reads number of rows in Oracle table.
        /// </summary>
        /// <param name="countOption">Name of the SELECT clause if a custom clause is used.</param>
        /// <returns>Count of items.</returns>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountQuery)
        {
            // Forwards to the base GetCount with the chosen counting mode.
            return GetCount(countOption);
        }
        
        /// <summary>
        /// This function finds the index of the item
        /// containing the given Name value with O(n).
        /// </summary>
        /// <param name="NameValue">The required value of Name attribute.</param>
        /// <returns>The index of the item or zero if the item is not found.</returns>
        public int IndexFindSortedName(String NameValue)
        {
            int lRetVal=0;

            // This is a linear scan that starts at 1 and uses exact, case-sensitive string
            // equality. It returns the first match, so with duplicate names later items are never
            // found.
            lRetVal=this.cItems.Count > 0 ? this.cItems.FindIndex(1, delegate(tt itm){ return(itm.Name==NameValue);}) : -1;

            // FindIndex returns -1 when nothing matches. That is mapped to 0, the empty slot,
            // which callers treat as "not found".
            if (lRetVal<0) lRetVal=0;
            return(lRetVal);
        }

        /// <summary>
        /// Indexer to get items within this collection using indexinterface, not using array index.
        /// </summary>
        /// <param name="index">String or int.</param>
        /// <param name="lAccess">Reason why this Item is wanted to.</param>
        /// <returns>The index of the item.</returns>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The SUID index is rebuilt in three cases: when it is empty while cItems has entries,
            // when the data layer reports indexing not ready, or when its entry count differs from
            // the row count from GetCount.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppLovLblStatUserClassEnum.eSUID_AppLovLblStatUserClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.eIndexingIsReady) != TriState.True)
                SortQuickSort(null, AppLovLblStatUserClassEnum.eSUID_AppLovLblStatUserClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppLovLblStatUserClassEnum.eSUID_AppLovLblStatUserClass);
            }

            if (lAccess == DataLayerAccessEnum.eItemExists)
            {
                // The identifier is compared as a string through ToString. The access mode only
                // selects the TriState passed on: True for an existence check, False for
                // eItemReadLockFalse, and UseDefault for eItemReadLockTrue.
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            }
            if (lAccess == DataLayerAccessEnum.eItemReadLockFalse)
            {
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            }

            if (lAccess == DataLayerAccessEnum.eItemReadLockTrue)
            {
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            }
            // Every other access value, including the plain eItemReadLock, returns 0 without
            // searching.
            return 0;
        }
    }

}
