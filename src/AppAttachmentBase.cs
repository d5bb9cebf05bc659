/*
 * Adapts a generic data-access base to one six-column table of attachment records. GetProperties
 * supplies the column list and counts, GetDbColumnName maps field enum values to column names, and
 * GetValue/GetValueAsync send reads either to the database or to an internal calculation. Cached
 * items live in cItems from position 1 onward; SortQuickSortSUID copies their SUIDs into the
 * shared IndexPk.StringIndexPK list, which ExistsArrayIndexedField_PKAccess rebuilds as needed and
 * then searches. For writes, one of the AddParametersTo methods must run before
 * ApplyValuesToCommand, because values are set on parameters looked up by name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Security.Utils;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Central class for Holding Attachment
    /// </summary>
    [TableName("APP_ATTACHMENT", 1)]
    public class AppAttachmentBase<tt> : DALBase<tt>, IDisposable where tt : AppAttachmentItemBase, new()
    {
/*-------column list----------------*/
        private const string cmsColumnList = "t.SUID,t.Name,t.FileCRC,t.FileSize,t.IsZipped,t.Flags";

        /// <summary>
        /// Both counts match the six columns in cmsColumnList and are returned by GetProperties for
        /// the total and read column counts.
        /// </summary>
        private const int cmlColumnDBTableCount = 6;
        private const int cmlColumnDBReadCount = 6;

        /// <summary>
        /// Reads the item class's static array on every call, so after UpdateColumns runs, callers
        /// see the trimmed list.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get { return AppAttachmentItemBase.ColumnNames; }
        }

    /// <summary>
    /// Receives the sorted result when SortQuickSort is called with null. Each such sort replaces
    /// this list with a new one built by GetIndexForSort.
    /// </summary>
    private List<int> NullReference = new List<int>();

    #region Constructors
    public AppAttachmentBase()
    {
        // Adds a false entry for this table only when none exists, so a setting already stored for
        // APP_ATTACHMENT is kept.
        if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_ATTACHMENT"))
            MDataAccesLayer.IgnoreOptionalColumns["APP_ATTACHMENT"] = false;
    }
    #endregion Constructors

        /// <summary>
        /// Each value equals the position of its column in cmsColumnList, from SUID at 0 to Flags
        /// at 5. The int overloads cast straight to this enum, so numbers outside 0..5 reach the
        /// switches as undefined values.
        /// </summary>
        public enum AppAttachmentClassEnum
        {
            eNotDefined = -1,
            eSUID_AppAttachmentClass = 0,
            eName_AppAttachmentClass = 1,
            eFileCRC_AppAttachmentClass = 2,
            eFileSize_AppAttachmentClass = 3,
            eIsZipped_AppAttachmentClass = 4,
            eFlags_AppAttachmentClass = 5,
        }

        /// <summary>
        /// Holds the same six values as AppAttachmentClassEnum, so read positions and table
        /// positions coincide.
        /// </summary>
        public enum AppAttachmentReadClassEnum
        {
            eNotDefined = -1,
            eSUID_AppAttachmentClass = 0,
            eName_AppAttachmentClass = 1,
            eFileCRC_AppAttachmentClass = 2,
            eFileSize_AppAttachmentClass = 3,
            eIsZipped_AppAttachmentClass = 4,
            eFlags_AppAttachmentClass = 5,
        }

        #region Properties

        /// <summary>
        /// Answers four keys here and passes every other key to GetPropertiesBase. For eNoLongText
        /// it returns an empty string instead of a column list.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index) 
        {
            switch ((int)index)
            {
                case (int)DataLayerPropertiesEnum.cColumnList: return cmsColumnList;
                case (int)DataLayerPropertiesEnum.eTotalColumnCountInDB: return cmlColumnDBTableCount;
                case (int)DataLayerPropertiesEnum.eInfoSysColumnReadCount: return cmlColumnDBReadCount;
                case (int)DataLayerPropertiesEnum.eNoLongText:
                    {
                        return "";
                    }
            }

            return GetPropertiesBase(index);
        }
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.cGVEnumOneValueFromDB, string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppAttachmentClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }
        public async Task<dd> GetValueAsync<dd>(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.cGVEnumOneValueFromDB, string additionalClause = "", dd defaultValue = default(dd)) where dd : IConvertible
        {
            return await GetValueAsync<dd>((AppAttachmentClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }
        /// <summary>
        /// The single-value option and the eight grouped options all make the same base call with
        /// the same arguments. The two internally calculated options pass only defaultValue to
        /// GetValueClassMod and ignore the field and clause. Any other option returns null.
        /// </summary>
        public object GetValue(AppAttachmentClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.cGVEnumOneValueFromDB, string additionalClause = "", object defaultValue = null)
        {
            switch (valueOption)
            {
                case (DataLayerGetValueEnum.cGVEnumOneValueFromDB):
                    {
                        return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                    }

                case (DataLayerGetValueEnum.eGVEnumOneValueFromDBNoLongText):
                case (DataLayerGetValueEnum.eGVEnumOneValueFromDBExceptNoLongText):
                case (DataLayerGetValueEnum.eGVEnumCombinedFirstValue):
                case (DataLayerGetValueEnum.eGVEnumCombinedConcat):
                case (DataLayerGetValueEnum.eGVEnumCombinedNumericExpression):
                case (DataLayerGetValueEnum.eGVEnumCombinedBooleanExpression):
                case (DataLayerGetValueEnum.eGVEnumCombinedStdDev):
                case (DataLayerGetValueEnum.eGVEnumOneValueFromDBExceptNoLongTextFast):
                    {
                        return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                    }


                case (DataLayerGetValueEnum.eGVEnumOneValueInternalCalculated):
                case (DataLayerGetValueEnum.eGVEnumCombinedConcatInternalCalculated):
                    {
                        return GetValueClassMod(defaultValue);
                    }
            }
            return null;
        }
        /// <summary>
        /// Routes options the same way as the synchronous GetValue. The calculated branch converts
        /// its result with Convert.ChangeType, which throws when the value cannot become dd, for
        /// example a null result with dd as int. Unlisted options return default(dd), which is 0
        /// for int.
        /// </summary>
        public async Task<dd> GetValueAsync<dd>(AppAttachmentClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.cGVEnumOneValueFromDB, string additionalClause = "", dd defaultValue = default(dd)) where dd : IConvertible
        {
            switch (valueOption)
            {
                case (DataLayerGetValueEnum.cGVEnumOneValueFromDB):
                    {
                        return await GetValueFromDataBaseAsync<dd>((int)fieldIndex, valueOption, additionalClause, defaultValue);
                    }

                case (DataLayerGetValueEnum.eGVEnumOneValueFromDBNoLongText):
                case (DataLayerGetValueEnum.eGVEnumOneValueFromDBExceptNoLongText):
                case (DataLayerGetValueEnum.eGVEnumCombinedFirstValue):
                case (DataLayerGetValueEnum.eGVEnumCombinedConcat):
                case (DataLayerGetValueEnum.eGVEnumCombinedNumericExpression):
                case (DataLayerGetValueEnum.eGVEnumCombinedBooleanExpression):
                case (DataLayerGetValueEnum.eGVEnumCombinedStdDev):
                case (DataLayerGetValueEnum.eGVEnumOneValueFromDBExceptNoLongTextFast):
                    {
                        return await GetValueFromDataBaseAsync<dd>((int)fieldIndex, valueOption, additionalClause, defaultValue);
                    }

                case (DataLayerGetValueEnum.eGVEnumOneValueInternalCalculated):
                case (DataLayerGetValueEnum.eGVEnumCombinedConcatInternalCalculated):
                    {
                        return (dd)Convert.ChangeType(GetValueClassMod(defaultValue), typeof(dd));
                    }
            }
            return default(dd);
        }

        #endregion

        /// <summary>
        /// Sorts only when resultArray is null, using NullReference to receive the result. A
        /// non-null argument returns 0 and sorts nothing.
        /// </summary>
        public int SortQuickSort(object resultArray, AppAttachmentClassEnum fieldIndex)
        {
            if (resultArray == null)
            {
                return SortQuickSort(ref NullReference, fieldIndex);
            }

            return 0;
        }

        /// <summary>
        /// Only the SUID field has a sort. Every other field returns 0 and leaves the index
        /// unchanged.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppAttachmentClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                // für alle Schlüssel-Index-Felder (per Gültigkeit)
                case (AppAttachmentClassEnum.eSUID_AppAttachmentClass):
                    {
                        return SortQuickSortSUID(ref resultArray);
                    }

            }
            return 0;
        }

        // für alle einzelnen Schlüssel-Index-Felder (per Gültigkeit)
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // The index is rebuilt from scratch on each call, so entries for removed items do not
            // linger.
            IndexPk.StringIndexPK.Clear();

            // Starts at position 1, so slot 0 is never indexed. With cItems.Count of 4, items 1 to
            // 3 give three entries, each pairing a SUID with its position.
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }

            // ExistsArrayIndexedField_PKAccess passes this list to IndexedFindSortedString, so it
            // must be ordered with the same comparer.
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            if (resultArray != null)
            {
                // Replaces the caller's list with a new one rather than filling it in place. The
                // return value is its length.
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            
            // With a null receiver, only the number of indexed entries is reported.
            return IndexPk.StringIndexPK.Count;
        }

        /// <summary>
        /// Adds the insert parameters with SUID first, followed by the five data columns in table
        /// order.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String); 
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String); 
            MDataAccesLayer.AddParameterToStatement(command, "P_FileCRC", DbType.Int32); 
            MDataAccesLayer.AddParameterToStatement(command, "P_FileSize", DbType.Int32); 
            MDataAccesLayer.AddParameterToStatement(command, "P_IsZipped", DbType.Boolean); 
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32); 
        }

        /// <summary>
        /// Update adds the same six parameters as insert, but SUID comes last after the five data
        /// columns.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String); 
            MDataAccesLayer.AddParameterToStatement(command, "P_FileCRC", DbType.Int32); 
            MDataAccesLayer.AddParameterToStatement(command, "P_FileSize", DbType.Int32); 
            MDataAccesLayer.AddParameterToStatement(command, "P_IsZipped", DbType.Boolean); 
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32); 
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String); 
        }

        /// <summary>
        /// Both insert and update commands pass through here; setting values by name lets one
        /// method serve both parameter orders.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
