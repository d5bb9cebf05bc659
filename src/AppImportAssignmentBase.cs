/*
 * Reads and writes rows of APP_IMPORTASSIGNMENT through the inherited DALBase machinery. Each of
 * the fourteen fields has an ordinal in AppImportassignmentClassEnum, and the same order is used
 * by the column list, GetDbColumnName and the command parameters. Writes need two steps in order:
 * AddParametersToInsertCommand or AddParametersToUpdateCommand creates the named parameters, then
 * ApplyValuesToCommand fills them by name from an entity. Primary-key lookups go through a SUID
 * index in the inherited IndexPk.StringIndexPK, which ExistsArrayIndexedField_PKAccess rebuilds
 * from cItems whenever it looks stale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;

using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using MDAL = SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer;
using VisualBasic = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	[TableName("APP_IMPORTASSIGNMENT", 4)]
	public class AppImportAssignmentBase<tt> : DALBase<tt>, IDisposable where tt : AppImportAssignmentItemBase, new()
	{

		#region Enums
		/// <summary>
		/// Ordinals 0 to 13 follow the order of cmsColumnList; eNotDefined (-1) has no column and
		/// falls to the default branch of GetDbColumnName.
		/// </summary>
		public enum AppImportassignmentClassEnum
		{
			eNotDefined = -1
			, eSUID_AppImportassignmentClass = 0
			, eImportCalibrationSUID_AppImportassignmentClass = 1
			, eAssignedToSUID_AppImportassignmentClass = 2
			, eAssignedSoftwareSUID_AppImportassignmentClass = 3
			, eProjectSUID_AppImportassignmentClass = 4
			, eCreatedCalibrationSUID_AppImportassignmentClass = 5
			, eValuesValidated_AppImportassignmentClass = 6
			, eAbandoned_AppImportassignmentClass = 7
			, eFlags_AppImportassignmentClass = 8
			, eExecutionSUID_AppImportassignmentClass = 9
			, eExecutionSoftwareSUID_AppImportassignmentClass = 10
			, eExecutionStatus_AppImportassignmentClass = 11
			, eExecutionMessage_AppImportassignmentClass = 12
			, eUSERDATE_AppImportassignmentClass = 13
		}

		/// <summary>
		/// Holds the same names and values as AppImportassignmentClassEnum, so the read layout
		/// matches the table layout, which is why both counts below are 14.
		/// </summary>
		public enum AppImportassignmentReadClassEnum
		{
			eNotDefined = -1
			, eSUID_AppImportassignmentClass = 0
			, eImportCalibrationSUID_AppImportassignmentClass = 1
			, eAssignedToSUID_AppImportassignmentClass = 2
			, eAssignedSoftwareSUID_AppImportassignmentClass = 3
			, eProjectSUID_AppImportassignmentClass = 4
			, eCreatedCalibrationSUID_AppImportassignmentClass = 5
			, eValuesValidated_AppImportassignmentClass = 6
			, eAbandoned_AppImportassignmentClass = 7
			, eFlags_AppImportassignmentClass = 8
			, eExecutionSUID_AppImportassignmentClass = 9
			, eExecutionSoftwareSUID_AppImportassignmentClass = 10
			, eExecutionStatus_AppImportassignmentClass = 11
			, eExecutionMessage_AppImportassignmentClass = 12
			, eUSERDATE_AppImportassignmentClass = 13
		}
		#endregion

		#region Constants
		/// <summary>
		/// Columns are qualified with the alias t, and their order matches the enum ordinals, so
		/// position 6 is ValuesValidated.
		/// </summary>
		const string cmsColumnList = "t.SUID,t.ImportCalibrationSUID,t.AssignedToSUID,t.AssignedSoftwareSUID,t.ProjectSUID,t.CreatedCalibrationSUID,t.ValuesValidated,t.Abandoned,t.Flags,t.ExecutionSUID,t.ExecutionSoftwareSUID,t.ExecutionStatus,t.ExecutionMessage,t.USERDATE";
		/// <summary>
		/// Equals the fourteen enum members from 0 to 13, not counting eNotDefined.
		/// </summary>
		const int cmlColumnDBTableCount = 14;
		const int cmlColumnDBReadCount = 14;
		#endregion

		#region Columns
		/// <summary>
		/// Returns the item class's shared static array, so any column that UpdateColumns removes
		/// is also missing here.
		/// </summary>
		internal static string[] ColumnsOfItemClass
		{
			get
			{
				return AppImportAssignmentItemBase.ColumnNames;
			}
		}
		#endregion

		#region Constructors
		public AppImportAssignmentBase()
		{
			// Adds the entry only when it is absent, so a value already set for this table in the
			// shared dictionary is not reset by each new instance.
			if (!MDAL.IgnoreOptionalColumns.ContainsKey("APP_IMPORTASSIGNMENT")) MDAL.IgnoreOptionalColumns["APP_IMPORTASSIGNMENT"] = false;
		}
		#endregion

		#region XxL_Data_Entity_Layer
		/// <summary>
		/// Answers column list, column counts and debug message locally and hands every other
		/// property, such as maxPK, to GetPropertiesBase.
		/// </summary>
		public object GetProperties(DataLayerPropertiesEnum index)
		{
			switch (index)
			{
				case DataLayerPropertiesEnum.ColumnList:
					return cmsColumnList;
				case DataLayerPropertiesEnum.ColumnDBTableCount:
					return cmlColumnDBTableCount;
				case DataLayerPropertiesEnum.ColumnDBReadCount:
					return cmlColumnDBReadCount;
				case DataLayerPropertiesEnum.LastDebugMessage:
					return "";
				default:
					return GetPropertiesBase(index);
			}
		}

		/// <summary>
		/// The cast has no range check, so an int outside -1 to 13 reaches the enum overload and is
		/// passed on unchanged.
		/// </summary>
		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eCurrentItem, string additionalClause = "", object defaultValue = null)
		{
			return GetValue((AppImportassignmentClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		}

		public object GetValue(AppImportassignmentClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eCurrentItem, string additionalClause = "", object defaultValue = null)
		{

			// Navigation options read the single field from the database. eGetAll and eHistory use
			// only defaultValue and ignore fieldIndex and additionalClause. Any other option
			// returns null.
			switch (valueOption)
			{
				case DataLayerGetValueEnum.eNewItem:
				case DataLayerGetValueEnum.eCurrentItem:
				case DataLayerGetValueEnum.eNextItem:
				case DataLayerGetValueEnum.eFirstItem:
				case DataLayerGetValueEnum.ePreviousItem:
				case DataLayerGetValueEnum.eCollectionDegenerated:
				case DataLayerGetValueEnum.eLastItem:
				case DataLayerGetValueEnum.eCurrentItemDeleteSelect:
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
				case DataLayerGetValueEnum.eGetAll:
				case DataLayerGetValueEnum.eHistory:
					return GetValueClassMod(defaultValue);
			}
			return null;
		}

		/// <summary>
		/// Sorts only when resultArray is null, writing the result into mv by reference; a non-null
		/// argument returns 0 and sorts nothing.
		/// </summary>
		public int SortQuickSort(object resultArray, AppImportassignmentClassEnum fieldIndex)
		{

			if (resultArray == null)
				return SortQuickSort(ref mv, fieldIndex);
			return 0;

		}

		/// <summary>
		/// SUID is the only sortable field; any other field returns 0 and leaves resultArray as it
		/// was.
		/// </summary>
		public int SortQuickSort(ref List<int> resultArray, AppImportassignmentClassEnum fieldIndex)
		{
			switch (fieldIndex)
			{
				case AppImportassignmentClassEnum.eSUID_AppImportassignmentClass:
					return SortQuickSortSUID(ref resultArray);
			}
			return 0;

		}

		/// <summary>
		/// Rebuilds the SUID index from scratch, so repeated calls do not pile up entries.
		/// </summary>
		protected int SortQuickSortSUID(ref List<int> resultArray)
		{
			IndexPk.StringIndexPK.Clear();
			// Starts at position 1, so cItems[0] is never indexed: with five items, positions 1 to
			// 4 go in and the index holds four entries.
			for (int I = 1; I < cItems.Count; I++)
			{
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[I].SUID, I));
			}
			// The sort is what lets IndexedFindSortedString search the list later.
			IndexPk.StringIndexPK.Sort(ComparerForSort);

			// When a list is supplied it is replaced by the item positions in SUID order and its
			// length is returned; otherwise only the index size is returned.
			if (resultArray != null)
			{
				resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
				return resultArray.Count;
			}
			else
				return IndexPk.StringIndexPK.Count;

		}


		/// <summary>
		/// Creates all fourteen parameters with P_SUID first; ValuesValidated is typed as a string,
		/// Abandoned as Boolean, Flags and ExecutionStatus as Int32 and USERDATE as Double.
		/// </summary>
		public override void AddParametersToInsertCommand(DbCommand command)
		{
			MDAL.AddParameterToStatement(command, "P_SUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_ImportCalibrationSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_AssignedToSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_AssignedSoftwareSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_CreatedCalibrationSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_ValuesValidated", DbType.String);
			MDAL.AddParameterToStatement(command, "P_Abandoned", DbType.Boolean);
			MDAL.AddParameterToStatement(command, "P_Flags", DbType.Int32);
			MDAL.AddParameterToStatement(command, "P_ExecutionSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_ExecutionSoftwareSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_ExecutionStatus", DbType.Int32);
			MDAL.AddParameterToStatement(command, "P_ExecutionMessage", DbType.String);
			MDAL.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
		}

		/// <summary>
		/// Uses the same fourteen names and types as the insert, but P_SUID is added last instead
		/// of first.
		/// </summary>
		public override void AddParametersToUpdateCommand(DbCommand command)
		{
			MDAL.AddParameterToStatement(command, "P_ImportCalibrationSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_AssignedToSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_AssignedSoftwareSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_CreatedCalibrationSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_ValuesValidated", DbType.String);
			MDAL.AddParameterToStatement(command, "P_Abandoned", DbType.Boolean);
			MDAL.AddParameterToStatement(command, "P_Flags", DbType.Int32);
			MDAL.AddParameterToStatement(command, "P_ExecutionSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_ExecutionSoftwareSUID", DbType.String);
			MDAL.AddParameterToStatement(command, "P_ExecutionStatus", DbType.Int32);
			MDAL.AddParameterToStatement(command, "P_ExecutionMessage", DbType.String);
			MDAL.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDAL.AddParameterToStatement(command, "P_SUID", DbType.String);
		}

		/// <summary>
		/// Values are set by parameter name, so one of the two AddParameters methods must have run
		/// on this command first; since both create every name, it serves inserts and updates
		/// alike.
		/// </summary>
		public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
			MDAL.SetParameterValue(command, "P_SUID", entity.SUID);
			MDAL.SetParameterValue(command, "P_ImportCalibrationSUID", entity.ImportCalibrationSUID);
			MDAL.SetParameterValue(command, "P_AssignedToSUID", entity.AssignedToSUID);
			MDAL.SetParameterValue(command, "P_AssignedSoftwareSUID", entity.AssignedSoftwareSUID);
			// The ProjectSUID column reads PROJECTSUID, and Flags below reads FLAGSInt.
			MDAL.SetParameterValue(command, "P_ProjectSUID", entity.PROJECTSUID);
			MDAL.SetParameterValue(command, "P_CreatedCalibrationSUID", entity.CreatedCalibrationSUID);
			MDAL.SetParameterValue(command, "P_ValuesValidated", entity.ValuesValidated);
			MDAL.SetParameterValue(command, "P_Abandoned", entity.Abandoned);
			MDAL.SetParameterValue(command, "P_Flags", entity.FLAGSInt);
			MDAL.SetParameterValue(command, "P_ExecutionSUID", entity.ExecutionSUID);
			MDAL.SetParameterValue(command, "P_ExecutionSoftwareSUID", entity.ExecutionSoftwareSUID);
			MDAL.SetParameterValue(command, "P_ExecutionStatus", entity.ExecutionStatus);
			MDAL.SetParameterValue(command, "P_ExecutionMessage", entity.ExecutionMessage);
			// USERDATE never comes from the entity; each bind stamps the current user date from
			// MDAL.
			MDAL.SetParameterValue(command, "P_USERDATE", MDAL.DAL_GetUserDateAsDouble());
		}
		#endregion

		/// <summary>
		/// The parent is registered before the item joins the result, so the item already points
		/// back to this layer once it is stored.
		/// </summary>
		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}

		#region GetValueHelper_Methodes
		/// <summary>
		/// Maps an ordinal back to its bare column name, without the t. prefix that cmsColumnList
		/// uses.
		/// </summary>
		protected override string GetDbColumnName(int fieldIndex)
		{
			switch ((AppImportassignmentClassEnum)fieldIndex)
			{
				case AppImportassignmentClassEnum.eSUID_AppImportassignmentClass:
					return "SUID";
				case AppImportassignmentClassEnum.eImportCalibrationSUID_AppImportassignmentClass:
					return "ImportCalibrationSUID";
				case AppImportassignmentClassEnum.eAssignedToSUID_AppImportassignmentClass:
					return "AssignedToSUID";
				case AppImportassignmentClassEnum.eAssignedSoftwareSUID_AppImportassignmentClass:
					return "AssignedSoftwareSUID";
				case AppImportassignmentClassEnum.eProjectSUID_AppImportassignmentClass:
					return "ProjectSUID";
				case AppImportassignmentClassEnum.eCreatedCalibrationSUID_AppImportassignmentClass:
					return "CreatedCalibrationSUID";
				case AppImportassignmentClassEnum.eValuesValidated_AppImportassignmentClass:
					return "ValuesValidated";
				case AppImportassignmentClassEnum.eAbandoned_AppImportassignmentClass:
					return "Abandoned";
				case AppImportassignmentClassEnum.eFlags_AppImportassignmentClass:
					return "Flags";
				case AppImportassignmentClassEnum.eExecutionSUID_AppImportassignmentClass:
					return "ExecutionSUID";
				case AppImportassignmentClassEnum.eExecutionSoftwareSUID_AppImportassignmentClass:
					return "ExecutionSoftwareSUID";
				case AppImportassignmentClassEnum.eExecutionStatus_AppImportassignmentClass:
					return "ExecutionStatus";
				case AppImportassignmentClassEnum.eExecutionMessage_AppImportassignmentClass:
					return "ExecutionMessage";
				case AppImportassignmentClassEnum.eUSERDATE_AppImportassignmentClass:
					return "USERDATE";
				// eNotDefined or any index outside 0 to 13 yields the string "1" and does not
				// throw.
				default:
					return "1";
			}
		}


		#endregion

		#region PrimaryKey Index Access
		/// <summary>
		/// Rebuilds the index when it is empty while items exist, when maxPK is anything but -1, or
		/// when its size differs from GetCount(); otherwise the existing index is reused.
		/// </summary>
		protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
		{

			if ((IndexPk.StringIndexPK.Count == 0) && (cItems.Count > 0))
				SortQuickSort(null, AppImportassignmentClassEnum.eSUID_AppImportassignmentClass);
			else if ((int)GetProperties(DataLayerPropertiesEnum.maxPK) != -1)
				SortQuickSort(null, AppImportassignmentClassEnum.eSUID_AppImportassignmentClass);
			else if (IndexPk.StringIndexPK.Count != GetCount())
			{
				SortQuickSort(null, AppImportassignmentClassEnum.eSUID_AppImportassignmentClass);
			}

			// The key goes through ToString, so non-string keys are matched by their text. The
			// three find modes map to TriState True, False and UseDefault, and any other access
			// mode returns 0.
			if (lAccess == DataLayerAccessEnum.eFindFirstIndex)
				return MDAL.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.True);
			else if (lAccess == DataLayerAccessEnum.eFindFirstOrLastBeforeIndex)
				return MDAL.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.False);
			else if (lAccess == DataLayerAccessEnum.eFindLastIndex)
				return MDAL.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.UseDefault);
			else
				return 0;

		}
		#endregion

		/// <summary>
		/// Strips the optional columns from the four shared static arrays, which changes them for
		/// every instance. Except also drops duplicate names, and an exception part way leaves the
		/// earlier arrays already trimmed, logged only as a warning.
		/// </summary>
		private static void UpdateColumns()
		{
			// Remove Optionals because we don´t got them all
			// we should prevent inserting or updating the optional vars direct
			try
			{
				AppImportAssignmentItemBase.ColumnNames = AppImportAssignmentItemBase.ColumnNames.Except(AppImportAssignmentItemBase.OptionalColumnNames).ToArray();
				AppImportAssignmentItemBase.ReadColumnNames = AppImportAssignmentItemBase.ReadColumnNames.Except(AppImportAssignmentItemBase.OptionalColumnNames).ToArray();
				AppImportAssignmentItemBase.UpdateColumnNames = AppImportAssignmentItemBase.UpdateColumnNames.Except(AppImportAssignmentItemBase.OptionalColumnNames).ToArray();
				AppImportAssignmentItemBase.InsertColumnNames = AppImportAssignmentItemBase.InsertColumnNames.Except(AppImportAssignmentItemBase.OptionalColumnNames).ToArray();
			}
			catch (Exception ex)
			{
				DALBaseItemAccessors<tt>.Log.Warn(ex);
			}

		}

		/// <summary>
		/// Calling Dispose() unqualified here binds to the class's other parameterless Dispose, not
		/// to this explicit implementation, so a using block and a direct call run the same
		/// cleanup.
		/// </summary>
		void IDisposable.Dispose()
		{
			Dispose();
		}


	}
}
