/*
 * Maps the APP_QUEUE table onto a generic list of queue items. Field enums number the columns,
 * GetDbColumnName turns a number into a column name, and the two AddParameters methods plus
 * ApplyValuesToCommand create and fill the named parameters of insert and update statements. The
 * user, date and server values come from MDataAccesLayer rather than from the item. Items live in
 * the inherited cItems list, whose slot 0 is skipped by every search here. Key lookups use
 * IndexPk.StringIndexPK, a SUID index that ExistsArrayIndexedField_PKAccess rebuilds through
 * SortQuickSort when it is empty, not marked sorted, or out of step with the count, while name
 * search is a plain linear scan.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using Base;
    using SELRIREN.CRETA.Utils.Enums;
    using SELRIREN.CRETA.Database.DbEntity;
    using SELRIREN.CRETA.Utils.CommonUtils;
    using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
    using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
    using log4net;

    /// <summary>
    /// Data access class for APP_QUEUE, tied to an item type derived from AppQueueItemBase so that
    /// ApplyValuesToCommand can read the item's column properties directly.
    /// </summary>
    [TableName("APP_QUEUE", 1)]
    public class AppQueueBase<tt> : DALBase<tt>, IDisposable where tt : AppQueueItemBase, new() {

        public const long FILE_VERSION = 636355504480184412L; // DO NOT REMOVE

        /// <summary>
        /// Field numbers for all 26 columns, in the same order as cmsColumnList and the insert
        /// parameters. GetValue and GetDbColumnName cast plain ints to this enum, so a number's
        /// position here decides which column it means.
        /// </summary>
        public enum AppQueueClassEnum {
            eNotDefined = -1,
            eSUID_AppQueueClass = 0,
            eName_AppQueueClass = 1,
            eDescription_AppQueueClass = 2,
            eISDELETED_AppQueueClass = 3,
            eProjectSUID_AppQueueClass = 4,
            eSoftwareSUID_AppQueueClass = 5,
            eRevisionSUID_AppQueueClass = 6,
            eCBSUID_AppQueueClass = 7,
            eAttributeValueSUID_AppQueueClass = 8,
            eAttributeValueText_AppQueueClass = 9,
            eQueueTypeSUID_AppQueueClass = 10,
            eQueueStatusSUID_AppQueueClass = 11,
            eQueueStatusInfo_AppQueueClass = 12,
            eResultSUID_AppQueueClass = 13,
            eResultInfo_AppQueueClass = 14,
            eDataTag_AppQueueClass = 15,
            eFlags_AppQueueClass = 16,
            eSyncTag_AppQueueClass = 17,
            eSyncFlags_AppQueueClass = 18,
            eUSERCODE_AppQueueClass = 19,
            eUSERDATE_AppQueueClass = 20,
            eUSERSERVER_AppQueueClass = 21,
            eCREATECODE_AppQueueClass = 22,
            eCREATEDATE_AppQueueClass = 23,
            eCREATESERVER_AppQueueClass = 24,
            eVesComNr_AppQueueClass = 25
        };

        /// <summary>
        /// Read-side numbering with 24 entries. USERSERVER and CREATESERVER are absent, so from
        /// USERSERVER onward the numbers differ from AppQueueClassEnum: CREATECODE is 21 here but
        /// 22 there, and the two enums must not be mixed.
        /// </summary>
        public enum AppQueueReadClassEnum {
            eNotDefined = -1,
            eSUID_AppQueueClass = 0,
            eName_AppQueueClass = 1,
            eDescription_AppQueueClass = 2,
            eISDELETED_AppQueueClass = 3,
            eProjectSUID_AppQueueClass = 4,
            eSoftwareSUID_AppQueueClass = 5,
            eRevisionSUID_AppQueueClass = 6,
            eCBSUID_AppQueueClass = 7,
            eAttributeValueSUID_AppQueueClass = 8,
            eAttributeValueText_AppQueueClass = 9,
            eQueueTypeSUID_AppQueueClass = 10,
            eQueueStatusSUID_AppQueueClass = 11,
            eQueueStatusInfo_AppQueueClass = 12,
            eResultSUID_AppQueueClass = 13,
            eResultInfo_AppQueueClass = 14,
            eDataTag_AppQueueClass = 15,
            eFlags_AppQueueClass = 16,
            eSyncTag_AppQueueClass = 17,
            eSyncFlags_AppQueueClass = 18,
            eUSERCODE_AppQueueClass = 19,
            eUSERDATE_AppQueueClass = 20,
            eCREATECODE_AppQueueClass = 21,
            eCREATEDATE_AppQueueClass = 22,
            eVesComNr_AppQueueClass = 23
        };

        /// <summary>
        /// Qualified with the alias t, so any statement using this list must alias APP_QUEUE as t.
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.Name,t.Description,t.ISDELETED,t.ProjectSUID,t.SoftwareSUID,t.RevisionSUID,t.CBSUID,t.AttributeValueSUID,t.AttributeValueText,t.QueueTypeSUID,t.QueueStatusSUID,t.QueueStatusInfo,t.ResultSUID,t.ResultInfo,t.DataTag,t.Flags,t.SyncTag,t.SyncFlags,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.VesComNr";
        private const int cmlColumnDBTableCount = 24;
        private const int cmlColumnDBReadCount = 24;

        AppQueueClassEnum lastFilterField = AppQueueClassEnum.eNotDefined;

        /// <summary>
        /// Reads the static array on every call, so it reflects any trimming UpdateColumns has
        /// applied to AppQueueItemBase.ColumnNames.
        /// </summary>
        internal static string[] ColumnsOfItemClass {
            get { return AppQueueItemBase.ColumnNames; }
        }

        public AppQueueBase() {
            // Registers the table in the shared optional-column map only when it has no entry yet,
            // so a value already set by other code for APP_QUEUE is kept when further instances
            // are created.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_QUEUE")) MDataAccesLayer.IgnoreOptionalColumns["APP_QUEUE"] = false;
        }

        /// <summary>
        /// Returns the property values for choosen property
        /// </summary>
        /// <param name="index">Index of property set, enumeration of DataLayerPropertiesEnum</param>
        /// <returns>desired values as object</returns>
        public object GetProperties(DataLayerPropertiesEnum index) {
            // The column list and the two counts come from this class's constants, and every other
            // property request falls through to the base implementation.
            switch (index) {
                case DataLayerPropertiesEnum.FieldnameListDbTable:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.FieldCountDbTable:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.ItemCountInMetaData:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.TableName:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }
        }

        /// <summary>
        /// Returns the value for the selected field.
        /// </summary>
        /// <param name="fieldIndex">Value of the selected field as integer</param>
        /// <param name="valueOption">Option for reading and specifying default response</param>
        /// <param name="additionalClause"></param>
        /// <param name="defaultValue"></param>
        /// <returns>value of the desired field as object</returns>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.Normal, string additionalClause = "", object defaultValue = null) {
            // The int is cast without a range check. For example 30 becomes an undefined enum
            // value, reaches the default read branch, and is passed on to GetValueFromDataBase as
            // 30.
            return GetValue((AppQueueClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// Returns the value for the selected field.
        /// </summary>
        /// <param name="fieldIndex">enumerated AppQueueClass</param>
        /// <param name="valueOption">Option for reading and specifying default response</param>
        /// <param name="additionalClause"></param>
        /// <param name="defaultValue"></param>
        /// <returns>value of the desired field as object</returns>
        public object GetValue(AppQueueClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.Normal, string additionalClause = "", object defaultValue = null) {
            // The read options share one database path that takes the field number. The XML and
            // JSON options ignore the field number and hand only defaultValue to GetValueClassMod,
            // and any other option yields null.
            switch (valueOption) {
                case DataLayerGetValueEnum.Normal:
                case DataLayerGetValueEnum.ByPossibleRead:
                case DataLayerGetValueEnum.Delay:
                case DataLayerGetValueEnum.WithBlankDefault:
                case DataLayerGetValueEnum.WithNullDefault:
                case DataLayerGetValueEnum.WithErrorOnUndefined:
                case DataLayerGetValueEnum.ReadUntilAvailable:
                case DataLayerGetValueEnum.WihtErrorOnUndefinedOrNull:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.XmlTextElement:
                case DataLayerGetValueEnum.JsonProperty:
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the selected item in the current framework DataType.
        /// </summary>
        /// <param name="vIndex">Index of the desired item</param>
        /// <param name="lAccess">determines the type of access, sorted or unsorted</param>
        /// <returns>desired item</returns>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.Index] {
            // Read-only. How vIndex is interpreted (position or key) depends on lAccess and is
            // decided by GetItem.
            get { return GetItem(vIndex, lAccess); }
        }

        /// <summary>
        /// Sorts the array of the item class with quicksort.
        /// </summary>
        /// <param name="resultArray">If nothing is specified to it, The result is given to the internal array index.
        /// Note that the index will be rebuilt. Otherwise nothing is sorted.</param>
        /// <param name="fieldIndex">Index of the field you want to sort</param>
        /// <returns>Returns the length of the array (because it is done in Originalstruktur)</returns>
        public int SortQuickSort(object resultArray, AppQueueClassEnum fieldIndex) {
            // A non-null argument returns 0 without sorting. Only null rebuilds the internal
            // index, passing mv by reference to the list overload.
            if (resultArray != null)
                return 0;
            return SortQuickSort(ref mv, fieldIndex);
        }

        /// <summary>
        /// Sorts the array of the item class with quicksort and returns the sorted array (in parameters).
        /// </summary>
        /// <param name="resultArray">Returns a List of item indexes in it.
        /// If nothing is specified to it, The result is given to the internal array index.
        /// Note that the index will be rebuilt.</param>
        /// <param name="fieldIndex">Index of the field you want to sort</param>
        /// <returns>Returns the length of the array (because it is done in Originalstruktur)</returns>
        public int SortQuickSort(ref List<int> resultArray, AppQueueClassEnum fieldIndex) {
            // Only the SUID field has an index. Every other field leaves the index untouched and
            // returns 0.
            switch (fieldIndex) {
                case AppQueueClassEnum.eSUID_AppQueueClass:
                    return SortQuickSortSUID(ref resultArray);
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the SUID index from scratch. Each entry pairs an item's SUID with its position
        /// in cItems, starting at position 1. With cItems.Count of 4, the index gets positions 1, 2
        /// and 3 and the method returns 3.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray) {
            // Cleared first so stale positions from an earlier build never survive next to the new
            // ones.
            IndexPk.StringIndexPK.Clear();
            for (int lcount = 1; lcount < cItems.Count; ++lcount) {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[lcount].SUID, lcount));
            }
            // ComparerForSort decides the order, and IndexedFindSortedString depends on this order
            // when it searches the list.
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            // When a list is supplied, it is replaced by the item positions in sorted SUID order,
            // and its length is returned. Otherwise only the index count is returned.
            if (resultArray != null) {
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            return IndexPk.StringIndexPK.Count;
        }

        #region start of methods for sql create

        /// <summary>
        /// Adds parameters in column order: 26 in total, with ISDELETED, Flags and SyncFlags as
        /// Int32, the two dates as Double, and all others as String. The names must match those set
        /// in ApplyValuesToCommand.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command) {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RevisionSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CBSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AttributeValueSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AttributeValueText", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_QueueTypeSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_QueueStatusSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_QueueStatusInfo", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ResultSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ResultInfo", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncFlags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VesComNr", DbType.String);
        }

        /// <summary>
        /// Leaves out the three CREATE parameters so an update never changes creation data. SUID is
        /// kept apart from the updated columns and appended last.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command) {
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RevisionSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CBSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AttributeValueSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AttributeValueText", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_QueueTypeSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_QueueStatusSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_QueueStatusInfo", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ResultSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ResultInfo", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncFlags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VesComNr", DbType.String);

            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// The cast always succeeds because tt is constrained to AppQueueItemBase. A null entity
        /// would throw at the first property read.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity) {

            // Values are set for all 26 names, including the CREATE ones that the update command
            // does not add, so one method serves both statements.
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID", entity.ProjectSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SoftwareSUID", entity.SoftwareSUID);
            MDataAccesLayer.SetParameterValue(command, "P_RevisionSUID", entity.RevisionSUID);
            MDataAccesLayer.SetParameterValue(command, "P_CBSUID", entity.CBSUID);
            MDataAccesLayer.SetParameterValue(command, "P_AttributeValueSUID", entity.AttributeValueSUID);
            MDataAccesLayer.SetParameterValue(command, "P_AttributeValueText", entity.AttributeValueText);
            MDataAccesLayer.SetParameterValue(command, "P_QueueTypeSUID", entity.QueueTypeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_QueueStatusSUID", entity.QueueStatusSUID);
            MDataAccesLayer.SetParameterValue(command, "P_QueueStatusInfo", entity.QueueStatusInfo);
            MDataAccesLayer.SetParameterValue(command, "P_ResultSUID", entity.ResultSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ResultInfo", entity.ResultInfo);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            MDataAccesLayer.SetParameterValue(command, "P_SyncTag", entity.SyncTag);
            MDataAccesLayer.SetParameterValue(command, "P_SyncFlags", entity.SyncFlags);
            // The user code, user server and all three CREATE values come from MDataAccesLayer,
            // not from the item, so any values the item carries for them are not written.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The new user date is also written back into the item, so the in-memory item matches
            // the stamped row. CREATEDATE below gets its own separate call and is not stored on
            // the item.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_VesComNr", entity.VesComNr);
        }
        #endregion

        /// <summary>
        /// The parent is registered before the item is added, so the item is linked to this list
        /// from the moment it is stored.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity) {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Translates an AppQueueClassEnum number into the bare column name, without the t. alias.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex) {
            switch ((AppQueueClassEnum)fieldIndex) {
                case AppQueueClassEnum.eSUID_AppQueueClass: {
                        return "SUID";
                    }
                case AppQueueClassEnum.eName_AppQueueClass: {
                        return "Name";
                    }
                case AppQueueClassEnum.eDescription_AppQueueClass: {
                        return "Description";
                    }
                case AppQueueClassEnum.eISDELETED_AppQueueClass: {
                        return "ISDELETED";
                    }
                case AppQueueClassEnum.eProjectSUID_AppQueueClass: {
                        return "ProjectSUID";
                    }
                case AppQueueClassEnum.eSoftwareSUID_AppQueueClass: {
                        return "SoftwareSUID";
                    }
                case AppQueueClassEnum.eRevisionSUID_AppQueueClass: {
                        return "RevisionSUID";
                    }
                case AppQueueClassEnum.eCBSUID_AppQueueClass: {
                        return "CBSUID";
                    }
                case AppQueueClassEnum.eAttributeValueSUID_AppQueueClass: {
                        return "AttributeValueSUID";
                    }
                case AppQueueClassEnum.eAttributeValueText_AppQueueClass: {
                        return "AttributeValueText";
                    }
                case AppQueueClassEnum.eQueueTypeSUID_AppQueueClass: {
                        return "QueueTypeSUID";
                    }
                case AppQueueClassEnum.eQueueStatusSUID_AppQueueClass: {
                        return "QueueStatusSUID";
                    }
                case AppQueueClassEnum.eQueueStatusInfo_AppQueueClass: {
                        return "QueueStatusInfo";
                    }
                case AppQueueClassEnum.eResultSUID_AppQueueClass: {
                        return "ResultSUID";
                    }
                case AppQueueClassEnum.eResultInfo_AppQueueClass: {
                        return "ResultInfo";
                    }
                case AppQueueClassEnum.eDataTag_AppQueueClass: {
                        return "DataTag";
                    }
                case AppQueueClassEnum.eFlags_AppQueueClass: {
                        return "Flags";
                    }
                case AppQueueClassEnum.eSyncTag_AppQueueClass: {
                        return "SyncTag";
                    }
                case AppQueueClassEnum.eSyncFlags_AppQueueClass: {
                        return "SyncFlags";
                    }
                case AppQueueClassEnum.eUSERCODE_AppQueueClass: {
                        return "USERCODE";
                    }
                case AppQueueClassEnum.eUSERDATE_AppQueueClass: {
                        return "USERDATE";
                    }
                case AppQueueClassEnum.eUSERSERVER_AppQueueClass: {
                        return "USERSERVER";
                    }
                case AppQueueClassEnum.eCREATECODE_AppQueueClass: {
                        return "CREATECODE";
                    }
                case AppQueueClassEnum.eCREATEDATE_AppQueueClass: {
                        return "CREATEDATE";
                    }
                case AppQueueClassEnum.eCREATESERVER_AppQueueClass: {
                        return "CREATESERVER";
                    }
                case AppQueueClassEnum.eVesComNr_AppQueueClass: {
                        return "VesComNr";
                    }
            }
            // Any number without a column, such as -1 for eNotDefined or 26, yields the string "1"
            // instead of a column name.
            return "1";
        }

        /// <summary>
        /// Makes sure the SUID index is current before a key search and returns the item position
        /// found, or 0 for an access mode that is not a key mode.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess) {
            // Both sides of the single & are always evaluated. The index is rebuilt if it is empty
            // while items exist, if the list is not marked sorted, or if the index count differs
            // from GetCount().
            if (((IndexPk.StringIndexPK.Count == 0) & (cItems.Count > 0)))
                SortQuickSort(null, AppQueueClassEnum.eSUID_AppQueueClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.ListIsSorted) != TriState.True)
                SortQuickSort(null, AppQueueClassEnum.eSUID_AppQueueClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
                SortQuickSort(null, AppQueueClassEnum.eSUID_AppQueueClass);

            // The three key modes search the same index and differ only in the TriState passed to
            // IndexedFindSortedString. A null index throws on ToString.
            if (lAccess == DataLayerAccessEnum.KeySorted)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.KeyCaseSensistive)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.KeyCaseInSensistive)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

            // Positional access modes are not handled here and give 0, the same value the name
            // search uses for not found.
            return 0;
        }


        /// <summary>
        /// Removes the optional column names from the four static column arrays that all instances
        /// share. Except also drops duplicate names, and a second call removes nothing more.
        /// </summary>
        private static void UpdateColumns() {
            try {
                AppQueueItemBase.ColumnNames = AppQueueItemBase.ColumnNames.Except(AppQueueItemBase.OptionalColumnNames).ToArray();
                AppQueueItemBase.ReadColumnNames = AppQueueItemBase.ReadColumnNames.Except(AppQueueItemBase.OptionalColumnNames).ToArray();
                AppQueueItemBase.UpdateColumnNames = AppQueueItemBase.UpdateColumnNames.Except(AppQueueItemBase.OptionalColumnNames).ToArray();
                AppQueueItemBase.InsertColumnNames = AppQueueItemBase.InsertColumnNames.Except(AppQueueItemBase.OptionalColumnNames).ToArray();
            } catch (Exception ex) {
                // A failure is only logged as a warning, and the arrays that were already
                // reassigned keep their trimmed values.
                Log.Warn(ex);
            }
        }

        /// <summary>
        /// Reads with an empty filter string and the given read option, and returns whatever
        /// ReadInternal returns.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.CompleteFilter) {
            return ReadInternal(String.Empty, readOption);
        }

        /// <summary>
        /// Passes the count option straight to GetCount.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.All) {
            return GetCount(countOption);
        }

        /// <summary>
        /// Returns the position index of the searched Name field.
        /// ATTENTION: the data structure was not resorted! This is a pure Linear search with this function.
        /// </summary>
        /// <param name="NameValue"></param>
        /// <returns></returns>
        public int IndexFindSortedName(string NameValue) {
            int lrslt = 0;

            // Starts at 1 to skip slot 0 and compares with ==, so the match is exact and
            // case-sensitive, and the first match wins. An empty cItems is not searched.
            lrslt = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            // FindIndex returns -1 when nothing matches, and this becomes 0, so callers treat 0 as
            // not found.
            if (lrslt < 0)
                lrslt = 0;

            return lrslt;
        }

        /// <summary>
        /// Gives the IDisposable interface the class's public Dispose, so a using block and a
        /// direct call run the same cleanup.
        /// </summary>
        void IDisposable.Dispose() => Dispose();
    }
}