#region [ M A N U A L ] ApplyValuesToCommand

// order of parameters and index are important
MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID); 
MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name); 
MDataAccesLayer.SetParameterValue(command, "P_FileCRC", entity.FileCRC); 
MDataAccesLayer.SetParameterValue(command, "P_FileSize", entity.FileSize); 
MDataAccesLayer.SetParameterValue(command, "P_IsZipped", entity.IsZipped); 
// Flags are written from FLAGSInt, matching the Int32 type used when the parameter was added.
MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.FLAGSInt); 
#endregion
        }

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item is linked to this collection before it is stored in the results.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Translates a field position into its column name. Any value outside the six cases,
        /// including eNotDefined (-1), yields the literal "1".
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppAttachmentClassEnum)fieldIndex)
            {
                case AppAttachmentClassEnum.eSUID_AppAttachmentClass:
                    {
                        return "SUID";
                    }
                case AppAttachmentClassEnum.eName_AppAttachmentClass:
                    {
                        return "Name";
                    }
                case AppAttachmentClassEnum.eFileCRC_AppAttachmentClass:
                    {
                        return "FileCRC";
                    }
                case AppAttachmentClassEnum.eFileSize_AppAttachmentClass:
                    {
                        return "FileSize";
                    }
                case AppAttachmentClassEnum.eIsZipped_AppAttachmentClass:
                    {
                        return "IsZipped";
                    }
                case AppAttachmentClassEnum.eFlags_AppAttachmentClass:
                    {
                        return "Flags";
                    }
            }
            return "1";
        }

        /// <summary>
        /// The index is rebuilt when it is empty while items exist, or when the orphaned-array
        /// property is not True, or when its size differs from GetCount. For example, with that
        /// property True, 3 entries and GetCount of 3, the existing index is reused; if GetCount is
        /// 4, it is rebuilt.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppAttachmentClassEnum.eSUID_AppAttachmentClass); // verhindern "first chance exception"
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.cIsOrphanedObjectArray) != TriState.True)
                SortQuickSort(null, AppAttachmentClassEnum.eSUID_AppAttachmentClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppAttachmentClassEnum.eSUID_AppAttachmentClass);
            }

            // Each access mode maps to a TriState argument: True, False or UseDefault. Any other
            // mode returns 0, and a null index throws on ToString.
            if (lAccess == DataLayerAccessEnum.eAccessOnlyLocalDataObjectsForEntity)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            if (lAccess == DataLayerAccessEnum.eAccessOnlyKnownDataObjectsFromEntity)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            if (lAccess == DataLayerAccessEnum.eAccessAllDataObjectsFromEntity)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

            return 0;
        }

        /// <summary>
        /// update index of active record based  on column names, to be queried from the database.
        /// </summary>
        private static void UpdateColumns()
        {
            // Removes the optional column names from four static arrays that every instance
            // shares. Enumerable.Except also drops duplicate names, so each array comes back with
            // distinct entries.
            try
            {
                AppAttachmentItemBase.ColumnNames = AppAttachmentItemBase.ColumnNames.Except(AppAttachmentItemBase.OptionalColumnNames).ToArray();
                AppAttachmentItemBase.ReadColumnNames = AppAttachmentItemBase.ReadColumnNames.Except(AppAttachmentItemBase.OptionalColumnNames).ToArray();
                AppAttachmentItemBase.UpdateColumnNames = AppAttachmentItemBase.UpdateColumnNames.Except(AppAttachmentItemBase.OptionalColumnNames).ToArray();
                AppAttachmentItemBase.InsertColumnNames = AppAttachmentItemBase.InsertColumnNames.Except(AppAttachmentItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // A failure is only logged as a warning. Arrays already reassigned before the
                // exception keep their trimmed values.
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }

        /// <summary>
        /// Scans items linearly from position 1 with case-sensitive string equality and returns the
        /// first match. A missing name returns 0, the position that is never searched.
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
            int foundIndex = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            if (foundIndex < 0)
                foundIndex = 0;
            return foundIndex;
        }

        void IDisposable.Dispose()
        {
            // Forwards to the inherited Dispose, so disposing through the interface does the same
            // cleanup.
            Dispose();
        }
    }
}
