/*
 * Gives typed access to the nodes of the APP_NODE table, which are held in the inherited cItems
 * list. Every loop here skips slot 0, so real items start at slot 1. Lookups by SUID or NAME
 * search sorted index lists (IndexPk and IndexSk). The Exists methods rebuild these lists through
 * SortQuickSort whenever they are empty or their size no longer matches the item count, and only
 * then search them. Writes take two steps: AddParametersToInsertCommand or
 * AddParametersToUpdateCommand declares the named parameters on a command, then
 * ApplyValuesToCommand fills them from one item and stamps user, date and server values from
 * MDataAccesLayer. Column names and counts are constants here or static arrays on AppNodeItemBase,
 * so they are shared by every instance.
 */
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Reflection;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Utils.CommonUtils;
using System.Linq;
using SELRIREN.CRETA.Database.DbEnums.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL;
using System.Runtime.CompilerServices;
using TriState = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState;

namespace SELRIREN.CRETA.Database.XDAL.DAL {
    /// <summary>
    ///XDAL DAL Class , generated for project XDIF 
    /// </summary>
    [TableName("APP_NODE", 2)]
    public class AppNodeBase<tt> : DALBase<tt>, IDisposable where tt : AppNodeItemBase, new()
    {

        /// <summary>
        /// Logger for this class; UpdateColumns uses it to record any exception raised while
        /// trimming optional columns as a warning, instead of letting the exception escape.
        /// </summary>
        protected static readonly log4net.ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const long FILE_VERSION = 636355504476144412;
        /// <summary>
        /// Column of the secondary key; the secondary index IndexSk is built from each item's Name,
        /// so this must stay the column that holds that value. GetProperties returns it for
        /// DALSecondaryKeyColumnName.
        /// </summary>
        private const string cmsSecondaryKeyColumnName = "NAME";
        /// <summary>
        /// Select list for reads; every column carries the alias t, so any statement built from
        /// this list must name the APP_NODE table as t. The same thirty columns are named in the
        /// insert and update parameter lists, in ApplyValuesToCommand and in GetDbColumnName, so a
        /// column changed here has to be changed in all of them.
        /// </summary>
        private const string cmsColumnList = "t.DATATAG,t.DEPUTYSUID,t.DESCRIPTION,t.DISPLAYFLAGS,t.FLAGS," +
                                               "t.FORMATBACKCOLOR,t.FORMATFONT,t.FORMATFORECOLOR,t.FORMATICON,t.FORMATPICTURE," +
                                               "t.ISDELETED,t.NAME,t.NODESTATISTIC,t.NODETYPESUID,t.OWNERSUID," +
                                               "t.PARENTSUID,t.PERMISSIONDEPUTY,t.PERMISSIONDEPUTYCHILD,t.PERMISSIONOWNER,t.PERMISSIONOWNERCHILD," +
                                               "t.PROJECTSUID,t.SOFTWARESUID,t.SORTORDER,t.SUID,t.CREATECODE," +
                                               "t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";

        /// <summary>
        /// Column count reported under DALColumnDBTableCount; the read count below is defined as
        /// this same value, so changing this constant changes both answers of GetProperties.
        /// </summary>
        private const int cmlColumnDBTableCount = 27;
        private const int cmlColumnDBReadCount = cmlColumnDBTableCount;

