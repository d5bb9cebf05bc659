/*
 * Provides the typed data layer for the APP_EMPPERMISSION table on top of the generic DALBase,
 * keeping loaded items in the inherited cItems list, whose slot 0 the sort loops and the forward
 * linear search skip. Lookups go through ExistsArray, which dispatches on the access kind to
 * linear searches, inherited index access, the filter list, or sorted key lists that SortQuickSort
 * rebuilds on demand by SUID (primary key) or EMPSUID (secondary key). Filter builds laFilter, a
 * list of item positions whose slot 0 holds the item count it was built for, so a later count
 * change forces a rebuild with the remembered field and value. For writes, the add-parameter
 * methods declare named parameters in column order and ApplyValuesToCommand fills them from an
 * item plus the current user code, date and server.
 */
using System;
using System.Collections.Generic;          // for List<>
using System.Data;
using System.Linq;

using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Database.XDAL;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// The generic item type must derive from AppEmpPermissionItemBase and have a parameterless
    /// constructor, so the base layer can create items and this class can cast them back to the
    /// item base.
    /// </summary>
    [TableName("APP_EMPPERMISSION", 3)]
    public class AppEmpPermissionBase<tt> : DALBase<tt>, IDisposable where tt : AppEmpPermissionItemBase, new()
    {
        #region interface stuff
        // definitions for Namespace
        //      SELRIREN.CRETA.Database.XDAL.DAL, TableName= APP_EMPPERMISSION 
        public const Int64 FILE_VERSION = 636355504451524412L;
        #endregion
        #region enum definition
        /// <summary>
        /// Ordinals 0 to 12 follow the column order of cmsColumnList and the switch in
        /// GetDbColumnName, so an int field index cast to this enum picks the same column in both
        /// places.
        /// </summary>
        public enum AppEmpPermissionClassEnum
        {
            /// <summary>
            /// Passing eNotDefined to Filter makes it replay the last filter field and value
            /// instead of filtering on a field.
            /// </summary>
            eNotDefined = -1,
            eEMPSUID_AppEmpPermissionClass = 0,
            eFLAGS_AppEmpPermissionClass = 1,
            eISDELETED_AppEmpPermissionClass = 2,
            ePERMISSION_AppEmpPermissionClass = 3,
            ePERMISSIONCHILD_AppEmpPermissionClass = 4,
            ePERMISSIONSUID_AppEmpPermissionClass = 5,
            eSUID_AppEmpPermissionClass = 6,
            eCREATECODE_AppEmpPermissionClass = 7,
            eCREATEDATE_AppEmpPermissionClass = 8,
            eCREATESERVER_AppEmpPermissionClass = 9,
            eUSERCODE_AppEmpPermissionClass = 10,
            eUSERDATE_AppEmpPermissionClass = 11,
            eUSERSERVER_AppEmpPermissionClass = 12,
        }
        #endregion
        #region enum read class definition
        // enum for correct classfld indexing
        public enum AppEmpPermissionReadClassEnum
        {
            /// <summary>
            /// Lacks CREATESERVER and USERSERVER, so ordinals match the class enum only up to
            /// CREATEDATE (8); from there they differ, for example USERCODE is 10 in the class enum
            /// but 9 here.
            /// </summary>
            eNotDefined = -1,
            eEMPSUID_AppEmpPermissionClass = 0,
            eFLAGS_AppEmpPermissionClass = 1,
            eISDELETED_AppEmpPermissionClass = 2,
            ePERMISSION_AppEmpPermissionClass = 3,
            ePERMISSIONCHILD_AppEmpPermissionClass = 4,
            ePERMISSIONSUID_AppEmpPermissionClass = 5,
            eSUID_AppEmpPermissionClass = 6,
            eCREATECODE_AppEmpPermissionClass = 7,
            eCREATEDATE_AppEmpPermissionClass = 8,
            eUSERCODE_AppEmpPermissionClass = 9,
            eUSERDATE_AppEmpPermissionClass = 10,
        }
        #endregion

        #region private constants
        // only load columns that are part of the standard class definition
        // columns that do not are handled explicitly
        private const String cmsSecondaryKeyColumnName = "EMPSUID";
        /// <summary>
        /// Thirteen columns in the same order as AppEmpPermissionClassEnum, each carrying the t.
        /// table prefix.
        /// </summary>
        private const String cmsColumnList =
            "t.EMPSUID,t.FLAGS,t.ISDELETED,t.PERMISSION,t.PERMISSIONCHILD,t.PERMISSIONSUID,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        /// <summary>
        /// GetProperties returns this value for both the table count and the read count property.
        /// </summary>
        private const Int32 cmlColumnDBTableCount = 11;
        private const Int32 cmlColumnDBReadCount = 11;    //must be cmlColumnDBTableCount - OptionalDBFieldsCount
        #endregion

        /// <summary>
        /// Paired with the inherited lastFilterValue so that a Filter call with eNotDefined, as
        /// FilterRebuild makes, can rebuild the previous filter.
        /// </summary>
        private AppEmpPermissionClassEnum lastFilterField;

        #region enumeration to dataset column names
        /// <summary>
        /// Hands out the static column-name array of the item class, so any change UpdateColumns
        /// makes to that array is seen here as well.
        /// </summary>
        internal static String[] ColumnsOfItemClass
        {
            get { return AppEmpPermissionItemBase.ColumnNames; }
        }
        #endregion

        #region Constructor

        public AppEmpPermissionBase()
        {
            // Only adds the table key when it is absent, so an ignore setting stored before this
            // instance was built is not reset to false.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_EMPPERMISSION")) MDataAccesLayer.IgnoreOptionalColumns["APP_EMPPERMISSION"] = false;

            // The secondary-key index must exist before SortQuickSortEmpSUID or the SK lookups
            // clear and fill its string list.
            IndexSk = new DalIndexSK();
        }
        #endregion

        #region Public Classes

        public Object GetProperties(DataLayerPropertiesEnum index)
        {
            // Answers the table-specific properties here; every other property request falls
            // through to GetPropertiesBase.
            switch (index)
            {
                case DataLayerPropertiesEnum.eSelectColumnList: return cmsColumnList;           // we always have a table reference in front of the column name
                case DataLayerPropertiesEnum.eColumnDBTableCount:
                // Both count properties share one answer, so a caller asking for the read count
                // gets the table count of 11.
                case DataLayerPropertiesEnum.eColumnDBReadCount: return cmlColumnDBTableCount;  // Field count when we do SELECT * FROM ...
                case DataLayerPropertiesEnum.eSecondaryKeyColumnName: return cmsSecondaryKeyColumnName;
            }

            return GetPropertiesBase(index);
        }
        #region alternate index access - via PK and index access

        public Object GetValue(Int32 fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eActual, string additionalClause = "", object defaultValue = null)
        {
            // Casts the int straight to the enum without a range check, so callers must pass an
            // ordinal of AppEmpPermissionClassEnum.
            return GetValue((AppEmpPermissionClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// 
        /// Return Poperty Value as Object with option to Query DB for value
        /// ValueOption:    1=no DB access;     If Item with optioanl fields does not contains this field - we return default value
        ///                 2=RowBuffer; 3=Buffer; if Buffer is empty, then use RowBuffer, if RowBuffer is Empty, use DB Option
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <param name="valueOption"></param>
        /// <param name="additionalClause"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public Object GetValue(AppEmpPermissionClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eActual, string additionalClause = "", object defaultValue = null)
        {
            // Every buffer, actual, debug, old-value and default option goes to
            // GetValueFromDataBase with the field as an int; the two row-data options ignore the
            // field and work on defaultValue; any other option yields null.
            switch (valueOption)
            {
                // from RowBuffer With DB Access For Missing Values
                // from Buffer With DB Access For Missing Values
                // Actual Value From DB Directly
                // from Buffer Without DB Query
                // from RowBuffer Without DB Query
                // old DB Value
                // Default Value
                // RowBuffer Record
                // Buffer Record - ignore Optional, ItemNotLoaded
                case DataLayerGetValueEnum.eRowBuffer:
                case DataLayerGetValueEnum.eActual:
                case DataLayerGetValueEnum.eBuffer:
                case DataLayerGetValueEnum.eRowBufferDebug:
                case DataLayerGetValueEnum.eBufferDebug:
                case DataLayerGetValueEnum.eActualDebug:
                case DataLayerGetValueEnum.eOldValue:
                case DataLayerGetValueEnum.eDefaultValue:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                // row 1 class
                case DataLayerGetValueEnum.eRowDataFromType:
                // Both row-data options hand only defaultValue to GetValueClassMod, so fieldIndex
                // and additionalClause play no part here.
                case DataLayerGetValueEnum.eRowData: return GetValueClassMod(defaultValue);

                // Unknown value options return null rather than defaultValue.
                default: return null;
            }
        }

        #endregion
        #region alternate index access - via alternate SecondaryKey index access

        private int ExistsArrayFiltered(Object index)
        {
            // Zero is the not-found result, matching the ExistsArray convention where slot 0 holds
            // no record.
            int nval = 0;

            #region get filter value
            // A non-numeric index converts to 0 and so ends up as not found below.
            Int32 iSK = DbReaderExtension.ToIntorDefault(index, 0);
            #endregion

            // Slot 0 of laFilter stores the item count the filter was built for; when it no longer
            // matches cItems.Count, or the list is empty, the filter is rebuilt before it is read.
            if ((laFilter == null) || (laFilter.Count < 1) || (laFilter[0] != cItems.Count))
            {
                FilterRebuild();    // load laFilter with filter data for this items collection
            }

            // Maps a position in the filtered list to an item position: with laFilter = [5, 2, 4],
            // index 1 returns 2, index 2 returns 4, and index 3 or 0 returns 0 because they fall
            // outside 1..Count-1.
            if ((iSK < 1) | (iSK >= laFilter.Count)) { nval = 0; }
            else nval = laFilter[iSK];

            return nval;
        }

        private Int32 FilterRebuild()
        {
            Int32 lnRC;
            // eNotDefined makes Filter reuse lastFilterField and lastFilterValue, so the rebuild
            // keeps the filter the caller last set.
            lnRC = Filter(ref NullReferenceFilter, null, AppEmpPermissionClassEnum.eNotDefined);     // right now we do this to setup filter for all records for this entity...
            return lnRC;
        }

        /// <summary>
        /// Filter function is used to build the "filter" lookup list<int> which when created can be used on a collection
        /// to filter it directly.
        /// Note: "Filter" is the same as with laSort, buth with filterable fields avaiable only
        /// Sort using the defined field parameter filter value
        /// </summary>
        /// <param name="resultArray"></param>
        /// <param name="value">The value used by the filter</param>
        /// <param name="fieldIndex">either filter a field (only certain fields alloed) or use default filter field if eNotDefined</param>
        /// <returns></returns>
        public int Filter(ref object resultArray, object value, AppEmpPermissionClassEnum fieldIndex = AppEmpPermissionClassEnum.eEMPSUID_AppEmpPermissionClass)
        {
            // Only a null argument is acted on; it is swapped for the inherited
            // NullReferenceFilter and the call goes on to the overload that does the work.
            if (resultArray == null)
            {
                return Filter(ref NullReferenceFilter, value, fieldIndex); 
            }
            else
            {
                // A non-null argument builds no filter and reports a count of 0.
                return 0;
            }
        }
        /// <summary>
        /// Clear the filter. As long as the count of the collection does not change, this can be done
        /// by simply reassigning the last filter again, but we are sometimes to lazy to do so ;-)
        /// </summary>
        /// <param name="countItems">Optional: set index 0 into filter list to this value, or use -1 to immediately force rebuild</param>
        public void ClearFilter(int countItems =-1)
        {
            // Slot 0 is the staleness marker checked in ExistsArrayFiltered; the default of -1 can
            // never equal a list count, so the next filtered access rebuilds.
            laFilter.Clear();
            laFilter.Add(countItems);
        }
        /// <summary>
        /// Filter function is used to build the "filter" lookup list<int> which when created can be used on a collection
        /// to filter it directly.
        /// Note: "Filter" is the same as with laSort, buth with filterable fields avaiable only
        /// Sort using the defined field parameter filter value
        /// </summary>
        /// <param name="resultArray"></param>
        /// <param name="value">The value used by the filter</param>
        /// <param name="fieldIndex">either filter a field (only certain fields alloed) or use default filter field if eNotDefined</param>
        /// <returns></returns>
        public int Filter(ref List<int> resultArray, object value, AppEmpPermissionClassEnum fieldIndex = AppEmpPermissionClassEnum.eEMPSUID_AppEmpPermissionClass)
        {
            #region check passed fieldIndex, override if eNotDefined
            // Replays the remembered filter, which is how FilterRebuild restores the previous
            // selection after the item count changes.
            if (fieldIndex == AppEmpPermissionClassEnum.eNotDefined)
            {
                value = this.lastFilterValue;
                fieldIndex = this.lastFilterField;
            }

            // The enum ordinal chooses the switch case below; only EMPSUID and PERMISSIONSUID have
            // cases.
            int Nsel = (int)fieldIndex;

            // A null or non-filterable value turns the request into the select-all filter whatever
            // field was asked for.
            if (value == null) Nsel = DEFAULT_FOR_ALL_ITEMS;
            if (!value.IsFilterType()) Nsel = DEFAULT_FOR_ALL_ITEMS;

            #endregion
            if (Nsel == DEFAULT_FOR_ALL_ITEMS)
            {
                #region DEFAULT_FOR_ALL_ITEMS filter
                // Marks the list as built for the current count before the positions are appended.
                ClearFilter(this.cItems.Count);
                // Appends positions 1 through Count - 1, so with three items laFilter becomes [3,
                // 1, 2] and Filter returns 3.
                for (int ix = 1; ix < this.cItems.Count; ix++)
                {
                    this.laFilter.Add(ix);
                }
                #endregion
            }
            else
            {
                switch (Nsel)
                {
                    #region Case AppEmpPermissionClassEnum.eEMPSUID_AppEmpPermissionClass:
                    // Selects every item whose EmpSUID equals the value with ordinal,
                    // case-sensitive string comparison; any field without a case here leaves
                    // laFilter as it was.
                    case (int)AppEmpPermissionClassEnum.eEMPSUID_AppEmpPermissionClass:
                        {
                            // The cast requires a string value; a value of another type throws
                            // InvalidCastException here.
                            string sFilterValue = (string) value;
                            // Resets to a single -1 marker so the list is known as stale if the
                            // query below fails part way.
                            ClearFilter();
                            // Adds each matching item's own Index property, not its list position,
                            // in cItems order.
                            this.laFilter.AddRange(
                                 from item in this.cItems
                                 where item.EmpSUID == sFilterValue
                                 select item.Index
                                    );
                            // Only after the matches are in place is the marker set to the current
                            // count, so ExistsArrayFiltered will accept the list.
                            this.laFilter[0] = this.cItems.Count;
                            break;
                        }
                    #endregion
                    #region Case AppEmpPermissionClassEnum.ePERMISSIONSUID_AppEmpPermissionClass:
                    case (int)AppEmpPermissionClassEnum.ePERMISSIONSUID_AppEmpPermissionClass:
                        {
                            string sFilterValue = (string) value;
                            ClearFilter();
                            this.laFilter.AddRange(
                                 from item in this.cItems
                                 where item.PERMISSIONSUID == sFilterValue
                                 select item.Index
                                    );
                            this.laFilter[0] = this.cItems.Count;
                            break;
                        }
                    #endregion
                }
            }

            // The field and value are remembered even when no case matched, so a later replay uses
            // them too.
            lastFilterValue = value;
            lastFilterField = (AppEmpPermissionClassEnum)Nsel;


            // The caller's list is replaced, not filled, so a list the caller still holds
            // elsewhere is left unchanged.
            if (resultArray != null)
            {
                // A fresh copy decouples the caller from laFilter, which later filter calls clear
                // and rebuild.
                resultArray = new List<int>();
                resultArray.AddRange(this.laFilter); // we wrap with array list, in case this.laFilter is a .ToList - some routines do not like that
            }

            // The count includes the marker in slot 0: two matching items give a return value of
            // 3.
            return this.laFilter.Count;

        }


        public tt this[Object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eLongindex]
        {
            // Resolves the item through GetItem using the given access kind, which by default
            // treats vIndex as a long position.
            get { return GetItem(vIndex,lAccess); }
        }


        #endregion
        #region "sorting stuff"
        public Int32 SortQuickSort(Object resultArray, AppEmpPermissionClassEnum fieldIndex)
        {
            // Only a null argument is acted on, sorting into the inherited mv list; a non-null
            // argument returns 0 without sorting.
            if (resultArray == null)
            {
                return SortQuickSort(ref mv, fieldIndex);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// sort routine by our defined key
        /// </summary>
        /// <param name="resultArray">int[] array containing the sorted result</param>
        /// <param name="fieldIndex"></param>
        /// <returns>resultArray length</returns>
        public Int32 SortQuickSort(ref List<int> resultArray, AppEmpPermissionClassEnum fieldIndex)
        {
			// Only EMPSUID (secondary key) and SUID (primary key) can be sorted; other fields
			// return 0 and leave the key lists as they were.
			switch (fieldIndex)
            {
                case AppEmpPermissionClassEnum.eEMPSUID_AppEmpPermissionClass: return SortQuickSortEmpSUID(ref resultArray);
				case AppEmpPermissionClassEnum.eSUID_AppEmpPermissionClass: return SortQuickSortSUID(ref resultArray);
                default: return 0;
            }
        }


        #region quicksort internal function 640

        /// <summary> Key 'SecondaryKey' allows multiple values and will sort by 'EMPSUID'</summary>
		protected Int32 SortQuickSortEmpSUID(ref List<int> resultArray)
        {
            // The secondary-key list is rebuilt from scratch on every call, so it reflects cItems
            // as it stands now.
            IndexSk.StringIndexSK.Clear();
            // Starts at position 1 because slot 0 holds no record: with cItems.Count of 4, three
            // entries are built.
            for (int ix = 1; ix < cItems.Count; ix++)
            {
                IndexSk.StringIndexSK.Add(new ItemTypeString(cItems[ix].EmpSUID, ix));
            }
            // After sorting, each entry still carries the original position, so a binary search on
            // the key can give back the item position.
            IndexSk.StringIndexSK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                // Replaces the caller's list with just the item positions in key order; when no
                // list was passed, only the sorted index is kept for later lookups.
                resultArray = IndexSk.StringIndexSK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexSk.StringIndexSK.Count;
        }

        /// <summary> Key 'PrimaryKey' does NOT allow multiple values and will sort by 'SUID'</summary>
		protected Int32 SortQuickSortSUID(ref List<int> resultArray)
        {
            // Same rebuild as the EMPSUID sort, but into the primary-key list keyed by SUID.
            IndexPk.StringIndexPK.Clear();
            for (int ix = 1; ix < cItems.Count; ix++)
            {
                // SUID is read through the DALItemBase cast rather than through the item type.
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[ix].SUID, ix));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;
        }

        #endregion quicksort internal function 726


        #endregion "sorting stuff"
        #endregion

        #region abstract functions

        /// <summary>
        /// Only declares names and types; values are set later by ApplyValuesToCommand, which looks
        /// parameters up by these same names.
        /// </summary>
        public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command)
        {
            #region parameter for record insert into database
            // sequence of parameters equals db column sequence of insert statement
            MDataAccesLayer.AddParameterToStatement(command,"P_EMPSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command,"P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command,"P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command,"P_PERMISSION", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command,"P_PERMISSIONCHILD", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command,"P_PERMISSIONSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command,"P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command,"P_CREATECODE", DbType.String);
            // Create and user dates travel as Double, matching the DAL_GetUserDateAsDouble values
            // set later.
            MDataAccesLayer.AddParameterToStatement(command,"P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command,"P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command,"P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command,"P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command,"P_USERSERVER", DbType.String);
            #endregion
        }

        /// <summary>
        /// Leaves out the three CREATE parameters, so an update never touches the creation stamps
        /// and sets ten parameters.
        /// </summary>
        public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
        {
            #region parameter for record update of database
            // sequence of parameters equals db column sequence of update statement
            MDataAccesLayer.AddParameterToStatement(command,"P_EMPSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command,"P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command,"P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command,"P_PERMISSION", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command,"P_PERMISSIONCHILD", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command,"P_PERMISSIONSUID", DbType.String);
            // Only the USER stamps are rewritten on update, recording the last change.
            MDataAccesLayer.AddParameterToStatement(command,"P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command,"P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command,"P_USERSERVER", DbType.String);
            // SUID is added last because it is the key in the WHERE clause, after the SET columns.
            MDataAccesLayer.AddParameterToStatement(command,"P_SUID", DbType.String);         // this is the column of the WHERE clause

            #endregion
        }

        /// <summary>
        /// Set ALL Parameter values - also needed for update
        /// </summary>
        public override void ApplyValuesToCommand(System.Data.Common.DbCommand command, tt entity)
        {

            #region parameter value assignment
            // Writes every parameter name from the insert set, including the three CREATE names
            // that the update command never declares.
            MDataAccesLayer.SetParameterValue(command, "P_EMPSUID", entity.EmpSUID);
            // FLAGS is written through FLAGSInt, matching the Int32 parameter type.
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_PERMISSION", entity.PERMISSION);
            MDataAccesLayer.SetParameterValue(command, "P_PERMISSIONCHILD", entity.PERMISSIONCHILD);
            MDataAccesLayer.SetParameterValue(command, "P_PERMISSIONSUID", entity.PERMISSIONSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            // Create and user code come from the same call, so on insert both stamps name the same
            // user.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());       //applies to insert only ...
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());//applies to insert only ...
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));//applies to insert only ...
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment inside the call stores the new date on the entity and passes that
            // same value, so the item in memory matches the row written.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));

            #endregion
        }

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The parent is registered before the item enters the result list, so the item already
            // knows its layer once it can be found.
            dataEntity.RegisterParent(this);

            // Adds the item to the result list after the parent is registered.
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Translate Class Property Enum to Database Column
        /// </summary>
        protected override String GetDbColumnName(Int32 fieldIndex)
        {
            // The int is cast to the class enum, so ordinals of the read enum from 9 on would
            // resolve to different columns here.
            switch ((AppEmpPermissionClassEnum)fieldIndex)
            {
                case AppEmpPermissionClassEnum.eEMPSUID_AppEmpPermissionClass: return "EMPSUID";
                case AppEmpPermissionClassEnum.eFLAGS_AppEmpPermissionClass: return "FLAGS";
                case AppEmpPermissionClassEnum.eISDELETED_AppEmpPermissionClass: return "ISDELETED";
                case AppEmpPermissionClassEnum.ePERMISSION_AppEmpPermissionClass: return "PERMISSION";
                case AppEmpPermissionClassEnum.ePERMISSIONCHILD_AppEmpPermissionClass: return "PERMISSIONCHILD";
                case AppEmpPermissionClassEnum.ePERMISSIONSUID_AppEmpPermissionClass: return "PERMISSIONSUID";
                case AppEmpPermissionClassEnum.eSUID_AppEmpPermissionClass: return "SUID";
                case AppEmpPermissionClassEnum.eCREATECODE_AppEmpPermissionClass: return "CREATECODE";
                case AppEmpPermissionClassEnum.eCREATEDATE_AppEmpPermissionClass: return "CREATEDATE";
                case AppEmpPermissionClassEnum.eCREATESERVER_AppEmpPermissionClass: return "CREATESERVER";
                case AppEmpPermissionClassEnum.eUSERCODE_AppEmpPermissionClass: return "USERCODE";
                case AppEmpPermissionClassEnum.eUSERDATE_AppEmpPermissionClass: return "USERDATE";
                case AppEmpPermissionClassEnum.eUSERSERVER_AppEmpPermissionClass: return "USERSERVER";
                // Any value outside 0..12, including eNotDefined, yields the literal "1" rather
                // than a column name.
                default: return "1";
            }
        }

        /// <summary>
        /// Primary Key Search aussetzen - bei Buffern wo dei Keys schon geladen sind sind diese sowieso schon vorhanden
        /// bei DB wo die Keys irgendwo aufgebaut werden, kann man aber 25 und mehr ms sparen ...
        /// </summary>
        /// <param name="index">value to check</param>
        /// <returns>if already exists then </returns>
        public override Int32 ExistsArray(Object index, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eLongindex)
        {
            // Returns an item position in cItems, with 0 meaning not found since slot 0 holds no
            // record.
            Int32 iExists;

            // With fewer than two entries there is no record to find, so every access kind returns
            // 0 and lastIndexFound is left alone.
            if (cItems.Count < 2) return 0;    // alles nur Header oder Nullreferenz - keine Daten, es gibt also den Index auch nicht

            iExists = 0;
            // index must not be null: ToString runs here, before the try block below can catch
            // anything.
            string keyStringVaue = index.ToString();
            // Clamps the last hit into 1..Count-1 as the start for the start-last search: with
            // Count 5, a lastIndexFound of 0 becomes 1 and one of 9 becomes 4.
            int ixStart = Math.Min(cItems.Count - 1, Math.Max(1, lastIndexFound));

            try
            {

                switch (lAccess)
                {
                    #region standard index search
                    case DataLayerAccessEnum.eLongindex:
                    case DataLayerAccessEnum.eAllIndexed:
                    case DataLayerAccessEnum.eLongindexSk:
                        {
                            // Plain positional and SK index access are handled by the base class.
                            iExists = base.ExistsArrayIndexAccess(index);
                            break;
                        }
                    #endregion
                    #region primary key string index search
                    case DataLayerAccessEnum.eStringIndexPk:
                        {
                            iExists = base.ExistsArrayPKAccess(index);
                            break;
                        }
                    #endregion

                    #region linear search first

                    case DataLayerAccessEnum.eAllIndexedFirst:

                        // Forward linear search by PKValue from position 1, skipping slot 0; -1
                        // for no match becomes 0.
                        iExists = cItems.Count > 0 ? cItems.FindIndex(1, bk => bk.PKValue == keyStringVaue) : -1;
                        if (iExists < 0) iExists = 0;
                        break;
                    #endregion
                    #region linear search last
                    case DataLayerAccessEnum.eAllIndexedLast:
                        // Backward linear search over the whole list, returning the last match.
                        iExists = cItems.FindLastIndex(bk => bk.PKValue == keyStringVaue); ;
                        if (iExists < 0) iExists = 0;
                        break;
                    #endregion

                    #region linear search startlast
                    case DataLayerAccessEnum.eAllIndexedStartLast:

                        // The base search starts at the clamped position of the previous hit.
                        iExists = base.ExistsArrayPrimaryKeyAccessStartWithLast(keyStringVaue, ixStart);
                        break;
                    #endregion
                    #region fastest search method
                    case DataLayerAccessEnum.eAllIndexedLastFirst:
                        // Returns the previous hit without searching, so the result is only as
                        // good as the last advanced lookup.
                        iExists = lastIndexFound;
                        break;
                    #endregion

                    case DataLayerAccessEnum.eFilteredIndex:
                        {
                            // Treats index as a position in the filtered list and maps it to an
                            // item position.
                            iExists = ExistsArrayFiltered(index);
                            break;
                        }

                    #region base class and interface    __ 610
                    case DataLayerAccessEnum.IAppEmpPermissionClass:
                        // The interface lookups get a snapshot array of the items rather than the
                        // list itself.
                        iExists = MAppClasses.GetIndex_AppEmpPermissionItemC<tt>(index, this, this.cItems.ToArray());
                        break;

                    case DataLayerAccessEnum.IAppEmpPermissionClassLong:
                        // Only an int index is searched; any other type leaves the result at 0.
                        if (index.IsOneOfType(typeof(int)))
                        {
                            int IndexInt = DbReaderExtension.ToIntorDefault(index, 0);

                            iExists = MAppClasses.GetIndex_AppEmpPermissionItemCLong<tt>(IndexInt, this, this.cItems.ToArray());
                        }
                        break;

                    case DataLayerAccessEnum.IAppEmpPermissionClassString:
                        if (index.IsOneOfType(typeof(string)))
                        {
                            string IndexString = index.ToString();

                            iExists = MAppClasses.GetIndex_AppEmpPermissionItemCString<tt>(IndexString, this, this.cItems.ToArray());
                        }
                        break;


                    #endregion
                    // hidden accessor types - defined to be able to do SPECIAL PROCESSING via an accessor option!
                    case DataLayerAccessEnum.eAllIndexedLastCreate:         //used in first project meeting: "use isCreate!"
                    case DataLayerAccessEnum.eAllIndexedLastCopy:           //used in first project meeting: "use isCreate!"
                    case DataLayerAccessEnum.eAllIndexedNoPostLoad:
                        // These access kinds find nothing here and yield 0.
                        break;
                    #region indexed field primary key search from options setting     [6]
                    case DataLayerAccessEnum.ePkStandardIx:
                    case DataLayerAccessEnum.ePkNotCaseSensitive:
                    case DataLayerAccessEnum.ePkNotDefined:
                        // The three PK kinds differ only in the case-sensitivity they pass on to
                        // the sorted search.
                        iExists = ExistsArrayIndexedField_PKAccess(index, lAccess);
                        break;
                    #endregion
                    #region indexed field sk search from options setting     [6]
                    case DataLayerAccessEnum.eSkStandardIx:
                    case DataLayerAccessEnum.eSkNotCaseSensitive:
                    case DataLayerAccessEnum.eSkNotDefined:
                        iExists = ExistsArrayIndexedField_SKAccess(index, lAccess);
                        break;
                    #endregion
                    #region indexed field 1 search from options setting     [6]
                    case DataLayerAccessEnum.ePk1StandardIx:
                    case DataLayerAccessEnum.ePk1NotCaseSensitive:
                    case DataLayerAccessEnum.ePk1NotDefined:
                        iExists = ExistsArrayIndexedField_1Access(index, lAccess);
                        break;
                    #endregion
                    #region indexed field 2 search from options setting     [6]
                    case DataLayerAccessEnum.ePk2StandardIx:
                    case DataLayerAccessEnum.ePk2NotCaseSensitive:
                    case DataLayerAccessEnum.ePk2NotDefined:
                        iExists = ExistsArrayIndexedField_2Access(index, lAccess);
                        break;
                    #endregion

                    default: // eIndexSearch is only avaiable for FList Datalayer, FDX datalayer marsk all folders as empty, no items within
                        iExists = 0;
                        break;
                }

                // Negative results from any path become 0, the single not-found value.
                if (iExists < 0) iExists = 0;

                // Every access except eLongindex stores its result, including 0, as the new start
                // point for the start-last and last-first searches.
                if (lAccess != DataLayerAccessEnum.eLongindex)
                {
                    if (iExists != -1) lastIndexFound = iExists;          // update only if result is based on an "advanced" access type
                }
            }
            catch (System.Exception exc)
            {
                // Any exception from a search is swallowed and reported as not found, and
                // lastIndexFound keeps its earlier value.
                iExists = 0;
            }

            return iExists;
        }

        #region Access_IndexedFields

        // NUR sortiert nach Primärkey!!! 
        // wird nach führung der PK über SQUICK oder das isort updated
        protected override Int32 ExistsArrayIndexedField_PKAccess(Object index, DataLayerAccessEnum lAccess)
        {
            // The PK index is rebuilt when empty while items exist, on every call when the
            // group-fill property is not True, or when its size differs from GetCount.
            if ((IndexPk.StringIndexPK.Count == 0) && (cItems.Count > 0)) SortQuickSort(null, AppEmpPermissionClassEnum.eSUID_AppEmpPermissionClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.eGroupValuesToFillSortListIfInit) != TriState.True)
            {
                SortQuickSort(null, AppEmpPermissionClassEnum.eSUID_AppEmpPermissionClass);
            }
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                //Full Refresh occured before, tbd - potential loss of information!
                SortQuickSort(null, AppEmpPermissionClassEnum.eSUID_AppEmpPermissionClass);
            }

            // NotCaseSensitive searches with TriState.False, StandardIx with True and NotDefined
            // with UseDefault; any other access kind returns 0.
            if (lAccess == DataLayerAccessEnum.ePkNotCaseSensitive)     return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.ePkStandardIx)      return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.ePkNotDefined)      return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            else return 0;
        }

        // NUR sortiert nach SecondaryKey!!! 
        // wird nach führung der SK über SQUICK oder das isort updated
        protected override Int32 ExistsArrayIndexedField_SKAccess(Object index, DataLayerAccessEnum lAccess)
        {
            // Rebuilds the EMPSUID index when empty while items exist or when its size differs
            // from GetCount; unlike the PK path, there is no property check.
            if ((IndexSk.StringIndexSK.Count == 0) && (cItems.Count > 0)) SortQuickSort(null, AppEmpPermissionClassEnum.eEMPSUID_AppEmpPermissionClass);
            else if (IndexSk.StringIndexSK.Count != GetCount())
            {
                //Full Refresh occured before, tbd - potential loss of information!
                SortQuickSort(null, AppEmpPermissionClassEnum.eEMPSUID_AppEmpPermissionClass);
            }

            // Same case-sensitivity mapping as the PK search, run against the secondary-key list.
            if (lAccess == DataLayerAccessEnum.eSkNotCaseSensitive) return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.eSkStandardIx)  return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eSkNotDefined)  return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.UseDefault);
            else return 0;
        }

        #endregion
        #endregion

        // Update Names of Collection on Init (Problem is,that CCommon is loaded after DBAccessLayer is init'd
        private static void UpdateColumns()
        {
            // Rewrites the item class's static name arrays, so the change applies to every
            // instance; a second run changes nothing, since the optional names are already gone.
            try
            {
                // Except keeps the first-seen order but also drops duplicate names, as it returns
                // a distinct set.
                AppEmpPermissionItemBase.ColumnNames = AppEmpPermissionItemBase.ColumnNames.Except(AppEmpPermissionItemBase.OptionalColumnNames).ToArray();
                AppEmpPermissionItemBase.ReadColumnNames = AppEmpPermissionItemBase.ReadColumnNames.Except(AppEmpPermissionItemBase.OptionalColumnNames).ToArray();
                AppEmpPermissionItemBase.UpdateColumnNames = AppEmpPermissionItemBase.UpdateColumnNames.Except(AppEmpPermissionItemBase.OptionalColumnNames).ToArray();
                AppEmpPermissionItemBase.InsertColumnNames = AppEmpPermissionItemBase.InsertColumnNames.Except(AppEmpPermissionItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception exc)
            {
                // A failure is logged as a warning and leaves whichever arrays were not yet
                // reassigned as they were.
                Log.Warn(exc);
            }
        }

        #region Create DB Functions Customary Expected By Examples and Main Program Functions

        internal int RequeryAll(Int32 recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.RowBufferUpdateLocally)
        {
            // Rereads through ReadInternal with an empty clause string and the given read option.
            return ReadInternal("", readOption);
        }


        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.Query)
        {
            // The default option asks GetCount for a queried count.
            return GetCount(countOption);
        }

        #endregion

        #region implement IDisposable

        void IDisposable.Dispose()
        {
            // The explicit interface member forwards to the class's accessible Dispose, so
            // disposing through IDisposable, as a using block does, reaches the same cleanup.
            this.Dispose();
        }
        #endregion IDisposable Members
    }
}
