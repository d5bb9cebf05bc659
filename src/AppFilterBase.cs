/*
 * Provides data access for the APP_FILTER table through a generic layer built on DALBase, where
 * each row is an item derived from AppFilterItemBase. The constructor registers the table in a
 * shared optional-column map, and GetProperties and GetValue answer metadata and value requests;
 * most value options are handed on to base-class reads. Lookups by SUID go through a sorted string
 * index, which is rebuilt from the in-memory items when it is empty, flagged as unsorted, or no
 * longer matches the item count. For writes, typed parameters are first declared on an insert or
 * update command, and then ApplyValuesToCommand fills them from an item and adds the current user
 * and creation stamps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Data.Common; // For DbConnection,DbCommand,..
using System.Data.SqlClient; // Need this for SqlConnection, SqlCommand, ..
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// The constraint on tt requires an AppFilterItemBase subtype with a parameterless constructor,
    /// so this class can cast any entity to AppFilterItemBase to reach its fields.
    /// </summary>
    [TableName("APP_FILTER", 1)]
    public class AppFilterBase<tt> : DALBase<tt>, IDisposable where tt : AppFilterItemBase, new()
    {
        public const long FILE_VERSION = 636709708787914531L;
        
        #region _objects
        /// <summary>
        /// Read column list returned for eReadListColumns; every name carries the t. alias, so a
        /// SELECT built from it must alias the table as t, and the 21 columns appear in the same
        /// order as AppFilterClassEnum values 0 to 20.
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.ProjectSUID,t.Name,t.Description,t.Expression1,t.Expression2,t.Expression3,t.Expression4,t.IsActive,t.ISDELETED,t.IsPublic,t.OwnerSUID,t.TargetUser,t.VisibleType,t.NodePicture,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        /// <summary>
        /// Returned by GetProperties for eRecordCount; the read count below is returned for
        /// eRecordReadCount.
        /// </summary>
        private const int cmlColumnDBTableCount = 16;
        private const int cmlColumnDBReadCount = 16;
        private AppFilterClassEnum lastFilterField = AppFilterClassEnum.eSUID_AppFilterClass;
        /// <summary>
        /// Read-side field numbers; they match AppFilterClassEnum up to eUSERDATE (16), but there
        /// is no UserServer entry here, so from 17 on the same name has a different number, e.g.
        /// eCREATECODE is 17 here and 18 in AppFilterClassEnum, and the two enums cannot be cast
        /// into each other.
        /// </summary>
        public enum AppFilterReadClassEnum
        {
            eNotDefined = -1, // mod Beginn
            eSUID_AppFilterClass = 0, // 4
            eProjectSUID_AppFilterClass = 1, // 4
            eName_AppFilterClass = 2, // 4
            eDescription_AppFilterClass = 3, // 4
            eExpression1_AppFilterClass = 4, // 4
            eExpression2_AppFilterClass = 5, // 4
            eExpression3_AppFilterClass = 6, // 4
            eExpression4_AppFilterClass = 7, // 4
            eIsActive_AppFilterClass = 8, // 2
            eISDELETED_AppFilterClass = 9, // 3
            eIsPublic_AppFilterClass = 10, // 2
            eOwnerSUID_AppFilterClass = 11, // 4
            eTargetUser_AppFilterClass = 12, // 4
            eVisibleType_AppFilterClass = 13, // 3
            eNodePicture_AppFilterClass = 14, // 3
            eUSERCODE_AppFilterClass = 15, // 1
            eUSERDATE_AppFilterClass = 16, // 5
            eCREATECODE_AppFilterClass = 17, // 1
            eCREATEDATE_AppFilterClass = 18, // 5
            // mod Ende
        }
        /// <summary>
        /// Reads the static AppFilterItemBase.ColumnNames on every access, so callers see the array
        /// as it is after any UpdateColumns call.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get
            {
                return AppFilterItemBase.ColumnNames;
            }
        }
        /// <summary>
        /// Class data enumeration.
        /// </summary>
        public enum AppFilterClassEnum
        {
            /// <summary>
            /// Values 0 to 20 are the positions in cmsColumnList and the cases in GetDbColumnName;
            /// GetValue(int) casts a raw number straight into this enum, so 5 means Expression2.
            /// </summary>
            eNotDefined = -1, // mod Beginn
            eSUID_AppFilterClass = 0, // 4
            eProjectSUID_AppFilterClass = 1, // 4
            eName_AppFilterClass = 2, // 4
            eDescription_AppFilterClass = 3, // 4
            eExpression1_AppFilterClass = 4, // 4
            eExpression2_AppFilterClass = 5, // 4
            eExpression3_AppFilterClass = 6, // 4
            eExpression4_AppFilterClass = 7, // 4
            eIsActive_AppFilterClass = 8, // 2
            eISDELETED_AppFilterClass = 9, // 3
            eIsPublic_AppFilterClass = 10, // 2
            eOwnerSUID_AppFilterClass = 11, // 4
            eTargetUser_AppFilterClass = 12, // 4
            eVisibleType_AppFilterClass = 13, // 3
            eNodePicture_AppFilterClass = 14, // 3
            eUSERCODE_AppFilterClass = 15, // 1
            eUSERDATE_AppFilterClass = 16, // 5
            eUserServer_AppFilterClass = 17, // 1
            eCREATECODE_AppFilterClass = 18, // 1
            eCREATEDATE_AppFilterClass = 19, // 5
            eCreateServer_AppFilterClass = 20, // 1
            // mod Ende
        }
        #endregion _objects
        /// <summary>
        /// The APP_FILTER entry is only added, set to false, when none exists, so a value set
        /// earlier in the shared IgnoreOptionalColumns map is kept when more instances are created.
        /// </summary>
        public AppFilterBase()
        {
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_FILTER"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_FILTER"] = false;
        }
        /// <summary>
        /// Only the four listed options are answered here, and eListAsString gives an empty string;
        /// every other option, including eIsSorted as used by ExistsArrayIndexedField_PKAccess,
        /// goes to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.eReadListColumns://ReadColumnList
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eRecordCount: // Write
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eRecordReadCount: // Read
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eListAsString:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }
        }
        /// <summary>
        /// The int is cast without a range check, so 2 becomes eName_AppFilterClass, and a number
        /// outside 0 to 20 is passed on unchanged as an undefined enum value.
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ePure, string additionalClause = "", object defaultValue = null)
        {// This function is for Table->XML->Table compatible purposes
            return GetValue((AppFilterClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }
        /// <summary>
        /// Routes by valueOption: the eight read options go to GetValueFromDataBase with the field
        /// turned back into an int, while eName and eGetForMenu go to GetValueClassMod with only
        /// defaultValue, so the field and additionalClause play no part in them; any other option
        /// yields null.
        /// </summary>
        public object GetValue(AppFilterClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ePure, string additionalClause = "", object defaultValue = null)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.ePure:
                case DataLayerGetValueEnum.eSelectFirst:
                case DataLayerGetValueEnum.eAddStringDoubleQuote:
                case DataLayerGetValueEnum.eAddStringDoubleQuoteIfNull:
                case DataLayerGetValueEnum.eClassMod:
                case DataLayerGetValueEnum.eQuick:
                case DataLayerGetValueEnum.eAddStringDoubleQuoteForImage:
                case DataLayerGetValueEnum.eAddStringDoubleQuoteForMenu:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eName:
                case DataLayerGetValueEnum.eGetForMenu:
                    return GetValueClassMod(defaultValue);
            }
            return null;
        }
        #region Get
        /// <summary>
        /// The key and the access mode go unchanged to the base GetItem.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.NormalIndex]
        {
            get
            {
                return GetItem(vIndex, lAccess);
            }
        }
        #endregion Get
        #region Sort
        //  Quicksort resultArray by FieldIndex.
        //	Actualize indexed reference list
        // returns number of found entries (entries) 
        public int SortQuickSort(object resultArray, AppFilterClassEnum fieldIndex)
        {
            // ExistsArrayIndexedField_PKAccess calls this with null; that path passes the
            // NullReference field by ref, so the sorted result is stored in that field and its
            // count is returned.
            if (resultArray == null)
                return SortQuickSort(ref NullReference, fieldIndex);
            return 0;
        }
        /// <summary>
        /// Only eSUID_AppFilterClass has a sort; for any other field nothing is rebuilt and 0 is
        /// returned.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppFilterClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                case AppFilterClassEnum.eSUID_AppFilterClass:
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }

        /// <summary>
        /// Receives the sorted positions when SortQuickSort(object) gets null; each such sort
        /// replaces the list, because the ref parameter is reassigned rather than filled.
        /// </summary>
        private List<int> NullReference = new List<int>();
        /// <summary>
        /// Rebuilds the primary-key index from scratch: it is cleared, one entry pairing each
        /// item's SUID with its position is added, the entries are sorted with ComparerForSort, and
        /// then they are converted by GetIndexForSort. Positions start at 1, so with cItems.Count 4
        /// the index holds three entries, for positions 1, 2 and 3.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            IndexPk.StringIndexPK.Clear();
            for (int Index = 1; Index < cItems.Count; Index++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[Index].SUID, Index));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            // When a list is passed it is replaced by a new one instead of being filled in place;
            // when null is passed, only the index size is returned.
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;
        }
        #endregion Sort
        /// <summary>
        /// Declares all 21 insert parameters in column order with the P_ prefix: the two flags as
        /// Boolean, ISDELETED, VisibleType and NodePicture as Int32, and both dates as Double,
        /// which matches the double from DAL_GetUserDateAsDouble.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Expression1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Expression2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Expression3", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Expression4", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_IsActive", DbType.Boolean);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_IsPublic", DbType.Boolean);
            MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TargetUser", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VisibleType", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodePicture", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
        }
        /// <summary>
        /// Declares 18 parameters: the data fields and the user stamp, no creation fields, and
        /// P_SUID last, after the changing values; being static, it can prepare a command without
        /// an instance.
        /// </summary>
        public static void AddParametersToUpdateCommandStatic(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Expression1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Expression2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Expression3", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Expression4", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_IsActive", DbType.Boolean);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_IsPublic", DbType.Boolean);
            MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TargetUser", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VisibleType", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodePicture", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }
        /// <summary>
        /// Forwards to the static set, so the update parameters are defined in a single place.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            AddParametersToUpdateCommandStatic(command);
        }
        /// <summary>
        /// Fills a command prepared by either Add method. Data fields are copied from the item,
        /// while the user and creation codes, dates and servers are taken from MDataAccesLayer at
        /// call time, so the item's own audit values are not used, except that USERDATE is written
        /// back into it.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID", entity.ProjectSUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_Expression1", entity.Expression1);
            MDataAccesLayer.SetParameterValue(command, "P_Expression2", entity.Expression2);
            MDataAccesLayer.SetParameterValue(command, "P_Expression3", entity.Expression3);
            MDataAccesLayer.SetParameterValue(command, "P_Expression4", entity.Expression4);
            MDataAccesLayer.SetParameterValue(command, "P_IsActive", entity.IsActive);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_IsPublic", entity.IsPublic);
            MDataAccesLayer.SetParameterValue(command, "P_OwnerSUID", entity.OwnerSUID);
            MDataAccesLayer.SetParameterValue(command, "P_TargetUser", entity.TargetUser);
            MDataAccesLayer.SetParameterValue(command, "P_VisibleType", entity.VisibleType);
            MDataAccesLayer.SetParameterValue(command, "P_NodePicture", entity.NodePicture);
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment puts the new user date into the item as well as the parameter, so the
            // in-memory item carries the stamp that was written; the creation date is a separate
            // call and can differ slightly.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            // Both server stamps are derived from this layer's DataSource.
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }
        /// <summary>
        /// The entity is registered with this layer as its parent before it is added to the
        /// results; an entity that does not implement IStyleContext makes the cast throw
        /// InvalidCastException.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            ((IStyleContext)dataEntity).RegisterParent(this);
            AddItemToResult(dataEntity);
        }
        /// <summary>
        /// Maps an AppFilterClassEnum number to its database column name; any number outside 0 to
        /// 20 gives the literal "1" instead of a column name.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppFilterClassEnum)fieldIndex)
            {
                case AppFilterClassEnum.eSUID_AppFilterClass:
                    return "SUID";
                case AppFilterClassEnum.eProjectSUID_AppFilterClass:
                    return "ProjectSUID";
                case AppFilterClassEnum.eName_AppFilterClass:
                    return "Name";
                case AppFilterClassEnum.eDescription_AppFilterClass:
                    return "Description";
                case AppFilterClassEnum.eExpression1_AppFilterClass:
                    return "Expression1";
                case AppFilterClassEnum.eExpression2_AppFilterClass:
                    return "Expression2";
                case AppFilterClassEnum.eExpression3_AppFilterClass:
                    return "Expression3";
                case AppFilterClassEnum.eExpression4_AppFilterClass:
                    return "Expression4";
                case AppFilterClassEnum.eIsActive_AppFilterClass:
                    return "IsActive";
                case AppFilterClassEnum.eISDELETED_AppFilterClass:
                    return "ISDELETED";
                case AppFilterClassEnum.eIsPublic_AppFilterClass:
                    return "IsPublic";
                case AppFilterClassEnum.eOwnerSUID_AppFilterClass:
                    return "OwnerSUID";
                case AppFilterClassEnum.eTargetUser_AppFilterClass:
                    return "TargetUser";
                case AppFilterClassEnum.eVisibleType_AppFilterClass:
                    return "VisibleType";
                case AppFilterClassEnum.eNodePicture_AppFilterClass:
                    return "NodePicture";
                case AppFilterClassEnum.eUSERCODE_AppFilterClass:
                    return "USERCODE";
                case AppFilterClassEnum.eUSERDATE_AppFilterClass:
                    return "USERDATE";
                case AppFilterClassEnum.eUserServer_AppFilterClass:
                    return "UserServer";
                case AppFilterClassEnum.eCREATECODE_AppFilterClass:
                    return "CREATECODE";
                case AppFilterClassEnum.eCREATEDATE_AppFilterClass:
                    return "CREATEDATE";
                case AppFilterClassEnum.eCreateServer_AppFilterClass:
                    return "CREATESERVER";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// First rebuilds the SUID index when it is empty while items exist, when the base does not
        /// report it as sorted, or when its size differs from GetCount(). The key is then searched
        /// as text, with ExactIndex passing TriState.True, NormalCIndex passing False and
        /// NormalSeek passing UseDefault to IndexedFindSortedString; any other mode returns 0
        /// without a search, and a null key throws NullReferenceException at ToString.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess
            (object index, DataLayerAccessEnum lAccess)
        {
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppFilterClassEnum.eSUID_AppFilterClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.eIsSorted) != TriState.True)
                SortQuickSort(null, AppFilterClassEnum.eSUID_AppFilterClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppFilterClassEnum.eSUID_AppFilterClass);
            }
            if (lAccess == DataLayerAccessEnum.ExactIndex)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            if (lAccess == DataLayerAccessEnum.NormalCIndex)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            if (lAccess == DataLayerAccessEnum.NormalSeek)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            return 0;
        }
        /// <summary>
        /// Strips the optional column names from all four static column arrays of
        /// AppFilterItemBase; Except also drops duplicates. Because the arrays are shared statics,
        /// every instance sees the change, and a failure is only logged as a warning, leaving any
        /// arrays assigned before it already changed.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                AppFilterItemBase.ColumnNames = AppFilterItemBase.ColumnNames.Except(AppFilterItemBase.OptionalColumnNames).ToArray();
                AppFilterItemBase.ReadColumnNames = AppFilterItemBase.ReadColumnNames.Except(AppFilterItemBase.OptionalColumnNames).ToArray();
                AppFilterItemBase.UpdateColumnNames = AppFilterItemBase.UpdateColumnNames.Except(AppFilterItemBase.OptionalColumnNames).ToArray();
                AppFilterItemBase.InsertColumnNames = AppFilterItemBase.InsertColumnNames.Except(AppFilterItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }
        /// <summary>
        /// Passes an empty clause and readOption to ReadInternal and returns its result.
        /// </summary>
        public int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.ePure)
        {
            return ReadInternal("", readOption);
        }
        /// <summary>
        /// Internal pass-through to the base GetCount with the given count option.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountDefault)
        {
            return GetCount(countOption);
        }
        /// <summary>
        /// Explicit IDisposable implementation that forwards to the class's Dispose().
        /// </summary>
        void IDisposable.Dispose() => Dispose();
    }
}