        /// <summary>
        /// This enumeration is used, to read single columns from the Dataset which was
        /// retrieved from the database table "APP_NODE".
        /// </summary>
        public enum AppNodeReadClassEnum
        {
            /// <summary>
            /// not defined for usage, default case!
            /// </summary>
            eNotDefined = -1,
            /// <summary>
            /// The "DATATAG"-column of the database table "APP_NODE".
            /// </summary>
            eDATATAG_AppNodeClass = (int)AppNodeClassEnum.eDATATAG,
            /// <summary>
            /// The "DEPUTYSUID"-column of the database table "APP_NODE".
            /// </summary>
            eDEPUTYSUID_AppNodeClass = (int)AppNodeClassEnum.eDEPUTYSUID,
            /// <summary>
            /// The "DESCRIPTION"-column of the database table "APP_NODE".
            /// </summary>
            eDESCRIPTION_AppNodeClass = (int)AppNodeClassEnum.eDESCRIPTION,
            /// <summary>
            /// The "DISPLAYFLAGS"-column of the database table "APP_NODE".
            /// </summary>
            eDISPLAYFLAGS_AppNodeClass = (int)AppNodeClassEnum.eDISPLAYFLAGS,
            /// <summary>
            /// The "FLAGS"-column of the database table "APP_NODE".
            /// </summary>
            eFLAGS_APPNodeClass = (int)AppNodeClassEnum.eFLAGS,
            /// <summary>
            /// The "FORMATBACKCOLOR"-column of the database table "APP_NODE".
            /// </summary>
            eFORMATBACKCOLOR_AppNodeClass = (int)AppNodeClassEnum.eFORMATBACKCOLOR,
            /// <summary>
            /// The "FORMATFONT"-column of the database table "APP_NODE".
            /// </summary>
            eFORMATFONT_AppNodeClass = (int)AppNodeClassEnum.eFORMATFONT,
            /// <summary>
            /// The "FORMATFORECOLOR"-column of the database table "APP_NODE".
            /// </summary>
            eFORMATFORECOLOR_AppNodeClass = (int)AppNodeClassEnum.eFORMATFORECOLOR,
            /// <summary>
            /// The "FORMATICON"-column of the database table "APP_NODE".
            /// </summary>
            eFORMATICON_APPNodeClass = (int)AppNodeClassEnum.eFORMATICON,
            /// <summary>
            /// The "FORMATPICTURE"-column of the database table "APP_NODE".
            /// </summary>
            eFORMATPICTURE_AppNodeClass = (int)AppNodeClassEnum.eFORMATPICTURE,
            /// <summary>
            /// The "ISDELETED"-column of the database table "APP_NODE".
            /// </summary>
            eISDELETED_APPNodeClass = (int)AppNodeClassEnum.eISDELETED,
            /// <summary>
            /// The "NAME"-column of the database table "APP_NODE".
            /// </summary>
            eNAME_AppNodeClass = (int)AppNodeClassEnum.eNAME,
            /// <summary>
            /// The "NODESTATISTIC"-column of the database table "APP_NODE".
            /// </summary>
            eNODESTATISTIC_AppNodeClass = (int)AppNodeClassEnum.eNODESTATISTIC,
            /// <summary>
            /// The "NODETYPESUID"-column of the database table "APP_NODE".
            /// </summary>
            eNODETYPESUID_AppNodeClass = (int)AppNodeClassEnum.eNODETYPESUID,
            /// <summary>
            /// The "OWNERSUID"-column of the database table "APP_NODE".
            /// </summary>
            eOWNERSUID_APPNodeClass = (int)AppNodeClassEnum.eOWNERSUID,
            /// <summary>
            /// The "PARENTSUID"-column of the database table "APP_NODE".
            /// </summary>
            ePARENTSUID_AppNodeClass = (int)AppNodeClassEnum.ePARENTSUID,
            /// <summary>
            /// The "PERMISSIONDEPUTY"-column of the database table "APP_NODE".
            /// </summary>
            ePERMISSIONDEPUTY_AppNodeClass = (int)AppNodeClassEnum.ePERMISSIONDEPUTY,
            /// <summary>
            /// The "PERMISSIONDEPUTYCHILD"-column of the database table "APP_NODE".
            /// </summary>
            ePERMISSIONDEPUTYCHILD_AppNodeClass = (int)AppNodeClassEnum.ePERMISSIONDEPUTYCHILD,
            /// <summary>
            /// The "PERMISSIONOWNER"-column of the database table "APP_NODE".
            /// </summary>
            ePERMISSIONOWNER_AppNodeClass = (int)AppNodeClassEnum.ePERMISSIONOWNER,
            /// <summary>
            /// The "PERMISSIONOWNERCHILD"-column of the database table "APP_NODE".
            /// </summary>
            ePERMISSIONOWNERCHILD_AppNodeClass = (int)AppNodeClassEnum.ePERMISSIONOWNERCHILD,
            /// <summary>
            /// The "PROJECTSUID"-column of the database table "APP_NODE".
            /// </summary>
            ePROJECTSUID_APPNodeClass = (int)AppNodeClassEnum.ePROJECTSUID,
            /// <summary>
            /// The "SOFTWARESUID"-column of the database table "APP_NODE".
            /// </summary>
            eSOFTWARESUID_AppNodeClass = (int)AppNodeClassEnum.eSOFTWARESUID,
            /// <summary>
            /// The "SORTORDER"-column of the database table "APP_NODE".
            /// </summary>
            eSORTORDER_AppNodeClass = (int)AppNodeClassEnum.eSORTORDER,
            /// <summary>
            /// The "SUID"-column of the database table "APP_NODE".
            /// </summary>
            eSUID_APPNodeClass = (int)AppNodeClassEnum.eSUID,
            /// <summary>
            /// The "CREATECODE"-column of the database table "APP_NODE".
            /// </summary>
            eCREATECODE_AppNodeClass = (int)AppNodeClassEnum.eCREATECODE,
            /// <summary>
            /// The "CREATEDATE"-column of the database table "APP_NODE".
            /// </summary>
            eCREATEDATE_AppNodeClass = (int)AppNodeClassEnum.eCREATEDATE,
            /// <summary>
            /// The "USERDATE"-column of the database table "APP_NODE".
            /// </summary>
            eUSERDATE_AppNodeClass = 26,
        }

