/*
 * Generic data-access class for the APP_IMPORTLABELCONFIGURATION table, whose items are instances
 * of tt derived from AppImportLabelConfigurationItemBase. Field indices 0 to 14 in the column enum
 * line up with the 15 entries of the select column list and with the names GetDbColumnName
 * returns, so GetValue can pass a plain int index on. Writes go in two steps:
 * AddParametersToInsertCommand or AddParametersToUpdateCommand declares the named parameters, then
 * ApplyValuesToCommand fills them from one item. Loaded items sit in cItems, which
 * SortQuickSortSUID orders by SUID and HasChanged scans, while the static column-name arrays of
 * the item class are shared by every instance.
 */
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;

#pragma warning disable 1591

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	#region class AppImportLabelConfigurationBase
	[TableName("APP_IMPORTLABELCONFIGURATION", 3)]
	public class AppImportLabelConfigurationBase<tt> : DALBase<tt>, IDisposable where tt : AppImportLabelConfigurationItemBase, new()
	{
		#region constants, enumerations and protected properties

		public const long FILE_VERSION = 636966599525539836;

		/// <summary>
		/// The logger is named after the declaring class found by reflection and is shared by all
		/// instances; UpdateColumns reports its failures here.
		/// </summary>
		protected static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// static string of columns that is used in LoadData
		/// the [FIELD_LIST] will be replaced with this string
		/// </summary>
		private const string cmsColumnList = "t.SUID,t.UserStatusID,t.ScoreID,t.AddLabelCommentFromRevision,t.LabelComment,t.DefaultComment,t.EqualSave,t.DocOk,t.DimensionSave,t.LimitSave,t.Flags,t.USERCODE,t.USERDATE,t.CREATECODE,t.CREATEDATE";

		private const int cmlColumnDBTableCount = 15;

		/// <summary>
		/// Returned by GetProperties for both default-column keys; it has to equal the 15 entries
		/// in cmsColumnList and the enum values 0 to 14.
		/// </summary>
		private const int cmlColumnDBReadCount = 15;

		public enum AppImportlabelconfigurationClassEnum
		{
			/// <summary>
			/// eNotDefined has no column of its own; GetDbColumnName maps it to the string "1".
			/// </summary>
			eNotDefined = -1,
			/// <summary>
			/// Values 0 to 14 follow the order of cmsColumnList, so reordering either one breaks
			/// GetDbColumnName and the int-based GetValue calls.
			/// </summary>
			eSUID_AppImportlabelconfigurationClass = 0,
			eUserStatusID_AppImportlabelconfigurationClass = 1,
			eScoreID_AppImportlabelconfigurationClass = 2,
			eAddLabelCommentFromRevision_AppImportlabelconfigurationClass = 3,
			eLabelComment_AppImportlabelconfigurationClass = 4,
			eDefaultComment_AppImportlabelconfigurationClass = 5,
			eEqualSave_AppImportlabelconfigurationClass = 6,
			eDocOk_AppImportlabelconfigurationClass = 7,
			eDimensionSave_AppImportlabelconfigurationClass = 8,
			eLimitSave_AppImportlabelconfigurationClass = 9,
			eFlags_AppImportlabelconfigurationClass = 10,
			eUSERCODE_AppImportlabelconfigurationClass = 11,
			eUSERDATE_AppImportlabelconfigurationClass = 12,
			eCREATECODE_AppImportlabelconfigurationClass = 13,
			eCREATEDATE_AppImportlabelconfigurationClass = 14,
		}

		/// <summary>
		/// Numbered exactly like AppImportlabelconfigurationClassEnum, since the read count equals
		/// the table count of 15; both enums must change together.
		/// </summary>
		public enum AppImportlabelconfigurationReadClassEnum
		{
			eNotDefined = -1,
			eSUID_AppImportlabelconfigurationClass = 0,
			eUserStatusID_AppImportlabelconfigurationClass = 1,
			eScoreID_AppImportlabelconfigurationClass = 2,
			eAddLabelCommentFromRevision_AppImportlabelconfigurationClass = 3,
			eLabelComment_AppImportlabelconfigurationClass = 4,
			eDefaultComment_AppImportlabelconfigurationClass = 5,
			eEqualSave_AppImportlabelconfigurationClass = 6,
			eDocOk_AppImportlabelconfigurationClass = 7,
			eDimensionSave_AppImportlabelconfigurationClass = 8,
			eLimitSave_AppImportlabelconfigurationClass = 9,
			eFlags_AppImportlabelconfigurationClass = 10,
			eUSERCODE_AppImportlabelconfigurationClass = 11,
			eUSERDATE_AppImportlabelconfigurationClass = 12,
			eCREATECODE_AppImportlabelconfigurationClass = 13,
			eCREATEDATE_AppImportlabelconfigurationClass = 14,
		}


		/// <summary>
		/// returns the the array of column used in the item class
		/// used for Sot/Merge/Insert functions
		/// </summary>
		internal static string[] ColumnsOfItemClass { get { return AppImportLabelConfigurationItemBase.ColumnNames; } }

		#endregion // constants, enumerations and protected properties

		#region constructors

		public AppImportLabelConfigurationBase() : base()
		{
			// The table is added with false only when no entry exists yet, so a value set earlier
			// for this table survives the creation of further instances.
			if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_IMPORTLABELCONFIGURATION"))
				MDataAccesLayer.IgnoreOptionalColumns["APP_IMPORTLABELCONFIGURATION"] = false;
		}


		#endregion // constructors

		#region Dispose

		/// <summary>
		/// The explicit interface call forwards to the class's own Dispose, so using-blocks and
		/// Class_Terminate end in the same cleanup.
		/// </summary>
		void IDisposable.Dispose() => Dispose();
		#endregion

		#region public functions

		public object GetProperties(DataLayerPropertiesEnum index)
        {
		    // Four keys are answered here and every other key falls through to GetPropertiesBase;
		    // both default-column keys give 15 and the search column is the empty string.
		    switch (index)
		    {
		        case DataLayerPropertiesEnum.PropertyColumnList: // CreateInstanceWith; CreateInstanceWithWhereClause 
		            return cmsColumnList;
		        case DataLayerPropertiesEnum.PropertyDefaultColumns: // CreateInstanceWith; CreateInstanceWithWhereClause 
		            return cmlColumnDBReadCount;
		        case DataLayerPropertiesEnum.PropertyDefaultColumnsForLoadData: // LoadData
		            return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.PropertySearchColumn: // CreateInstanceWith
		            return "";
			}
			return GetPropertiesBase(index);
		}

		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueNormalized, string additionalClause = "", object defaultValue = null)
		{
			// Callers must pass 0 to 14; the cast does not check the range.
			return GetValue((AppImportlabelconfigurationClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
		}

		/// <summary>
		/// get a single value from the Dataset
		/// </summary>
		/// <param name="fieldIndex">index of field as in Class definition</param>
		/// <param name="valueOption">has influence only if the result is an object of class Cms</param>
		/// <param name="additionalClause">for extra WHE</param>
		/// <param name="defaultValue">if no record avail return this default value</param>
		/// <returns>The value as int, double, string or "" if not found</returns>
		public object GetValue(AppImportlabelconfigurationClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueNormalized, string additionalClause = "", object defaultValue = null)
		{
			// The eight scalar options read field fieldIndex from the data, while the two class
			// options ignore fieldIndex and additionalClause and pass only defaultValue on. Any
			// other option gives null, not defaultValue.
			switch (valueOption)
			{
				case DataLayerGetValueEnum.ValueNormalized:
				case DataLayerGetValueEnum.ValueInSiUnit:
				case DataLayerGetValueEnum.ValueBasic:
				case DataLayerGetValueEnum.ValueBasicJoined:
				case DataLayerGetValueEnum.ValueDisplay:
				case DataLayerGetValueEnum.ValueDisplayEnumsAsInt:
				case DataLayerGetValueEnum.ValueWithUnit:
				case DataLayerGetValueEnum.ValueEnumText:
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
				case DataLayerGetValueEnum.ValueClass:
				case DataLayerGetValueEnum.ValueClassReferenced:
					return GetValueClassMod(defaultValue);
			}
			return null;
		}

		/// <summary>
		/// creates for each read item an IndexPK. 
		/// the list IndexPK.IdexPK ist sorted by IndexPK.StringIndexPK
		/// 
		/// Only resultArray or Count of IndexPk.IndexPK != 0 is defined
		/// </summary>
		/// <param name="resultArray">defined list of IndexPK as input assumes dat the list contains all items</param>
		/// <param name="fieldIndex">index of field as in Class definition</param>
		/// <returns>length or list of indizies of all items</returns>
		public Int32 SortQuickSort(object resultArray, AppImportlabelconfigurationClassEnum fieldIndex)
		{
			// Only a null resultArray triggers a sort, which writes into mv through the ref
			// overload; any non-null object returns 0 and sorts nothing.
			if (resultArray == null)
				return SortQuickSort(ref mv, fieldIndex);
			else
				return 0;
		}

		/// <summary>
		/// creates for each read item an IndexPK. 
		/// the list IndexPK.IdexPK ist sorted by IndexPK.StringIndexPK
		/// 
		/// Only resultArray or Count of IndexPk.IndexPK != 0 is defined
		/// </summary>
		/// <param name="resultArray">defined list of IndexPk as input assumes dat the list contains all items</param>
		/// <param name="fieldIndex">index of field as in Class definition</param>
		/// <returns>length or list of indizies of all items</returns>
		public Int32 SortQuickSort(ref List<Int32> resultArray, AppImportlabelconfigurationClassEnum fieldIndex)
		{
			// SUID is the only sortable field; every other field returns 0 and leaves IndexPk as
			// it was.
			switch (fieldIndex)
			{
				case AppImportlabelconfigurationClassEnum.eSUID_AppImportlabelconfigurationClass:
					return SortQuickSortSUID(ref resultArray);
			}
			return 0;
		}

		protected Int32 SortQuickSortSUID(ref List<Int32> resultArray)
		{
			// Clearing first keeps repeated sorts from piling up entries left from earlier calls.
			IndexPk.StringIndexPK.Clear();
			// The loop starts at 1, so cItems[0] gets no entry: with 4 items, entries for indices
			// 1, 2 and 3 are built and 3 is returned.
			for (int i = 1; i < cItems.Count; i++)
			{
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
			}

			// Ordering is by ComparerForSort over the ItemTypeString entries, each pairing a SUID
			// with its item index.
			IndexPk.StringIndexPK.Sort(ComparerForSort);
			// A non-null list is replaced, not filled, by the item indices in sorted order; a null
			// list leaves only IndexPk sorted and returns its count.
			if (resultArray != null)
			{
				resultArray = IndexPk.StringIndexPK.ConvertAll<Int32>(GetIndexForSort);
				return resultArray.Count;
			}
			else
			return IndexPk.StringIndexPK.Count;
		}



		public override void AddParametersToInsertCommand(DbCommand command)
		{
			// Fifteen parameters in cmsColumnList order; the two dates go as Double, matching the
			// doubles ApplyValuesToCommand sets.
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_UserStatusID", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ScoreID", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_AddLabelCommentFromRevision", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_LabelComment", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DefaultComment", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_EqualSave", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_DocOk", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_DimensionSave", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_LimitSave", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
		}

		public override void AddParametersToUpdateCommand(DbCommand command)
		{
			// Thirteen parameters: CREATECODE and CREATEDATE are left out, and P_SUID comes last
			// after the twelve value columns; keep this order in step with the update statement.
			MDataAccesLayer.AddParameterToStatement(command, "P_UserStatusID", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ScoreID", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_AddLabelCommentFromRevision", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_LabelComment", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DefaultComment", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_EqualSave", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_DocOk", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_DimensionSave", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_LimitSave", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
		}

		public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
			// All fifteen names are set whether the command was prepared for insert or for update,
			// so one method serves both.
			MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
			MDataAccesLayer.SetParameterValue(command, "P_UserStatusID", entity.UserStatusID);
			MDataAccesLayer.SetParameterValue(command, "P_ScoreID", entity.ScoreID);
			MDataAccesLayer.SetParameterValue(command, "P_AddLabelCommentFromRevision", entity.AddLabelCommentFromRevision);
			MDataAccesLayer.SetParameterValue(command, "P_LabelComment", entity.LabelComment);
			MDataAccesLayer.SetParameterValue(command, "P_DefaultComment", entity.DefaultComment);
			MDataAccesLayer.SetParameterValue(command, "P_EqualSave", entity.EqualSave);
			MDataAccesLayer.SetParameterValue(command, "P_DocOk", entity.DocOk);
			MDataAccesLayer.SetParameterValue(command, "P_DimensionSave", entity.DimensionSave);
			MDataAccesLayer.SetParameterValue(command, "P_LimitSave", entity.LimitSave);
			// Flags are written as the int FLAGSInt rather than as a flags object.
			MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.FLAGSInt);
			// User and date columns are not taken from the item: both codes come from
			// DAL_GetUserCode and both dates from DAL_GetUserDateAsDouble at the time of this
			// call.
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
		}
		#endregion	// public

		#region internal functions

		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// Registering the parent before AddItemToResult means the item already refers to this
			// collection when it joins the results.
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}
		protected override string GetDbColumnName(int fieldIndex)
		{
			// Names follow the enum order; changing a column means changing cmsColumnList, both
			// enums and this switch together.
			switch ((AppImportlabelconfigurationClassEnum)fieldIndex)
			{
				case AppImportlabelconfigurationClassEnum.eSUID_AppImportlabelconfigurationClass:
				    return "SUID";
				case AppImportlabelconfigurationClassEnum.eUserStatusID_AppImportlabelconfigurationClass:
				    return "UserStatusID";
				case AppImportlabelconfigurationClassEnum.eScoreID_AppImportlabelconfigurationClass:
				    return "ScoreID";
				case AppImportlabelconfigurationClassEnum.eAddLabelCommentFromRevision_AppImportlabelconfigurationClass:
				    return "AddLabelCommentFromRevision";
				case AppImportlabelconfigurationClassEnum.eLabelComment_AppImportlabelconfigurationClass:
				    return "LabelComment";
				case AppImportlabelconfigurationClassEnum.eDefaultComment_AppImportlabelconfigurationClass:
				    return "DefaultComment";
				case AppImportlabelconfigurationClassEnum.eEqualSave_AppImportlabelconfigurationClass:
				    return "EqualSave";
				case AppImportlabelconfigurationClassEnum.eDocOk_AppImportlabelconfigurationClass:
				    return "DocOk";
				case AppImportlabelconfigurationClassEnum.eDimensionSave_AppImportlabelconfigurationClass:
				    return "DimensionSave";
				case AppImportlabelconfigurationClassEnum.eLimitSave_AppImportlabelconfigurationClass:
				    return "LimitSave";
				case AppImportlabelconfigurationClassEnum.eFlags_AppImportlabelconfigurationClass:
				    return "Flags";
				case AppImportlabelconfigurationClassEnum.eUSERCODE_AppImportlabelconfigurationClass:
				    return "USERCODE";
				case AppImportlabelconfigurationClassEnum.eUSERDATE_AppImportlabelconfigurationClass:
				    return "USERDATE";
				case AppImportlabelconfigurationClassEnum.eCREATECODE_AppImportlabelconfigurationClass:
				    return "CREATECODE";
				case AppImportlabelconfigurationClassEnum.eCREATEDATE_AppImportlabelconfigurationClass:
				    return "CREATEDATE";
			}
			// Any unmatched value, eNotDefined included, gets the string "1".
			return "1";
		}

		/// <summary>
		/// Static, so trimming the four arrays changes them for every instance of every tt.
		/// </summary>
		static void UpdateColumns()
		{
			try
			{
				// Except removes the optional columns and also drops duplicate names, keeping
				// first-occurrence order.
				AppImportLabelConfigurationItemBase.ColumnNames = AppImportLabelConfigurationItemBase.ColumnNames.Except(AppImportLabelConfigurationItemBase.OptionalColumnNames).ToArray();
				AppImportLabelConfigurationItemBase.ReadColumnNames = AppImportLabelConfigurationItemBase.ReadColumnNames.Except(AppImportLabelConfigurationItemBase.OptionalColumnNames).ToArray();
				AppImportLabelConfigurationItemBase.UpdateColumnNames = AppImportLabelConfigurationItemBase.UpdateColumnNames.Except(AppImportLabelConfigurationItemBase.OptionalColumnNames).ToArray();
				AppImportLabelConfigurationItemBase.InsertColumnNames = AppImportLabelConfigurationItemBase.InsertColumnNames.Except(AppImportLabelConfigurationItemBase.OptionalColumnNames).ToArray();
			}
			catch (Exception e)
			{
				// A failure is only logged; arrays assigned before it keep their reduced form and
				// later ones keep the full list.
				Log.Warn(e);
			}
		}
		#endregion // internal functions

		public void Class_Terminate()
		{
            // Runs the same cleanup as IDisposable.Dispose.
            Dispose();
		}

		private AppImportlabelconfigurationClassEnum lastFilterField;



		/// <returns>True if any of the items is changed, False if nothing changed</returns>
		public bool HasChanged
		{
			get
			{
				// Find stops at the first changed item and an empty list gives false; unlike
				// SortQuickSortSUID, cItems[0] is checked too.
				return (cItems.Find(e => e.HasChanged) != null);
			}
		}

		#region INotifyAppImportLabelConfigurationationChanged

		private int _ModifiedTimeStamp = 0;

		/// <summary>
		/// Property for the Timestamp of last Modification or Access of the Database 
		/// </summary>
		public int ModifiedTimeStamp {
			get { return _ModifiedTimeStamp; }
			// The setter ignores the assigned value and stores Environment.TickCount, milliseconds
			// since system start, which wraps to negative after about 24.9 days.
			set { _ModifiedTimeStamp = System.Environment.TickCount; }
		}

		/// <summary>
		/// returns the Tickcount of last Modification or Access of the Database 
		/// </summary>
		public int GetModifiedTimeStamp()
		{
			// Stays 0 until a value is first set.
			return ModifiedTimeStamp;
		}

		/// <summary>
		/// Sets the Tickcount of last Modification or Access of the Database 
		/// </summary>
		public void SetModifiedTimeStamp(int modifiedTimeStamp)
		{
			// Because of the setter, the argument is discarded and the current tick count is
			// stored instead.
			ModifiedTimeStamp = modifiedTimeStamp;
		}
		#endregion
	}
	#endregion // class AppImportLabelConfigurationBase
}
#pragma warning restore 1591
