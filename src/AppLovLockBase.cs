/*
 * Provides the data layer for the APP_LOV_LOCK table. Rows are held as items in cItems from
 * position 1 on, and the class answers column, count and value queries. Lookups by SUID (primary
 * key) or OBJECTSUID (secondary key) go through the ExistsArrayIndexed methods. These rebuild a
 * sorted string index from cItems when it looks stale, then search it, so the positions they
 * return point back into cItems. Saving first declares typed parameters through
 * AddParametersToInsertCommand or AddParametersToUpdateCommand. ApplyValuesToCommand then fills
 * them from one entity plus the current user, date and server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;

#pragma warning disable 0108

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Definiert die Klasse AppLovLockClass. Diese Klasse stellt das Verbindungsglied zur
    /// xDAL-Datenbank dar. Durch sie ist die Verbindung zu den xDAL-Datenbank-Frameworks gegeben.
    /// </summary>
    [TableName("APP_LOV_LOCK", 1)]
    public class AppLovLockBase<tt> : DALBase<tt>, IDisposable where tt : AppLovLockItemBase, new()
    {
        // Definition der Column-Namen
        //AUTO:START:Column Indexes
        public enum AppLovLockClassEnum
        {
            /// <summary>
            /// Each value is the column's position in cmsColumnList, so 0 is CRETASUID and 16 is
            /// USERSERVER; GetDbColumnName and the GetValue overloads rely on this mapping, and
            /// eNotDefined (-1) has no column.
            /// </summary>
            eNotDefined = -1,
            eCRETASUID_AppLovLockClass = 0,
            eDATATAG_AppLovLockClass = 1,
            eDESCRIPTION_AppLovLockClass = 2,
            eEMPSUID_AppLovLockClass = 3,
            eEXPIREDATE_AppLovLockClass = 4,
            eFLAGS_AppLovLockClass = 5,
            eFORMATICON_AppLovLockClass = 6,
            eISDELETED_AppLovLockClass = 7,
            eNAME_AppLovLockClass = 8,
            eOBJECTSUID_AppLovLockClass = 9,
            eSUID_AppLovLockClass = 10,
            eCREATECODE_AppLovLockClass = 11,
            eCREATEDATE_AppLovLockClass = 12,
            eCREATESERVER_AppLovLockClass = 13,
            eUSERCODE_AppLovLockClass = 14,
            eUSERDATE_AppLovLockClass = 15,
            eUSERSERVER_AppLovLockClass = 16,
        }
        //AUTO:END:
        public enum AppLovLockReadClassEnum
        {
            /// <summary>
            /// Holds the same 17 positions as AppLovLockClassEnum because the read list equals the
            /// table list here, as the two equal counts below show.
            /// </summary>
            eNotDefined = -1,
            eCRETASUID_AppLovLockClass = 0,
            eDATATAG_AppLovLockClass = 1,
            eDESCRIPTION_AppLovLockClass = 2,
            eEMPSUID_AppLovLockClass = 3,
            eEXPIREDATE_AppLovLockClass = 4,
            eFLAGS_AppLovLockClass = 5,
            eFORMATICON_AppLovLockClass = 6,
            eISDELETED_AppLovLockClass = 7,
            eNAME_AppLovLockClass = 8,
            eOBJECTSUID_AppLovLockClass = 9,
            eSUID_AppLovLockClass = 10,
            eCREATECODE_AppLovLockClass = 11,
            eCREATEDATE_AppLovLockClass = 12,
            eCREATESERVER_AppLovLockClass = 13,
            eUSERCODE_AppLovLockClass = 14,
            eUSERDATE_AppLovLockClass = 15,
            eUSERSERVER_AppLovLockClass = 16,
        }

        public const long FILE_VERSION = 636355504467274412;

        // ColumnNames of the SecondaryKey
        private const string cmsSecondaryKeyColumnName = "OBJECTSUID";

        private AppLovLockClassEnum lastFilterField;
//AUTO:START:ColumnList:{"fields": ["CRETASUID","DATATAG","DESCRIPTION","EMPSUID","EXPIREDATE","FLAGS","FORMATICON","ISDELETED","NAME","OBJECTSUID","SUID","CREATECODE","CREATEDATE","CREATESERVER","USERCODE","USERDATE","USERSERVER"], "cssname": "cmsColumnList", "cilname": "cmlColumnDBTableCount"}
private const string cmsColumnList = "t.CRETASUID,t.DATATAG,t.DESCRIPTION,t.EMPSUID,t.EXPIREDATE,t.FLAGS,t.FORMATICON,t.ISDELETED,t.NAME,t.OBJECTSUID,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
/// <summary>
/// Must match the number of entries in cmsColumnList and the enum positions 0 through 16;
/// GetProperties hands these counts out to callers.
/// </summary>
private const int cmlColumnDBTableCount = 17;
/// <summary>
/// Equal to the table count because every table column is also read.
/// </summary>
private const int cmlColumnDBReadCount = 17;
//AUTO:END:

        internal static string[] ColumnsOfItemClass
        {
            // Returns the static array shared by every instance, so a change made by UpdateColumns
            // shows here as well.
            get { return AppLovLockItemBase.ColumnNames; }
        }

        // Konstruktor
        public AppLovLockBase()
        {
            // Adds the table's entry only when it is missing, so a setting already stored in the
            // shared dictionary is kept and a new instance never resets it to false.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_LOCK"))
            {
                MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_LOCK"] = false;
            }
            // The secondary-key index starts empty and is filled on demand by
            // SortQuickSortOBJECTSUID during the first OBJECTSUID lookup.
            IndexSk = new DalIndexSK();
        }

        //Property Suche
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // The four values known to this table come from the constants above; every other
            // property is answered by DALBase through GetPropertiesBase.
            switch (index)
            {
                case DataLayerPropertiesEnum.ReadColumnList:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.ColumnCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.NumberOfReadColumns:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.SecondarykeyColumnName:
                    return cmsSecondaryKeyColumnName;
                default:
                    // Muss hier vorhanden bleiben, da sonst die Werte aus DALBase nicht erreichbar ist.
                    return GetPropertiesBase(index);
            }
        }

        //Property Warte
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eValueOfItemClassOrFromDatabase, string additionalClause = "", object defaultValue = null)
        {
            // Casts the raw number without a range check, so a number outside 0 to 16 reaches
            // GetValueFromDataBase unchanged.
            return GetValue((AppLovLockClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppLovLockClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eValueOfItemClassOrFromDatabase, string additionalClause = "", object defaultValue = null)
        {
            // Options that may read the database go to GetValueFromDataBase with the field index;
            // the two class-only options go to GetValueClassMod, which receives only the default
            // value and not the field index. Any other option falls through and returns null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eByADAFunction_PK:
                case DataLayerGetValueEnum.eByADAFunction_SK:
                case DataLayerGetValueEnum.eFromDatabase:
                case DataLayerGetValueEnum.eFromDatabaseClassOrCreate:
                case DataLayerGetValueEnum.eFromDatabaseClassOrCreateOrUpdateSas:
                case DataLayerGetValueEnum.eFromDatabaseOrCreate:
                case DataLayerGetValueEnum.eFromDatabaseOrDefault:
                case DataLayerGetValueEnum.eValueOfItemClassOrFromDatabase:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eValueOfClassIfAvailable:
                case DataLayerGetValueEnum.eValueOfClassIfAvailableFalseIfNoId:
                    return GetValueClassMod(defaultValue);
            }
            return null;
        }

        //Property Create
        //Item

        //Index
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eByKey_PK]
        {
            // Default access is by primary key, so indexing with a SUID string looks up the
            // matching item through GetItem.
            get { return GetItem(vIndex, lAccess); }
        }

        //' # Items
        public string ItemName(object Index)
        {
            try
            {
                int index = GetItemIndexByIdentifier(Index);
                // Position 0 of cItems is never put into an index, because the index builders
                // start at 1, so 0 is treated as not found and yields null; any exception during
                // the lookup also yields null instead of propagating.
                if (index > 0)
                    return cItems[index].Name;

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        //Methoden

        //Sort
        public int SortQuickSort(object resultArray, AppLovLockClassEnum fieldIndex)
        {
            // Only a null first argument triggers a sort, and then this.mv receives the sorted
            // positions if it is not null; any non-null argument returns 0 without sorting. The
            // lookup methods below call it with null to rebuild an index.
            if (resultArray == null)
                return SortQuickSort(ref this.mv, fieldIndex);
            else
                return 0;
        }

        public int SortQuickSort(ref List<int> resultArray, AppLovLockClassEnum fieldIndex)
        {
            // Only OBJECTSUID (secondary key) and SUID (primary key) can be sorted; every other
            // field returns 0 and leaves both indexes unchanged.
            switch (fieldIndex)
            {
                case AppLovLockClassEnum.eOBJECTSUID_AppLovLockClass:
                    return SortQuickSortOBJECTSUID(ref resultArray);


                case AppLovLockClassEnum.eSUID_AppLovLockClass:
                    return SortQuickSortSUID(ref resultArray);

            }
            return 0;
        }

        protected int SortQuickSortOBJECTSUID(ref List<int> resultArray)
        {
            // Rebuilds from scratch: clears the index, then pairs each item's OBJECTSUID with its
            // cItems position from 1 up. Example: positions 1, 2, 3 holding "C", "A", "B" become
            // pairs (C,1), (A,2), (B,3). If ComparerForSort orders them A, B, C, resultArray
            // becomes [2,3,1] and 3 is returned.
            IndexSk.StringIndexSK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexSk.StringIndexSK.Add(new ItemTypeString(cItems[i].OBJECTSUID, i));
            }
            IndexSk.StringIndexSK.Sort(ComparerForSort);
            // With a null list only the index is rebuilt, and its entry count is returned instead
            // of a list.
            if (resultArray != null)
            {
                resultArray = IndexSk.StringIndexSK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexSk.StringIndexSK.Count;
        }

        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Follows the same steps as the OBJECTSUID sort but fills the primary-key index with
            // SUID values, read through the DALItemBase cast.
            IndexPk.StringIndexPK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;
        }


        /// <summary>
        /// Declares one typed parameter per column in cmsColumnList order, named P_ plus the column
        /// name. EXPIREDATE and the two audit dates are Double, FLAGS, FORMATICON and ISDELETED are
        /// Int32, and the rest are String. The names must match those set in ApplyValuesToCommand.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            //add simple parameters
            //AUTO:START:InsertCommandSetup
            MDataAccesLayer.AddParameterToStatement(command, "P_CRETASUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EMPSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EXPIREDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATICON", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OBJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);

            // An insert carries both the creation and the last-change audit columns.
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
//AUTO:END:
        }

        /// <summary>
        /// An update declares no CREATECODE, CREATEDATE or CREATESERVER parameter, so creation
        /// audit data is not rewritten by it.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            //add simple parameters
            //AUTO:START:UpdateCommandSetup
            MDataAccesLayer.AddParameterToStatement(command, "P_CRETASUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EMPSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EXPIREDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATICON", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OBJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);

            // SUID is declared last, after all the columns whose values are set.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
//AUTO:END:
        }



        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            //AUTO:START:ApplyValuesToCommand
            MDataAccesLayer.SetParameterValue(command, "P_CRETASUID", entity.CRETASUID);
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            MDataAccesLayer.SetParameterValue(command, "P_EMPSUID", entity.EmpSUID);
            MDataAccesLayer.SetParameterValue(command, "P_EXPIREDATE", entity.EXPIREDATE);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGS);
            MDataAccesLayer.SetParameterValue(command, "P_FORMATICON", entity.FORMATICON);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_OBJECTSUID", entity.OBJECTSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);

            // Audit values come from MDataAccesLayer for the current user and DataSource, never
            // from the entity; the CREATE and USER columns get the same kind of value, each from
            // its own call.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The new USERDATE is also written back into the entity, so the item in memory holds
            // the timestamp that was sent; the other audit values are not copied back.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
//AUTO:END:
        }


        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The parent is registered before the item enters the result list, so the item already
            // knows its owner when it is added.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }


        //gets the name of the database column which is mapped to this datalayer field
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Maps an enum position to its column name; any other number, including -1, gives "1"
            // instead of an exception.
            string columnName;
            switch ((AppLovLockClassEnum)fieldIndex)
            {
                case AppLovLockClassEnum.eCRETASUID_AppLovLockClass:
                    columnName = "CRETASUID";
                    break;
                case AppLovLockClassEnum.eDATATAG_AppLovLockClass:
                    columnName = "DATATAG";
                    break;
                case AppLovLockClassEnum.eDESCRIPTION_AppLovLockClass:
                    columnName = "DESCRIPTION";
                    break;
                case AppLovLockClassEnum.eEMPSUID_AppLovLockClass:
                    columnName = "EMPSUID";
                    break;
                case AppLovLockClassEnum.eEXPIREDATE_AppLovLockClass:
                    columnName = "EXPIREDATE";
                    break;
                case AppLovLockClassEnum.eFLAGS_AppLovLockClass:
                    columnName = "FLAGS";
                    break;
                case AppLovLockClassEnum.eFORMATICON_AppLovLockClass:
                    columnName = "FORMATICON";
                    break;
                case AppLovLockClassEnum.eISDELETED_AppLovLockClass:
                    columnName = "ISDELETED";
                    break;
                case AppLovLockClassEnum.eNAME_AppLovLockClass:
                    columnName = "NAME";
                    break;
                case AppLovLockClassEnum.eOBJECTSUID_AppLovLockClass:
                    columnName = "OBJECTSUID";
                    break;
                case AppLovLockClassEnum.eSUID_AppLovLockClass:
                    columnName = "SUID";
                    break;
                case AppLovLockClassEnum.eCREATECODE_AppLovLockClass:
                    columnName = "CREATECODE";
                    break;
                case AppLovLockClassEnum.eCREATEDATE_AppLovLockClass:
                    columnName = "CREATEDATE";
                    break;
                case AppLovLockClassEnum.eCREATESERVER_AppLovLockClass:
                    columnName = "CREATESERVER";
                    break;
                case AppLovLockClassEnum.eUSERCODE_AppLovLockClass:
                    columnName = "USERCODE";
                    break;
                case AppLovLockClassEnum.eUSERDATE_AppLovLockClass:
                    columnName = "USERDATE";
                    break;
                case AppLovLockClassEnum.eUSERSERVER_AppLovLockClass:
                    columnName = "USERSERVER";
                    break;
                default:
                    columnName = "1";
                    break;
            }
            return columnName;
        }



        // privat Checked - Index Existiert Array Feld eines Objektbestandes
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The primary-key index is rebuilt when it is empty while items exist, whenever the
            // database was not queried for all rows, or when its entry count differs from
            // GetCount(). Only a full read with a matching count reuses it, so a partly read table
            // pays a full rebuild and sort on each lookup.
            if (IndexPk.StringIndexPK.Count == 0 & cItems.Count > 0)
            {
                SortQuickSort(null, AppLovLockClassEnum.eSUID_AppLovLockClass);
            }
            else if (!((int)GetProperties(DataLayerPropertiesEnum.WasDatabaseQueriedForAllRows) == (int)TriState.True))
            {
                SortQuickSort(null, AppLovLockClassEnum.eSUID_AppLovLockClass);
            }
            else if (!(IndexPk.StringIndexPK.Count == GetCount()))
            {
                SortQuickSort(null, AppLovLockClassEnum.eSUID_AppLovLockClass);
            }

            // The access mode picks the TriState passed to IndexedFindSortedString: exact key
            // access passes True, the case-sensitive matchcode mode passes False, and the
            // case-insensitive mode passes UseDefault. Any other mode returns 0 without searching.
            if (lAccess == DataLayerAccessEnum.eByKey_PK)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eByKey_PK_METHOD_MATCHCODE_FIRST_CASE_SENS_WITH_ACC_CHAR)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.eByKey_PK_METHOD_MATCHCODE_CASE_INSENS_WO_ACC_CHAR)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            else
                return 0;
        }


        protected override int ExistsArrayIndexedField_SKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // Unlike the primary-key lookup, this rebuild ignores whether all rows were read; it
            // runs only when the index is empty while items exist, or when its count differs from
            // GetCount().
            if (IndexSk.StringIndexSK.Count == 0 & cItems.Count > 0)
            {
                SortQuickSort(null, AppLovLockClassEnum.eOBJECTSUID_AppLovLockClass);
            }
            else if (!(IndexSk.StringIndexSK.Count == GetCount()))
            {
                SortQuickSort(null, AppLovLockClassEnum.eOBJECTSUID_AppLovLockClass);
            }

            // Uses the same mode-to-TriState mapping as the primary-key lookup, but with the
            // secondary-key access modes; other modes return 0.
            if (lAccess == DataLayerAccessEnum.eByKey_SK)
                return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eByKey_SK_METHOD_MATCHCODE_FIRST_CASE_SENS_WITH_ACC_CHAR)
                return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.eByKey_METHOD_MATCHCODE_CASE_INSENS_WO_ACC_CHAR)
                return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.UseDefault);
            else
                return 0;
        }

        //Ma6316: update internal copy of column name arrays in case not all extension columns are used for the uix client
        private static void UpdateColumns()
        {
            try
            {
                // Removes every optional column from the four static name arrays shared by all
                // instances. Enumerable.Except also drops duplicate names and keeps first-seen
                // order, so A, B, A with optional B becomes just A.
                AppLovLockItemBase.ColumnNames = AppLovLockItemBase.ColumnNames.Except(AppLovLockItemBase.OptionalColumnNames).ToArray();
                AppLovLockItemBase.ReadColumnNames = AppLovLockItemBase.ReadColumnNames.Except(AppLovLockItemBase.OptionalColumnNames).ToArray();
                AppLovLockItemBase.UpdateColumnNames = AppLovLockItemBase.UpdateColumnNames.Except(AppLovLockItemBase.OptionalColumnNames).ToArray();
                AppLovLockItemBase.InsertColumnNames = AppLovLockItemBase.InsertColumnNames.Except(AppLovLockItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // A failure is logged as a warning and swallowed; arrays reassigned before the
                // failure stay shortened.
                SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }
        //Aufriff aus MBASE
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eAll)
        {
            int requeryAllRet = default;
            // Reads with an empty filter string and the given read option, and returns
            // ReadInternal's result.
            requeryAllRet = ReadInternal(string.Empty, readOption);
            return requeryAllRet;
        }



        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.FromList)
        {
            // Defaults to counting with the FromList option.
            return GetCount(countOption);
        }

        public int IndexFindSortedName(string NameValue)
        {
            int retValue = 0;
            // Despite the name, this is a linear search using exact, case-sensitive string
            // equality from position 1, with no sorted index. The first matching position is
            // returned, and no match, or an empty list, gives 0.
            retValue = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            if (retValue < 0)
                retValue = 0;
            return retValue;
        }
        void IDisposable.Dispose()
        {
            // The explicit interface implementation forwards to the class's public Dispose.
            Dispose();
        }
    }
}