        /// <summary>
        /// List of column names used in the item class
        /// </summary>
        internal static string[] ColumnsOfItemClass {
            get {
                // Returns whatever array AppNodeItemBase.ColumnNames holds at the moment of the
                // call, so once UpdateColumns has removed the optional columns, callers see the
                // trimmed list rather than the one present at start-up.
                return AppNodeItemBase.ColumnNames;
            }
        }

        /// <summary>
        /// Put here description of AppNodeBase<tt> constructor
        /// </summary>
        public AppNodeBase()
            : base() {
            // Adds an APP_NODE entry set to false only when none exists yet, so a setting already
            // chosen for this table is kept and later reads of this key always find an entry.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_NODE"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_NODE"] = false;
            // Each instance starts with its own empty secondary index; SortQuickSortName fills it
            // on first use, because ExistsArrayIndexedField_SKAccess rebuilds it while it is empty
            // and items exist.
            IndexSk = new DalIndexSK();

        }//constructor


        /// <summary>
        /// generic property accessor
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public object GetProperties(DataLayerPropertiesEnum index) {
            // Answers four properties from this class's constants and boxes them as object, so
            // callers must cast to the expected type: string for the column list and key name, int
            // for the two counts.
            switch (index) {
                case DataLayerPropertiesEnum.DALColumnList:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.DALColumnDBTableCount:
                    return cmlColumnDBTableCount;

                case DataLayerPropertiesEnum.DALColumnDBReadCount:
                    return cmlColumnDBReadCount;

                case DataLayerPropertiesEnum.DALSecondaryKeyColumnName:
                    return cmsSecondaryKeyColumnName;

            }//switch index
            // Any other key, such as DALSortOrderFieldIndex that ExistsArrayIndexedField_PKAccess
            // reads and casts to TriState, is answered by GetPropertiesBase.
            return GetPropertiesBase(index);
        }//GetProperties
        /// <summary>
        /// This function is a generic accessor to the internal dataset object,
        /// which contains the tables which have been read in the initial read method
        /// </summary>
        /// <remarks>
        /// In normal usage scenarios this function should not be used at all, since
        /// if data binding is used, only the loaded dataset has access to the data.
        /// In our case that would be the internal item class type (tt).
        /// </remarks>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.SingleActualCurrent, string additionalClause = "", object defaultValue = null) {
            // Casts the integer straight to AppNodeClassEnum without a range check, since C#
            // accepts any int value for an enum; a number with no matching member is passed on
            // unchanged to the database path.
            return GetValue((AppNodeClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppNodeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = 
                DataLayerGetValueEnum.SingleActualCurrent, string additionalClause = "", object defaultValue = null) {
            // Picks the source by option. All Single* options and ZeroItem read the column through
            // GetValueFromDataBase with the clause and default. The two Mod options ignore the
            // field and clause and pass only defaultValue to GetValueClassMod.
            switch (valueOption) {
                case DataLayerGetValueEnum.SingleActualOpen:
                case DataLayerGetValueEnum.SingleActualCurrent:
                case DataLayerGetValueEnum.SingleActualOpenCursor:
                case DataLayerGetValueEnum.SingleActualOpenDataReader:
                case DataLayerGetValueEnum.SingleActualReadDataReader:
                case DataLayerGetValueEnum.SingleActualPosition:
                case DataLayerGetValueEnum.SingleActualOpenNoClose:
                case DataLayerGetValueEnum.ZeroItem:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.ModCurrent:
                case DataLayerGetValueEnum.ModOpen:
                    return GetValueClassMod(defaultValue);
            }
            // Any option not listed above returns null, not defaultValue, so a caller relying on
            // its default must use one of the listed options.
            return null;
        }
        /// <summary>
        /// used to reference the items in the DAL
        /// </summary>
        /// <param name="vIndex"></param>
        /// <param name="lAccess"></param>
        /// <returns></returns>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.ByIndex] {
            get {

                // Forwards to the inherited GetItem, with the access mode deciding how vIndex is
                // read; a call without a mode uses DataLayerAccessEnum.ByIndex.
                return GetItem(vIndex, lAccess);
            }
        }
        /// <summary>
        /// Description of AppNodeBase<tt>.ItemName
        /// </summary>
        /// <param name="Index">Description of Index</param>
        /// <returns>Return value of AppNodeBase<tt>.ItemName</returns>
        public string ItemName(object Index) {
            try {
                // Resolves the identifier to a slot, and only slots above 0 count as found because
                // slot 0 is never a real item. Any exception from the lookup or the list access is
                // swallowed, so the method returns null instead of throwing.
                int lIndex = GetItemIndexByIdentifier(Index);
                if (lIndex > 0)
                    return cItems[lIndex].Name;
                return null;

            } catch (Exception) {
                return null;
            }//try finally
        }//ItemName


