/*
 * Maps the APP_NODEREL relation table onto an in-memory list of typed items, cItems, and keeps two
 * sorted string indexes over that list: one keyed by SUID and one keyed by NODESUID. Column order
 * is shared by cmsColumnList, AppNodeRelClassEnum, GetDbColumnName and the insert parameter list,
 * so adding or moving a column means editing all four in step. The loops, counts and name search
 * in this class work from position 1 of cItems upward, and they report 0 when nothing is found.
 * Sorting the list in place clears the stored key lists. The Exists lookups rebuild a string index
 * before searching it whenever that index looks stale. Writes are prepared by an AddParameters
 * method followed by ApplyValuesToCommand, which takes the user, date and server stamps from the
 * data layer rather than from the item.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using System;
    using System.Linq;
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;



    #region AppNodeRelBase

    /// <summary>
    /// Table binding for APP_NODEREL, generic over the item type so that derived item classes can
    /// be stored; tt must derive from AppNodeRelItemBase and have a parameterless constructor.
    /// </summary>
    [TableName("APP_NODEREL", 3)]
    public class  AppNodeRelBase<tt> : DALBase<tt>, IDisposable where tt: AppNodeRelItemBase, new()
    {

        public const    long            FILE_VERSION            = 636355504479034412;
        /// <summary>
        /// Returned for the eSecondaryIndex property; it names the same column that
        /// SortQuickSortNodeSUID uses to build the secondary index.
        /// </summary>
        private const   string          cmsSecondaryKeyColumnName = "NODESUID";
        /// <summary>
        /// Twenty columns under the alias t, in exactly the order of AppNodeRelClassEnum 0 to 19
        /// and of the insert parameters.
        /// </summary>
        private const   string          cmsColumnList           = "t.CHANGEPACKAGESUID,t.DATATAG,t.FLAGS,t.ISDELETED,t.NAME,t.NODEPROJECTSUID,t.NODESUID,t.PROJECTSUID,t.RELATIONTAG,t.RELTYPESUID,t.REVISIONSUID,t.SOFTWARESUID,t.SUID,t.VARIANTSUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        /// <summary>
        /// Both counts are handed out unchanged by GetProperties; 16 also matches the number of
        /// entries from 0 to 15 in AppNodeRelReadClassEnum.
        /// </summary>
        private const   int             cmlColumnDBTableCount   = 16;
        private const   int             cmlColumnDBReadCount    = 16;
        private         AppNodeRelClassEnum lastFilterField;


        /// <summary>
        /// Reads the static column list of the item class, so any trimming done by UpdateColumns is
        /// visible through this property for every instance.
        /// </summary>
        internal static string[]    ColumnsOfItemClass
        {
            get { return AppNodeRelItemBase.ColumnNames; }
        }
        /// <summary>
        ///     class enumeration sorted in order of declaration
        /// </summary>
        public enum             AppNodeRelClassEnum : int
        {
            /// <summary>
            /// Each value from 0 to 19 is the position of its column in cmsColumnList, and
            /// GetDbColumnName maps each value back to that column; eNotDefined and any other value
            /// fall to GetDbColumnName's default.
            /// </summary>
            eNotDefined = -1, 
            eCHANGEPACKAGESUID_AppNodeRelClass = 0, 
            eDATATAG_AppNodeRelClass = 1, 
            eFLAGS_AppNodeRelClass = 2, 
            eISDELETED_AppNodeRelClass = 3, 
            eNAME_AppNodeRelClass = 4, 
            eNODEPROJECTSUID_AppNodeRelClass = 5, 
            eNODESUID_AppNodeRelClass = 6, 
            ePROJECTSUID_AppNodeRelClass = 7, 
            eRELATIONTAG_AppNodeRelClass = 8, 
            eRELTYPESUID_AppNodeRelClass = 9, 
            eREVISIONSUID_AppNodeRelClass = 10, 
            eSOFTWARESUID_AppNodeRelClass = 11, 
            eSUID_AppNodeRelClass = 12, 
            eVARIANTSUID_AppNodeRelClass = 13, 
            eCREATECODE_AppNodeRelClass = 14, 
            eCREATEDATE_AppNodeRelClass = 15, 
            eCREATESERVER_AppNodeRelClass = 16, 
            eUSERCODE_AppNodeRelClass = 17, 
            eUSERDATE_AppNodeRelClass = 18, 
            eUSERSERVER_AppNodeRelClass = 19, 
        }
        /// <summary>
        ///     class read fields enumeration sorted in order of declaration
        /// </summary>
        public enum             AppNodeRelReadClassEnum : int
        {
            /// <summary>
            /// Read positions for the 16 read columns: the same first 14 as the class enum,
            /// followed by the two dates, with the code and server stamp columns left out.
            /// </summary>
            eNotDefined = -1, 
            eCHANGEPACKAGESUID_AppNodeRelClass = 0, 
            eDATATAG_AppNodeRelClass = 1, 
            eFLAGS_AppNodeRelClass = 2, 
            eISDELETED_AppNodeRelClass = 3, 
            eNAME_AppNodeRelClass = 4, 
            eNODEPROJECTSUID_AppNodeRelClass = 5, 
            eNODESUID_AppNodeRelClass = 6, 
            ePROJECTSUID_AppNodeRelClass = 7, 
            eRELATIONTAG_AppNodeRelClass = 8, 
            eRELTYPESUID_AppNodeRelClass = 9, 
            eREVISIONSUID_AppNodeRelClass = 10, 
            eSOFTWARESUID_AppNodeRelClass = 11, 
            eSUID_AppNodeRelClass = 12, 
            eVARIANTSUID_AppNodeRelClass = 13, 
            /// <summary>
            /// The two enums are not interchangeable after position 13: CREATEDATE is 14 here but
            /// 15 in AppNodeRelClassEnum, and read value 15 is USERDATE, whereas class value 15 is
            /// CREATEDATE.
            /// </summary>
            eCREATEDATE_AppNodeRelClass = 14, 
            eUSERDATE_AppNodeRelClass = 15, 
        }
        #region "mention Constructors"
        /// <summary>
        /// Registers the table in the shared optional-column map and creates the secondary index
        /// holder that the sort and lookup methods below depend on.
        /// </summary>
        public                  AppNodeRelBase()
        {
            // Only adds a false entry when the table is missing from the map, so a value already
            // set by other code, for example true, is kept.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_NODEREL")) MDataAccesLayer.IgnoreOptionalColumns["APP_NODEREL"]=false;

            // IndexSk must exist before SortBubble, SortQuickSortNodeSUID or
            // ExistsArrayIndexedField_SKAccess touch its lists.
            this.IndexSk = new DalIndexSK();
        }
        #endregion



        #region "public interface"

        /// <summary>
        /// GetProperties with enum as  return
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public object                   GetProperties(SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum index)
        {
            // Answers the four table-specific properties here and passes every other property,
            // such as eINDEX_IsSorted, to GetPropertiesBase.
            switch (index)
            {
                case Utils.Enums.DataLayerPropertiesEnum.eColumnList:
                    return cmsColumnList;
                case Utils.Enums.DataLayerPropertiesEnum.eDBTableColumnCount:
                    return cmlColumnDBTableCount;
                case Utils.Enums.DataLayerPropertiesEnum.eDBColumnReadingCount:
                    return cmlColumnDBReadCount;

                case Utils.Enums.DataLayerPropertiesEnum.eSecondaryIndex:
                    return cmsSecondaryKeyColumnName;

                default:
                    return GetPropertiesBase(index);
            }
        }
        

        #region GetValue members
        /// <summary>
        ///     GetValue with int as class field index 
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <param name="valueOption"></param>
        /// <param name="additionalClause"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public object                   GetValue(int fieldIndex, SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum valueOption = SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueSmartLoadFromDB, System.String additionalClause = "", System.Object defaultValue = null)
        {
            // The int is cast without a range check; a number outside 0 to 19 passes through as an
            // undefined enum value, which GetDbColumnName later turns into its default.
            return GetValue((AppNodeRelClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object                   GetValue
        (
            AppNodeRelClassEnum             fieldIndex, 
            SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum       valueOption = SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueSmartLoadFromDB,
            string                          additionalClause = "", 
            object                          defaultValue = null
        )
        {
            // The two OnlyDefaultFromClass options, with and without row call, never touch the
            // database and ignore fieldIndex; every other listed option is passed unchanged to
            // GetValueFromDataBase together with the numeric field index.
            switch(valueOption)
            {
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueOnlyDefaultFromClass: return GetValueClassMod(defaultValue);
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueAlwaysLoadFromDB: return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueAlwaysLoadFromDB_IfNotNull: return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueAlwaysLoadFromDB_IfNull: return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueAlwaysLoadFromDB_NoRowCall: return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueSmartLoadFromDB_NoRowCall: return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueOnlyDefaultFromClass_NoRowCall: return GetValueClassMod(defaultValue);
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueSmartLoadFromDB_IfNotNull: return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueSmartLoadFromDB_IfNull: return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetValueSmartLoadFromDB: return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                // An option value not listed above returns null rather than throwing.
                default: return null;
            }
        }
        #endregion //GetValue

        /// <summary>
        ///     get one Item from MakeList with array bracket (primary Key only)
        /// </summary>
        public tt                       this[object vIndex, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess = SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eDataIO_PKAccess]
        {
            get
            {
                // Without an access argument this looks the item up by primary key,
                // eDataIO_PKAccess, through GetItem.
                return GetItem(vIndex, lAccess);
            }
        }


        /// <summary>
        /// returns an explicit Item data
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public string                   ItemName(Object Index)
        {
            try
            {
                // The result is a position in cItems.
                int     i = GetItemIndexByIdentifier(Index);
                // Only positions above 0 count as found, so both a miss and position 0 give null,
                // as does any exception thrown by the lookup.
                if (i>0) return cItems[i].Name;
                return null;
            }
            catch (Exception )
            {
                // operation impossible
                return null;
            }
        }



            #region "direct, rapid sort"
        public int                      SortBubble(AppNodeRelClassEnum fieldIndex)
        {
            // Sorts cItems in place with List.Sort, which is not stable, so items with equal keys
            // may swap places; every field except eSUID sorts by NodeSUID.
            switch (fieldIndex)
            {
                default: // eNODESUID
                    cItems.Sort(ComparerForSortBubbleNodeSUID);
                    // Moving items changes their positions, so ClearBase empties every position
                    // index and the filter list here.
                    ClearBase();
                    break;

                case AppNodeRelClassEnum.eSUID_AppNodeRelClass:
                    cItems.Sort(ComparerForSortBubbleSUID);
                    ClearBase();
                    break;

            }
            // Same value as mlItemCounter: the list count minus position 0.
            return cItems.Count - 1;
        }
        
        /// <summary>
        /// Ordering uses the key's own CompareTo; the same pattern is used for SUID below.
        /// </summary>
        protected int                   ComparerForSortBubbleNodeSUID(AppNodeRelItemBase a, AppNodeRelItemBase b)
        {
            return a.NodeSUID.CompareTo(b.NodeSUID);
        }

        protected int                   ComparerForSortBubbleSUID(AppNodeRelItemBase a, AppNodeRelItemBase b)
        {
            return a.SUID.CompareTo(b.SUID);
        }

            #endregion //"direct, rapid sort"

            #region "sort from Result array by BubbleSort"

        public int                      SortQuickSort(object resultArray, AppNodeRelClassEnum fieldIndex)
        {
            // Only a null argument does anything: it sorts into the base field mv by reference,
            // and a non-null argument returns 0 untouched. If mv is null it stays null and the
            // index size is returned; otherwise mv is replaced by the new order.
            if (resultArray==null) return SortQuickSort(ref mv, fieldIndex);
            return 0;
        }

        public int                      SortQuickSort(ref System.Collections.Generic.List<int> resultArray, AppNodeRelClassEnum fieldIndex)
        {
            // Only NODESUID and SUID have indexes; any other field returns 0 without building
            // anything.
            switch (fieldIndex)
            {
                case AppNodeRelClassEnum.eNODESUID_AppNodeRelClass:
                    return SortQuickSortNodeSUID(ref resultArray);

                case AppNodeRelClassEnum.eSUID_AppNodeRelClass:
                    return SortQuickSortSUID(ref resultArray);
                    


            }
            return 0;
        }
        
        protected int                   SortQuickSortNodeSUID(ref System.Collections.Generic.List<int> resultArray)                {
            
            // The secondary index is rebuilt from scratch on every call, so its cost grows with
            // the item count each time.
            IndexSk.StringIndexSK.Clear();
            // Builds (NodeSUID, position) pairs from position 1 upward; for example, cItems
            // holding keys B, A, C at positions 1, 2 and 3 gives (B,1), (A,2), (C,3).
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexSk.StringIndexSK.Add(new SELRIREN.CRETA.Utils.CommonUtils.ItemTypeString(cItems[i].NodeSUID, i));
            }
            // After sorting, with an ascending comparer, the example becomes (A,2), (B,1), (C,3).
            IndexSk.StringIndexSK.Sort(ComparerForSort);
            // When a list is passed, it is replaced by the positions in sorted order, [2,1,3] in
            // the example; with nothing but position 0 loaded, the index is empty and 0 is
            // returned.
            if (resultArray != null)
            {
                resultArray = IndexSk.StringIndexSK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            return IndexSk.StringIndexSK.Count;
        }

        protected int                   SortQuickSortSUID(ref System.Collections.Generic.List<int> resultArray)                {
            
            // Same rebuild as for NodeSUID, but keyed by SUID into the primary index that
            // ExistsArrayIndexedField_PKAccess searches.
            IndexPk.StringIndexPK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new SELRIREN.CRETA.Utils.CommonUtils.ItemTypeString(cItems[i].SUID, i));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            return IndexPk.StringIndexPK.Count;
        }


            #endregion  "by BubbleSort"


        #endregion //public Interface

        #region Propagated methods

        /// <summary>
        ///     ADO.net == parameter add is database specific 
        /// </summary>
        /// <param name="command"></param>
        public override void            AddParametersToInsertCommand(System.Data.Common.DbCommand command)
        {

            // One parameter per table column, named P_ plus the column name: FLAGS and ISDELETED
            // as Int32, the two dates as Double and all others as String; ApplyValuesToCommand
            // fills them by the same names.
            MDataAccesLayer.AddParameterToStatement(command, "P_CHANGEPACKAGESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODEPROJECTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RELATIONTAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RELTYPESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_REVISIONSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SOFTWARESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VARIANTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
        }

        public override void            AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
        {
            // The update list leaves out CREATECODE, CREATEDATE and CREATESERVER, so an update
            // never rewrites the creation stamp; keep this list in step with the update statement
            // when adding a column.
            MDataAccesLayer.AddParameterToStatement(command, "P_CHANGEPACKAGESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODEPROJECTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RELATIONTAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RELTYPESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_REVISIONSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SOFTWARESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VARIANTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
            // SUID comes last, after all the values that change.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
        }

        /// <summary>
        ///     apply to values to a given command in order to update or insert data
        /// </summary>
        /// <param name="command"></param>
        /// <param name="entity"></param>
        public override void            ApplyValuesToCommand(System.Data.Common.DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_CHANGEPACKAGESUID", entity.CHANGEPACKAGESUID);
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGS);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_NODEPROJECTSUID", entity.NODEPROJECTSUID);
            MDataAccesLayer.SetParameterValue(command, "P_NODESUID", entity.NodeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_PROJECTSUID", entity.PROJECTSUID);
            MDataAccesLayer.SetParameterValue(command, "P_RELATIONTAG", entity.RELATIONTAG);
            MDataAccesLayer.SetParameterValue(command, "P_RELTYPESUID", entity.RelTypeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_REVISIONSUID", entity.RevisionSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SOFTWARESUID", entity.SOFTWARESUID);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_VARIANTSUID", entity.VARIANTSUID);
            // Both stamp groups come from the data layer at call time, not from the item: the code
            // is from DAL_GetUserCode, the dates from DAL_GetUserDateAsDouble and the server from
            // DAL_GetUserServer for this DataSource.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserCode());
            // The assignment also writes the new date back into the item, so the in-memory row
            // carries the same USERDATE that is sent to the database.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserServer(DataSource));
        }


        /// <summary>
        ///     if Class does not support indexing, this will be invalid
        /// </summary>
        /// <param name="dataEntity"></param>
        protected override void         AddEntityToInternalStorage(tt dataEntity)
        {
            // The item is linked to this table object before it is stored, so it already knows its
            // owner once it is in the result list.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        ///     return the database column name of given index
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <returns></returns>
        protected override string       GetDbColumnName(int fieldIndex)
        {
            switch ((AppNodeRelClassEnum)fieldIndex)
            {
            case AppNodeRelClassEnum.eCHANGEPACKAGESUID_AppNodeRelClass:
                return "CHANGEPACKAGESUID";
            case AppNodeRelClassEnum.eDATATAG_AppNodeRelClass:
                return "DATATAG";
            case AppNodeRelClassEnum.eFLAGS_AppNodeRelClass:
                return "FLAGS";
            case AppNodeRelClassEnum.eISDELETED_AppNodeRelClass:
                return "ISDELETED";
            case AppNodeRelClassEnum.eNAME_AppNodeRelClass:
                return "NAME";
            case AppNodeRelClassEnum.eNODEPROJECTSUID_AppNodeRelClass:
                return "NODEPROJECTSUID";
            case AppNodeRelClassEnum.eNODESUID_AppNodeRelClass:
                return "NODESUID";
            case AppNodeRelClassEnum.ePROJECTSUID_AppNodeRelClass:
                return "PROJECTSUID";
            case AppNodeRelClassEnum.eRELATIONTAG_AppNodeRelClass:
                return "RELATIONTAG";
            case AppNodeRelClassEnum.eRELTYPESUID_AppNodeRelClass:
                return "RELTYPESUID";
            case AppNodeRelClassEnum.eREVISIONSUID_AppNodeRelClass:
                return "REVISIONSUID";
            case AppNodeRelClassEnum.eSOFTWARESUID_AppNodeRelClass:
                return "SOFTWARESUID";
            case AppNodeRelClassEnum.eSUID_AppNodeRelClass:
                return "SUID";
            case AppNodeRelClassEnum.eVARIANTSUID_AppNodeRelClass:
                return "VARIANTSUID";
            case AppNodeRelClassEnum.eCREATECODE_AppNodeRelClass:
                return "CREATECODE";
            case AppNodeRelClassEnum.eCREATEDATE_AppNodeRelClass:
                return "CREATEDATE";
            case AppNodeRelClassEnum.eCREATESERVER_AppNodeRelClass:
                return "CREATESERVER";
            case AppNodeRelClassEnum.eUSERCODE_AppNodeRelClass:
                return "USERCODE";
            case AppNodeRelClassEnum.eUSERDATE_AppNodeRelClass:
                return "USERDATE";
            case AppNodeRelClassEnum.eUSERSERVER_AppNodeRelClass:
                return "USERSERVER";
            // Any index outside 0 to 19, including eNotDefined, returns the literal "1" instead of
            // throwing.
            default:
                return "1";
            }
        }


        /// <summary>
        /// Before searching by SUID, rebuilds the primary index if it is empty while items exist,
        /// if the base does not report it as sorted (TriState True), or if its size differs from
        /// GetCount(). The key is then looked up with index.ToString(), so a null index throws.
        /// </summary>
        protected override int          ExistsArrayIndexedField_PKAccess(object index, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess)
        {
            // verify if we access by "reversible" the same way
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0) SortQuickSort(null, AppNodeRelClassEnum.eSUID_AppNodeRelClass);
            else if ((SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState)GetProperties(SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.eINDEX_IsSorted) != SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True) SortQuickSort(null,AppNodeRelClassEnum.eSUID_AppNodeRelClass);
            else if (IndexPk.StringIndexPK.Count != GetCount()) { SortQuickSort(null, AppNodeRelClassEnum.eSUID_AppNodeRelClass); }

            // First, Previous and Last map to TriState True, False and UseDefault in
            // IndexedFindSortedString; any other access value returns 0, the not-found position.
            switch(lAccess)
            {
                default:
                    return 0;
                case SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eDataIO_FirstPKAccess:
                    return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True);

                case SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eDataIO_PreviousPKAccess:
                    return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.False);

                case SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eDataIO_LastPKAccess:
                    return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.UseDefault);
            }
        }


        /// <summary>
        /// Same pattern for NODESUID, but the rebuild depends only on the index being empty or its
        /// size differing from GetCount(), without the sorted-flag check the primary lookup makes.
        /// </summary>
        protected override int          ExistsArrayIndexedField_SKAccess(object index, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess)
        {
            // verify if we access by "reversible" the same way
            if (IndexSk.StringIndexSK.Count == 0 && cItems.Count > 0) SortQuickSort(null, AppNodeRelClassEnum.eNODESUID_AppNodeRelClass);
            else if (IndexSk.StringIndexSK.Count != GetCount()) { SortQuickSort(null, AppNodeRelClassEnum.eNODESUID_AppNodeRelClass); }

            // The same three-way mapping as the primary lookup, applied to the secondary access
            // values; anything else returns 0.
            switch (lAccess)
            {
                default:
                    return 0;
                case SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eDataIO_FirstSKAccess:
                    return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True);

                case SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eDataIO_PreviousSKAccess:
                    return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.False);

                case SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eDataIO_LastSKAccess:
                    return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.UseDefault);
            }
        }

        #endregion Propagated methods


        #region InternalMembers and methods

        /// <summary>
        /// Removes the optional columns from the four static column arrays of the item class;
        /// because those arrays are shared, the change applies to every instance.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {

                // Enumerable.Except works as a set difference, so duplicate names in an array also
                // collapse to one. A second run changes nothing further.
                AppNodeRelItemBase.ColumnNames = AppNodeRelItemBase.ColumnNames.Except(AppNodeRelItemBase.OptionalColumnNames).ToArray();

                AppNodeRelItemBase.ReadColumnNames = AppNodeRelItemBase.ReadColumnNames.Except(AppNodeRelItemBase.OptionalColumnNames).ToArray();
                AppNodeRelItemBase.UpdateColumnNames = AppNodeRelItemBase.UpdateColumnNames.Except(AppNodeRelItemBase.OptionalColumnNames).ToArray();
                AppNodeRelItemBase.InsertColumnNames = AppNodeRelItemBase.InsertColumnNames.Except(AppNodeRelItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // A failure, for example a null optional list, is logged as a warning and
                // swallowed; arrays already reassigned before the failing step keep their new
                // content.
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }

        #endregion internal members


        /// <summary>
        ///     gets the number of loaded items
        /// </summary>
        public int                      mlItemCounter
        {
            get
            {
                // Position 0 is not counted, so a list holding only that slot reports 0.
                return cItems.Count - 1;
            }
        }


        /// <summary>
        /// <para>Can manually reload all cursor Items</para>
        /// <para>which can be a lot more efficient than doing individual index management</para>
        /// </summary>
        public new int             RequeryAll(int recordCount = 0, SELRIREN.CRETA.Utils.Enums.DataLayerReadEnum readOption = SELRIREN.CRETA.Utils.Enums.DataLayerReadEnum.eRead_Default)
        {
            // Reloads through ReadInternal with no extra clause, passing only the read option on.
            return ReadInternal(string.Empty, readOption);
        }


        /// <summary>
        /// to be encapsulated 
        /// </summary>
        /// <param name="countOption"></param>
        /// <returns></returns>
        internal int                    CountSub(SELRIREN.CRETA.Utils.Enums.DataLayerCountEnum countOption=SELRIREN.CRETA.Utils.Enums.DataLayerCountEnum.eCountAllOnly)
        {
            // Thin internal wrapper over GetCount, with all-only counting as the default.
            return GetCount(countOption);
        }



        public int                      IndexFindSortedName(string NameValue)
        {
            int     lres = 0;

            // Linear scan from position 1 with an exact, case-sensitive match; the sorted indexes
            // are not used. The first match wins, and if cItems has no elements at all, it is
            // not searched.
            lres = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            // A miss (-1) is mapped to 0, in line with the other lookups' not-found position.
            if (lres < 0) lres = 0;
            return lres;
        }


        /// <summary>
        /// Forwards the interface call to the class's other Dispose method, so a using block and a
        /// direct call run the same cleanup.
        /// </summary>
        void IDisposable.Dispose() => Dispose();

    }
    #endregion AppNodeRelBase
}
