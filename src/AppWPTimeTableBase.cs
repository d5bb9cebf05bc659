/*
 * Provides the data access layer for the APP_WPTIMETABLE table. It keeps rows as tt items in the
 * inherited cItems list, where index 0 is never used as a real row and 0 means "not found". Writes
 * go through the parameter builders, which declare typed P_ parameters. ApplyValuesToCommand then
 * fills them from one item and stamps the audit columns. Key lookups depend on a string index,
 * IndexPk.StringIndexPK, which SortQuickSortSUID rebuilds from each item's SUID and which
 * ExistsArrayIndexedField_PKAccess rebuilds before any search when it looks empty, unsorted or out
 * of step with the row count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using log4net;
using VB=SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;


namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    // The traditional way, using simple data readers for accessing the table(s) stored in RAM.
    // T is the type for individual items - eg class Valve, which implements DALItemBase, or another interface that derives from it
    // Classes derived from DALBase introduces classes that are querable with Linq expressions
    [TableName("APP_WPTIMETABLE", 1)]
    public class AppWPTimeTableBase<tt> : DALBase<tt>, IDisposable where tt : AppWPTimeTableItemBase, new()
    {
        /// <summary>
        /// Reads the static ColumnNames array each time it is called, so after UpdateColumns
        /// removes the optional columns it returns the reduced list.
        /// </summary>
        internal static string[] ColumnsOfItemClass { get { return AppWPTimeTableItemBase.ColumnNames; } }

        public const long FILE_VERSION = 636355504483414412L;

        #region Enumerations
        /// <summary>
        /// Numbers the 19 columns in the same order as cmsColumnList, so a value can be cast to int
        /// and used as a column position, and GetDbColumnName maps each one back to its name.
        /// </summary>
        public enum AppWPTimeTableClassEnum
        {
        	eNotDefined = -1,
        	eDATATAG_AppWPTimeTableClass = 0, //0
        	eDELTADAYS_AppWPTimeTableClass = 1, //1
        	eDESCRIPTION_AppWPTimeTableClass = 2, //2
        	eEXCELCELLEXPORTAVG_AppWPTimeTableClass = 3, //3
        	eEXCELCELLEXPORTMIN_AppWPTimeTableClass = 4, //4
        	eEXCELCELLIMPORTAVG_AppWPTimeTableClass = 5, //5
        	eEXCELCELLIMPORTMIN_AppWPTimeTableClass = 6, //6
        	eEXCELWORKSHEET_AppWPTimeTableClass = 7, //7
        	eFLAGS_AppWPTimeTableClass = 8, //8
        	eISDELETED_AppWPTimeTableClass = 9, //9
        	eNAME_AppWPTimeTableClass = 10, //10
        	eSUID_AppWPTimeTableClass = 11, //11
        	eWPSUID_AppWPTimeTableClass = 12, //12
        	eCREATECODE_AppWPTimeTableClass = 13, //13
        	eCREATEDATE_AppWPTimeTableClass = 14, //14
        	eCREATESERVER_AppWPTimeTableClass = 15, //15
        	eUSERCODE_AppWPTimeTableClass = 16, //16
        	eUSERDATE_AppWPTimeTableClass = 17, //17
        	eUSERSERVER_AppWPTimeTableClass = 18, //18
        }

        /// <summary>
        /// Has the same entries up to CREATEDATE but leaves out CREATESERVER and USERSERVER, so the
        /// later positions shift: USERCODE is 15 here but 16 in AppWPTimeTableClassEnum, and values
        /// from the two enums must not be mixed.
        /// </summary>
        public enum AppWPTimeTableReadClassEnum
        {
        	eNotDefined = -1,
        	eDATATAG_AppWPTimeTableClass = 0, //0
        	eDELTADAYS_AppWPTimeTableClass = 1, //1
        	eDESCRIPTION_AppWPTimeTableClass = 2, //2
        	eEXCELCELLEXPORTAVG_AppWPTimeTableClass = 3, //3
        	eEXCELCELLEXPORTMIN_AppWPTimeTableClass = 4, //4
        	eEXCELCELLIMPORTAVG_AppWPTimeTableClass = 5, //5
        	eEXCELCELLIMPORTMIN_AppWPTimeTableClass = 6, //6
        	eEXCELWORKSHEET_AppWPTimeTableClass = 7, //7
        	eFLAGS_AppWPTimeTableClass = 8, //8
        	eISDELETED_AppWPTimeTableClass = 9, //9
        	eNAME_AppWPTimeTableClass = 10, //10
        	eSUID_AppWPTimeTableClass = 11, //11
        	eWPSUID_AppWPTimeTableClass = 12, //12
        	eCREATECODE_AppWPTimeTableClass = 13, //13
        	eCREATEDATE_AppWPTimeTableClass = 14, //14
        	eUSERCODE_AppWPTimeTableClass = 15, //15
        	eUSERDATE_AppWPTimeTableClass = 16, //16
        }

        #endregion
        #region Auxiliary definitions
         private AppWPTimeTableClassEnum lastFilterField;
        #endregion
        /// <summary>
        /// Uses the alias t for every column and lists them in enum order, so position n in this
        /// list matches enum value n.
        /// </summary>
        private const string cmsColumnList = "t.DATATAG,t.DELTADAYS,t.DESCRIPTION,t.EXCELCELLEXPORTAVG,t.EXCELCELLEXPORTMIN,t.EXCELCELLIMPORTAVG,t.EXCELCELLIMPORTMIN,t.EXCELWORKSHEET,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.WPSUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        private const int cmlColumnDBTableCount = 17;
        private const int cmlColumnDBReadCount = 17;
        #region AppWPTimeTableBase

        /// <summary>
        /// Adds the table's entry to the shared IgnoreOptionalColumns map only when it is missing,
        /// so a value another component has already set is kept.
        /// </summary>
        public AppWPTimeTableBase()
        {
            // set the default values of used optional columns to FALSE!
            if(!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_WPTIMETABLE")) MDataAccesLayer.IgnoreOptionalColumns["APP_WPTIMETABLE"] = false;
        }


        /// <summary>
        /// Answers the column list and column counts from this class's constants and returns an
        /// empty string for DAL_SELECT_SQL. It passes every other property request to
        /// GetPropertiesBase in DALBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch(index)
            {
                case DataLayerPropertiesEnum.DAL_TABLE_COLUMN_LIST:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.DAL_TABLE_COLUMN_COUNT:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.DAL_TABLE_READ_COLUMN_COUNT:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.DAL_SELECT_SQL:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }
        }

       /// <summary>
       /// Casts the int straight to AppWPTimeTableClassEnum without a range check and forwards all
       /// other arguments unchanged.
       /// </summary>
       public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.DAL_USE_COLUMNSTORE | DataLayerGetValueEnum.DAL_USE_CREATIONSET,
            string additionalClause = "", object defaultValue = null)
       {
           return GetValue((AppWPTimeTableClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
       }

        public object GetValue(AppWPTimeTableClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.DAL_USE_COLUMNSTORE | DataLayerGetValueEnum.DAL_USE_CREATIONSET,
            string additionalClause = "", object defaultValue = null)
        {
            // Compares the whole flag value with each listed case rather than testing single bits,
            // so a combination that equals none of them falls to the default and returns null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.DAL_USE_CACHE_COLUMN:
                case DataLayerGetValueEnum.DAL_USE_COLUMNSTORE:
                case DataLayerGetValueEnum.DAL_USE_SQLSELECT:
                case DataLayerGetValueEnum.DAL_USE_SQLSELECT_COLUMNSTORE:
                case DataLayerGetValueEnum.DAL_USE_CACHE_COLUMN | DataLayerGetValueEnum.DAL_DEFAULT_RESULTONERROR:
                case DataLayerGetValueEnum.DAL_USE_CACHE_COLUMN | DataLayerGetValueEnum.DAL_USE_SQLSELECT:
                case DataLayerGetValueEnum.DAL_USE_SQLSELECT_COLUMNSTORE | DataLayerGetValueEnum.DAL_DEFAULT_RESULTONERROR:
                case DataLayerGetValueEnum.DAL_USE_SQLSELECT_COLUMNSTORE | DataLayerGetValueEnum.DAL_DEFAULT_RESULTONERROR | DataLayerGetValueEnum.DAL_USE_COLUMNSTORE | DataLayerGetValueEnum.DAL_USE_SQLSELECT:
                    // Passes the field as an int, so the database read uses the same column
                    // numbering as AppWPTimeTableClassEnum.
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                
                case DataLayerGetValueEnum.DAL_USE_COLUMNSTORE | DataLayerGetValueEnum.DAL_USE_CACHE_COLUMN:
                case DataLayerGetValueEnum.DAL_USE_CACHE_COLUMN_CREATIONSET:
                    // For these cached options only defaultValue is passed on; the field index and
                    // additionalClause are not used.
                    return GetValueClassMod(defaultValue);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Read-only indexer that passes both the key and the access mode to GetItem. By default
        /// the key is treated as an index.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.DAL_ACCESS_BY_INDEX]
        {
            get {
                return GetItem(vIndex, lAccess);
            }
        }

        /// <summary>
        /// Resolves the identifier to a position and returns that item's Name. It returns null when
        /// the position is 0 or below, since slot 0 holds no row, and also when the lookup throws.
        /// </summary>
        public string ItemName(object Index)
        {
          try
          {
                int idx = GetItemIndexByIdentifier(Index);
                if (idx > 0)
                {
                    return cItems[idx].Name;
                }
                else return null;
            }
          catch(Exception)
          {
              return null;
          }
        }

        /// <summary>
        /// Sorts only when resultArray is null, in which case it forwards to the list overload with
        /// mv. A non-null argument is ignored and 0 is returned.
        /// </summary>
        public int SortQuickSort(object resultArray, AppWPTimeTableClassEnum fieldIndex)
        {
            //
            // this method uses an array of integers.
            // items will be sorted according to fldIndex
            // the content of the array will be rewritten
            //
            if (resultArray == null)
            {
                 return SortQuickSort(ref mv, fieldIndex);
            }
            return 0;
        }

        /// <summary>
        /// Handles only the SUID field; any other field leaves the list untouched and returns 0.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppWPTimeTableClassEnum fieldIndex)
        {

            // items will be sorted according SUID

            // unrolled optimized access
            switch (fieldIndex)
            {

                case AppWPTimeTableClassEnum.eSUID_AppWPTimeTableClass:
                    return SortQuickSortSUID(ref resultArray);
            }

            return 0;
        }



        /// <summary>
        /// Rebuilds the primary-key index from scratch, one entry of SUID and position per item.
        /// Because the loop starts at 1, slot 0 is skipped: with cItems.Count = 4 the index gets 3
        /// entries.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            IndexPk.StringIndexPK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }

            // Sorts with the comparer from DALBase, which is what lets IndexedFindSortedString
            // search the index later.
            IndexPk.StringIndexPK.Sort(base.ComparerForSort);
            if (resultArray != null)
            {
                // Replaces the caller's list with the positions in sorted SUID order and returns
                // its length. When resultArray is null only the index is rebuilt, and the entry
                // count is returned.
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count; 
            }
            else return IndexPk.StringIndexPK.Count;
        }
        #endregion



        #region Data AccessLayer Methods  -- helper methods for building SQL statements and for mapping data to/from databse


        /// <summary>
        /// Declares all 19 columns in cmsColumnList order, including the three CREATE audit columns
        /// that only an insert writes. The two dates are Double rather than DateTime.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
			
			            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_DELTADAYS", DbType.Int32);
			            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_EXCELCELLEXPORTAVG", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_EXCELCELLEXPORTMIN", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_EXCELCELLIMPORTAVG", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_EXCELCELLIMPORTMIN", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_EXCELWORKSHEET", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
			            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_WPSUID", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
			            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
						
        }

        /// <summary>
        /// Declares 16 parameters: CREATECODE, CREATEDATE and CREATESERVER are left out so an
        /// update keeps the creation audit values. SUID comes last instead of in its insert
        /// position.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
			
			            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_DELTADAYS", DbType.Int32);
			            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_EXCELCELLEXPORTAVG", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_EXCELCELLEXPORTMIN", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_EXCELCELLIMPORTAVG", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_EXCELCELLIMPORTMIN", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_EXCELWORKSHEET", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
			            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_WPSUID", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
			            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
						
        }

        /// <summary>
        /// Fills every parameter name from the item and from the current user context. Both
        /// parameter builders must run first so the parameters exist on the command.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            var itm = (AppWPTimeTableItemBase) entity;


            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", itm.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_DELTADAYS", itm.DELTADAYS);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", itm.DESCRIPTION);
            MDataAccesLayer.SetParameterValue(command, "P_EXCELCELLEXPORTAVG", itm.EXCELCELLEXPORTAVG);
            MDataAccesLayer.SetParameterValue(command, "P_EXCELCELLEXPORTMIN", itm.EXCELCELLEXPORTMIN);
            MDataAccesLayer.SetParameterValue(command, "P_EXCELCELLIMPORTAVG", itm.EXCELCELLIMPORTAVG);
            MDataAccesLayer.SetParameterValue(command, "P_EXCELCELLIMPORTMIN", itm.EXCELCELLIMPORTMIN);
            MDataAccesLayer.SetParameterValue(command, "P_EXCELWORKSHEET", itm.EXCELWORKSHEET);
            // FLAGS is written from the integer form FLAGSInt, matching the Int32 parameter
            // declared for P_FLAGS.
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", itm.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", itm.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", itm.Name);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", itm.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_WPSUID", itm.WPSUID);
            // The creation audit values are taken from the current user, time and DataSource, not
            // from the item.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // Writes the new time stamp back into the item in the same expression, so the row in
            // memory holds the same USERDATE value that goes to the database.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", itm.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));

        }

        /// <summary>
        /// Registers this table as the item's parent before adding the item, so the item can
        /// already reach its parent once it is stored.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }
        #endregion


        /// <summary>
        /// Maps an AppWPTimeTableClassEnum value to its bare column name, without the t. alias used
        /// in cmsColumnList.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
           switch ((AppWPTimeTableClassEnum) fieldIndex)
           {
            case AppWPTimeTableClassEnum.eDATATAG_AppWPTimeTableClass:
                return "DATATAG";
            case AppWPTimeTableClassEnum.eDELTADAYS_AppWPTimeTableClass:
                return "DELTADAYS";
            case AppWPTimeTableClassEnum.eDESCRIPTION_AppWPTimeTableClass:
                return "DESCRIPTION";
            case AppWPTimeTableClassEnum.eEXCELCELLEXPORTAVG_AppWPTimeTableClass:
                return "EXCELCELLEXPORTAVG";
            case AppWPTimeTableClassEnum.eEXCELCELLEXPORTMIN_AppWPTimeTableClass:
                return "EXCELCELLEXPORTMIN";
            case AppWPTimeTableClassEnum.eEXCELCELLIMPORTAVG_AppWPTimeTableClass:
                return "EXCELCELLIMPORTAVG";
            case AppWPTimeTableClassEnum.eEXCELCELLIMPORTMIN_AppWPTimeTableClass:
                return "EXCELCELLIMPORTMIN";
            case AppWPTimeTableClassEnum.eEXCELWORKSHEET_AppWPTimeTableClass:
                return "EXCELWORKSHEET";
            case AppWPTimeTableClassEnum.eFLAGS_AppWPTimeTableClass:
                return "FLAGS";
            case AppWPTimeTableClassEnum.eISDELETED_AppWPTimeTableClass:
                return "ISDELETED";
            case AppWPTimeTableClassEnum.eNAME_AppWPTimeTableClass:
                return "NAME";
            case AppWPTimeTableClassEnum.eSUID_AppWPTimeTableClass:
                return "SUID";
            case AppWPTimeTableClassEnum.eWPSUID_AppWPTimeTableClass:
                return "WPSUID";
            case AppWPTimeTableClassEnum.eCREATECODE_AppWPTimeTableClass:
                return "CREATECODE";
            case AppWPTimeTableClassEnum.eCREATEDATE_AppWPTimeTableClass:
                return "CREATEDATE";
            case AppWPTimeTableClassEnum.eCREATESERVER_AppWPTimeTableClass:
                return "CREATESERVER";
            case AppWPTimeTableClassEnum.eUSERCODE_AppWPTimeTableClass:
                return "USERCODE";
            case AppWPTimeTableClassEnum.eUSERDATE_AppWPTimeTableClass:
                return "USERDATE";
            case AppWPTimeTableClassEnum.eUSERSERVER_AppWPTimeTableClass:
                return "USERSERVER";
             // Any value without a name, such as eNotDefined (-1), returns the literal "1".
             default:
                    return "1";
           }
        }

        /// <summary>
        /// Removes every optional column name from the four static column arrays. Except also drops
        /// duplicate names and keeps the first-seen order.
        /// </summary>
        private static void UpdateColumns()
        {
            // removes column names that were specified as optional into DAL_OPTIONAL_COLUMN_NAMES statement
            try
            {
                AppWPTimeTableItemBase.ColumnNames = AppWPTimeTableItemBase.ColumnNames.Except(AppWPTimeTableItemBase.OptionalColumnNames).ToArray();
                AppWPTimeTableItemBase.ReadColumnNames = AppWPTimeTableItemBase.ReadColumnNames.Except(AppWPTimeTableItemBase.OptionalColumnNames).ToArray();
                AppWPTimeTableItemBase.UpdateColumnNames = AppWPTimeTableItemBase.UpdateColumnNames.Except(AppWPTimeTableItemBase.OptionalColumnNames).ToArray();
                AppWPTimeTableItemBase.InsertColumnNames = AppWPTimeTableItemBase.InsertColumnNames.Except(AppWPTimeTableItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
              // If Except throws, for example on a null array, the failure is only logged as a
              // warning. Arrays already reassigned before that point stay reduced.
              Log.Warn(ex);
            }
        }

        /// <summary>
        /// Before each key lookup it rebuilds the SUID index in three cases: the index is empty
        /// while items exist, the DAL_ISSORTED property is not True, or the index count differs
        /// from GetCount().
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // important!
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0) SortQuickSort(null, AppWPTimeTableClassEnum.eSUID_AppWPTimeTableClass);
            // not sorted
            else if (VB.TriState.True != (VB.TriState)GetProperties(DataLayerPropertiesEnum.DAL_ISSORTED)) SortQuickSort(null, AppWPTimeTableClassEnum.eSUID_AppWPTimeTableClass);
            // somebody changed the dababase without using our DAL Class!
            else if (IndexPk.StringIndexPK.Count != GetCount()) SortQuickSort(null, AppWPTimeTableClassEnum.eSUID_AppWPTimeTableClass);

            // The access mode picks the TriState passed to IndexedFindSortedString: BY_SEARCH
            // gives True, BY_INDEX gives False and BY_FIRST gives UseDefault. The key is always
            // compared as index.ToString().
            if (lAccess == DataLayerAccessEnum.DAL_ACCESS_BY_SEARCH) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VB.TriState.True);
            else if (lAccess == DataLayerAccessEnum.DAL_ACCESS_BY_INDEX) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VB.TriState.False);
            else if (lAccess == DataLayerAccessEnum.DAL_ACCESS_BY_FIRST) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VB.TriState.UseDefault);
            // Any other access mode returns 0, the same value the lookups here use for "no row".
            return 0;
        }


        #region DAL Access Methods

        /// <summary>
        /// The explicit IDisposable implementation forwards to the Dispose method inherited from
        /// DALBase.
        /// </summary>
        void  IDisposable.Dispose()
        {
            Dispose();
        }


        #endregion

        /// <summary>
        /// Reloads the table through ReadInternal with an empty string and the given read option;
        /// recordCount is not passed on.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.DAL_READ_NORMAL)
        {
            return ReadInternal(string.Empty, readOption);
        }


        /// <summary>
        /// By default the count includes rows flagged as deleted.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.DAL_COUNT_INCLUDES_DELETED)
        {
            // nicht == GetCount();
            return GetCount(countOption);
        }

        #region Searching methods for known CLRTYPE_ columns 

        /// <summary>
        /// Despite the name, searches with a linear scan starting at slot 1 and an exact,
        /// case-sensitive string comparison. It returns the first match, or 0 when none is found.
        /// </summary>
        public int IndexFindSortedName(string NameValue)
         {
            int i = 0;
            // An empty list is not searched, because start index 1 would be past its end.
            i = cItems.Count > 0 ? cItems.FindIndex(1, 
                (itm) => itm.Name == NameValue) : -1;
            if(i < 0) i = 0;
            return i;
         }
        #endregion
    }
}