        /// <summary>
        /// Wrapper Function for initial sort
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// some of the database server sort the value very
        /// fast: mySQL , Informix, MS-SQL - others (DB2) are very slow, so only the slow are sorted in the code.
        /// </remarks>
        public int SortQuickSort(object resultArray, AppNodeClassEnum fieldIndex) {

            // A null argument sorts into the member list mv by the given field; for NAME and SUID
            // this also rebuilds IndexSk or IndexPk, which is how the Exists methods refresh their
            // index. A non-null argument is not sorted and gives 0.
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);

            return 0; // now invalid function, cannot change public signature yet
        }
        public int SortQuickSort(ref List<int> resultArray, AppNodeClassEnum fieldIndex) {
            // Only NAME, NODETYPESUID and SUID have a sort here; any other field returns 0 and
            // leaves resultArray as it was. The NAME and SUID sorts rebuild the member indexes
            // IndexSk and IndexPk, while the NODETYPESUID sort works on a local list only.
            switch (fieldIndex) {
                case AppNodeClassEnum.eNAME:
                    return SortQuickSortName(ref resultArray);
                case AppNodeClassEnum.eNODETYPESUID:
                    return SortQuickSortNodeTypeSUID(ref resultArray);
                case AppNodeClassEnum.eSUID:
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }//SortQuickSort

        /// <summary>
        /// 
        /// </summary>
        /// <param name="resultArray"></param>
        /// <returns></returns>
        /// <remarks>
        ///    Description of AppNodeBase<tt>.SortQuickSortName
        /// </remarks>
        protected int SortQuickSortName(ref List<int> resultArray) {
            // Rebuilds the secondary index from scratch; clearing first keeps entries from an
            // earlier build from sitting next to the new ones. Slot 0 is skipped, so the index
            // holds one entry per item from slot 1 up, each pairing the name with its slot.
            IndexSk.StringIndexSK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexSk.StringIndexSK.Add(new ItemTypeString(cItems[i].Name, i));
            }
            // ComparerForSort puts the entries in key order while each keeps its slot number. For
            // names Pump, Feed and Valve in slots 1 to 3, sorted ascending, the slots come out as
            // 2, 1, 3. IndexedFindSortedString in ExistsArrayIndexedField_SKAccess searches this
            // sorted order.
            IndexSk.StringIndexSK.Sort(ComparerForSort);

            // With a result list, ConvertAll builds a new list of slot numbers in key order, which
            // is assigned through ref, and its count is returned. With null, only the index is
            // rebuilt and its entry count returned.
            if (resultArray != null) {
                resultArray = IndexSk.StringIndexSK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            return IndexSk.StringIndexSK.Count;
        }//SortQuickSortName
        /// <summary>
        /// 
        /// </summary>
        /// <param name="resultArray"></param>
        /// <returns></returns>
        /// <remarks>
        ///    Description of AppNodeBase<tt>.SortQuickSortNodeTypeSUID
        /// </remarks>
        protected int SortQuickSortNodeTypeSUID(ref List<int> resultArray) {
            // Unlike the name and SUID sorts, nothing here is stored in a member, so the sorted
            // order survives only through resultArray; called with null it just reports how many
            // items were sorted.
            List<KeyValuePair<string, int>> hashList = new List<KeyValuePair<string, int>>();
            hashList.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                // Keys are the text from ToString, not the node-type value itself, so they are
                // compared as strings.
                hashList.Add(new KeyValuePair<string, int>(cItems[i].NodeTypeSUID.ToString(), i));
            }
            hashList.Sort(ComparerForSort);

            if (resultArray != null) {
                resultArray = hashList.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            return hashList.Count;
        }//SortQuickSortNodeTypeSUID
        /// <summary>
        /// 
        /// </summary>
        /// <param name="resultArray"></param>
        /// <returns></returns>
        /// <remarks>
        ///    Description of AppNodeBase<tt>.SortQuickSortSortOrder
        /// </remarks>
        protected int SortQuickSortSortOrder(ref List<int> resultArray) {
            // The key stays an int rather than text, so a numeric comparison can put 2 before 10,
            // which string keys like those of the other sorts would reverse; as with the node-type
            // sort, the pairs live in a local list only.
            List<KeyValuePair<int, int>> hashList = new List<KeyValuePair<int, int>>();
            hashList.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                hashList.Add(new KeyValuePair<int, int>(cItems[i].SortOrder, i));
            }
            hashList.Sort(ComparerForSort);

            if (resultArray != null) {
                resultArray = hashList.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            return hashList.Count;
        }//SortQuickSortSortOrder
        /// <summary>
        /// 
        /// </summary>
        /// <param name="resultArray"></param>
        /// <returns></returns>
        /// <remarks>
        ///    Description of AppNodeBase<tt>.SortQuickSortSUID
        /// </remarks>
        protected int SortQuickSortSUID(ref List<int> resultArray) {
            // Rebuilds the primary-key index the same way as the name index, pairing each item's
            // SUID with its slot from slot 1 up; once sorted, it is the list that
            // ExistsArrayIndexedField_PKAccess searches.
            IndexPk.StringIndexPK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            if (resultArray != null) {
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            // With null, the rebuilt index is the only result, and its entry count equals the
            // number of items from slot 1 up.
            return IndexPk.StringIndexPK.Count;
        }//SortQuickSortSUID
        /// <summary>
        /// Put here description of AddParametersToInsertCommand
        /// </summary>
        /// <param name="command"></param>
        public override void AddParametersToInsertCommand(DbCommand command) {
            // Declares all thirty parameters, one per column of cmsColumnList, including the three
            // CREATE columns that only an insert declares. ApplyValuesToCommand binds the values
            // later under the same names, so a name changed here must change there too.
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DEPUTYSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DISPLAYFLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATBACKCOLOR", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATFONT", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATFORECOLOR", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATICON", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATPICTURE", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODESTATISTIC", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODETYPESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OWNERSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PARENTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONDEPUTY", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONDEPUTYCHILD", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONOWNER", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONOWNERCHILD", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SOFTWARESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SORTORDER", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);

        }//AddParametersToInsertCommand
        /// <summary>
        /// Put here description of AddParametersToUpdateCommand
        /// </summary>
        /// <param name="command"></param>
        public override void AddParametersToUpdateCommand(DbCommand command) {
            // Declares twenty-seven parameters. CREATECODE, CREATEDATE and CREATESERVER are left
            // out, so the creation stamp is not among the values an update command declares.
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DEPUTYSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DISPLAYFLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATBACKCOLOR", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATFONT", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATFORECOLOR", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATICON", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FORMATPICTURE", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODESTATISTIC", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODETYPESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OWNERSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PARENTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONDEPUTY", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONDEPUTYCHILD", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONOWNER", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONOWNERCHILD", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SOFTWARESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SORTORDER", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
            // P_SUID is declared last, after the changed columns, which fits a statement whose key
            // test comes at the end. Where a provider binds by position, this order has to match
            // the order of the placeholders in the update SQL.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);

        }//AddParametersToUpdateCommand

        /// <summary>
        /// Put here description of ApplyValuesToCommand
        /// </summary>
        /// <param name="command"></param>
        /// <param name="entity"></param>
        public override void ApplyValuesToCommand(DbCommand command, tt entity) {
            // The same method fills insert and update commands, so it sets all thirty names,
            // including the CREATE values that the update command does not declare.
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_DEPUTYSUID", entity.DeputySUID);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            MDataAccesLayer.SetParameterValue(command, "P_DISPLAYFLAGS", entity.DISPLAYFLAGS);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGS);
            MDataAccesLayer.SetParameterValue(command, "P_FORMATBACKCOLOR", entity.FORMATBACKCOLOR);
            MDataAccesLayer.SetParameterValue(command, "P_FORMATFONT", entity.FORMATFONT);
            MDataAccesLayer.SetParameterValue(command, "P_FORMATFORECOLOR", entity.FORMATFORECOLOR);
            MDataAccesLayer.SetParameterValue(command, "P_FORMATICON", entity.FORMATICON);
            MDataAccesLayer.SetParameterValue(command, "P_FORMATPICTURE", entity.FORMATPICTURE);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_NODESTATISTIC", entity.NODESTATISTIC);
            MDataAccesLayer.SetParameterValue(command, "P_NODETYPESUID", entity.NodeTypeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_OWNERSUID", entity.OWNERSUID);
            MDataAccesLayer.SetParameterValue(command, "P_PARENTSUID", entity.ParentSUID);
            MDataAccesLayer.SetParameterValue(command, "P_PERMISSIONDEPUTY", entity.PERMISSIONDEPUTY);
            MDataAccesLayer.SetParameterValue(command, "P_PERMISSIONDEPUTYCHILD", entity.PERMISSIONDEPUTYCHILD);
            MDataAccesLayer.SetParameterValue(command, "P_PERMISSIONOWNER", entity.PERMISSIONOWNER);
            MDataAccesLayer.SetParameterValue(command, "P_PERMISSIONOWNERCHILD", entity.PERMISSIONOWNERCHILD);
            MDataAccesLayer.SetParameterValue(command, "P_PROJECTSUID", entity.PROJECTSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SOFTWARESUID", entity.SOFTWARESUID);
            MDataAccesLayer.SetParameterValue(command, "P_SORTORDER", entity.SortOrder);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            // The creation and user stamps are not taken from the item. User code, the current
            // date as a double and the server for DataSource are fetched from MDataAccesLayer on
            // every call, so an insert stamps both creation and user values at the moment of
            // writing.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The new user date is assigned to the item inside the call, so after a write the
            // in-memory item carries the same USERDATE that was sent. The user code and server are
            // sent but not written back to the item.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));

        }//ApplyValuesToCommand


        /// <summary>
        /// Put here description of AddEntityToInternalStorage
        /// </summary>
        /// <param name="dataEntity"></param>
        protected override void AddEntityToInternalStorage(tt dataEntity) {
            // Registers this instance as the item's parent before AddItemToResult appends it to
            // the stored items.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }//AddEntityToInternalStorage

        /// <summary>
        /// Put here description of GetDbColumnName
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <returns></returns>
        protected override string GetDbColumnName(int fieldIndex) {
            // Maps each member of AppNodeClassEnum to its column name, one case per column of
            // cmsColumnList. An index with no case stops a debug build at the assertion; in a
            // release build, where Debug.Assert is compiled out, the method returns the text 1.
            switch ((AppNodeClassEnum)fieldIndex) {
                case AppNodeClassEnum.eDATATAG:
                    return "DATATAG";
                case AppNodeClassEnum.eDEPUTYSUID:
                    return "DEPUTYSUID";
                case AppNodeClassEnum.eDESCRIPTION:
                    return "DESCRIPTION";
                case AppNodeClassEnum.eDISPLAYFLAGS:
                    return "DISPLAYFLAGS";
                case AppNodeClassEnum.eFLAGS:
                    return "FLAGS";
                case AppNodeClassEnum.eFORMATBACKCOLOR:
                    return "FORMATBACKCOLOR";
                case AppNodeClassEnum.eFORMATFONT:
                    return "FORMATFONT";
                case AppNodeClassEnum.eFORMATFORECOLOR:
                    return "FORMATFORECOLOR";
                case AppNodeClassEnum.eFORMATICON:
                    return "FORMATICON";
                case AppNodeClassEnum.eFORMATPICTURE:
                    return "FORMATPICTURE";
                case AppNodeClassEnum.eISDELETED:
                    return "ISDELETED";
                case AppNodeClassEnum.eNAME:
                    return "NAME";
                case AppNodeClassEnum.eNODESTATISTIC:
                    return "NODESTATISTIC";
                case AppNodeClassEnum.eNODETYPESUID:
                    return "NODETYPESUID";
                case AppNodeClassEnum.eOWNERSUID:
                    return "OWNERSUID";
                case AppNodeClassEnum.ePARENTSUID:
                    return "PARENTSUID";
                case AppNodeClassEnum.ePERMISSIONDEPUTY:
                    return "PERMISSIONDEPUTY";
                case AppNodeClassEnum.ePERMISSIONDEPUTYCHILD:
                    return "PERMISSIONDEPUTYCHILD";
                case AppNodeClassEnum.ePERMISSIONOWNER:
                    return "PERMISSIONOWNER";
                case AppNodeClassEnum.ePERMISSIONOWNERCHILD:
                    return "PERMISSIONOWNERCHILD";
                case AppNodeClassEnum.ePROJECTSUID:
                    return "PROJECTSUID";
                case AppNodeClassEnum.eSOFTWARESUID:
                    return "SOFTWARESUID";
                case AppNodeClassEnum.eSORTORDER:
                    return "SORTORDER";
                case AppNodeClassEnum.eSUID:
                    return "SUID";
                case AppNodeClassEnum.eCREATECODE:
                    return "CREATECODE";
                case AppNodeClassEnum.eCREATEDATE:
                    return "CREATEDATE";
                case AppNodeClassEnum.eCREATESERVER:
                    return "CREATESERVER";
                case AppNodeClassEnum.eUSERCODE:
                    return "USERCODE";
                case AppNodeClassEnum.eUSERDATE:
                    return "USERDATE";
                case AppNodeClassEnum.eUSERSERVER:
                    return "USERSERVER";
                default:
                    System.Diagnostics.Debug.Assert(false, "Error !!!, do not use this");
                    return "1"; // makes no sense

            }
        }//GetDbColumnName

        /// <summary>
        /// Put here description of ExistsArrayIndexedField_PKAccess
        /// </summary>
        /// <param name="index"></param>
        /// <param name="lAccess"></param>
        /// <returns></returns>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess) {
            // Fetch from the index the result

            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0) { SortQuickSort(null, AppNodeClassEnum.eSUID); } else
                if ((TriState)GetProperties(DataLayerPropertiesEnum.DALSortOrderFieldIndex) != TriState.True) { SortQuickSort(null, AppNodeClassEnum.eSUID); } else if (IndexPk.StringIndexPK.Count != GetCount()) {
                // The index is rebuilt in three cases: it is empty while cItems holds entries, the
                // DALSortOrderFieldIndex property is anything but TriState.True, or its size
                // differs from GetCount(), for example 5 entries against a count of 6. Each
                // rebuild calls SortQuickSort with null, so it also refreshes mv.
                SortQuickSort(null, AppNodeClassEnum.eSUID);
            }

            // Only the three ByKey modes search, each passing a different TriState to
            // IndexedFindSortedString: True for NEX, False for PREV and UseDefault for LOW. Any
            // other access mode returns 0. The key is compared as text, and a null index throws at
            // ToString.
            if (lAccess == DataLayerAccessEnum.ByKeyNEX) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            if (lAccess == DataLayerAccessEnum.ByKeyPREV) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            if (lAccess == DataLayerAccessEnum.ByKeyLOW) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

            return 0;
        } // ExistsArrayIndexedField_PKAccess

        /// <summary>
        /// Put here description of ExistsArrayIndexedField_SKAccess
        /// </summary>
        /// <param name="index"></param>
        /// <param name="lAccess"></param>
        /// <returns></returns>
        protected override int ExistsArrayIndexedField_SKAccess(object index, DataLayerAccessEnum lAccess) {
            // Fetch result
            if (IndexSk.StringIndexSK.Count == 0 && cItems.Count > 0) { SortQuickSort(null, AppNodeClassEnum.eNAME); } else if (IndexSk.StringIndexSK.Count != GetCount()) {
                // The name index is rebuilt only when it is empty while items exist or when its
                // size differs from GetCount(); unlike the primary-key path, the sort-order
                // property is not checked.
                SortQuickSort(null, AppNodeClassEnum.eNAME);
            }

            // Mirrors the primary-key search on the name index, with the same TriState modes for
            // NEX, PREV and LOW; other modes return 0, and a null index throws at ToString.
            if (lAccess == DataLayerAccessEnum.BySecondaryKeyNEX) return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.True);
            if (lAccess == DataLayerAccessEnum.BySecondaryKeyPREV) return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.False);
            if (lAccess == DataLayerAccessEnum.BySecondaryKeyLOW) return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.UseDefault);

            return 0;
        } // ExistsArrayIndexedField_SKAccess

