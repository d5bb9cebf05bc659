/*
 * Gives the department lookup table a data-access layer on top of the generic DALBase. It maps
 * field enum values to column names, supplies column-list metadata and fills insert and update
 * commands. Parameters are declared by AddParametersToInsertCommand or
 * AddParametersToUpdateCommand and then given values by ApplyValuesToCommand, so the names in both
 * steps must agree. Lookups by SUID go through the shared IndexPk.StringIndexPK list, which
 * SortQuickSortSUID rebuilds from cItems and ExistsArrayIndexedField_PKAccess searches. Slot 0 of
 * cItems is skipped by both the index and the name search, and 0 is what the name search returns
 * when nothing matches.
 */
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using VisualBasic = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    // ####################################################
    // Formatted Class for DATABTable
    // ####################################################

    [TableName("APP_LOV_DEPARTMENT", 1)]
    public class AppLovDepartmentBase<tt> : DALBase<tt>, IDisposable
        where tt : AppLovDepartmentItemBase, new()
    { 
        /// <summary>
        /// Field indexes for all twelve columns, in the same order as cmsColumnList.
        /// GetDbColumnName and GetValue cast ints to this enum, so renumbering a member changes
        /// which column an index selects.
        /// </summary>
        public enum AppLovDepartmentClassEnum
        {
            eNotDefined = -1,
            eDATATAG_AppLovDepartmentClass = 0,
            eDESCRIPTION_AppLovDepartmentClass = 1,
            eFLAGS_AppLovDepartmentClass = 2,
            eISDELETED_AppLovDepartmentClass = 3,
            eNAME_APPLovDepartmentClass = 4,
            eSUID_AppLovDepartmentClass = 5,
            eCREATECODE_AppLovDepartmentClass = 6,
            eCREATEDATE_AppLovDepartmentClass = 7,
            eCREATESERVER_AppLovDepartmentClass = 8,
            eUSERCODE_AppLovDepartmentClass = 9,
            eUSERDATE_AppLovDepartmentClass = 10,
            eUSERSERVER_AppLovDepartmentClass = 11,
        }

        /// <summary>
        /// Read-side variant with ten members. CREATESERVER and USERSERVER are left out, so
        /// USERCODE and USERDATE shift down to 8 and 9, and the two enums agree only up to 7. The
        /// ten members match cmlColumnDBReadCount.
        /// </summary>
        public enum AppLovDepartmentReadClassEnum
        {
            eNotDefined = -1,
            eDATATAG_AppLovDepartmentClass = 0,
            eDESCRIPTION_AppLovDepartmentClass = 1,
            eFLAGS_AppLovDepartmentClass = 2,
            eISDELETED_AppLovDepartmentClass = 3,
            eNAME_APPLovDepartmentClass = 4,
            eSUID_AppLovDepartmentClass = 5,
            eCREATECODE_AppLovDepartmentClass = 6,
            eCREATEDATE_AppLovDepartmentClass = 7,
            eUSERCODE_AppLovDepartmentClass = 8,
            eUSERDATE_AppLovDepartmentClass = 9,
        }

        public const long FILE_VERSION = 636355504460594412;

        /// <summary>
        /// Column list with the t alias, in the same order as AppLovDepartmentClassEnum.
        /// GetProperties returns it for eColumnList.
        /// </summary>
        private const string cmsColumnList = @"t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        private const int cmlColumnDBTableCount = 10;

        private const int cmlColumnDBReadCount = 10;
        AppLovDepartmentClassEnum lastFilterField;

        /// <summary>
        /// Get all searchable fields
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppLovDepartmentItemBase.ColumnNames;

        public AppLovDepartmentBase()
        {
            // Adds the table to the shared IgnoreOptionalColumns map with false only when no entry
            // exists, so a value set earlier by any instance or other code is kept.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_DEPARTMENT"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_DEPARTMENT"] = false;
        }

        /// <summary>
        /// Answers four properties from this class's constants; every other property falls through
        /// to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.eColumnList:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eColumnDBTableCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eColumnDBReadCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eSearchViewName:
                    return "";
            }

            return GetPropertiesBase(index);
        }

        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eCurrent, string additionalClause = "", object defaultValue = null)
        {
            // The cast accepts any int, including values outside the enum, and these reach
            // GetValueFromDataBase unchanged.
            return GetValue((AppLovDepartmentClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppLovDepartmentClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eCurrent, string additionalClause ="", object defaultValue = null)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eDB:
                case DataLayerGetValueEnum.eCurrent:
                case DataLayerGetValueEnum.eDefault:
                case DataLayerGetValueEnum.eLocal:
                case DataLayerGetValueEnum.eOriginal:
                case DataLayerGetValueEnum.eLast:
                case DataLayerGetValueEnum.eOldest:
                case DataLayerGetValueEnum.eAggregate:
                    // Eight options read through GetValueFromDataBase with the numeric field
                    // index.
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.eClassMod:
                case DataLayerGetValueEnum.eClassType:
                    // The class options ignore fieldIndex and pass only defaultValue.
                    return GetValueClassMod(defaultValue);
            }

            // Any option not listed above returns null.
            return null;
        }

        /// <summary>
        /// This procedure Gets an item form the cItems collection. The item is
        /// referenced by the vIndex varaible of variant type which is
        /// passed in to the procedure. The procedure return an item of type CDAL
        /// </summary>
        /// <param name="lAccess"></param>
        /// <param name="vIndex">index</param>
        /// <returns>Class CDAL</returns>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eNegative] => GetItem(vIndex, lAccess);

        public int SortQuickSort(object resultArray, AppLovDepartmentClassEnum fieldIndex)
        {
            // Sorting runs only when resultArray is null, and the inherited mv list is then passed
            // by reference. A non-null argument returns 0 without sorting.
            if (resultArray == null)
            {
                return SortQuickSort(ref mv, fieldIndex);
            }

            return 0;
        }

        // by reference
        public int SortQuickSort(
            ref List<int> resultArray, AppLovDepartmentClassEnum fieldIndex)
        {
            // Only SUID has a sort; any other field returns 0 and leaves the index untouched.
            switch (fieldIndex)
            {
                case AppLovDepartmentClassEnum.eSUID_AppLovDepartmentClass:
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }

        protected int SortQuickSortSUID(ref List<int> resultArray)
        {

            // Clears the shared index first so a rebuild never keeps stale entries.
            IndexPk.StringIndexPK.Clear();
            // Starts at 1 because slot 0 of cItems is not an entry. With cItems.Count of 4, three
            // SUID/position pairs are added and 3 is returned.
            for (int iCnt = 1; iCnt < cItems.Count; iCnt++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[iCnt].SUID, iCnt));
            }
            // The order of the pairs is set by ComparerForSort.
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            if (resultArray != null)
            { 
                // ConvertAll yields a new list, so the caller's list is replaced by the cItems
                // positions in sorted order rather than filled in place.
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;
        }

        /// <summary>
        /// Declares all twelve parameters in column order. FLAGS and ISDELETED are Int32 and both
        /// dates are Double, so ApplyValuesToCommand must supply values of matching kinds under the
        /// same names.
        /// </summary>
        public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command) //PrepareParameters for Datalayer for a new Database row
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);

            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);

            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
        }

        /// <summary>
        /// Declares nine parameters. The three CREATE columns are left out, so an update declares
        /// no creation audit data, and P_SUID is added last.
        /// </summary>
        public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command) //PrepareParameters for Datalayer for a existing Database row
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);

            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);

            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);

            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
        }

        public override void ApplyValuesToCommand(System.Data.Common.DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            // FLAGS is filled from the FLAGSInt property, not from FLAGS.
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            // Creation and change audit values come from the current user, time and DataSource
            // server, not from the entity's stored values.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment also writes the new time into the entity's USERDATE, so the in-memory
            // item matches what is sent.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item is registered with this collection before it is added to the results.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity); // automatically add
        }

        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppLovDepartmentClassEnum)fieldIndex)
            { 
                case AppLovDepartmentClassEnum.eDATATAG_AppLovDepartmentClass:
                    return "DATATAG";
                case AppLovDepartmentClassEnum.eDESCRIPTION_AppLovDepartmentClass:
                    return "DESCRIPTION";
                case AppLovDepartmentClassEnum.eFLAGS_AppLovDepartmentClass:
                    return "FLAGS";
                case AppLovDepartmentClassEnum.eISDELETED_AppLovDepartmentClass:
                    return "ISDELETED";
                case AppLovDepartmentClassEnum.eNAME_APPLovDepartmentClass:
                    return "NAME";
                case AppLovDepartmentClassEnum.eSUID_AppLovDepartmentClass:
                    return "SUID";
                case AppLovDepartmentClassEnum.eCREATECODE_AppLovDepartmentClass:
                    return "CREATECODE";
                case AppLovDepartmentClassEnum.eCREATEDATE_AppLovDepartmentClass:
                    return "CREATEDATE";
                case AppLovDepartmentClassEnum.eCREATESERVER_AppLovDepartmentClass:
                    return "CREATESERVER";
                case AppLovDepartmentClassEnum.eUSERCODE_AppLovDepartmentClass:
                    return "USERCODE";
                case AppLovDepartmentClassEnum.eUSERDATE_AppLovDepartmentClass:
                    return "USERDATE";
                case AppLovDepartmentClassEnum.eUSERSERVER_AppLovDepartmentClass:
                    return "USERSERVER";

                default:
                    // Any index not listed, such as eNotDefined, yields the literal "1".
                    return "1";
            }
        }

        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // Rebuilds the SUID index in three cases: it is empty while items exist,
            // eIndexedPKSorted is not TriState.True, or its size differs from GetCount().
            // Otherwise the existing index is reused.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
            { SortQuickSort(null, AppLovDepartmentClassEnum.eSUID_AppLovDepartmentClass); }
            else if ((VisualBasic.TriState)GetProperties(DataLayerPropertiesEnum.eIndexedPKSorted) != VisualBasic.TriState.True)
            { SortQuickSort(null, AppLovDepartmentClassEnum.eSUID_AppLovDepartmentClass); }
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppLovDepartmentClassEnum.eSUID_AppLovDepartmentClass);
            }
            // The access mode picks the TriState flag: eBeginsWith passes True, eMatch passes
            // False and eContains passes UseDefault. index.ToString() throws
            // NullReferenceException on a null index.
            if (lAccess == DataLayerAccessEnum.eBeginsWith)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.True);// for string
            else if (lAccess == DataLayerAccessEnum.eMatch)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.False);// for string
            else if (lAccess == DataLayerAccessEnum.eContains)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.UseDefault);// for string

            // Any other access mode returns 0 without searching.
            return 0;
        }


        /// <summary>
        /// Removes OptionalColumnNames from the four static column arrays of
        /// AppLovDepartmentItemBase, which every instance shares. Except also drops duplicates, and
        /// a second run removes nothing more.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                // special shortening of structure items
                AppLovDepartmentItemBase.ColumnNames = AppLovDepartmentItemBase.ColumnNames.Except(AppLovDepartmentItemBase.OptionalColumnNames).ToArray();
                AppLovDepartmentItemBase.ReadColumnNames = AppLovDepartmentItemBase.ReadColumnNames.Except(AppLovDepartmentItemBase.OptionalColumnNames).ToArray();
                AppLovDepartmentItemBase.UpdateColumnNames = AppLovDepartmentItemBase.UpdateColumnNames.Except(AppLovDepartmentItemBase.OptionalColumnNames).ToArray();
                AppLovDepartmentItemBase.InsertColumnNames = AppLovDepartmentItemBase.InsertColumnNames.Except(AppLovDepartmentItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // Failures are logged as warnings and not rethrown. Arrays reassigned before the
                // failure stay shortened.
                Log.Warn(ex);
            }
        }



        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eClear)
        { 
            // Calls ReadInternal with an empty clause and readOption and returns its result.
            return ReadInternal(string.Empty, readOption);
        }

        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eClear)
        {
            return GetCount(countOption);
        }

        public int IndexFindSortedName(string NameValue)
        {
            int function_retVal = 0;
            // A linear, case-sensitive scan from position 1, so it needs no sorted index.
            // An empty cItems is not searched. With "Lab" at 1 and "QC" at 2, "QC" gives 2 and "qc" gives 0.
            int index = cItems.Count > 0 ? cItems.FindIndex(1, (itm) => itm.Name == NameValue) : -1;  // no first index item
            if (index >= 0)
                function_retVal = index;
            else
                function_retVal = 0;
            // A result of 0 means no match, since slot 0 is never searched.
            return function_retVal;
        }

    }
}
