/*
 * Maps the APP_NODEEXPRESSIONFILE table onto a list of typed items (cItems) and an enum of its 23
 * columns, and serves lookups over that list. Items enter through AddEntityToInternalStorage, and
 * their positions from 1 upward are what every sort and search returns, so 0 serves as the
 * not-found result. SortQuickSortSUID rebuilds the shared IndexPk.StringIndexPK, which
 * ExistsArrayIndexedField_PKAccess rebuilds when stale and then searches by key. For writes,
 * AddParametersToInsertCommand or AddParametersToUpdateCommand must add the named parameters
 * before ApplyValuesToCommand fills them from an entity and stamps the current user, date and
 * server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// The type argument must derive from AppNodeExpressionFileItemBase and have a parameterless
    /// constructor, so every item in cItems exposes the SUID, NodeSUID and Name members used by the
    /// sorts and searches below.
    /// </summary>
    [TableName("APP_NODEEXPRESSIONFILE", 2)]
    public class AppNodeExpressionFileBase<tt> : DALBase<tt>, IDisposable where tt : AppNodeExpressionFileItemBase, new()
    {
        /// <summary>
        /// Ordinals 0 to 22 follow the column order of cmsColumnList and the cases of
        /// GetDbColumnName, so an integer field index from a caller is cast straight to this enum;
        /// -1 marks no field.
        /// </summary>
        public enum AppNodeExpressionFileClassEnum
        {
             eNotDefined = -1,
eSUID_AppNodeExpressionFileClass = 0, eName_AppNodeExpressionFileClass = 1, eDescription_AppNodeExpressionFileClass = 2, eOwnerSUID_AppNodeExpressionFileClass = 3, eDeputySUID_AppNodeExpressionFileClass = 4, eNodeSUID_AppNodeExpressionFileClass = 5, eProjectSUID_AppNodeExpressionFileClass = 6, eNumberDeliveredLastRun_AppNodeExpressionFileClass = 7, eNumberDeliveredTotal_AppNodeExpressionFileClass = 8, eNumberParseErrorLastRun_AppNodeExpressionFileClass = 9, eNumberParseErrorTotal_AppNodeExpressionFileClass = 10, eNumberExecutedLastRun_AppNodeExpressionFileClass = 11, eNumberExecutedTotal_AppNodeExpressionFileClass = 12, eLastExecuted_AppNodeExpressionFileClass = 13, eISDELETED_AppNodeExpressionFileClass = 14, eDATATAG_AppNodeExpressionFileClass = 15, eFLAGS_AppNodeExpressionFileClass = 16, eUSERCODE_AppNodeExpressionFileClass = 17, eUSERDATE_AppNodeExpressionFileClass = 18, eUSERSERVER_AppNodeExpressionFileClass = 19, eCREATECODE_AppNodeExpressionFileClass = 20, eCREATEDATE_AppNodeExpressionFileClass = 21, eCREATESERVER_AppNodeExpressionFileClass = 22, 
        }

        /// <summary>
        /// This read enum has no USERSERVER or CREATESERVER entry, so its values agree with the
        /// class enum only up to 18: CREATECODE is 19 here but 20 there, and the two must not be
        /// swapped for higher indexes.
        /// </summary>
        public enum AppNodeExpressionFileReadClassEnum
        {
             eNotDefined = -1,
eSUID_AppNodeExpressionFileClass = 0, eName_AppNodeExpressionFileClass = 1, eDescription_AppNodeExpressionFileClass = 2, eOwnerSUID_AppNodeExpressionFileClass = 3, eDeputySUID_AppNodeExpressionFileClass = 4, eNodeSUID_AppNodeExpressionFileClass = 5, eProjectSUID_AppNodeExpressionFileClass = 6, eNumberDeliveredLastRun_AppNodeExpressionFileClass = 7, eNumberDeliveredTotal_AppNodeExpressionFileClass = 8, eNumberParseErrorLastRun_AppNodeExpressionFileClass = 9, eNumberParseErrorTotal_AppNodeExpressionFileClass = 10, eNumberExecutedLastRun_AppNodeExpressionFileClass = 11, eNumberExecutedTotal_AppNodeExpressionFileClass = 12, eLastExecuted_AppNodeExpressionFileClass = 13, eISDELETED_AppNodeExpressionFileClass = 14, eDATATAG_AppNodeExpressionFileClass = 15, eFLAGS_AppNodeExpressionFileClass = 16, eUSERCODE_AppNodeExpressionFileClass = 17, eUSERDATE_AppNodeExpressionFileClass = 18, eCREATECODE_AppNodeExpressionFileClass = 19, eCREATEDATE_AppNodeExpressionFileClass = 20, 
        }

        public const long FILE_VERSION = 636355504477374412L;

        AppNodeExpressionFileClassEnum lastFilterField;
        /// <summary>
        /// Gives the 23 columns with the table alias t, in the same order as the class enum, and is
        /// handed out through GetProperties.
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.Name,t.Description,t.OwnerSUID,t.DeputySUID,t.NodeSUID,t.ProjectSUID,t.NumberDeliveredLastRun,t.NumberDeliveredTotal,t.NumberParseErrorLastRun,t.NumberParseErrorTotal,t.NumberExecutedLastRun,t.NumberExecutedTotal,t.LastExecuted,t.ISDELETED,t.DATATAG,t.FLAGS,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        private const int cmlColumnDBTableCount = 21;
        private const int cmlColumnDBReadCount = 21;
        /// <summary>
        /// Reads AppNodeExpressionFileItemBase.ColumnNames on every access, so callers see the
        /// array as it is after any trimming of optional columns.
        /// </summary>
        internal static string[] ColumnsOfItemClass { get => AppNodeExpressionFileItemBase.ColumnNames; }
        public AppNodeExpressionFileBase()
        {
            // Adds the table to IgnoreOptionalColumns with false only when it has no entry yet, so
            // a value set earlier is not reset when another instance is built.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_NODEEXPRESSIONFILE")) MDataAccesLayer.IgnoreOptionalColumns["APP_NODEEXPRESSIONFILE"] = false;
        }
        /// <summary>
        /// Answers the column list and the two column counts from this class and passes every other
        /// property key to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.dalp_sMSColumnsList:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.dalp_iDBColumnsTableCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.dalp_iDBColumnsRead:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.dalp_sDBTableName:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }
        }
        /// <summary>
        /// The integer is cast to the enum without a range check and then cast back to int before
        /// the database call, so an index outside 0 to 22 still reaches GetValueFromDataBase
        /// unchanged.
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.dglv_FieldValue, string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppNodeExpressionFileClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }
        public object GetValue(AppNodeExpressionFileClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.dglv_FieldValue, string additionalClause = "", object defaultValue = null)
        {
        // Value and aggregate requests are answered by a database query on the column.
        // Property-name and key-type requests go to GetValueClassMod with defaultValue. Any other
        // option returns null.
        switch(valueOption)
            {
                case DataLayerGetValueEnum.dglv_FieldValue:
                case DataLayerGetValueEnum.dglv_FieldMinimum:
                case DataLayerGetValueEnum.dglv_FieldMaximum:
                case DataLayerGetValueEnum.dglv_FieldAverage:
                case DataLayerGetValueEnum.dglv_FieldSum:
                case DataLayerGetValueEnum.dglv_FieldCount:
                case DataLayerGetValueEnum.dglv_FieldRunning:
                case DataLayerGetValueEnum.dglv_Max2:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.dglv_PropertyName:
                case DataLayerGetValueEnum.dglv_FieldKeyType:
                    return GetValueClassMod(defaultValue);
                default:
                    break;
            }
            return null;
        }
        /// <summary>
        /// With no access mode given, the indexer looks the item up by primary key through GetItem.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.dlac_PrimaryKey]
        {
            get
            {
                return GetItem(vIndex, lAccess);
            }
        }
        /// <summary>
        /// Only a null argument does any work: it calls the list overload below to sort by the
        /// given field, which is how ExistsArrayIndexedField_PKAccess rebuilds the key index. Any
        /// non-null argument returns 0 without sorting.
        /// </summary>
        public int SortQuickSort(object resultArray, AppNodeExpressionFileClassEnum fieldIndex)
        {
            if (resultArray == null) return SortQuickSort(ref mv, fieldIndex);
            return 0;
        }
        public int SortQuickSort(ref List<int> resultArray, AppNodeExpressionFileClassEnum fieldIndex)
        {
            // Only SUID and NodeSUID have sorts. Any other field returns 0 and leaves resultArray
            // as it was.
            switch (fieldIndex)
            {
                case AppNodeExpressionFileClassEnum.eSUID_AppNodeExpressionFileClass:
                    return SortQuickSortSUID(ref resultArray);

                case AppNodeExpressionFileClassEnum.eNodeSUID_AppNodeExpressionFileClass:
                    return SortQuickSortNodeSUID(ref resultArray);

            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the shared key index from nothing: one (SUID, position) entry per item, ordered
        /// by ComparerForSort. For example, if cItems holds 4 entries, positions 1 to 3 are indexed
        /// and the method returns 3.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Clearing first keeps repeated rebuilds from adding the same rows twice, which would
            // make the count check in ExistsArrayIndexedField_PKAccess fail on every lookup.
            IndexPk.StringIndexPK.Clear();
            // Starts at 1 because position 0 of cItems is never indexed, which keeps 0 free to
            // mean not found.
            for (int rowCount = 1; rowCount < cItems.Count; rowCount++)
            {
                IndexPk.StringIndexPK.Add(new SELRIREN.CRETA.Utils.CommonUtils.ItemTypeString(cItems[rowCount].SUID, rowCount));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            // A caller that passes a list gets it replaced with the item positions in sorted
            // order. A null list leaves only the index built, and its size is returned.
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            return IndexPk.StringIndexPK.Count;
        }
        /// <summary>
        /// Sorts into a local list, so IndexPk.StringIndexPK and the primary-key lookups stay as
        /// they are. If resultArray is null, the sorted order is discarded and only the count is
        /// returned.
        /// </summary>
        protected int SortQuickSortNodeSUID(ref List<int> resultArray)
        {
            List<KeyValuePair<string, int>> resultList = new List<KeyValuePair<string, int>>();
            resultList.Clear();
            for (int k = 1; k < cItems.Count; k++)
            {
                resultList.Add(new KeyValuePair<string, int>(cItems[k].NodeSUID, k));
            }
            resultList.Sort(ComparerForSort);

            if (resultArray != null)
            {
                resultArray = resultList.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            return resultList.Count;
        }

        /// <summary>
        /// Adds all 23 parameters, in column order. Their names must match those set in
        /// ApplyValuesToCommand. Counters, ISDELETED and FLAGS are Int32, and the three date
        /// columns are Double.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID",  DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name",  DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description",  DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID",  DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DeputySUID",  DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeSUID",  DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID",  DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberDeliveredLastRun",  DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberDeliveredTotal",  DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberParseErrorLastRun",  DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberParseErrorTotal",  DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberExecutedLastRun",  DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberExecutedTotal",  DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_LastExecuted",  DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED",  DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG",  DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS",  DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE",  DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE",  DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER",  DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE",  DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE",  DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER",  DbType.String);
        }

        /// <summary>
        /// Adds the 19 changeable columns, then P_SUID last, as the key of the row being updated.
        /// The CREATECODE, CREATEDATE and CREATESERVER parameters are not added here, so an update
        /// command carries no creation stamp parameters.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DeputySUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberDeliveredLastRun", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberDeliveredTotal", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberParseErrorLastRun", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberParseErrorTotal", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberExecutedLastRun", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberExecutedTotal", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_LastExecuted", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// Fills the parameters by name from the entity, except the audit columns, which come from
        /// MDataAccesLayer at call time. FLAGS is written through FLAGSInt, as an integer.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_SUID" , entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name" , entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description" , entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_OwnerSUID" , entity.OwnerSUID);
            MDataAccesLayer.SetParameterValue(command, "P_DeputySUID" , entity.DeputySUID);
            MDataAccesLayer.SetParameterValue(command, "P_NodeSUID" , entity.NodeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID" , entity.ProjectSUID);
            MDataAccesLayer.SetParameterValue(command, "P_NumberDeliveredLastRun" , entity.NumberDeliveredLastRun);
            MDataAccesLayer.SetParameterValue(command, "P_NumberDeliveredTotal" , entity.NumberDeliveredTotal);
            MDataAccesLayer.SetParameterValue(command, "P_NumberParseErrorLastRun" , entity.NumberParseErrorLastRun);
            MDataAccesLayer.SetParameterValue(command, "P_NumberParseErrorTotal" , entity.NumberParseErrorTotal);
            MDataAccesLayer.SetParameterValue(command, "P_NumberExecutedLastRun" , entity.NumberExecutedLastRun);
            MDataAccesLayer.SetParameterValue(command, "P_NumberExecutedTotal" , entity.NumberExecutedTotal);
            MDataAccesLayer.SetParameterValue(command, "P_LastExecuted" , entity.LastExecuted);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED" , entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG" , entity.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS" , entity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE" , MDataAccesLayer.DAL_GetUserCode());
            // The assignment also writes the new stamp back into the entity, so the USERDATE held
            // in memory matches the value sent to the database.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE" , entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER" , MDataAccesLayer.DAL_GetUserServer(DataSource));
            // The creation stamps are taken fresh on every call, from the current user, time and
            // server, not from the values the entity holds.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE" , MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE" , MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER" , MDataAccesLayer.DAL_GetUserServer(DataSource));
        }

        /// <summary>
        /// RegisterParent runs before the item is added to the results, so the item already refers
        /// to this table object once it is in storage.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Returns the column name without the t. alias, for use in built SQL. Any index outside 0
        /// to 22, including -1 for eNotDefined, gets the literal "1".
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppNodeExpressionFileClassEnum)fieldIndex)
            {
                case AppNodeExpressionFileClassEnum.eSUID_AppNodeExpressionFileClass:
                    return "SUID";
                case AppNodeExpressionFileClassEnum.eName_AppNodeExpressionFileClass:
                    return "Name";
                case AppNodeExpressionFileClassEnum.eDescription_AppNodeExpressionFileClass:
                    return "Description";
                case AppNodeExpressionFileClassEnum.eOwnerSUID_AppNodeExpressionFileClass:
                    return "OwnerSUID";
                case AppNodeExpressionFileClassEnum.eDeputySUID_AppNodeExpressionFileClass:
                    return "DeputySUID";
                case AppNodeExpressionFileClassEnum.eNodeSUID_AppNodeExpressionFileClass:
                    return "NodeSUID";
                case AppNodeExpressionFileClassEnum.eProjectSUID_AppNodeExpressionFileClass:
                    return "ProjectSUID";
                case AppNodeExpressionFileClassEnum.eNumberDeliveredLastRun_AppNodeExpressionFileClass:
                    return "NumberDeliveredLastRun";
                case AppNodeExpressionFileClassEnum.eNumberDeliveredTotal_AppNodeExpressionFileClass:
                    return "NumberDeliveredTotal";
                case AppNodeExpressionFileClassEnum.eNumberParseErrorLastRun_AppNodeExpressionFileClass:
                    return "NumberParseErrorLastRun";
                case AppNodeExpressionFileClassEnum.eNumberParseErrorTotal_AppNodeExpressionFileClass:
                    return "NumberParseErrorTotal";
                case AppNodeExpressionFileClassEnum.eNumberExecutedLastRun_AppNodeExpressionFileClass:
                    return "NumberExecutedLastRun";
                case AppNodeExpressionFileClassEnum.eNumberExecutedTotal_AppNodeExpressionFileClass:
                    return "NumberExecutedTotal";
                case AppNodeExpressionFileClassEnum.eLastExecuted_AppNodeExpressionFileClass:
                    return "LastExecuted";
                case AppNodeExpressionFileClassEnum.eISDELETED_AppNodeExpressionFileClass:
                    return "ISDELETED";
                case AppNodeExpressionFileClassEnum.eDATATAG_AppNodeExpressionFileClass:
                    return "DATATAG";
                case AppNodeExpressionFileClassEnum.eFLAGS_AppNodeExpressionFileClass:
                    return "FLAGS";
                case AppNodeExpressionFileClassEnum.eUSERCODE_AppNodeExpressionFileClass:
                    return "USERCODE";
                case AppNodeExpressionFileClassEnum.eUSERDATE_AppNodeExpressionFileClass:
                    return "USERDATE";
                case AppNodeExpressionFileClassEnum.eUSERSERVER_AppNodeExpressionFileClass:
                    return "USERSERVER";
                case AppNodeExpressionFileClassEnum.eCREATECODE_AppNodeExpressionFileClass:
                    return "CREATECODE";
                case AppNodeExpressionFileClassEnum.eCREATEDATE_AppNodeExpressionFileClass:
                    return "CREATEDATE";
                case AppNodeExpressionFileClassEnum.eCREATESERVER_AppNodeExpressionFileClass:
                    return "CREATESERVER";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// The key index is rebuilt in three cases: it is empty while items exist; or
        /// dalp_bSortChanged is not True; or it is True but the index size differs from GetCount().
        /// Otherwise the existing index is reused.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // simple search by PK
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppNodeExpressionFileClassEnum.eSUID_AppNodeExpressionFileClass);
            else
                if ((SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState)GetProperties(DataLayerPropertiesEnum.dalp_bSortChanged) != SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True)
                SortQuickSort(null, AppNodeExpressionFileClassEnum.eSUID_AppNodeExpressionFileClass);
            else
                if (IndexPk.StringIndexPK.Count != GetCount())
                    {
                        SortQuickSort(null, AppNodeExpressionFileClassEnum.eSUID_AppNodeExpressionFileClass);                    
                    }
            // Each of the three access modes searches the sorted index with a different TriState
            // flag: True for PKorWILD, False for PKorPAR, UseDefault for PKandWILD.
            if (lAccess == DataLayerAccessEnum.dlac_PKorWILD)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True);
            else
                if (lAccess == DataLayerAccessEnum.dlac_PKorPAR)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.False);
            else
                    if (lAccess == DataLayerAccessEnum.dlac_PKandWILD)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.UseDefault);
            // Any other access mode gets 0, the same result as not found; the indexer's default
            // dlac_PrimaryKey is the same value as dlac_PKorPAR.
            return 0;
        }
        /// <summary>
        /// Removes the optional columns from the four column-name arrays. Except also drops
        /// duplicate names, and a second run changes nothing. A failure, for example a null array,
        /// is logged as a warning and not rethrown, and any arrays already reassigned stay trimmed.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                AppNodeExpressionFileItemBase.ColumnNames = AppNodeExpressionFileItemBase.ColumnNames.Except(AppNodeExpressionFileItemBase.OptionalColumnNames).ToArray();
                AppNodeExpressionFileItemBase.ReadColumnNames = AppNodeExpressionFileItemBase.ReadColumnNames.Except(AppNodeExpressionFileItemBase.OptionalColumnNames).ToArray();
AppNodeExpressionFileItemBase.UpdateColumnNames = AppNodeExpressionFileItemBase.UpdateColumnNames.Except(AppNodeExpressionFileItemBase.OptionalColumnNames).ToArray(); 
AppNodeExpressionFileItemBase.InsertColumnNames = AppNodeExpressionFileItemBase.InsertColumnNames.Except(AppNodeExpressionFileItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }
        /// <summary>
        /// Reads every row by passing an empty clause to ReadInternal with the given read option.
        /// recordCount is not passed on.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.dlrVirtualDefault)
        {
            return ReadInternal("", readOption);
        }
        /// <summary>
        /// Passes the count option straight to GetCount.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.ecVirtualShortDefault)
        {
            return GetCount(countOption);
        }
        /// <summary>
        /// Does a linear, case-sensitive search from position 1 and returns the first match, or 0
        /// when no item has that name. For example, a match at positions 3 and 5 returns 3. An
        /// empty list, whose end the start index 1 is past, is not searched.
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
            int lIndex = 0;
            lIndex = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            if (lIndex < 0)
                lIndex = 0;
            return lIndex;
        }
        /// <summary>
        /// The explicit interface member passes disposal to the Dispose method of the class.
        /// </summary>
        void IDisposable.Dispose() => Dispose();
    }
}