        /// <summary>
        /// Put here description of UpdateColumns
        /// </summary>
        private static void UpdateColumns() {
            try {
                // Removes the optional columns from the four static name arrays in turn. Except
                // also drops repeated names while keeping first-seen order, and because the arrays
                // are static the change applies to every instance. If one step throws, the arrays
                // before it are already trimmed and the rest keep their old contents; the
                // exception is only logged.
                AppNodeItemBase.ColumnNames = AppNodeItemBase.ColumnNames.Except(AppNodeItemBase.OptionalColumnNames).ToArray();
                AppNodeItemBase.ReadColumnNames = AppNodeItemBase.ReadColumnNames.Except(AppNodeItemBase.OptionalColumnNames).ToArray();
                AppNodeItemBase.UpdateColumnNames = AppNodeItemBase.UpdateColumnNames.Except(AppNodeItemBase.OptionalColumnNames).ToArray();
                AppNodeItemBase.InsertColumnNames = AppNodeItemBase.InsertColumnNames.Except(AppNodeItemBase.OptionalColumnNames).ToArray();
            } catch (Exception Ex) {
                Log.Warn(Ex);
            }
        }

        //autogenerated code



        void IDisposable.Dispose() {
            // Forwards the explicit interface call to the class's Dispose, so disposing through an
            // IDisposable reference, such as at the end of a using block, runs the same cleanup.
            Dispose();
        }

