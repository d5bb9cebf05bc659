/*
 * Gives generic data access to the APP_LOV_LOCATION table, with SUID as the key. Rows sit in the
 * inherited list cItems from position 1 on. SortQuickSortSUID rebuilds IndexPk.StringIndexPK as
 * sorted (SUID, position) pairs, and ExistsArrayIndexedField_PKAccess rebuilds that index whenever
 * it looks stale before searching it by key. Writes take two steps: AddParametersToInsertCommand
 * or AddParametersToUpdateCommand declares named parameters, then ApplyValuesToCommand fills them
 * from the entity plus the current user code, date and server. AppLovLocationClassEnum positions
 * link GetValue, GetDbColumnName and the column list.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// The tt constraint lets ApplyValuesToCommand read the location columns straight from the
    /// entity, and lets the class create rows itself through new().
    /// </summary>
    [TableName("APP_LOV_LOCATION", 1)]
    public class AppLovLocationBase<tt> : DALBase<tt>, IDisposable where tt : AppLovLocationItemBase, new()
    {
    /// <summary>
    /// version of the file in ticks (format.yymmdd:hhmm.ss.msms)
    /// </summary>
    public const long FILE_VERSION = 636355504466734412L;
    /// <summary>
    /// Numbers the ten columns 0 to 9. It has no CREATESERVER or USERSERVER member, so from
    /// CREATESERVER on its positions differ from AppLovLocationClassEnum.
    /// </summary>
    public enum AppLovLocationReadClassEnum
    {
        eNotDefined = -1,
        eDATATAG_AppLovLocationClass = 0
        ,eDESCRIPTION_AppLovLocationClass = 1
        ,eFLAGS_AppLovLocationClass = 2
        ,eISDELETED_AppLovLocationClass = 3
        ,eNAME_AppLovLocationClass = 4
        ,eSUID_AppLovLocationClass = 5
        ,eCREATECODE_AppLovLocationClass = 6
        ,eCREATEDATE_AppLovLocationClass = 7
        ,eUSERCODE_AppLovLocationClass = 8
        ,eUSERDATE_AppLovLocationClass = 9
    }

    /// <summary>
    /// Its twelve positions, 0 to 11, follow the order of cmsColumnList. Integer field indexes are
    /// cast to this enum in GetValue and GetDbColumnName.
    /// </summary>
    public enum AppLovLocationClassEnum
    {
        eNotDefined = -1,
        eDATATAG_AppLovLocationClass = 0
        ,eDESCRIPTION_AppLovLocationClass = 1
        ,eFLAGS_AppLovLocationClass = 2
        ,eISDELETED_AppLovLocationClass = 3
        ,eNAME_AppLovLocationClass = 4
        ,eSUID_AppLovLocationClass = 5
        ,eCREATECODE_AppLovLocationClass = 6
        ,eCREATEDATE_AppLovLocationClass = 7
        ,eCREATESERVER_AppLovLocationClass = 8
        ,eUSERCODE_AppLovLocationClass = 9
        ,eUSERDATE_AppLovLocationClass = 10
        ,eUSERSERVER_AppLovLocationClass = 11
    }
    #region variables
        private AppLovLocationClassEnum lastFilterField;
    #endregion

    #region columns
    /// <summary>
    /// The columns carry the alias t, so the statement that uses this list must name the table as
    /// t.
    /// </summary>
    private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER" +
        ",t.USERCODE,t.USERDATE,t.USERSERVER";

    /// <summary>
    /// These two values are what GetProperties returns for eColumnCount and eColumnReadCount. Each
    /// equals the number of AppLovLocationReadClassEnum members from 0 to 9.
    /// </summary>
    private const int cmlColumnDBTableCount = 10;
    private const int cmlColumnDBReadCount = 10;
    internal static string[] ColumnsOfItemClass
    {
        get
        {
            return AppLovLocationItemBase.ColumnNames;
        }
    }
    #endregion

    #region constructor
        public AppLovLocationBase()
            : base()
        {
            // Adds the table's entry only when it is missing, so a setting made earlier for
            // APP_LOV_LOCATION is not reset to false by each new instance.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_LOCATION"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_LOCATION"] = false;

        }
    #endregion

        #region Get- OR SetProperties

        /// <summary>
        /// Answers the column list and the two counts from this class's constants. Every other
        /// property falls through to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // do not access external, cause GetProperies is used above..
            switch (index)
            {
                case DataLayerPropertiesEnum.eColumns:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eColumnCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eColumnReadCount:
                    return cmlColumnDBReadCount;
                #region eClassProperty
                case DataLayerPropertiesEnum.eFilterSQL:
                    return "";
                #endregion
                default:
                    return GetPropertiesBase(index);
            }
        }
        #endregion

        #region Get- OR SetValue
        /// <summary>
        /// read attribute value 
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>

        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueToStringWithLog, string additionalClause = "", object defaultValue = null)
        {
            // The cast does no range check, and the value goes back to int unchanged further on,
            // so any integer reaches GetValueFromDataBase as given. For example, 5 becomes
            // eSUID_AppLovLocationClass and is passed on as 5.
            return GetValue((AppLovLocationClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppLovLocationClassEnum fieldIndex
            , DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueToStringWithLog
            , string additionalClause = "", object defaultValue = null)
        {

            // Options that read or format a column's value go to GetValueFromDataBase with the
            // field index.
            switch (valueOption)
            {

                case DataLayerGetValueEnum.ValueToString:
                case DataLayerGetValueEnum.ValueToStringWithLog:
                case DataLayerGetValueEnum.ValueToStringOrDefaultWithLog:
                case DataLayerGetValueEnum.ValueToIntWithLog:
                case DataLayerGetValueEnum.ValueToDateTimeWithLog:
                case DataLayerGetValueEnum.ValueToOADate:
                case DataLayerGetValueEnum.FormatValue:
                case DataLayerGetValueEnum.SortValueFormatWithLog:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                // These two options ignore fieldIndex and additionalClause and pass only
                // defaultValue on.
                case DataLayerGetValueEnum.ClassByteMap:
                case DataLayerGetValueEnum.AttribParseRule:
                    return GetValueClassMod(defaultValue);

                // Any option not listed above yields null rather than an exception.
                default:
                    return null;
            }
        }
        #endregion

    #region indexed read
        /// <summary>
        /// indexer, special member function for .Net
        /// </summary>
        /// <param name="index">columnname or keyvalue as [object]</param>
        /// <returns>value</returns>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.AccessDirect]
        {
            get
            {
                // The key or column name in vIndex is handed to GetItem together with the access
                // mode, which defaults to AccessDirect.
                tt result = GetItem(vIndex, lAccess);

                return result;
            }
        }

        #endregion

        #region sort

        /// <summary>
        /// Sorts only when resultArray is null, and then it sorts into the inherited list mv by
        /// reference and returns the count. When a non-null object is passed, nothing is sorted and
        /// the result is 0.
        /// </summary>
        public int SortQuickSort(object resultArray, AppLovLocationClassEnum fieldIndex)
        {
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);

            return 0;
        }

        public int SortQuickSort(ref List<int> resultArray, AppLovLocationClassEnum fieldIndex)
        {
            // SUID is the only sortable field. Any other field returns 0 and leaves the index and
            // resultArray untouched.
            switch (fieldIndex)
            {
                case AppLovLocationClassEnum.eSUID_AppLovLocationClass:
                    return SortQuickSortSUID(ref resultArray);
                default:
                    return 0;
            }

        }

        /// <summary>
        /// reads and maintain an index list to access rows ordered according SUID
        /// </summary>
        /// <param name="resultArray">with valid reference fills resultArray with indizes, else Property Items are filled with indices</param>
        /// <returns>cItems.count</returns>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // The index is rebuilt from scratch each time, so entries for removed rows do not
            // survive a sort.
            IndexPk.StringIndexPK.Clear();

            // Position 0 of cItems is never indexed. With 4 entries in cItems, positions 1 to 3
            // are added and the method returns 3. An empty cItems gives 0.
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }

            // The ordering comes from ComparerForSort. The sorted index is what
            // IndexedFindSortedString searches later.
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                // Replaces the caller's list with the cItems positions in sorted key order. The
                // caller's original list object is not filled.
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;




        }

        #endregion sort

        #region Data Access
        #region AddParametersToInsertCommand
        /// <summary>
        /// Declares all twelve columns, with FLAGS and ISDELETED as Int32 and both dates as Double.
        /// The names must match those that ApplyValuesToCommand sets.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
        }

        #endregion AddParametersToInsertCommand
        #region AddParametersToUpdateCommand
        /// <summary>
        /// The CREATECODE, CREATEDATE and CREATESERVER parameters are not declared, so an update
        /// leaves the creation stamp of a row as it is.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            // SUID comes after the changed values. Keep this order if the statement binds its
            // parameters by position.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String); // pk
        }
        #endregion

        #region ApplyValuesToCommand
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // tt is bound to AppLovLocationItemBase, so the cast succeeds for any non-null entity.
            // A null entity leaves item null, and the first property read then throws
            // NullReferenceException.
            AppLovLocationItemBase item = entity as AppLovLocationItemBase;

            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", item.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", item.DESCRIPTION);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", item.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", item.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", item.Name);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", item.SUID);
            // The creation values come from the current user, date and server at the moment of the
            // call, not from the entity.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The new date is also assigned to item.USERDATE, so the entity in memory keeps the
            // same change date that is sent to the database.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", item.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }
        #endregion



        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The parent is registered before the row enters the result list.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);

        }

        /// <summary>
        /// createsql
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <returns></returns>
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Maps each AppLovLocationClassEnum position to its database column, in the same order
            // as cmsColumnList.
            switch ((AppLovLocationClassEnum)fieldIndex)
            {
                case AppLovLocationClassEnum.eDATATAG_AppLovLocationClass:
                    return "DATATAG";
                case AppLovLocationClassEnum.eDESCRIPTION_AppLovLocationClass:
                    return "DESCRIPTION";
                case AppLovLocationClassEnum.eFLAGS_AppLovLocationClass:
                    return "FLAGS";
                case AppLovLocationClassEnum.eISDELETED_AppLovLocationClass:
                    return "ISDELETED";
                case AppLovLocationClassEnum.eNAME_AppLovLocationClass:
                    return "NAME";
                case AppLovLocationClassEnum.eSUID_AppLovLocationClass:
                    return "SUID";
                case AppLovLocationClassEnum.eCREATECODE_AppLovLocationClass:
                    return "CREATECODE";
                case AppLovLocationClassEnum.eCREATEDATE_AppLovLocationClass:
                    return "CREATEDATE";
                case AppLovLocationClassEnum.eCREATESERVER_AppLovLocationClass:
                    return "CREATESERVER";
                case AppLovLocationClassEnum.eUSERCODE_AppLovLocationClass:
                    return "USERCODE";
                case AppLovLocationClassEnum.eUSERDATE_AppLovLocationClass:
                    return "USERDATE";
                case AppLovLocationClassEnum.eUSERSERVER_AppLovLocationClass:
                    return "USERSERVER";
            }
            // Any index outside 0 to 11, including eNotDefined, returns the literal string "1"
            // instead of a column name.
            return "1";
        }

        #region internal logic for fast access by key

        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The index is rebuilt in three cases: it is empty while rows exist, the list is not
            // marked complete, or its size differs from GetCount(). While the list is incomplete,
            // every lookup sorts again.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
            {
                SortQuickSort(null, AppLovLocationClassEnum.eSUID_AppLovLocationClass);
            }
            else
                if ((TriState)GetProperties(DataLayerPropertiesEnum.eListIsComplete) != TriState.True)
            {
                SortQuickSort(null, AppLovLocationClassEnum.eSUID_AppLovLocationClass);
            }
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppLovLocationClassEnum.eSUID_AppLovLocationClass);
            }
            // Each access mode passes a different TriState to the sorted search: AccessDirect
            // passes True, AccessCasesensitive passes False and AccessOnlySelection passes
            // UseDefault. Calling index.ToString() means a null key throws here.
            if (lAccess == DataLayerAccessEnum.AccessDirect)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.AccessCasesensitive)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.AccessOnlySelection)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            // Any other access mode returns 0 without searching.
            return 0;
        }




        #endregion sort primary key

        #region column assertion helper

        private static void UpdateColumns()
        {
            try
            {
                {
                    AppLovLocationItemBase.ColumnNames = AppLovLocationItemBase.ColumnNames.Except(AppLovLocationItemBase.OptionalColumnNames).ToArray();

                    AppLovLocationItemBase.ReadColumnNames = AppLovLocationItemBase.ReadColumnNames.Except(AppLovLocationItemBase.OptionalColumnNames).ToArray();

                    AppLovLocationItemBase.UpdateColumnNames = AppLovLocationItemBase.UpdateColumnNames.Except(AppLovLocationItemBase.OptionalColumnNames).ToArray();

                    AppLovLocationItemBase.InsertColumnNames = AppLovLocationItemBase.InsertColumnNames.Except(AppLovLocationItemBase.OptionalColumnNames).ToArray();
                }
            }
            catch (Exception e)
            {
                Log.Warn(e);
            }
        }

        #endregion internal logic


        #region RequeryAll
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.Merge)
        {
            // Delegates to ReadInternal with an empty filter and the chosen read option, which
            // defaults to Merge.
            return ReadInternal(string.Empty, readOption);
        }
        #endregion


        #region CountSub
        /// <summary>
        /// returns the nonspatial count of lines 
        /// </summary>
        /// <returns></returns>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.Any)
        {
            // Forwards to the base GetCount with the chosen count option, which defaults to Any.
            return GetCount(countOption);
        }
        #endregion

        #endregion DataAccess

        /// <summary>
        /// Gets the index of the first item which has NAME == value NameValue starting from index 1
        /// If no matching item is found 0 is returned.
        /// </summary>
        /// <param name="NameValue">value for search</param>
        /// <returns></returns>
        public int IndexFindSortedName(string NameValue)
        {
            int lResult = 0;


            // Scans the list in order and compares names with exact, case-sensitive string
            // equality, ignoring the sorted index. An empty list, where start 1 would be
            // out of range, is not searched.
            lResult = cItems.Count > 0 ? cItems.FindIndex(1, itm => (itm.Name == NameValue)) : -1;

            // FindIndex gives -1 when nothing matches, and this becomes 0. The search starts at 1,
            // so 0 can only mean that no row was found.
            if (lResult < 0)
                lResult = 0;
            return lResult;
        }

    }
} // of namespace
