/*
 * Data access for the APP_TRBFLAVOR table: a generic collection class over items of type tt that
 * describes the table's columns, prepares insert and update commands, and finds loaded items.
 * Items sit in the inherited cItems list, and position 0 is skipped by every scan in this class,
 * so 0 also works as the "not found" result. Lookups by SUID go through IndexPk.StringIndexPK, a
 * list of SUID/position pairs sorted by SortQuickSortSUID, which ExistsArrayIndexedField_PKAccess
 * rebuilds whenever it judges the index stale. Name lookups scan cItems directly. Commands get
 * their parameters from the AddParameters methods and their values from ApplyValuesToCommand,
 * which stamps the audit fields from MDataAccesLayer.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;
    using SELRIREN.CRETA.Utils.CommonUtils;
    using SELRIREN.CRETA.Utils.Enums;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.OleDb;
    using System.Linq;
    using TriState = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState;

    [TableName("APP_TRBFLAVOR", 1)]
    public class AppTrbflavorBase<tt> : DALBase<tt>, IDisposable where tt : AppTrbflavorItemBase, new()
    {
        /// <summary>
        /// Field indices 0 to 13 follow the column order of cmsColumnList and GetDbColumnName;
        /// eNotDefined (-1) names no column.
        /// </summary>
        public enum AppTrbflavorClassEnum
        {
            eNotDefined = -1,
            eSUID_AppTrbflavorClass = 0,
            eName_AppTrbflavorClass = 1,
            eDescription_AppTrbflavorClass = 2,
            eEmpSUID_AppTrbflavorClass = 3,
            eProjectSUID_AppTrbflavorClass = 4,
            eISDELETED_AppTrbflavorClass = 5,
            eDataTag_AppTrbflavorClass = 6,
            eFlags_AppTrbflavorClass = 7,
            eUSERCODE_AppTrbflavorClass = 8,
            eUSERDATE_AppTrbflavorClass = 9,
            eUserServer_AppTrbflavorClass = 10,
            eCREATECODE_AppTrbflavorClass = 11,
            eCREATEDATE_AppTrbflavorClass = 12,
            eCreateServer_AppTrbflavorClass = 13
        }

        private AppTrbflavorClassEnum lastFilterField;

        /// <summary>
        /// Same names and numbers as AppTrbflavorClassEnum, so a value cast from one enum to the
        /// other names the same column.
        /// </summary>
        public enum AppTrbflavorReadClassEnum
        {
            eNotDefined = -1,
            eSUID_AppTrbflavorClass = 0,
            eName_AppTrbflavorClass = 1,
            eDescription_AppTrbflavorClass = 2,
            eEmpSUID_AppTrbflavorClass = 3,
            eProjectSUID_AppTrbflavorClass = 4,
            eISDELETED_AppTrbflavorClass = 5,
            eDataTag_AppTrbflavorClass = 6,
            eFlags_AppTrbflavorClass = 7,
            eUSERCODE_AppTrbflavorClass = 8,
            eUSERDATE_AppTrbflavorClass = 9,
            eUserServer_AppTrbflavorClass = 10,
            eCREATECODE_AppTrbflavorClass = 11,
            eCREATEDATE_AppTrbflavorClass = 12,
            eCreateServer_AppTrbflavorClass = 13
        }

        public const long FILE_VERSION = 636355504482824412L;
        /// <summary>
        /// Every name is qualified with the alias t, so any query built from this list must alias
        /// the table as t.
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.Name,t.Description,t.EmpSUID,t.ProjectSUID,t.ISDELETED,t.DataTag,t.Flags,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER" ;
        
        private const int cmlColumnDBTableCount = 8;
        private const int cmlColumnDBReadCount = 8;

        /// <summary>
        /// Expression-bodied, so each read returns the current array; once UpdateColumns replaces
        /// ColumnNames, callers get the trimmed list.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppTrbflavorItemBase.ColumnNames;

        #region Constructor  

        public AppTrbflavorBase()
        {
            // Adds the default only when the key is missing, so a setting already made for this
            // table by another instance or by configuration is kept.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_TRBFLAVOR")) MDataAccesLayer.IgnoreOptionalColumns["APP_TRBFLAVOR"] = false;
        }

        #endregion

        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.eColumnList: return cmsColumnList;
                case DataLayerPropertiesEnum.eColumnDBTableCount: return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eColumnDBReadCount: return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eColumnGroupBy: return "";
            }

            // Every property not answered above, including eIsInMemoryOnly, comes from the base
            // class.
            return GetPropertiesBase(index);

        }

        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eAsObject, string additionalClause = "", Object defaultValue = null)
        {
            // The cast does no range check; the enum overload casts the value back to int, so the
            // same number reaches GetValueFromDataBase.
            return GetValue((AppTrbflavorClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppTrbflavorClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eAsObject, string additionalClause = "", Object defaultValue = null)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eAsBoolEnhanced:
                case DataLayerGetValueEnum.eAsObject:
                case DataLayerGetValueEnum.eAsInt:
                case DataLayerGetValueEnum.eAsDouble:
                case DataLayerGetValueEnum.eAsStringNullHandling:
                case DataLayerGetValueEnum.eAsDateTime:
                case DataLayerGetValueEnum.eAsUID:
                case DataLayerGetValueEnum.eAsDoubleInYear:
                    // All typed reads share one path; the option decides the conversion and
                    // additionalClause is passed along.
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eClassValue:
                case DataLayerGetValueEnum.eClassValueAlt:
                    // The class-value options use only defaultValue; fieldIndex and
                    // additionalClause play no part here.
                    return GetValueClassMod(defaultValue);
            }
            // Any option not listed above gives null.
            return null;
        }

        /// <summary>
        /// Read-only access; without lAccess the index is treated as a SUID and GetItem does the
        /// lookup.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eUseSUID]
        {
            get { return GetItem(vIndex, lAccess); }
        }

        public int SortQuickSort(object resultArray, AppTrbflavorClassEnum fieldIndex)
        {
            // Only a null argument triggers a rebuild, which then sorts into the inherited mv
            // list; a non-null argument returns 0 without sorting.
            if (resultArray == null) return SortQuickSort(ref mv, fieldIndex);
            return 0;
        }

        public int SortQuickSort(ref List<int> resultArray, AppTrbflavorClassEnum fieldIndex)
        {
            // Only the SUID field has a sort; every other field returns 0 and leaves resultArray
            // as it was.
            switch (fieldIndex)
            {
                case AppTrbflavorClassEnum.eSUID_AppTrbflavorClass:
                    {
                        return SortQuickSortSUID(ref resultArray);
                    }
            }
            return 0;
        }

        #region SortQuickSort_SUID

        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // The index is rebuilt from scratch each time, so it never keeps entries for items
            // that were removed.
            IndexPk.StringIndexPK.Clear();

            // Starts at 1 because position 0 is not indexed; each entry pairs an item's SUID with
            // its position in cItems.
            for (int ui = 1; ui < cItems.Count; ui++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[ui].SUID, ui));
            }

            // With SUIDs compared as text, items at positions 1, 2, 3 holding C, A, B end up as
            // A/2, B/3, C/1.
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            if (resultArray != null)
            {
                // resultArray is replaced by the positions in sorted order, [2, 3, 1] in the
                // example above.
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }

            // With no list to fill, the count of indexed entries is returned (cItems.Count - 1).
            return IndexPk.StringIndexPK.Count;
        }

        #endregion

        #region AddParameter

        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Fourteen parameters, one per column, in the same order as cmsColumnList and the
            // field enum.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EmpSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);

        }

        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // The create-audit fields are left out, so an update has no parameters for them;
            // P_SUID comes after the values being set.
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EmpSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);

        }

        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // All fourteen values are set whatever the command, and the audit values come from
            // MDataAccesLayer instead of the entity.

            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_EmpSUID", entity.EmpSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID", entity.ProjectSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            // The code of the current user replaces whatever USERCODE the entity holds.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment also writes the new date back into the entity, so the item in memory
            // carries the same USERDATE as the stored row; the user code and server are not
            // written back.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            // The create fields take fresh values on each call, just like the user fields.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));

        }

        #endregion

        #region Helpers

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item is linked to this collection before it is stored, so it already knows its
            // parent when it becomes reachable.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppTrbflavorClassEnum)fieldIndex)
            {
                case AppTrbflavorClassEnum.eSUID_AppTrbflavorClass: return "SUID";
                case AppTrbflavorClassEnum.eName_AppTrbflavorClass: return "Name";
                case AppTrbflavorClassEnum.eDescription_AppTrbflavorClass: return "Description";
                case AppTrbflavorClassEnum.eEmpSUID_AppTrbflavorClass: return "EmpSUID";
                case AppTrbflavorClassEnum.eProjectSUID_AppTrbflavorClass: return "ProjectSUID";
                case AppTrbflavorClassEnum.eISDELETED_AppTrbflavorClass: return "ISDELETED";
                case AppTrbflavorClassEnum.eDataTag_AppTrbflavorClass: return "DataTag";
                case AppTrbflavorClassEnum.eFlags_AppTrbflavorClass: return "Flags";
                case AppTrbflavorClassEnum.eUSERCODE_AppTrbflavorClass: return "USERCODE";
                case AppTrbflavorClassEnum.eUSERDATE_AppTrbflavorClass: return "USERDATE";
                case AppTrbflavorClassEnum.eUserServer_AppTrbflavorClass: return "UserServer";
                case AppTrbflavorClassEnum.eCREATECODE_AppTrbflavorClass: return "CREATECODE";
                case AppTrbflavorClassEnum.eCREATEDATE_AppTrbflavorClass: return "CREATEDATE";
                case AppTrbflavorClassEnum.eCreateServer_AppTrbflavorClass: return "CREATESERVER";

                // Any other index, eNotDefined included, yields the literal text 1 instead of a
                // column name.
                default:
                    return "1";
            }
        }

        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The index is rebuilt when it is empty but items exist, on every call unless the
            // collection is in memory only, and for in-memory data whenever its size differs from
            // GetCount(); the base must return a boxed TriState for the cast.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0) SortQuickSort(null, AppTrbflavorClassEnum.eSUID_AppTrbflavorClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.eIsInMemoryOnly) != TriState.eTrue) SortQuickSort(null, AppTrbflavorClassEnum.eSUID_AppTrbflavorClass);
            else if (IndexPk.StringIndexPK.Count != GetCount()) SortQuickSort(null, AppTrbflavorClassEnum.eSUID_AppTrbflavorClass);

            // The three access modes share one sorted search and differ only in the TriState flag
            // handed to IndexedFindSortedString.
            if (lAccess == DataLayerAccessEnum.eUseAbsoluteSUID) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.eTrue);
            if (lAccess == DataLayerAccessEnum.eUseNatural) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.eFalse);
            if (lAccess == DataLayerAccessEnum.eUseAbsoluteNatural) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.eUseDefault);


            // eUseSUID and any other access mode give 0, the not-found position.
            return 0;

        }

        static void UpdateColumns()
        {
            try
            {
                // Except returns distinct values, so a name listed twice in one array also appears
                // only once afterwards.
                AppTrbflavorItemBase.ColumnNames = AppTrbflavorItemBase.ColumnNames.Except(AppTrbflavorItemBase.OptionalColumnNames).ToArray();
                AppTrbflavorItemBase.ReadColumnNames = AppTrbflavorItemBase.ReadColumnNames.Except(AppTrbflavorItemBase.OptionalColumnNames).ToArray();
                AppTrbflavorItemBase.UpdateColumnNames = AppTrbflavorItemBase.UpdateColumnNames.Except(AppTrbflavorItemBase.OptionalColumnNames).ToArray();
                AppTrbflavorItemBase.InsertColumnNames = AppTrbflavorItemBase.InsertColumnNames.Except(AppTrbflavorItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e)
            {
                // On failure, arrays already reassigned keep their trimmed form and the rest stay
                // unchanged; the exception is only logged.
                Log.Warn(e);
            }
        }
        #endregion


        #region Access

        public int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eTableOrView)
        {
            // Only readOption is passed on; the row count of the read is returned.
            return ReadInternal(string.Empty, readOption);
        }

        #endregion

        #region UserFunctions

        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eRecordsCount)
        {
            return GetCount(countOption);
        }

        public int IndexFindSortedName(string NameValue)
        {
            int indx;
            // A linear, case-sensitive scan from position 1 that returns the first match, so the
            // list need not be sorted. With Names x, y, y at positions 1 to 3, "y" gives 2. An
            // empty cItems, where 1 is past the end, is not searched.
            indx = cItems.Count > 0 ? cItems.FindIndex(1, (tt itm) => itm.Name == NameValue) : -1;
            // No match maps to 0, which matches the not-found value of the other lookups.
            if (indx < 0) indx = 0;
            return indx;
        }

        #endregion

        void IDisposable.Dispose()
        {
            // Callers holding the object as IDisposable reach the Dispose method the class
            // inherits.
            Dispose();
        }
    }
}
