/*
 * Maps the sixteen columns of the APP_REVIEWCOMMENT table to entity items of type tt, on top of
 * the generic DALBase collection. Reads and lookups fill the base item list cItems, and a sorted
 * SUID index (IndexPk.StringIndexPK) is rebuilt from that list whenever a primary-key lookup finds
 * it stale. Writes run in two steps: the Add*Command methods declare named parameters on a
 * DbCommand, then ApplyValuesToCommand fills them from an item and stamps user, time and server.
 * The enum ordinals, the column list, the parameter lists and GetDbColumnName all share one column
 * order.
 */
using System;
using System.Data;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Security.Utils;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data.Common;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [TableName("APP_REVIEWCOMMENT", 6)]
    public class AppReviewcommentBase<tt> : DALBase<tt>, IDisposable where tt : AppReviewcommentItemBase, new()
    {
        /// <summary>
        /// Public constant that other code can compare against; its value carries no meaning in
        /// this class.
        /// </summary>
        public const long FILE_VERSION = 636529898599787664L;

        /// <summary>
        /// Select list with table alias t; its order is the enum order below, so position n here is
        /// the column that enum value n names.
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.CBDocumentationPolicySUID,t.ReviewTicketSUID,t.UserSUID,t.ReviewComment,t.CommentType,t.Description,t.ISDELETED,t.Flags,t.DataTag,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        /// <summary>
        /// Column count of the table and of a read; both equal the sixteen names in cmsColumnList
        /// and must change with it.
        /// </summary>
        private const int cmlColumnDBTableCount = 16;
        private const int cmlColumnDBReadCount = 16;

        /// <summary>
        /// Returns the item class's current static column array, which UpdateColumns can shrink, so
        /// its length is not fixed at 16.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppReviewcommentItemBase.ColumnNames;
        /// <summary>
        /// Ordinals double as field indexes: GetValue(int) casts a plain int to this enum, and
        /// GetDbColumnName turns it back into a column name.
        /// </summary>
        public enum AppReviewcommentClassEnum
        {
            eNotDefined = -1,
            eSUID_AppReviewcommentClass = 0,
            eCBDocumentationPolicySUID_AppReviewcommentClass = 1,
            eReviewTicketSUID_AppReviewcommentClass = 2,
            eUserSUID_AppReviewcommentClass = 3,
            eReviewComment_AppReviewcommentClass = 4,
            eCommentType_AppReviewcommentClass = 5,
            eDescription_AppReviewcommentClass = 6,
            eISDELETED_AppReviewcommentClass = 7,
            eFlags_AppReviewcommentClass = 8,
            eDataTag_AppReviewcommentClass = 9,
            eUSERCODE_AppReviewcommentClass = 10,
            eUSERDATE_AppReviewcommentClass = 11,
            eUserServer_AppReviewcommentClass = 12,
            eCREATECODE_AppReviewcommentClass = 13,
            eCREATEDATE_AppReviewcommentClass = 14,
            eCreateServer_AppReviewcommentClass = 15
        }

        /// <summary>
        /// Same names and ordinals as AppReviewcommentClassEnum, one per column actually read.
        /// </summary>
        public enum AppReviewcommentReadClassEnum
        {
            eNotDefined = -1,
            eSUID_AppReviewcommentClass = 0,
            eCBDocumentationPolicySUID_AppReviewcommentClass = 1,
            eReviewTicketSUID_AppReviewcommentClass = 2,
            eUserSUID_AppReviewcommentClass = 3,
            eReviewComment_AppReviewcommentClass = 4,
            eCommentType_AppReviewcommentClass = 5,
            eDescription_AppReviewcommentClass = 6,
            eISDELETED_AppReviewcommentClass = 7,
            eFlags_AppReviewcommentClass = 8,
            eDataTag_AppReviewcommentClass = 9,
            eUSERCODE_AppReviewcommentClass = 10,
            eUSERDATE_AppReviewcommentClass = 11,
            eUserServer_AppReviewcommentClass = 12,
            eCREATECODE_AppReviewcommentClass = 13,
            eCREATEDATE_AppReviewcommentClass = 14,
            eCreateServer_AppReviewcommentClass = 15
        }


        public AppReviewcommentBase()
          : base()
        {
            // Registers this table with a default of false only when no entry exists yet, so a
            // value already set for APP_REVIEWCOMMENT is kept when more instances are created.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_REVIEWCOMMENT"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_REVIEWCOMMENT"] = false;
        }
        #region Accessor
        /// <summary>
        /// Answers the column-list and count queries from this class's constants; every other
        /// property key is passed to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.eColumnNameList:
                    return cmsColumnList;

                case DataLayerPropertiesEnum.eColumnCount:
                    return cmlColumnDBTableCount;

                case DataLayerPropertiesEnum.ePropertyColumnCount:
                    return cmlColumnDBReadCount;

                case DataLayerPropertiesEnum.eTableName:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }


        }

        /// <summary>
        /// Integer entry point for callers without the enum; the cast does no range check, so 0–15
        /// map to columns and any other number goes through as an undefined enum value.
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eUseDefaultValueFromDictionaryClass, string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppReviewcommentClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppReviewcommentClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eUseDefaultValueFromDictionaryClass, string additionalClause = "", object defaultValue = null)
        {
            // Groups the read options into two paths: the database and memory options all share
            // GetValueFromDataBase with the field index as an int, while the file options call
            // GetValueClassMod with only the default value, so the field index plays no part
            // there.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eUseConnectionToMemory:
                case DataLayerGetValueEnum.eReadRecordFromClass:
                case DataLayerGetValueEnum.eValueFromKdsExecution:
                case DataLayerGetValueEnum.eValueFromKdsOut:
                case DataLayerGetValueEnum.eValueFromKdsInQuery:
                case DataLayerGetValueEnum.eReadRecordFromDb:
                case DataLayerGetValueEnum.eEffectiveValueOnly:
                case DataLayerGetValueEnum.eUserSpecifiedValueFromMemory:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eReadRecordFromFile:
                case DataLayerGetValueEnum.eReadRecordFromFileWithoutContext:
                    return GetValueClassMod(defaultValue);
                default:
                    // An option outside both groups fails the assertion in debug builds and
                    // returns null in release builds.
                    Debug.Assert(false);
                    return null;
            }
        }


        /// <summary>
        /// Indexer that hands the key and access mode to GetItem, so the same syntax can look up by
        /// list position or by another key depending on lAccess.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eIndexAccess]
          => GetItem(vIndex, lAccess);
        #endregion

        #region Public Sorting Functions

        /// <summary>
        /// Sorts the data records by the given field
        /// </summary>
        /// <param name="resultArray">when null, the internal index list is sorted</param>
        /// <param name="fieldIndex">field to sort by</param>
        /// <returns></returns>
        public int SortQuickSort(object resultArray, AppReviewcommentClassEnum fieldIndex)
        {
            // Only a null argument sorts the internal index list mv; any other object returns 0
            // and nothing is sorted.
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);
            else
                return 0;
        }
        public int SortQuickSort(ref List<int> resultArray, AppReviewcommentClassEnum fieldIndex)
        {
            // SUID is the only sortable field; every other field index returns 0 without touching
            // resultArray.
            switch (fieldIndex)
            {
                case AppReviewcommentClassEnum.eSUID_AppReviewcommentClass:
                    return SortQuickSortSUID(ref resultArray);
                default:
                    break;
            }
            return 0;

        }


        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Rebuilds the SUID index from scratch on each call, so it always reflects cItems at
            // that moment rather than earlier additions or removals.
            this.IndexPk.StringIndexPK.Clear();
            // Skip 0, it is not intetinally created
            for (int i = 1; i < this.cItems.Count; ++i)
            {
                // Each entry pairs an item's SUID with its position in cItems, so a match in the
                // sorted index leads back to the item.
                IndexPk.StringIndexPK.Add(new ItemTypeString(this.cItems[i].SUID, i));
            }

            // With three slots in cItems, positions 1 and 2 are added and the method returns 2.
            this.IndexPk.StringIndexPK.Sort(new Comparison<ItemTypeString>(this.ComparerForSort));
            if (resultArray != null)
            {
                // Replaces the caller's list with the cItems positions in sorted order; when
                // resultArray is null only the index is rebuilt and its entry count is returned.
                resultArray = (List<int>)this.IndexPk.StringIndexPK.ConvertAll(new Converter<ItemTypeString, int>(this.GetIndexForSort));
                return resultArray.Count;
            }
            return this.IndexPk.StringIndexPK.Count;
        }


        #endregion Public Sorting Functions

        #region DataBase Operations
        /// <summary>
        /// Parameter if a new record is created
        /// </summary>
        /// <param name="command"></param>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Declares all sixteen insert parameters in column order, each named after its column
            // with a P_ prefix; the SUID and text columns are strings, CommentType through Flags
            // are Int32, and both dates are Double to match the values from
            // DAL_GetUserDateAsDouble.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CBDocumentationPolicySUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ReviewTicketSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ReviewComment", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CommentType", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
        }

        /// <summary>
        ///Parameter if the record is modified
        /// </summary>
        /// <param name="command"></param>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // The update declares thirteen parameters and leaves out the three CREATE columns, so
            // creation data has no parameter in an update; P_SUID comes last here, unlike the
            // insert, and this order must stay matched to the statement that uses it.
            MDataAccesLayer.AddParameterToStatement(command, "P_CBDocumentationPolicySUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ReviewTicketSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ReviewComment", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CommentType", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// Used for both inserts and updates: it sets every one of the sixteen names, including the
        /// CREATE values, whatever parameters the command has declared.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_CBDocumentationPolicySUID", entity.CBDocumentationPolicySUID);
            MDataAccesLayer.SetParameterValue(command, "P_ReviewTicketSUID", entity.ReviewTicketSUID);
            MDataAccesLayer.SetParameterValue(command, "P_UserSUID", entity.UserSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ReviewComment", entity.ReviewComment);
            MDataAccesLayer.SetParameterValue(command, "P_CommentType", entity.CommentType);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            // From here on the values come from the data-access layer at call time, not from the
            // item, so the item's own user and create fields are not written to the database by
            // this method.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment also writes the new timestamp back into the item, so after a save the
            // in-memory USERDATE matches the stored one; user code and server are not written
            // back.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            // Fetched in a separate call from the USERDATE stamp, so the two values need not be
            // identical.
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // Links the item to this collection before it is added, so it already has its parent
            // once it is in the result list.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Turns a field index into the bare column name, without the t. alias used in
        /// cmsColumnList; names here must stay in line with that list and with the enum ordinals.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppReviewcommentClassEnum)fieldIndex)
            {
                case AppReviewcommentClassEnum.eSUID_AppReviewcommentClass: return "SUID";
                case AppReviewcommentClassEnum.eCBDocumentationPolicySUID_AppReviewcommentClass: return "CBDocumentationPolicySUID";
                case AppReviewcommentClassEnum.eReviewTicketSUID_AppReviewcommentClass: return "ReviewTicketSUID";
                case AppReviewcommentClassEnum.eUserSUID_AppReviewcommentClass: return "UserSUID";
                case AppReviewcommentClassEnum.eReviewComment_AppReviewcommentClass: return "ReviewComment";
                case AppReviewcommentClassEnum.eCommentType_AppReviewcommentClass: return "CommentType";
                case AppReviewcommentClassEnum.eDescription_AppReviewcommentClass: return "Description";
                case AppReviewcommentClassEnum.eISDELETED_AppReviewcommentClass: return "ISDELETED";
                case AppReviewcommentClassEnum.eFlags_AppReviewcommentClass: return "Flags";
                case AppReviewcommentClassEnum.eDataTag_AppReviewcommentClass: return "DataTag";
                case AppReviewcommentClassEnum.eUSERCODE_AppReviewcommentClass: return "USERCODE";
                case AppReviewcommentClassEnum.eUSERDATE_AppReviewcommentClass: return "USERDATE";
                case AppReviewcommentClassEnum.eUserServer_AppReviewcommentClass: return "UserServer";
                case AppReviewcommentClassEnum.eCREATECODE_AppReviewcommentClass: return "CREATECODE";
                case AppReviewcommentClassEnum.eCREATEDATE_AppReviewcommentClass: return "CREATEDATE";
                case AppReviewcommentClassEnum.eCreateServer_AppReviewcommentClass: return "CREATESERVER";
                default:
                    // Any index outside 0–15 returns "1" instead of a column name.
                    return "1";
            }
        }

        private AppReviewcommentClassEnum lastFilterField;

        /// <summary>
        /// Finds a record by key in the SUID index after checking whether the index must be rebuilt
        /// first.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The index is rebuilt when it is empty but items exist, whenever the filter property
            // is not True, or when its size differs from GetCount(); so without an active filter
            // every lookup pays for a full rebuild and sort, and with a filter the index is reused
            // only while the counts agree.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppReviewcommentClassEnum.eSUID_AppReviewcommentClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.eUseFilter) != TriState.True)
                SortQuickSort(null, AppReviewcommentClassEnum.eSUID_AppReviewcommentClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppReviewcommentClassEnum.eSUID_AppReviewcommentClass);
            }

            // The access mode picks the TriState passed to the sorted search: eSUIDAccess uses
            // True, eOtherAccess False and ePerformance UseDefault; any other mode skips the
            // search and returns 0.
            if (lAccess == DataLayerAccessEnum.eSUIDAccess)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eOtherAccess)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.ePerformance)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            return 0;
        }



        /// <summary>
        /// Removes the optional column names from the four static column arrays that every instance
        /// shares; Except also drops any duplicate names in each array.
        /// </summary>
        private static void UpdateColumns()
        {
            // The arrays are reassigned one by one, so if a later step throws, the earlier arrays
            // stay reduced; the exception is only logged as a warning and not rethrown.
            try
            {
                AppReviewcommentItemBase.ColumnNames = AppReviewcommentItemBase.ColumnNames.Except(AppReviewcommentItemBase.OptionalColumnNames).ToArray();
                AppReviewcommentItemBase.ReadColumnNames = AppReviewcommentItemBase.ReadColumnNames.Except(AppReviewcommentItemBase.OptionalColumnNames).ToArray();
                AppReviewcommentItemBase.UpdateColumnNames = AppReviewcommentItemBase.UpdateColumnNames.Except(AppReviewcommentItemBase.OptionalColumnNames).ToArray();
                AppReviewcommentItemBase.InsertColumnNames = AppReviewcommentItemBase.InsertColumnNames.Except(AppReviewcommentItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
        }
        #endregion

        /// <summary>
        /// Rereads the table by passing an empty clause and the read option to ReadInternal, and
        /// returns its result.
        /// </summary>
        public int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eReadNormal)
        {
            return ReadInternal(string.Empty, readOption);
        }

        /// <summary>
        /// Internal shortcut that reads the record count, by default from the database into the
        /// class.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eReadFromDbToClass)
        {
            return GetCount(countOption);
        }
        #region IDisposable Support
        /// <summary>
        /// Explicit IDisposable implementation that forwards to the class's public Dispose method.
        /// </summary>
        void IDisposable.Dispose() => Dispose();
        #endregion IDisposable Support

    }

}
