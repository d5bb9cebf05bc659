/*
 * Maps the label status configuration table onto items of type tt and serves lookups over the
 * in-memory item list cItems. Saving goes in two steps: AddParametersToInsertCommand or
 * AddParametersToUpdateCommand declares the named parameters, then ApplyValuesToCommand fills them
 * from one item and adds user, date and server stamps taken from MDataAccesLayer. Key lookups go
 * through ExistsArrayIndexedField_PKAccess. It rebuilds the shared IndexPk.StringIndexPK list of
 * (SUID, position) pairs with SortQuickSortSUID when the list is stale, then searches it. Integer
 * field indexes are the AppLovLabelstatusconfigClassEnum values, whose order matches cmsColumnList
 * and GetDbColumnName.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;
    using SELRIREN.CRETA.Security.Utils;
    using SELRIREN.CRETA.Utils.CommonUtils;
    using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
    using SELRIREN.CRETA.Utils.Enums;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;

    /// <summary>
    /// The constraint on tt lets every entity be cast to AppLovLabelstatusconfigItemBase without a
    /// runtime check failing, which ApplyValuesToCommand and IndexFindSortedName rely on.
    /// </summary>
    [TableName("APP_LOV_LABELSTATUSCONFIG", 2)]
    public class AppLovLabelstatusconfigBase<tt> : DALBase<tt>, IDisposable where tt: AppLovLabelstatusconfigItemBase, new()
    {
        /// <summary>
        /// Field indexes for this table. SUID is 0 and LabelScoreSaveOff is 24, so there are 25
        /// real fields. Their order must stay in step with cmsColumnList and with the switch in
        /// GetDbColumnName, because GetValue(int) and GetDbColumnName cast plain integers to this
        /// enum.
        /// </summary>
        public enum AppLovLabelstatusconfigClassEnum
        {
            /// <summary>
            ///  for some algorithms
            /// </summary>
            eNotDefined = -1,
            /// <summary>
            ///  Field name: SUID
            /// </summary>
            eSUID_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: IconSUID
            /// </summary>
            eIconSUID_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: Name
            /// </summary>
            eName_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: Description
            /// </summary>
            eDescription_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: SystemStatus
            /// </summary>
            eSystemStatus_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: NodeFlag
            /// </summary>
            eNodeFlag_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: VirtualFlag
            /// </summary>
            eVirtualFlag_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: ISDELETED
            /// </summary>
            eISDELETED_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: DataTag
            /// </summary>
            eDataTag_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: Flags
            /// </summary>
            eFlags_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: ProjectSUID
            /// </summary>
            eProjectSUID_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: SyncTag
            /// </summary>
            eSyncTag_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: SyncFlags
            /// </summary>
            eSyncFlags_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: USERCODE
            /// </summary>
            eUSERCODE_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: USERDATE
            /// </summary>
            eUSERDATE_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: UserServer
            /// </summary>
            eUserServer_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: CREATECODE
            /// </summary>
            eCREATECODE_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: CREATEDATE
            /// </summary>
            eCREATEDATE_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: CreateServer
            /// </summary>
            eCreateServer_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: LabelFlagSaveOn
            /// </summary>
            eLabelFlagSaveOn_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: LabelFlagSaveOff
            /// </summary>
            eLabelFlagSaveOff_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: UserStatusSaveOn
            /// </summary>
            eUserStatusSaveOn_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: UserStatusSaveOff
            /// </summary>
            eUserStatusSaveOff_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: LabelScoreSaveOn
            /// </summary>
            eLabelScoreSaveOn_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: LabelScoreSaveOff
            /// </summary>
            eLabelScoreSaveOff_AppLovLabelstatusconfigClass,
        }

        /// <summary>
        /// Read-side field indexes. The members and values are the same as
        /// AppLovLabelstatusconfigClassEnum, so the two enums map one to one only while both keep
        /// the same order.
        /// </summary>
        public enum AppLovLabelstatusconfigReadClassEnum
        {
            /// <summary>
            ///  for some algorithms
            /// </summary>
            eNotDefined = -1,
            /// <summary>
            ///  Field name: SUID
            /// </summary>
            eSUID_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: IconSUID
            /// </summary>
            eIconSUID_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: Name
            /// </summary>
            eName_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: Description
            /// </summary>
            eDescription_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: SystemStatus
            /// </summary>
            eSystemStatus_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: NodeFlag
            /// </summary>
            eNodeFlag_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: VirtualFlag
            /// </summary>
            eVirtualFlag_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: ISDELETED
            /// </summary>
            eISDELETED_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: DataTag
            /// </summary>
            eDataTag_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: Flags
            /// </summary>
            eFlags_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: ProjectSUID
            /// </summary>
            eProjectSUID_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: SyncTag
            /// </summary>
            eSyncTag_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: SyncFlags
            /// </summary>
            eSyncFlags_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: USERCODE
            /// </summary>
            eUSERCODE_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: USERDATE
            /// </summary>
            eUSERDATE_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: UserServer
            /// </summary>
            eUserServer_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: CREATECODE
            /// </summary>
            eCREATECODE_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: CREATEDATE
            /// </summary>
            eCREATEDATE_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: CreateServer
            /// </summary>
            eCreateServer_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: LabelFlagSaveOn
            /// </summary>
            eLabelFlagSaveOn_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: LabelFlagSaveOff
            /// </summary>
            eLabelFlagSaveOff_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: UserStatusSaveOn
            /// </summary>
            eUserStatusSaveOn_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: UserStatusSaveOff
            /// </summary>
            eUserStatusSaveOff_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: LabelScoreSaveOn
            /// </summary>
            eLabelScoreSaveOn_AppLovLabelstatusconfigClass,
            /// <summary>
            ///  Field name: LabelScoreSaveOff
            /// </summary>
            eLabelScoreSaveOff_AppLovLabelstatusconfigClass,
        }

        #region VersionString Support 

        /// <summary>
        /// This is a public const, so any assembly that references it compiles the value in and
        /// does not read it again at run time.
        /// </summary>
        public const long FILE_VERSION = 636343318467082044;

        #endregion VersionString Support
        #region DataLayer access without object spawn

        /// <summary>
        /// Returns the item class's static ColumnNames array itself. After UpdateColumns has run,
        /// it therefore returns the trimmed list.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get
            {
                return AppLovLabelstatusconfigItemBase.ColumnNames;
            }
        }

        // remove specific columns
        private static void UpdateColumns()
        {
            // Each Except call builds a new array with the optional columns removed. Except also
            // drops duplicate names and keeps the first occurrence of each, so running this twice
            // gives the same result as running it once.
            try
            {
                //first remove the unwanted ones
                AppLovLabelstatusconfigItemBase.ColumnNames = AppLovLabelstatusconfigItemBase.ColumnNames.Except(AppLovLabelstatusconfigItemBase.OptionalColumnNames).ToArray();
                // The read, update and insert lists are trimmed separately. A name that appears
                // only in one of these lists is still removed from that list.
                AppLovLabelstatusconfigItemBase.ReadColumnNames = AppLovLabelstatusconfigItemBase.ReadColumnNames.Except(AppLovLabelstatusconfigItemBase.OptionalColumnNames).ToArray();
                AppLovLabelstatusconfigItemBase.UpdateColumnNames = AppLovLabelstatusconfigItemBase.UpdateColumnNames.Except(AppLovLabelstatusconfigItemBase.OptionalColumnNames).ToArray();
                AppLovLabelstatusconfigItemBase.InsertColumnNames = AppLovLabelstatusconfigItemBase.InsertColumnNames.Except(AppLovLabelstatusconfigItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // Any exception is logged as a warning and swallowed. Assignments made before the
                // failing line stay in effect, so the four arrays can end up trimmed to different
                // degrees.
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }

        #endregion DataLayer access without object spawn

        private AppLovLabelstatusconfigClassEnum lastFilterField;

        /// <summary>
        /// The default constructor keeps a per-table entry in the shared IgnoreOptionalColumns
        /// dictionary.
        /// </summary>
        public AppLovLabelstatusconfigBase() 
        {
            // The value false is written only when the key is absent, so a setting already stored
            // for this table survives when more instances are created.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_LABELSTATUSCONFIG")) MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_LABELSTATUSCONFIG"] = false;
        }

        /// <summary>
        /// All 25 columns carry the prefix "t.", so a statement that uses this list must alias the
        /// table as t. The order matches the enum, for example the 20th entry LabelFlagSaveOn is
        /// enum value 19.
        /// </summary>
        const string cmsColumnList = "t.SUID,t.IconSUID,t.Name,t.Description,t.SystemStatus,t.NodeFlag,t.VirtualFlag,t.ISDELETED,t.DataTag,t.Flags,t.ProjectSUID,t.SyncTag," +
                "t.SyncFlags,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.LabelFlagSaveOn,t.LabelFlagSaveOff,t.UserStatusSaveOn,t.UserStatusSaveOff,t.LabelScoreSaveOn,t.LabelScoreSaveOff";
        /// <summary>
        /// Both counts equal the 25 entries in cmsColumnList and the 25 non-negative enum values.
        /// Adding a column means changing all of these together.
        /// </summary>
        const int cmlColumnDBTableCount = 25;
        const int cmlColumnDBReadCount = 25;
        #region IDAL Members

        /// <summary>
        /// General Master Get Function
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // Four property keys are answered from this class's constants. eIconList yields an
            // empty string rather than null.
            switch (index)
            {
                case DataLayerPropertiesEnum.eColumnsList_DataLayerProperties:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eDBTableColumns_DataLayerProperties:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eDBReadColumns_DataLayerProperties:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eIconList_DataLayerProperties:
                    return "";
            }
            // Any other key, including eBuildLookUpTableFlag used by
            // ExistsArrayIndexedField_PKAccess, is answered by the base class.
            return GetPropertiesBase(index);
        }


        /// <summary>
        /// The integer must be an enum value. For example 2 becomes eName and -1 becomes
        /// eNotDefined; other numbers pass through as undefined enum values and reach
        /// GetDbColumnName's default branch.
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFirst, string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppLovLabelstatusconfigClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// The valueOption chooses the path. Aggregate and field reads go to the database with the
        /// field index as an int, while eClass and eNext ignore fieldIndex and additionalClause.
        /// </summary>
        public object GetValue(AppLovLabelstatusconfigClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFirst, string additionalClause = "", object defaultValue = null)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eStandard:
                case DataLayerGetValueEnum.eFirst:
                case DataLayerGetValueEnum.eLast:
                case DataLayerGetValueEnum.eMin:
                case DataLayerGetValueEnum.eMax:
                case DataLayerGetValueEnum.eAverage:
                case DataLayerGetValueEnum.eCount: //Count
                case DataLayerGetValueEnum.eField: //Field
                    // The enum is cast back to int here, so the base class receives the same
                    // integer that GetValue(int) was given.
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.eClass:
                case DataLayerGetValueEnum.eNext:
                    // Only defaultValue is passed on, so the field and clause have no effect on
                    // these two options.
                    return GetValueClassMod(defaultValue);
            }
            // Any valueOption not listed above returns null and does not call the database.
            return null;
        }



        #endregion IDAL Members

        #region TableDALBase Members
        /// <summary>
        /// The indexer is read only. With no access mode given it uses eItem_Index; other modes are
        /// passed straight to GetItem.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eItem_Index]
        {
            get { return GetItem(vIndex, lAccess); }

        }

        /// <summary>
        /// Only a null resultArray does anything. It sorts by passing the mv field by reference, so
        /// the resulting list is stored there. Any non-null argument returns 0 and leaves the index
        /// unchanged.
        /// </summary>
        public int SortQuickSort(object resultArray, AppLovLabelstatusconfigClassEnum fieldIndex)
        {

            // ExistsArrayIndexedField_PKAccess calls this overload with (object)null to rebuild
            // the SUID index.
            if (resultArray == null) return SortQuickSort(ref mv, fieldIndex);
            else 
                return 0; //for future use, sort flexible with assigned fieldIndex as criteria
        }

        /// <summary>
        /// The ref parameter lets the sort replace the caller's list with a new one.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppLovLabelstatusconfigClassEnum fieldIndex)
        {

            switch (fieldIndex) //for future use, sort flexible with assigned fieldIndex as criteria
            {
                // SUID is the only sortable field. Any other fieldIndex returns 0 and does not
                // touch IndexPk.
                case AppLovLabelstatusconfigClassEnum.eSUID_AppLovLabelstatusconfigClass:
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0; 

        }

        /// <summary>
        /// Rebuilds the shared IndexPk.StringIndexPK list from scratch. It returns the number of
        /// indexed items, and when resultArray is not null it also returns the item positions in
        /// SUID order through resultArray.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Clearing first means that entries for removed items never survive a rebuild.
            IndexPk.StringIndexPK.Clear();
            // The loop starts at 1, so slot 0 of cItems is never indexed. With cItems.Count of 4,
            // the index gets positions 1, 2 and 3, and the count is 3.
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            };
            // Sorting by ComparerForSort puts the list into the order the sorted string search in
            // ExistsArrayIndexedField_PKAccess expects.
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            // A null resultArray still leaves the index rebuilt and sorted; only the position list
            // is skipped.
            if (resultArray != null)
            {
                // GetIndexForSort converts each entry into an item position. For example, SUIDs
                // "B" at 1 and "A" at 2 give the list [2, 1].
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;
        }

        #endregion TableDALBase Members

        /// <summary>
        /// Every entity loaded into this collection passes through here.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The collection is registered as the entity's parent before the entity is added to
            // the result, so the parent link is already set when the entity becomes visible.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        #region Class SQL text Methods


        /// <summary>
        /// Declares all 25 insert parameters by name, in column order, before ApplyValuesToCommand
        /// sets their values. ISDELETED, Flags and SyncFlags are Int32, the two date columns are
        /// Double, and all other columns are String.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_IconSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SystemStatus", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeFlag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VirtualFlag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncFlags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            // Dates travel as doubles. This matches DAL_GetUserDateAsDouble, whose result
            // ApplyValuesToCommand stores here.
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelFlagSaveOn", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelFlagSaveOff", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserStatusSaveOn", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserStatusSaveOff", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelScoreSaveOn", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelScoreSaveOff", DbType.String);
        }

        /// <summary>
        /// Declares the update parameters. There are 22 in all, because CREATECODE, CREATEDATE and
        /// CreateServer are left out, so an update never takes creation stamps from its parameters.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_IconSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SystemStatus", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeFlag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VirtualFlag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncFlags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelFlagSaveOn", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelFlagSaveOff", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserStatusSaveOn", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserStatusSaveOff", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelScoreSaveOn", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelScoreSaveOff", DbType.String);
            // The key is declared last because it serves the WHERE condition rather than a column
            // being set.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String); // where statement
        }


        ///<param name="command"></param>
        ///<param name="entity"></param>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // The item's own user and create fields are replaced below by values from
            // MDataAccesLayer.
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_IconSUID", entity.IconSUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_SystemStatus", entity.SystemStatus);
            MDataAccesLayer.SetParameterValue(command, "P_NodeFlag", entity.NodeFlag);
            MDataAccesLayer.SetParameterValue(command, "P_VirtualFlag", entity.VirtualFlag);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID", entity.ProjectSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SyncTag", entity.SyncTag);
            MDataAccesLayer.SetParameterValue(command, "P_SyncFlags", entity.SyncFlags);
            // The user code always comes from the current session through DAL_GetUserCode, never
            // from item.USERCODE.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode()); // user creating entity
            // The assignment also writes the new timestamp back into item.USERDATE, so after a
            // save the in-memory entity holds the value that was sent.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            // The server stamp depends on this collection's DataSource, not on the item.
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource)); // user creating entity
            // The creation stamps are set on every call, insert or update. CREATEDATE comes from a
            // separate call to DAL_GetUserDateAsDouble, not from the value stored in USERDATE.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode()); // user creating entity
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource)); // user creating entity
            MDataAccesLayer.SetParameterValue(command, "P_LabelFlagSaveOn", entity.LabelFlagSaveOn);
            MDataAccesLayer.SetParameterValue(command, "P_LabelFlagSaveOff", entity.LabelFlagSaveOff);
            MDataAccesLayer.SetParameterValue(command, "P_UserStatusSaveOn", entity.UserStatusSaveOn);
            MDataAccesLayer.SetParameterValue(command, "P_UserStatusSaveOff", entity.UserStatusSaveOff);
            MDataAccesLayer.SetParameterValue(command, "P_LabelScoreSaveOn", entity.LabelScoreSaveOn);
            MDataAccesLayer.SetParameterValue(command, "P_LabelScoreSaveOff", entity.LabelScoreSaveOff);
        }

        #endregion Class SQL text Methods

        /// <param name="fieldIndex"></param>
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Maps a field index to its database column name. CreateServer maps to "CREATESERVER",
            // matching cmsColumnList.
            switch ((AppLovLabelstatusconfigClassEnum)fieldIndex)
            {
                case AppLovLabelstatusconfigClassEnum.eSUID_AppLovLabelstatusconfigClass:
                    return "SUID";
                case AppLovLabelstatusconfigClassEnum.eIconSUID_AppLovLabelstatusconfigClass:
                    return "IconSUID";
                case AppLovLabelstatusconfigClassEnum.eName_AppLovLabelstatusconfigClass:
                    return "Name";
                case AppLovLabelstatusconfigClassEnum.eDescription_AppLovLabelstatusconfigClass:
                    return "Description";
                case AppLovLabelstatusconfigClassEnum.eSystemStatus_AppLovLabelstatusconfigClass:
                    return "SystemStatus";
                case AppLovLabelstatusconfigClassEnum.eNodeFlag_AppLovLabelstatusconfigClass:
                    return "NodeFlag";
                case AppLovLabelstatusconfigClassEnum.eVirtualFlag_AppLovLabelstatusconfigClass:
                    return "VirtualFlag";
                case AppLovLabelstatusconfigClassEnum.eISDELETED_AppLovLabelstatusconfigClass:
                    return "ISDELETED";
                case AppLovLabelstatusconfigClassEnum.eDataTag_AppLovLabelstatusconfigClass:
                    return "DataTag";
                case AppLovLabelstatusconfigClassEnum.eFlags_AppLovLabelstatusconfigClass:
                    return "Flags";
                case AppLovLabelstatusconfigClassEnum.eProjectSUID_AppLovLabelstatusconfigClass:
                    return "ProjectSUID";
                case AppLovLabelstatusconfigClassEnum.eSyncTag_AppLovLabelstatusconfigClass:
                    return "SyncTag";
                case AppLovLabelstatusconfigClassEnum.eSyncFlags_AppLovLabelstatusconfigClass:
                    return "SyncFlags";
                case AppLovLabelstatusconfigClassEnum.eUSERCODE_AppLovLabelstatusconfigClass:
                    return "USERCODE";
                case AppLovLabelstatusconfigClassEnum.eUSERDATE_AppLovLabelstatusconfigClass:
                    return "USERDATE";
                case AppLovLabelstatusconfigClassEnum.eUserServer_AppLovLabelstatusconfigClass:
                    return "UserServer";
                case AppLovLabelstatusconfigClassEnum.eCREATECODE_AppLovLabelstatusconfigClass:
                    return "CREATECODE";
                case AppLovLabelstatusconfigClassEnum.eCREATEDATE_AppLovLabelstatusconfigClass:
                    return "CREATEDATE";
                case AppLovLabelstatusconfigClassEnum.eCreateServer_AppLovLabelstatusconfigClass:
                    return "CREATESERVER";
                case AppLovLabelstatusconfigClassEnum.eLabelFlagSaveOn_AppLovLabelstatusconfigClass:
                    return "LabelFlagSaveOn";
                case AppLovLabelstatusconfigClassEnum.eLabelFlagSaveOff_AppLovLabelstatusconfigClass:
                    return "LabelFlagSaveOff";
                case AppLovLabelstatusconfigClassEnum.eUserStatusSaveOn_AppLovLabelstatusconfigClass:
                    return "UserStatusSaveOn";
                case AppLovLabelstatusconfigClassEnum.eUserStatusSaveOff_AppLovLabelstatusconfigClass:
                    return "UserStatusSaveOff";
                case AppLovLabelstatusconfigClassEnum.eLabelScoreSaveOn_AppLovLabelstatusconfigClass:
                    return "LabelScoreSaveOn";
                case AppLovLabelstatusconfigClassEnum.eLabelScoreSaveOff_AppLovLabelstatusconfigClass:
                    return "LabelScoreSaveOff";
            }
            // Any other value, eNotDefined and out-of-range integers included, falls through to
            // the literal "1" instead of a column name.
            return "1"; //default: true test
        }

        /// <summary>
        /// Returns the position of the item that matches index in the SUID index, or 0. Before
        /// searching, it rebuilds the index in one of three cases, checked in order.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // Case one: the index is empty but items are loaded. When both the index and cItems
            // are empty, this branch is skipped and the flag test below applies.
            if ( (IndexPk.StringIndexPK.Count == 0)&& (cItems.Count >0)  ) this.SortQuickSort((object)null, AppLovLabelstatusconfigClassEnum.eSUID_AppLovLabelstatusconfigClass); //dirty quick index build up
            else if (((TriState)(GetProperties(DataLayerPropertiesEnum.eBuildLookUpTableFlag_DataLayerProperties))) != TriState.True)  //index is not marked as read only.
            {
                    // Case two: unless the lookup-table flag reports TriState.True, the index is
                    // rebuilt on every lookup, which costs a full re-sort each time.
                    this.SortQuickSort((object)null, AppLovLabelstatusconfigClassEnum.eSUID_AppLovLabelstatusconfigClass);
            }

            else if (IndexPk.StringIndexPK.Count != GetCount()) // dirty method to recognize different count after selective reads
            {
               // Case three: the flag is True, but the count differs from GetCount(). A rebuild
               // only indexes positions 1 onward, so its count is cItems.Count minus 1.
               this.SortQuickSort((object)null, AppLovLabelstatusconfigClassEnum.eSUID_AppLovLabelstatusconfigClass);
            }


            // All three search modes call index.ToString(), so index must not be null. They differ
            // only in the TriState passed as the third argument: True, False and UseDefault
            // respectively.
            if (lAccess == DataLayerAccessEnum.eLINQCompatible)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eLINQCompatibleExact)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.eItem_ID)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

            // Any other access mode, eItem_Index included, returns 0 without searching, although
            // the index may already have been rebuilt above.
            return 0;
        }

        #region File Item and Collection Methods

        /// <summary>
        /// Reads the table with an empty filter string and the given readOption, and returns what
        /// ReadInternal returns.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eDefault)
        {
            return ReadInternal(string.Empty, readOption);
        }

        /// <summary>
        /// With no argument, this counts using eFilter.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eFilter)
        {
            return GetCount(countOption);
        }
        #endregion
        #region IDataLayer access, find and scan methods
        /// <summary>
        /// Despite its name, this does not use the sorted SUID index. It scans cItems from position
        /// 1 in order.
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
            int r = 0;

            // The == comparison on strings is exact and case-sensitive, and the first match wins.
            // For example, when items 3 and 5 are both named "X", it returns 3. A null NameValue
            // matches an item whose Name is null.
            r = cItems.Count > 0 ? cItems.FindIndex(1, itm =>  itm.Name == NameValue ) : -1;
            // When nothing matches, FindIndex gives -1, which becomes 0, the same value the scan
            // itself skips.
            if (r < 0) r = 0; // fallback to first item;

            return r;
        }
        #endregion

    }
}
