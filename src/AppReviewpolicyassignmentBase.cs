/*
 * Gives a generic data layer for review policy assignment rows, with one item type per row and
 * eighteen columns held in a fixed order. Reading goes through the base class and its column list,
 * and each read row is handed to AddEntityToInternalStorage, which links it to this layer and
 * stores it. Writing is split in two steps: the Add…Command methods declare the parameters, then
 * ApplyValuesToCommand fills them from an entity and stamps the audit user, server and time. Key
 * lookups run on a SUID index kept in IndexPk.StringIndexPK, which
 * ExistsArrayIndexedField_PKAccess rebuilds through SortQuickSort whenever it is missing, unsorted
 * or out of step with the item count. The column name arrays of the item class are static, so any
 * change to them affects every instance.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using VisualBasic = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using log4net;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Tracing;
using System.Linq;
using SELRIREN.CRETA.Database.DbEntity;
using System.Linq.Expressions;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [DAL.Base.TableName("APP_REVIEWPOLICYASSIGNMENT", 4)]
    public class AppReviewpolicyassignmentBase<tt> : DALBase<tt>, IDisposable where tt : AppReviewpolicyassignmentItemBase, new()
    {
        public const long FILE_VERSION = 636458202512244463L;

        /// <summary>
        /// Each value is a column position that matches the order of cmsColumnList and of the item
        /// class arrays. Casting an int to this type is how GetValue and GetDbColumnName pick a
        /// column, so inserting or renumbering a member shifts every mapping after it.
        /// </summary>
        public enum AppReviewpolicyassignmentClassEnum	// Full: 0-17    Readable: 0-17
		{
			eNotDefined = -1,
			eSUID_AppReviewpolicyassignmentClass = 0,
			ePolicySUID_AppReviewpolicyassignmentClass = 1,
			eVariantSUID_AppReviewpolicyassignmentClass = 2,
			eProjectSUID_AppReviewpolicyassignmentClass = 3,
			eReviewerSUID_AppReviewpolicyassignmentClass = 4,
			eRevisionSUID_AppReviewpolicyassignmentClass = 5,
			eActiveFrom_AppReviewpolicyassignmentClass = 6,
			eActiveTo_AppReviewpolicyassignmentClass = 7,
			eDeactivated_AppReviewpolicyassignmentClass = 8,
			eISDELETED_AppReviewpolicyassignmentClass = 9,
			eFlags_AppReviewpolicyassignmentClass = 10,
			eDataTag_AppReviewpolicyassignmentClass = 11,
			eUSERCODE_AppReviewpolicyassignmentClass = 12,
			eUSERDATE_AppReviewpolicyassignmentClass = 13,
			eUserServer_AppReviewpolicyassignmentClass = 14,
			eCREATECODE_AppReviewpolicyassignmentClass = 15,
			eCREATEDATE_AppReviewpolicyassignmentClass = 16,
			eCreateServer_AppReviewpolicyassignmentClass = 17
		}

        /// <summary>
        /// Holds the same 18 positions as the full enum, because every table column is also read.
        /// </summary>
        public enum AppReviewpolicyassignmentReadClassEnum	// Full: 0-17    Readable: 0-17
		{
			eNotDefined = -1,
			eSUID_AppReviewpolicyassignmentClass = 0,
			ePolicySUID_AppReviewpolicyassignmentClass = 1,
			eVariantSUID_AppReviewpolicyassignmentClass = 2,
			eProjectSUID_AppReviewpolicyassignmentClass = 3,
			eReviewerSUID_AppReviewpolicyassignmentClass = 4,
			eRevisionSUID_AppReviewpolicyassignmentClass = 5,
			eActiveFrom_AppReviewpolicyassignmentClass = 6,
			eActiveTo_AppReviewpolicyassignmentClass = 7,
			eDeactivated_AppReviewpolicyassignmentClass = 8,
			eISDELETED_AppReviewpolicyassignmentClass = 9,
			eFlags_AppReviewpolicyassignmentClass = 10,
			eDataTag_AppReviewpolicyassignmentClass = 11,
			eUSERCODE_AppReviewpolicyassignmentClass = 12,
			eUSERDATE_AppReviewpolicyassignmentClass = 13,
			eUserServer_AppReviewpolicyassignmentClass = 14,
			eCREATECODE_AppReviewpolicyassignmentClass = 15,
			eCREATEDATE_AppReviewpolicyassignmentClass = 16,
			eCreateServer_AppReviewpolicyassignmentClass = 17
		}


		/// <summary>
		/// The "t." alias prefixes every column, so any select using this list must alias the table
		/// as t. The order here must match the enums, the insert parameters and both column counts.
		/// </summary>
		private const string cmsColumnList = "t.SUID,t.PolicySUID,t.VariantSUID,t.ProjectSUID,t.ReviewerSUID,t.RevisionSUID,t.ActiveFrom,t.ActiveTo,t.Deactivated,t.ISDELETED,t.Flags,t.DataTag,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";

            private const int cmlColumnDBTableCount = 18;

            private const int cmlColumnDBReadCount = 18;

		/// <summary>
		/// Returns the static array of the item class, so it shows the list after UpdateColumns has
		/// removed the optional names.
		/// </summary>
		internal static string[] ColumnsOfItemClass
		{
			get {
                return AppReviewpolicyassignmentItemBase.ColumnNames;
            }
		}

		/// <summary>
		/// Starts at 0, which is the SUID member of the full enum.
		/// </summary>
		private AppReviewpolicyassignmentClassEnum lastFilterField = 0;	//Result of last FilterFieldstype 

		public AppReviewpolicyassignmentBase()
		{
			// Sets the entry to false only when the table has no entry yet, so a value already set
			// by other code or an earlier instance is kept.
			if (! MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_REVIEWPOLICYASSIGNMENT")) MDataAccesLayer.IgnoreOptionalColumns["APP_REVIEWPOLICYASSIGNMENT"] = false;
		}

		public object GetProperties(DataLayerPropertiesEnum index)
		{
			// The filter property is always an empty string for this table. Any property not
			// handled here falls through to GetPropertiesBase.
			switch (index)
			{
                case DataLayerPropertiesEnum.GeneratorSelectColumns:
					return cmsColumnList;
				case DataLayerPropertiesEnum.ColumnCount:
					return cmlColumnDBTableCount;
				case DataLayerPropertiesEnum.ColumnDBReadCount:
					return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.Filter:
					return "";
                default:
					return GetPropertiesBase(index);
			}
		}

		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.Original, string additionalClause = "", object defaultValue = null)
		{
			// The cast has no range check, so an int outside 0–17 reaches the enum overload
			// unchanged.
			return GetValue((AppReviewpolicyassignmentClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		}

        public object GetValue(AppReviewpolicyassignmentClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.Original, string additionalClause = "", object defaultValue = null)
        {
            // Eight read options go to GetValueFromDataBase with the column index as an int.
            // Modified and Expression go to GetValueClassMod, which gets only defaultValue, so the
            // field and clause are ignored there. Any other option returns null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.Copy:
                case DataLayerGetValueEnum.Original:
                case DataLayerGetValueEnum.Current:
                case DataLayerGetValueEnum.Default:
                case DataLayerGetValueEnum.DefaultRelation:
                case DataLayerGetValueEnum.DbRead:
                case DataLayerGetValueEnum.DbReadOriginal:
				case DataLayerGetValueEnum.FromDb:
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.Modified:
                case DataLayerGetValueEnum.Expression:
                    return GetValueClassMod(defaultValue);
				default:
					return null;
			}
		}

        /// <summary>
        /// With no access mode given, the key lookup uses FirstKey.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.FirstKey]
        {
            get {
                return GetItem(vIndex, lAccess);
            }
        }

		public int SortQuickSort(object resultArray, AppReviewpolicyassignmentClassEnum fieldIndex)
		{
			// Work is done only when resultArray is null. In that case the instance field mv is
			// passed by reference and can be replaced by the sorted index list. Any non-null
			// argument returns 0 with nothing sorted.
			if (resultArray == null) {
				return this.SortQuickSort(ref this.mv, fieldIndex);
            }
			else {
				return 0;
            }
		}

		public int SortQuickSort(ref List<int> resultArray, AppReviewpolicyassignmentClassEnum fieldIndex)
		{
			// SUID is the only field that can be sorted. Every other field returns 0 and leaves
			// resultArray as it is.
			switch (fieldIndex) {
				case AppReviewpolicyassignmentClassEnum.eSUID_AppReviewpolicyassignmentClass: return this.SortQuickSortSUID(ref resultArray);
			}
			return 0;
		}

        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
			// The index is rebuilt from scratch each time, so it always reflects the current
			// items. Any older pairs from an earlier sort are dropped.
			IndexPk.StringIndexPK.Clear();
			// Slot 0 is never indexed. Three real items stored in slots 1 to 3 give a cItems count
			// of 4, and the index gets 3 pairs.
			for (int ix = 1; ix < this.cItems.Count; ix++) {		// Note: Start at 1, to keep null in front
				IndexPk.StringIndexPK.Add(new ItemTypeString(this.cItems[ix].SUID, ix));
			}
			IndexPk.StringIndexPK.Sort(this.ComparerForSort);
			// When the caller passes a list, it is replaced by a new list made from the sorted
			// pairs and its length is returned. When no list is passed, only the pair count is
			// returned.
			if (resultArray != null) {
				resultArray = IndexPk.StringIndexPK.ConvertAll<int>(this.GetIndexForSort);
				return resultArray.Count;
			}
			else {
				return IndexPk.StringIndexPK.Count;
			}

        }


		/// <summary>
		/// Declares all 18 columns in table order. SUID columns and DataTag are strings, the three
		/// dates are doubles, Deactivated is a boolean, and ISDELETED and Flags are Int32.
		/// ApplyValuesToCommand fills these by name.
		/// </summary>
		public override void AddParametersToInsertCommand(DbCommand command)
		{
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_PolicySUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_VariantSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ReviewerSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_RevisionSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ActiveFrom", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_ActiveTo", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_Deactivated", DbType.Boolean);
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
		/// Leaves out the three CREATE parameters, so an update keeps the creation audit of the
		/// row. P_SUID comes last, after all the value parameters, unlike the insert list where it
		/// comes first.
		/// </summary>
		public override void AddParametersToUpdateCommand(DbCommand command)
		{
			MDataAccesLayer.AddParameterToStatement(command, "P_PolicySUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_VariantSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ReviewerSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_RevisionSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ActiveFrom", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_ActiveTo", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_Deactivated", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
		}

        /// <summary>
        /// Used for both insert and update commands. It sets values for all 18 names, including the
        /// CREATE ones that the update list does not declare.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
			MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
			MDataAccesLayer.SetParameterValue(command, "P_PolicySUID", entity.PolicySUID);
			MDataAccesLayer.SetParameterValue(command, "P_VariantSUID", entity.VariantSUID);
			MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID", entity.ProjectSUID);
			MDataAccesLayer.SetParameterValue(command, "P_ReviewerSUID", entity.ReviewerSUID);
			MDataAccesLayer.SetParameterValue(command, "P_RevisionSUID", entity.RevisionSUID);
			// ActiveFrom and ActiveTo are sent as OLE Automation doubles. The whole part counts
			// days and the fraction is the time of day, which matches the Double parameter type.
			MDataAccesLayer.SetParameterValue(command, "P_ActiveFrom", entity.ActiveFrom.ToOADate());
			MDataAccesLayer.SetParameterValue(command, "P_ActiveTo", entity.ActiveTo.ToOADate());
			MDataAccesLayer.SetParameterValue(command, "P_Deactivated", entity.Deactivated);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
			MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
			// The audit code, server and times come from the data layer and not from the entity.
			// Any values the caller put in those entity fields are never sent.
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// The assignment writes the stamp back into the entity, so after the command the item
			// holds the same USERDATE it sent. CREATEDATE gets its own call and is not written
			// back.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
        }


		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// The parent link is set before the item is stored, so the item already knows its
			// owning layer when AddItemToResult sees it.
			dataEntity.RegisterParent(this);
			this.AddItemToResult(dataEntity);
		}

        protected override string GetDbColumnName(int fieldIndex)
        {
            // Maps a column position to its database name. ActiveTo is listed last but still maps
            // position 7. Any value outside 0–17, eNotDefined included, returns the literal "1".
            switch ((AppReviewpolicyassignmentClassEnum)fieldIndex)
            {
                case AppReviewpolicyassignmentClassEnum.eSUID_AppReviewpolicyassignmentClass:
                    return "SUID";
                case AppReviewpolicyassignmentClassEnum.ePolicySUID_AppReviewpolicyassignmentClass:
                    return "PolicySUID";
                case AppReviewpolicyassignmentClassEnum.eVariantSUID_AppReviewpolicyassignmentClass:
                    return "VariantSUID";
                case AppReviewpolicyassignmentClassEnum.eProjectSUID_AppReviewpolicyassignmentClass:
                    return "ProjectSUID";
                case AppReviewpolicyassignmentClassEnum.eReviewerSUID_AppReviewpolicyassignmentClass:
                    return "ReviewerSUID";
                case AppReviewpolicyassignmentClassEnum.eRevisionSUID_AppReviewpolicyassignmentClass:
                    return "RevisionSUID";
                case AppReviewpolicyassignmentClassEnum.eActiveFrom_AppReviewpolicyassignmentClass:
                    return "ActiveFrom";
                case AppReviewpolicyassignmentClassEnum.eDeactivated_AppReviewpolicyassignmentClass:
                    return "Deactivated";
                case AppReviewpolicyassignmentClassEnum.eISDELETED_AppReviewpolicyassignmentClass:
                    return "ISDELETED";
                case AppReviewpolicyassignmentClassEnum.eFlags_AppReviewpolicyassignmentClass:
                    return "Flags";
                case AppReviewpolicyassignmentClassEnum.eDataTag_AppReviewpolicyassignmentClass:
                    return "DataTag";
                case AppReviewpolicyassignmentClassEnum.eUSERCODE_AppReviewpolicyassignmentClass:
                    return "USERCODE";
                case AppReviewpolicyassignmentClassEnum.eUSERDATE_AppReviewpolicyassignmentClass:
                    return "USERDATE";
                case AppReviewpolicyassignmentClassEnum.eUserServer_AppReviewpolicyassignmentClass:
                    return "UserServer";
                case AppReviewpolicyassignmentClassEnum.eCREATECODE_AppReviewpolicyassignmentClass:
                    return "CREATECODE";
                case AppReviewpolicyassignmentClassEnum.eCREATEDATE_AppReviewpolicyassignmentClass:
                    return "CREATEDATE";
                case AppReviewpolicyassignmentClassEnum.eCreateServer_AppReviewpolicyassignmentClass:
                    return "CREATESERVER";
                case AppReviewpolicyassignmentClassEnum.eActiveTo_AppReviewpolicyassignmentClass:
                    return "ActiveTo";
                default: return "1";
            }
        }

        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The index is rebuilt in three cases. The first is when it is empty while items
            // exist. The second is when the SUID sort state is not True. The third is when its
            // pair count differs from GetCount(), for example after an item was added.
            if (IndexPk.StringIndexPK.Count == 0 && this.cItems.Count > 0) {
                SortQuickSort(null, AppReviewpolicyassignmentClassEnum.eSUID_AppReviewpolicyassignmentClass);
            }
            else if ((VisualBasic.TriState)this.GetProperties(DataLayerPropertiesEnum.SortedState_SUID_SortAll) != VisualBasic.TriState.True) {
                SortQuickSort(null, AppReviewpolicyassignmentClassEnum.eSUID_AppReviewpolicyassignmentClass);
            }
            else if (this.IndexPk.StringIndexPK.Count != this.GetCount()) {     // Item added ?
                SortQuickSort(null, AppReviewpolicyassignmentClassEnum.eSUID_AppReviewpolicyassignmentClass);
            }

            // The key is compared as a string, so a null index throws NullReferenceException from
            // ToString. Search, SearchFirst and SearchLast pass TriState True, False and
            // UseDefault to the search. Any other access mode returns 0 without searching.
            if (lAccess == DataLayerAccessEnum.Search) { return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.True); }
            else if (lAccess == DataLayerAccessEnum.SearchFirst) { return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.False); }
            else if (lAccess == DataLayerAccessEnum.SearchLast) { return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.UseDefault); }

            return 0;
        }


		/// <summary>
		/// Removes the optional names from all four static column arrays of the item class. The
		/// change is shared by every instance and is not undone.
		/// </summary>
		private static void UpdateColumns()
        {
            try
            {
                // Each line is assigned on its own. If a later line throws, the arrays changed
                // before it keep their new value, and the exception is only logged as a warning.
                AppReviewpolicyassignmentItemBase.ColumnNames = AppReviewpolicyassignmentItemBase.ColumnNames.Except(AppReviewpolicyassignmentItemBase.OptionalColumnNames).ToArray();
                AppReviewpolicyassignmentItemBase.ReadColumnNames = AppReviewpolicyassignmentItemBase.ReadColumnNames.Except(AppReviewpolicyassignmentItemBase.OptionalColumnNames).ToArray();
                AppReviewpolicyassignmentItemBase.UpdateColumnNames = AppReviewpolicyassignmentItemBase.UpdateColumnNames.Except(AppReviewpolicyassignmentItemBase.OptionalColumnNames).ToArray();
                AppReviewpolicyassignmentItemBase.InsertColumnNames = AppReviewpolicyassignmentItemBase.InsertColumnNames.Except(AppReviewpolicyassignmentItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception exp)
            {
                DALBaseItemAccessors<tt>.Log.Warn(exp);
            }
        }

        /// <summary>
        /// Reads with an empty clause string and the given read option. The return value is
        /// whatever base.ReadInternal returns.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = default(DataLayerReadEnum))
        {
            return base.ReadInternal(string.Empty, readOption);
        }

        /// <summary>
        /// Counts through the base class and defaults to the All option.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.All)
        {
            return base.GetCount(countOption);
        }

        /// <summary>
        /// Forwards the explicit interface call to the class's own Dispose method.
        /// </summary>
        void IDisposable.Dispose() => Dispose();
    }
}