        /// <summary>
        /// Number of real items: slot 0 is not counted, so a list holding only that slot gives 0
        /// and a completely empty list gives -1.
        /// </summary>
        public int mlItemCounter { get { return cItems.Count - 1; } }
        /// <summary>
        /// Put here description of RequeryAll
        /// </summary>
        /// <param name="recordCount"></param>
        /// <param name="readOption"></param>
        /// <returns></returns>
        public int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.AllRecords) {
            // Reads again with an empty filter clause, letting readOption choose the read mode,
            // and returns whatever ReadInternal reports.
            return ReadInternal(string.Empty, readOption);
        }
        /// <summary>
        /// Put here description of CountSub
        /// </summary>
        /// <param name="countOption"></param>
        /// <returns></returns>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.PlainCount) {
            // Internal wrapper over GetCount with PlainCount as the default option.
            return GetCount(countOption);
        }//CountSub
        public int IndexFindSortedName(string NameValue) {
            int index = 0;
            // Linear scan from slot 1 with exact, case-sensitive string equality, so it works
            // whether or not IndexSk is current. The first matching slot wins, and a miss, which
            // FindIndex reports as -1, becomes 0, the value used here for not found.
            index = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            if (index < 0) index = 0;
            return index;
        }
        private AppNodeClassEnum lastFilterField;

    } //AppNodeBase
}//namespace XDIF DAL
