/*
 * Gives typed access to rows of the APP_LOV_LABELSCORE table, held as items in the base class's
 * cItems list, where slot 0 is skipped by every lookup shown here. Writes go through two steps:
 * AddParametersToInsertCommand or AddParametersToUpdateCommand declares the named parameters, then
 * ApplyValuesToCommand fills them from an item and adds audit stamps for user, date and server.
 * Reads and lookups share IndexPk.StringIndexPK. That index pairs each item's SUID with its slot.
 * ExistsArrayIndexedField_PKAccess rebuilds it through SortQuickSort before searching whenever it
 * is empty, not marked ordered, or out of step with the item count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;


namespace SELRIREN.CRETA.Database.XDAL.DAL {

    /// <summary>
    /// The table name string also appears as the key in the constructor, so both must change
    /// together.
    /// </summary>
    [SELRIREN.CRETA.Database.XDAL.DAL.Base.TableName("APP_LOV_LABELSCORE", 1)]
    public class AppLovLabelScoreBase<tt> : SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBase<tt>, IDisposable where tt:AppLovLabelScoreItemBase, new() {

        #region Fields

        /// <summary>
        /// Indexes 0 to 15 follow the column order of cmsColumnList, the insert parameters and
        /// GetDbColumnName, so a new column needs a matching entry in each.
        /// </summary>
        public enum AppLovLabelScoreClassEnum : int {
            eNotDefined = -1,
            eDATATAG_AppLovLabelScoreClass = 0,
            eDESCRIPTION_AppLovLabelScoreClass = 1,
            eDISPLAYFLAGS_AppLovLabelScoreClass = 2,
            eFLAGS_AppLovLabelScoreClass = 3,
            eFORMATFLAGS_AppLovLabelScoreClass = 4,
            eISDELETED_AppLovLabelScoreClass = 5,
            eNAME_AppLovLabelScoreClass = 6,
            eNEXTSCOREID_AppLovLabelScoreClass = 7,
            eSCOREID_AppLovLabelScoreClass = 8,
            eSUID_AppLovLabelScoreClass = 9,
            eCREATECODE_AppLovLabelScoreClass = 10,
            eCREATEDATE_AppLovLabelScoreClass = 11,
            eCREATESERVER_AppLovLabelScoreClass = 12,
            eUSERCODE_AppLovLabelScoreClass = 13,
            eUSERDATE_AppLovLabelScoreClass = 14,
            eUSERSERVER_AppLovLabelScoreClass = 15,
        }

        public const long FILE_VERSION = 636355504464644412;
        /// <summary>
        /// From USERCODE on, the values differ from AppLovLabelScoreClassEnum because this enum has
        /// no server entries. For those fields an index from one enum cannot be cast into the
        /// other.
        /// </summary>
        public enum AppLovLabelScoreReadClassEnum {
            eNotDefined = -1,
            eDATATAG_AppLovLabelScoreClass = 0,
            eDESCRIPTION_AppLovLabelScoreClass = 1,
            eDISPLAYFLAGS_AppLovLabelScoreClass = 2,
            eFLAGS_AppLovLabelScoreClass = 3,
            eFORMATFLAGS_AppLovLabelScoreClass = 4,
            eISDELETED_AppLovLabelScoreClass = 5,
            eNAME_AppLovLabelScoreClass = 6,
            eNEXTSCOREID_AppLovLabelScoreClass = 7,
            eSCOREID_AppLovLabelScoreClass = 8,
            eSUID_AppLovLabelScoreClass = 9,
            eCREATECODE_AppLovLabelScoreClass = 10,
            eCREATEDATE_AppLovLabelScoreClass = 11,
            eUSERCODE_AppLovLabelScoreClass = 12,
            eUSERDATE_AppLovLabelScoreClass = 13
        }

        /// <summary>
        /// Removes the optional column names from the four static column arrays. Except also drops
        /// duplicate names. The assignments run in sequence, so if one throws, the arrays already
        /// reassigned stay changed and the error is only logged as a warning.
        /// </summary>
        private static void UpdateColumns() {
            try {
                AppLovLabelScoreItemBase.ColumnNames = AppLovLabelScoreItemBase.ColumnNames.Except(AppLovLabelScoreItemBase.OptionalColumnNames).ToArray();
                AppLovLabelScoreItemBase.ReadColumnNames = AppLovLabelScoreItemBase.ReadColumnNames.Except(AppLovLabelScoreItemBase.OptionalColumnNames).ToArray();
                AppLovLabelScoreItemBase.UpdateColumnNames = AppLovLabelScoreItemBase.UpdateColumnNames.Except(AppLovLabelScoreItemBase.OptionalColumnNames).ToArray();
                AppLovLabelScoreItemBase.InsertColumnNames = AppLovLabelScoreItemBase.InsertColumnNames.Except(AppLovLabelScoreItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e) { SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBaseItemAccessors<tt>.Log.Warn(e); }
        }


        AppLovLabelScoreClassEnum lastFilterField;
        /// <summary>
        /// Every column carries the alias t, in the same order as AppLovLabelScoreClassEnum.
        /// GetProperties returns this list for cmsReadColumnList.
        /// </summary>
        private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.DISPLAYFLAGS,t.FLAGS,t.FORMATFLAGS,t.ISDELETED,t.NAME,t.NEXTSCOREID,t.SCOREID,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";

        const int cmlColumnDBTableCount = 14;
        const int cmlColumnDBReadCount = 14;

        /// <summary>
        /// Reads the static array on each access, so it reflects any later change made by
        /// UpdateColumns.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppLovLabelScoreItemBase.ColumnNames;

        #endregion

        #region "Hooks/Eventhandler"


        #endregion
        #region construction and destruction

        /// <summary>
        /// Default constructor of class AppLovLabelScoreBase
        /// </summary>
        public AppLovLabelScoreBase() : base() {
            // Sets the flag only when the key is absent, so a value already stored for this table
            // survives the creation of further instances.
            if (!SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_LABELSCORE"))
                SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_LABELSCORE"] = false;
        }

        #endregion

        /// <summary>
        /// Answers four property keys from this class and sends every other key to
        /// GetPropertiesBase.
        /// </summary>
        public Object GetProperties(SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum index) {
            switch (index) {
                case Utils.Enums.DataLayerPropertiesEnum.cmsReadColumnList: return cmsColumnList;
                case Utils.Enums.DataLayerPropertiesEnum.cmlColumnDBReadCount: return cmlColumnDBReadCount;
                case Utils.Enums.DataLayerPropertiesEnum.cmlColumnDBTableCount: return cmlColumnDBTableCount;
                // mv0 yields an empty string.
                case Utils.Enums.DataLayerPropertiesEnum.mv0: return "";
            }
            return GetPropertiesBase(index);
        }

        /// <summary>
        /// The int is cast without a range check; a value outside the enum passes through unchanged
        /// to the enum overload.
        /// </summary>
        public object GetValue(int fieldIndex, SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum valueOption = SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetDefault, string additionalClause = "", object defaultValue = null) {
            return GetValue((AppLovLabelScoreClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// Eight read options go to GetValueFromDataBase with the field as an int. Two options
        /// return GetValueClassMod(defaultValue), which ignores the field and the clause. Any other
        /// option returns null.
        /// </summary>
        public object GetValue(AppLovLabelScoreClassEnum fieldIndex, SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum valueOption = SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetDefault, string additionalClause = "", object defaultValue = null) {
            switch (valueOption) {
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetMemory:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetMemoryNoRead:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetDefault:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetDefaultNoRead:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetDefaultSorted:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetDefaultFileSorted:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetRequery:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetDB:
                    // The enum is converted back to int here because the base lookup takes a plain
                    // index.
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetSetDefault:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetExceptionIfNotFound:
                    return GetValueClassMod(defaultValue);
            }
            return null;
        }

        /// <summary>
        /// Index default indexer of class AppLovLabelScoreBase, to get or set elements
        /// </summary>
        public new tt this[object vIndex, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess = SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eAccessDefault] => GetItem(vIndex, lAccess);

        /// <summary>
        /// Resolves Index to a slot and returns that item's Name. A slot of 0 or below, or any
        /// exception during the lookup, yields null instead of an error.
        /// </summary>
        public string ItemName(object Index) {
            try {
                var I = GetItemIndexByIdentifier(Index);
                if (I > 0) return cItems[I].Name;
                return null;
            }
            catch { return null; }
        }


        /// <summary>
        /// A non-null resultArray returns 0 at once without sorting. With null, the sort runs on mv
        /// by reference, so mv receives the sorted slot list.
        /// </summary>
        public int SortQuickSort(Object resultArray, AppLovLabelScoreClassEnum fieldIndex) {
            if (resultArray != null) return 0;
            return SortQuickSort(ref mv, fieldIndex);
        }

        /// <summary>
        /// Only the SUID field is sortable. Any other field returns 0 and leaves resultArray
        /// untouched.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppLovLabelScoreClassEnum fieldIndex) {
            switch (fieldIndex) {
                case AppLovLabelScoreClassEnum.eSUID_AppLovLabelScoreClass: return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the shared primary-key index from scratch on each call. For example, with
        /// cItems.Count of 4 the loop adds slots 1, 2 and 3, sorts those three pairs with
        /// ComparerForSort, and returns 3.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray) {
            IndexPk.StringIndexPK.Clear();
            for (int I = 1; I < cItems.Count; I++) {
                IndexPk.StringIndexPK.Add(new Utils.CommonUtils.ItemTypeString(cItems[I].SUID, I));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            // When a list is supplied, it is replaced by the slot numbers in sorted order, and its
            // length is returned.
            if (resultArray != null) {
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            } else
                return IndexPk.StringIndexPK.Count;
        }

        /// <summary>
        /// Adds the parameters to insert command.
        /// </summary>
        /// <param name="command">The command.</param>
        public override void AddParametersToInsertCommand(DbCommand command) {
            // Sixteen parameters in column order. Both date stamps are Double, and the flag and id
            // columns are Int32.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_DATATAG", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_DESCRIPTION", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_DISPLAYFLAGS", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_FLAGS", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_FORMATFLAGS", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_ISDELETED", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_NAME", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_NEXTSCOREID", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_SCOREID", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_SUID", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_CREATECODE", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_CREATEDATE", DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_CREATESERVER", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_USERCODE", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_USERDATE", DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_USERSERVER", DbType.String);
        }

        /// <summary>
        /// Adds the parameters to Update command.
        /// </summary>
        /// <param name="command">The command.</param>
        public override void AddParametersToUpdateCommand(DbCommand command) {
            // The update leaves out the three CREATE parameters, so a row's creation stamps are
            // not part of this statement. P_SUID is added last. The parameter names must match the
            // statement's placeholders.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_DATATAG", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_DESCRIPTION", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_DISPLAYFLAGS", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_FLAGS", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_FORMATFLAGS", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_ISDELETED", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_NAME", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_NEXTSCOREID", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_SCOREID", DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_USERCODE", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_USERDATE", DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_USERSERVER", DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, @"P_SUID", DbType.String);
        }

        /// <summary>
        /// Applies the new values to command.
        /// </summary>
        /// <param name="command">The command.</param>
        public override void ApplyValuesToCommand(DbCommand command, tt entity) {
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_DATATAG", entity.DATATAG);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_DESCRIPTION", entity.DESCRIPTION);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_DISPLAYFLAGS", entity.DISPLAYFLAGS);
            // FLAGS is written from FLAGSInt, which matches the Int32 type declared for P_FLAGS.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_FLAGS", entity.FLAGSInt);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_FORMATFLAGS", entity.FORMATFLAGS);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_ISDELETED", entity.ISDELETED);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_NAME", entity.Name);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_NEXTSCOREID", entity.NEXTSCOREID);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_SCOREID", entity.SCOREID);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_SUID", entity.SUID);
            // The CREATE and USER code and server stamps come from MDataAccesLayer rather than
            // from the item, so values the item holds for them are not written.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_CREATECODE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserCode());
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_CREATEDATE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble());
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_CREATESERVER", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserServer(DataSource));
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_USERCODE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserCode());
            // USERDATE is also assigned back onto the item, so the in-memory copy carries the same
            // stamp as the command. The other stamps are not copied back.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_USERDATE", entity.USERDATE = SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble());
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, @"P_USERSERVER", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserServer(DataSource));
        }

        /// <summary>
        /// The parent is registered before the item joins the result list, so the item already
        /// knows its owner once it is stored.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity) {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Turns a field index into a bare column name without the t alias.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex) {
            switch (fieldIndex) {
                case (int)AppLovLabelScoreClassEnum.eDATATAG_AppLovLabelScoreClass: return "DATATAG";
                case (int)AppLovLabelScoreClassEnum.eDESCRIPTION_AppLovLabelScoreClass: return "DESCRIPTION";
                case (int)AppLovLabelScoreClassEnum.eDISPLAYFLAGS_AppLovLabelScoreClass: return "DISPLAYFLAGS";
                case (int)AppLovLabelScoreClassEnum.eFLAGS_AppLovLabelScoreClass: return "FLAGS";
                case (int)AppLovLabelScoreClassEnum.eFORMATFLAGS_AppLovLabelScoreClass: return "FORMATFLAGS";
                case (int)AppLovLabelScoreClassEnum.eISDELETED_AppLovLabelScoreClass: return "ISDELETED";
                case (int)AppLovLabelScoreClassEnum.eNAME_AppLovLabelScoreClass: return "NAME";
                case (int)AppLovLabelScoreClassEnum.eNEXTSCOREID_AppLovLabelScoreClass: return "NEXTSCOREID";
                case (int)AppLovLabelScoreClassEnum.eSCOREID_AppLovLabelScoreClass: return "SCOREID";
                case (int)AppLovLabelScoreClassEnum.eSUID_AppLovLabelScoreClass: return "SUID";
                case (int)AppLovLabelScoreClassEnum.eCREATECODE_AppLovLabelScoreClass: return "CREATECODE";
                case (int)AppLovLabelScoreClassEnum.eCREATEDATE_AppLovLabelScoreClass: return "CREATEDATE";
                case (int)AppLovLabelScoreClassEnum.eCREATESERVER_AppLovLabelScoreClass: return "CREATESERVER";
                case (int)AppLovLabelScoreClassEnum.eUSERCODE_AppLovLabelScoreClass: return "USERCODE";
                case (int)AppLovLabelScoreClassEnum.eUSERDATE_AppLovLabelScoreClass: return "USERDATE";
                case (int)AppLovLabelScoreClassEnum.eUSERSERVER_AppLovLabelScoreClass: return "USERSERVER";
                // Any index outside 0 to 15, including eNotDefined, yields the string "1".
                default: return "1";
            }
        }

        /// <summary>
        /// Before searching, the SUID index is rebuilt in three cases: it is empty while items
        /// exist, the IndexPkOrdered property is not True, or its length differs from GetCount(),
        /// for example 3 entries against a count of 4.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess) {

            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppLovLabelScoreClassEnum.eSUID_AppLovLabelScoreClass);
            else if ((SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState)GetProperties(SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.IndexPkOrdered) != SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True)
                SortQuickSort(null, AppLovLabelScoreClassEnum.eSUID_AppLovLabelScoreClass);
            else if (IndexPk.StringIndexPK.Count != GetCount()) {
                // Passing null routes the rebuild through the Object overload, so mv gets the new
                // sorted slot list.
                SortQuickSort(null, AppLovLabelScoreClassEnum.eSUID_AppLovLabelScoreClass);

            }
            // The access mode picks the TriState passed to IndexedFindSortedString: True for
            // identifiers, False for indexed values, and UseDefault for the not-sorted variant.
            // The key is always compared as index.ToString().
            if (lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eAccessIdentifier)
                return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True);
            else if (lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eAccessIndexedValue)
                return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.False);
            else if (lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eAccessIndexedValueNotSorted)
                return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.UseDefault);
            // Any other access mode reports 0, the same value used for a slot that does not exist.
            return 0;
        }


        /// <summary>
        /// Counts the items without slot 0, so a Count of 4 gives 3.
        /// </summary>
        protected int mlItemCounter => cItems.Count - 1;


        /// <summary>
        /// recordCount does not affect the read. An empty clause is passed, and only readOption
        /// reaches ReadInternal.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, SELRIREN.CRETA.Utils.Enums.DataLayerReadEnum readOption = SELRIREN.CRETA.Utils.Enums.DataLayerReadEnum.eReadDefault) {
            return ReadInternal(String.Empty, readOption);
        }

        /// <summary>
        /// Passes the count option straight through to GetCount.
        /// </summary>
        internal int CountSub(SELRIREN.CRETA.Utils.Enums.DataLayerCountEnum countOption = SELRIREN.CRETA.Utils.Enums.DataLayerCountEnum.eCountDefault) {
            return GetCount(countOption);
        }

        /// <summary>
        /// Scans from slot 1 with an ordinal, case-sensitive string equality check instead of using
        /// a sorted index, and returns the first match. A miss becomes 0, which callers must read
        /// as not found because slot 0 holds no item.
        /// </summary>
        public int IndexFindSortedName(string NameValue) {
            int mlIndex = 0;
            mlIndex = cItems.Count > 0 ? cItems.FindIndex(1, (itm => (itm.Name == NameValue))) : -1;
            if (mlIndex < 0) mlIndex = 0;
            return mlIndex;
        }
        /// <summary>
        /// The explicit interface member forwards to the public Dispose, so disposing through
        /// IDisposable and disposing directly run the same code.
        /// </summary>
        void IDisposable.Dispose() => Dispose();
    }

}
