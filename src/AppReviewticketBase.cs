/*
 * Maps one review-ticket table onto typed items and back. Field numbers from the two enums drive
 * column names, value reads and the key sort, so enum order must match the column list and the
 * parameter lists. Insert and update commands are built in two steps: first the parameter set is
 * declared, then ApplyValuesToCommand fills it from an item and stamps the current user, date and
 * server. Key lookups rebuild a sorted SUID index on demand and then binary-search it. Column-name
 * arrays are static on the item class, so trimming optional columns affects every instance.
 */
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

                                                                                namespace SELRIREN.CRETA.Database.XDAL.DAL
                            {
                [TableName("APP_REVIEWTICKET", 4)]
    public class AppReviewticketBase<tt> : DALBase<tt>, IDisposable
        where tt : AppReviewticketItemBase, new()
    {
        /// <summary>
        /// Members run from 0 (SUID) to 17 (CreateServer), which is 18 fields, in the same order as
        /// cmsColumnList; eNotDefined (-1) lies outside that range.
        /// </summary>
        public enum AppReviewticketReadClassEnum
        {
            eNotDefined = -1,
            eSUID_AppReviewticketClass = 0,
            eCalibrationSUID_AppReviewticketClass,
		    eProjectSUID_AppReviewticketClass,
		    ePolicySUID_AppReviewticketClass,
		    eReviewerSUID_AppReviewticketClass,
		    eReviewDate_AppReviewticketClass,
		    eReviewedBySUID_AppReviewticketClass,
		    eTicketComment_AppReviewticketClass,
		    eStatus_AppReviewticketClass,
		    eISDELETED_AppReviewticketClass,
		    eFlags_AppReviewticketClass,
		    eDataTag_AppReviewticketClass,
		    eUSERCODE_AppReviewticketClass,
		    eUSERDATE_AppReviewticketClass,
		    eUserServer_AppReviewticketClass,
		    eCREATECODE_AppReviewticketClass,
		    eCREATEDATE_AppReviewticketClass,
		    eCreateServer_AppReviewticketClass,
		}
        
        /// <summary>
        /// Has the same members and values as AppReviewticketReadClassEnum. GetValue,
        /// GetDbColumnName and SortQuickSort cast field numbers to this enum, so inserting or
        /// reordering a member shifts every later index.
        /// </summary>
        public enum AppReviewticketClassEnum
        {
            eNotDefined = -1,
            eSUID_AppReviewticketClass = 0,
            eCalibrationSUID_AppReviewticketClass,
		    eProjectSUID_AppReviewticketClass,
		    ePolicySUID_AppReviewticketClass,
		    eReviewerSUID_AppReviewticketClass,
		    eReviewDate_AppReviewticketClass,
		    eReviewedBySUID_AppReviewticketClass,
		    eTicketComment_AppReviewticketClass,
		    eStatus_AppReviewticketClass,
		    eISDELETED_AppReviewticketClass,
		    eFlags_AppReviewticketClass,
		    eDataTag_AppReviewticketClass,
		    eUSERCODE_AppReviewticketClass,
		    eUSERDATE_AppReviewticketClass,
		    eUserServer_AppReviewticketClass,
		    eCREATECODE_AppReviewticketClass,
		    eCREATEDATE_AppReviewticketClass,
		    eCreateServer_AppReviewticketClass,
		}

        /// <summary>
        /// Returns the live static array on the item class, so after UpdateColumns runs, callers
        /// see the trimmed list.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get
            {
                return AppReviewticketItemBase.ColumnNames;
            }
        }

        private AppReviewticketClassEnum lastFilterField;

        #region Upgrade to new db version


        /// <summary>
        /// Removes every optional column name from the four static name arrays shared by all
        /// instances. Except also drops duplicate names within an array and keeps first-seen order.
        /// If an exception occurs partway, the arrays already reassigned stay trimmed, and the
        /// error is only logged as a warning.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                AppReviewticketItemBase.ColumnNames = AppReviewticketItemBase.ColumnNames.Except(AppReviewticketItemBase.OptionalColumnNames).ToArray();
                AppReviewticketItemBase.ReadColumnNames = AppReviewticketItemBase.ReadColumnNames.Except(AppReviewticketItemBase.OptionalColumnNames).ToArray();
                AppReviewticketItemBase.UpdateColumnNames = AppReviewticketItemBase.UpdateColumnNames.Except(AppReviewticketItemBase.OptionalColumnNames).ToArray();
                AppReviewticketItemBase.InsertColumnNames = AppReviewticketItemBase.InsertColumnNames.Except(AppReviewticketItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e)
            {
                DALBaseItemAccessors<tt>.Log.Warn(e);
            }
        }
        #endregion

        #region Properties and Indexer-Access


        /// <summary>
        /// Adds the table key with false only when it is absent, so a true value already set for
        /// this table in the shared dictionary is not overwritten.
        /// </summary>
        public AppReviewticketBase()
        {
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_REVIEWTICKET")) MDataAccesLayer.IgnoreOptionalColumns["APP_REVIEWTICKET"] = false;
        }

        public const long FILE_VERSION = 636458202513334463;
		/// <summary>
		/// Uses the alias t and lists 18 columns in enum order; both counts below must equal the
		/// number of entries here.
		/// </summary>
		private const string cmsColumnList = "t.SUID,t.CalibrationSUID,t.ProjectSUID,t.PolicySUID,t.ReviewerSUID,t.ReviewDate,t.ReviewedBySUID,t.TicketComment,t.Status,t.ISDELETED,t.Flags,t.DataTag,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        private const int cmlColumnDBTableCount = 18;
        private const int cmlColumnDBReadCount = 18;


        /// <summary>
        /// Answers the column list, both counts and the table name from this class; every other
        /// property falls through to the base implementation.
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
                case DataLayerPropertiesEnum.eTableName:
                    return "";
		    }
            return GetPropertiesBase(index);
        }

        /// <summary>
        /// Casts the integer without a range check; a value outside 0 to 17 reaches the enum
        /// overload unchanged.
        /// </summary>
        public Object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eDefaultGetValue, string additionalClause = "", Object defaultValue = null)
        {
            return GetValue((AppReviewticketClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// The read and clone options go to the database read with the field number. The modified
        /// and unmodified options ignore fieldIndex and pass only defaultValue on. Any other option
        /// returns null.
        /// </summary>
        public Object GetValue(AppReviewticketClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eDefaultGetValue, string additionalClause = "", Object defaultValue = null)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eQuickGetValue:
                case DataLayerGetValueEnum.eCloneGetValueNoFile:
                case DataLayerGetValueEnum.eCloneGetValue:
                case DataLayerGetValueEnum.eCloneGetValueNewFile:
                case DataLayerGetValueEnum.eCloneLastGetValueNoFile:
                case DataLayerGetValueEnum.eDefaultGetValue:
                case DataLayerGetValueEnum.eFullCloneGetValueNoFile:
                case DataLayerGetValueEnum.eCloneLastGetValueLastFile:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eModGetValue:
                case DataLayerGetValueEnum.eUnModGetValue:
                    return GetValueClassMod(defaultValue);
            }
            return null;
        }


        /// <summary>
        /// Exposes GetItem through an indexer; the access mode defaults to eDefaultAccess.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eDefaultAccess]
        {
            get
            {
                return GetItem(vIndex, lAccess);
            }
        }
        /// <summary>
        /// Sorts only when resultArray is null, and in that case sorts into mv by reference. A
        /// non-null argument returns 0 and sorts nothing, which is why the key lookup passes null.
        /// </summary>
        public int SortQuickSort(object resultArray, AppReviewticketClassEnum fieldIndex)
        {
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);
            else
               return 0;
        }
    
        /// <summary>
        /// Only the SUID field has a sort; any other field returns 0 and leaves resultArray
        /// untouched.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppReviewticketClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                    case AppReviewticketClassEnum.eSUID_AppReviewticketClass: return SortQuickSortSUID(ref resultArray);
                
            }
            return 0;
        }
        
        
        /// <summary>
        /// Rebuilds the shared key index from scratch. The loop starts at position 1, so cItems[0]
        /// is never indexed: with 4 items, 3 entries are added. Each entry pairs the SUID string
        /// with its item position. After sorting, a non-null resultArray is replaced by the list of
        /// positions in SUID order, and the count is returned either way.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            IndexPk.StringIndexPK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;
        }

        #endregion
		#region CommandParameters

        /// <summary>
        /// Declares 18 parameters, one per enum field and in enum order. The three date fields
        /// travel as doubles, and Status, ISDELETED and Flags travel as Int32.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CalibrationSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_PolicySUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ReviewerSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ReviewDate", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_ReviewedBySUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_TicketComment", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Status", DbType.Int32);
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
        /// Declares 15 parameters and leaves out the CREATE code, date and server, so an update
        /// sends no creation stamp. SUID is added last instead of first.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_CalibrationSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_PolicySUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ReviewerSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ReviewDate", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_ReviewedBySUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_TicketComment", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Status", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);

        }

        /// <summary>
        /// Serves both insert and update commands and sets all 18 names, including the creation
        /// ones that the update set does not declare. ReviewDate is sent as an OLE Automation date,
        /// so 1899-12-30 at midnight becomes 0.0 and noon the next day becomes 1.5.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
        	MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
			MDataAccesLayer.SetParameterValue(command, "P_CalibrationSUID", entity.CalibrationSUID);
			MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID", entity.ProjectSUID);
			MDataAccesLayer.SetParameterValue(command, "P_PolicySUID", entity.PolicySUID);
			MDataAccesLayer.SetParameterValue(command, "P_ReviewerSUID", entity.ReviewerSUID);
			MDataAccesLayer.SetParameterValue(command, "P_ReviewDate", entity.ReviewDate.ToOADate());
			MDataAccesLayer.SetParameterValue(command, "P_ReviewedBySUID", entity.ReviewedBySUID);
			MDataAccesLayer.SetParameterValue(command, "P_TicketComment", entity.TicketComment);
			MDataAccesLayer.SetParameterValue(command, "P_Status", entity.Status);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
			MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
			// User code, date and server come from the data-access layer, not from the item, so
			// values already on the item for these fields are not sent.
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// Also writes the stamped date back into item.USERDATE, so the in-memory item matches
			// the row after the command runs.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
			// Creation stamps are fetched by separate calls from the USER stamps above, so the two
			// dates can differ slightly.
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));

		}

		/// <summary>
		/// Registers this collection as the item's parent before adding it, so the item is linked
		/// when it enters the results.
		/// </summary>
		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}
        #endregion

        /// <summary>
        /// Translates a field number into a bare column name without the t. alias. The
        /// TicketComment field maps to Comment rather than TicketComment, and any number outside
        /// the enum yields the literal "1".
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppReviewticketClassEnum)fieldIndex)
            {
                case AppReviewticketClassEnum.eSUID_AppReviewticketClass: return "SUID";
                case AppReviewticketClassEnum.eCalibrationSUID_AppReviewticketClass: return "CalibrationSUID";
                case AppReviewticketClassEnum.eProjectSUID_AppReviewticketClass: return "ProjectSUID";
                case AppReviewticketClassEnum.ePolicySUID_AppReviewticketClass: return "PolicySUID";
                case AppReviewticketClassEnum.eReviewerSUID_AppReviewticketClass: return "ReviewerSUID";
                case AppReviewticketClassEnum.eReviewDate_AppReviewticketClass: return "ReviewDate";
                case AppReviewticketClassEnum.eReviewedBySUID_AppReviewticketClass: return "ReviewedBySUID";
                case AppReviewticketClassEnum.eTicketComment_AppReviewticketClass: return "Comment";
                case AppReviewticketClassEnum.eStatus_AppReviewticketClass: return "Status";
                case AppReviewticketClassEnum.eISDELETED_AppReviewticketClass: return "ISDELETED";
                case AppReviewticketClassEnum.eFlags_AppReviewticketClass: return "Flags";
                case AppReviewticketClassEnum.eDataTag_AppReviewticketClass: return "DataTag";
                case AppReviewticketClassEnum.eUSERCODE_AppReviewticketClass: return "USERCODE";
                case AppReviewticketClassEnum.eUSERDATE_AppReviewticketClass: return "USERDATE";
                case AppReviewticketClassEnum.eUserServer_AppReviewticketClass: return "UserServer";
                case AppReviewticketClassEnum.eCREATECODE_AppReviewticketClass: return "CREATECODE";
                case AppReviewticketClassEnum.eCREATEDATE_AppReviewticketClass: return "CREATEDATE";
                case AppReviewticketClassEnum.eCreateServer_AppReviewticketClass: return "CREATESERVER";
            }
            return "1";
        }
        /// <summary>
        /// Rebuilds the SUID index first in three cases: it is empty while items exist, the
        /// eVisualized property is not True, or the index size differs from GetCount(). Because the
        /// loop in SortQuickSortSUID skips position 0, the last check compares GetCount() with
        /// Count - 1.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            if((IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)) 
                SortQuickSort(null, AppReviewticketClassEnum.eSUID_AppReviewticketClass);
            else
            if(!((TriState)GetProperties(DataLayerPropertiesEnum.eVisualized) == TriState.True)) 
                SortQuickSort(null, AppReviewticketClassEnum.eSUID_AppReviewticketClass);
            else
            if(!(IndexPk.StringIndexPK.Count == GetCount()))
            {
                 SortQuickSort(null, AppReviewticketClassEnum.eSUID_AppReviewticketClass);
            }
            // The access mode selects the TriState passed to the sorted-string search: True for a
            // value lookup, False for a visualization lookup, UseDefault for a first-match lookup.
            // Any other mode returns 0 without searching.
            if(lAccess == DataLayerAccessEnum.eGetValueFromPk)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString() ,TriState.True);
            else
            if(lAccess == DataLayerAccessEnum.eGetVisualizationValueFromPk)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString() ,TriState.False);
            else
            if(lAccess == DataLayerAccessEnum.eGetFirstValueFromPk)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString() ,TriState.UseDefault);
            else
                return 0;
        }
        #region Internal

        /// <summary>
        /// recordCount is accepted but not used; the read always runs with an empty clause and the
        /// given read option.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eSelectShallowRead)
        {
            return ReadInternal(String.Empty,readOption);
        }

        /// <summary>
        /// Forwards the count option unchanged, defaulting to the versions count.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountSelectVersions)
        {
            return GetCount(countOption);
        }

        #endregion
		
        /// <summary>
        /// The explicit interface implementation forwards to the class's own Dispose, so disposing
        /// through IDisposable and calling Dispose directly run the same cleanup.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }   
    }
}
