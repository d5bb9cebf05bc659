/*
 * Provides collection-side data access for APP_IMPORTFILTERCONFIGURATION, generic over item types
 * derived from AppImportFilterConfigurationItemBase. It supplies the read column list and counts,
 * and maps field enum positions to column names. It declares typed insert and update parameters
 * and fills them from an item, taking the audit columns from the current user and time. Loaded
 * items are registered with this collection before being stored, and they can be sorted by SUID
 * into a list of ints. The item class uses a private instance of this collection to save items
 * that have no parent.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	using System;
	using System.Collections.Generic;
    using System.Data.Common;
	using System.Data;
	using Base;
	using log4net;
	using System.Linq;
	using SELRIREN.CRETA.Database.XDAL;
	using Utils.CommonUtils;
	using Utils.Enums;


    [TableName("APP_IMPORTFILTERCONFIGURATION", 3)]
    public class AppImportFilterConfigurationBase<tt> : DALBase<tt>, System.IDisposable
        where tt :  AppImportFilterConfigurationItemBase, new()
    {
		public const Int64 FILE_VERSION = 636965484854173568;

		protected static readonly ILog Log = LogManager.GetLogger( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType );

        /// <summary>
        /// Each value equals the column's position in ColumnNames. GetValue and GetDbColumnName
        /// rely on this, so reordering the column arrays means renumbering both enums.
        /// </summary>
        public enum AppImportfilterconfigurationClassEnum : int
        {
            eNotDefined= -1,
            eSUID_AppImportfilterconfigurationClass = 0,
            eFilterOption_AppImportfilterconfigurationClass = 1,
            eAttachmentSUID_AppImportfilterconfigurationClass = 2,
            eFilterForUserSUID_AppImportfilterconfigurationClass = 3,
            eFilterByUserStatusID_AppImportfilterconfigurationClass = 4,
            eScoreIDLimit_AppImportfilterconfigurationClass = 5,
            eFlags_AppImportfilterconfigurationClass = 6,
            eUSERCODE_AppImportfilterconfigurationClass = 7,
            eUSERDATE_AppImportfilterconfigurationClass = 8,
            eCREATECODE_AppImportfilterconfigurationClass = 9,
            eCREATEDATE_AppImportfilterconfigurationClass = 10,
        }

        /// <summary>
        /// Identical positions to the enum above, matching ReadColumnNames and the indexes InitRead
        /// uses.
        /// </summary>
        public enum AppImportfilterconfigurationReadClassEnum : int
        {
            eNotDefined= -1,
            eSUID_AppImportfilterconfigurationClass = 0,
            eFilterOption_AppImportfilterconfigurationClass = 1,
            eAttachmentSUID_AppImportfilterconfigurationClass = 2,
            eFilterForUserSUID_AppImportfilterconfigurationClass = 3,
            eFilterByUserStatusID_AppImportfilterconfigurationClass = 4,
            eScoreIDLimit_AppImportfilterconfigurationClass = 5,
            eFlags_AppImportfilterconfigurationClass = 6,
            eUSERCODE_AppImportfilterconfigurationClass = 7,
            eUSERDATE_AppImportfilterconfigurationClass = 8,
            eCREATECODE_AppImportfilterconfigurationClass = 9,
            eCREATEDATE_AppImportfilterconfigurationClass = 10,
        }

        /// <summary>
        /// An expression body, so it always returns the current ColumnNames array, including one
        /// replaced by UpdateColumns.
        /// </summary>
        internal static new string[] ColumnsOfItemClass => AppImportFilterConfigurationItemBase.ColumnNames;

		/// <summary>
		/// Column list prefixed with the alias t. It has eleven entries, which must agree with the
		/// two counts below and with ReadColumnNames.
		/// </summary>
		private const string cmsColumnList = "t." + "SUID" + ",t." + "FilterOption" + ",t." + "AttachmentSUID" + ",t." + "FilterForUserSUID" + ",t." + "FilterByUserStatusID" + ",t." + "ScoreIDLimit" + ",t." + "Flags" + ",t." + "USERCODE" + ",t." + "USERDATE" + ",t." + "CREATECODE" + ",t." + "CREATEDATE" ;
		private const int cmlColumnDBTableCount = 11;
		private const int cmlColumnDBReadCount = 11;

        AppImportfilterconfigurationClassEnum lastFilterField;

        public AppImportFilterConfigurationBase()
        {
			// Adds the table with the value false only when it is not yet present. An entry
			// already set elsewhere is not overwritten.
			if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_IMPORTFILTERCONFIGURATION")) MDataAccesLayer.IgnoreOptionalColumns["APP_IMPORTFILTERCONFIGURATION"] = false;
        }

		/// <summary>
		/// Answers the read-statement properties from the constants above. The right-hand where
		/// clause is always empty, and every other property is delegated to GetPropertiesBase.
		/// </summary>
		public Object GetProperties(DataLayerPropertiesEnum index)		
		{
			switch ( index)		
			{
				case DataLayerPropertiesEnum.ReadStatementCenter :
					return cmsColumnList;
				case DataLayerPropertiesEnum.ReadStatementDbTableCount :
					return cmlColumnDBTableCount;
				case DataLayerPropertiesEnum.ReadStatementDbReadCount :
					return cmlColumnDBReadCount;
				case DataLayerPropertiesEnum.WhereStatementRight :
					return "";
				default:
					return GetPropertiesBase(index);
			}
		}

		public Object GetValue( Int32 fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.DataBaseAndCurrentValueAsObject, String additionalClause = "", Object defaultValue = null )
		{
			// Casts without a range check. An int outside 0 to 10 becomes an undefined enum value
			// and is passed on unchanged.
			return GetValue( (AppImportFilterConfigurationBase<tt>.AppImportfilterconfigurationClassEnum)fieldIndex, valueOption, additionalClause, defaultValue );
		}

		public Object GetValue( AppImportFilterConfigurationBase<tt>.AppImportfilterconfigurationClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.DataBaseAndCurrentValueAsObject, String additionalClause = "", Object defaultValue = null )
        {
			// The eight database and current-value options all go to GetValueFromDataBase with the
			// numeric field index. The two Mod options use only defaultValue and ignore the field
			// and clause. Any other option returns null.
			switch ( valueOption )
			{
				case DataLayerGetValueEnum.DataBaseAsString:
				case DataLayerGetValueEnum.DataBaseAsObject:
				case DataLayerGetValueEnum.DataBaseAndCurrentValueAsString:
				case DataLayerGetValueEnum.DataBaseAndCurrentValueAsObject:
				case DataLayerGetValueEnum.CurrentValueAsString:
				case DataLayerGetValueEnum.CurrentValueAsObject:
				case DataLayerGetValueEnum.DataBaseAndCurrentValueAsModBase64:
				case DataLayerGetValueEnum.DataBaseOrDefault:
					return GetValueFromDataBase( ( int )fieldIndex, valueOption, additionalClause, defaultValue );
				case DataLayerGetValueEnum.CurrentValueAsObjectMod:
				case DataLayerGetValueEnum.DataBaseAndCurrentValueAsObjectMod:
					return GetValueClassMod( defaultValue );
			}
			return null;
        }

        public int SortQuickSort(object resultArray, AppImportfilterconfigurationClassEnum fieldIndex )
        {
            // A null argument sorts into the inherited mv list. Any non-null argument returns 0
            // without sorting.
            if (resultArray == null) return SortQuickSort(ref mv, fieldIndex);

            return 0;
        }

		public int SortQuickSort( ref List<int> resultArray, AppImportfilterconfigurationClassEnum fieldIndex )
		{
			// Only the SUID field can be sorted. Every other field returns 0 and leaves
			// resultArray untouched.
			switch (fieldIndex)
			{
			    case AppImportfilterconfigurationClassEnum.eSUID_AppImportfilterconfigurationClass:
					return SortQuickSortSUID(ref resultArray);
			}

			return 0;
		}


		protected int SortQuickSortSUID( ref List<int> resultArray )
		{
			// The shared index list is cleared first, so entries from an earlier sort never mix
			// in.
			IndexPk.StringIndexPK.Clear();
            // Starts at position 1, so the item at position 0 of cItems is not indexed. For a
            // cItems of four entries, three pairs are added.
            for (int i = 1; i < cItems.Count; i++)
			{
			    IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
			}

            IndexPk.StringIndexPK.Sort( ComparerForSort );

			// With a non-null list, the caller's reference is replaced by a new list built from
			// the sorted index and its count is returned. With null, only the count is returned.
			if (resultArray != null)
			{
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>( GetIndexForSort );
				return resultArray.Count;
			}

            return  IndexPk.StringIndexPK.Count;
		}
		
        /// <summary>
        /// One parameter for each InsertColumnNames entry, in the same order, typed to match the
        /// item properties.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)		
        {		
			MDataAccesLayer.AddParameterToStatement( command, "P_SUID", DbType.String );		
			MDataAccesLayer.AddParameterToStatement( command, "P_FilterOption", DbType.Byte );		
			MDataAccesLayer.AddParameterToStatement( command, "P_AttachmentSUID", DbType.String );		
			MDataAccesLayer.AddParameterToStatement( command, "P_FilterForUserSUID", DbType.String );		
			MDataAccesLayer.AddParameterToStatement( command, "P_FilterByUserStatusID", DbType.Byte );		
			MDataAccesLayer.AddParameterToStatement( command, "P_ScoreIDLimit", DbType.Byte );		
			MDataAccesLayer.AddParameterToStatement( command, "P_Flags", DbType.Int32 );	
			MDataAccesLayer.AddParameterToStatement( command, "P_USERCODE", DbType.String );		
			MDataAccesLayer.AddParameterToStatement( command, "P_USERDATE", DbType.Double );		
			MDataAccesLayer.AddParameterToStatement( command, "P_CREATECODE", DbType.String );		
			MDataAccesLayer.AddParameterToStatement( command, "P_CREATEDATE", DbType.Double );		
		}		
		
		/// <summary>
		/// CREATECODE and CREATEDATE get no parameter, matching UpdateColumnNames. SUID is added
		/// last here, although it comes first in UpdateColumnNames.
		/// </summary>
		public override void AddParametersToUpdateCommand(DbCommand command)		
        {		
			MDataAccesLayer.AddParameterToStatement( command, "P_FilterOption", DbType.Byte );		
			MDataAccesLayer.AddParameterToStatement( command, "P_AttachmentSUID", DbType.String );		
			MDataAccesLayer.AddParameterToStatement( command, "P_FilterForUserSUID", DbType.String );		
			MDataAccesLayer.AddParameterToStatement( command, "P_FilterByUserStatusID", DbType.Byte );		
			MDataAccesLayer.AddParameterToStatement( command, "P_ScoreIDLimit", DbType.Byte );		
			MDataAccesLayer.AddParameterToStatement( command, "P_Flags", DbType.Int32 );		
			MDataAccesLayer.AddParameterToStatement( command, "P_USERCODE", DbType.String );		
			MDataAccesLayer.AddParameterToStatement( command, "P_USERDATE", DbType.Double );		
			MDataAccesLayer.AddParameterToStatement( command, "P_SUID", DbType.String );		
		}		
		
		public override void ApplyValuesToCommand(DbCommand command, tt entity)		
		{		
			// The generic constraint makes tt an AppImportFilterConfigurationItemBase, so this
			// cast always succeeds.
			AppImportFilterConfigurationItemBase item = ( AppImportFilterConfigurationItemBase )entity;		
			MDataAccesLayer.SetParameterValue( command, "P_SUID", item.SUID );		
			MDataAccesLayer.SetParameterValue( command, "P_FilterOption", item.FilterOption );		
			MDataAccesLayer.SetParameterValue( command, "P_AttachmentSUID", item.AttachmentSUID );		
			MDataAccesLayer.SetParameterValue( command, "P_FilterForUserSUID", item.FilterForUserSUID );		
			MDataAccesLayer.SetParameterValue( command, "P_FilterByUserStatusID", item.FilterByUserStatusID );		
			MDataAccesLayer.SetParameterValue( command, "P_ScoreIDLimit", item.ScoreIDLimit );		
			MDataAccesLayer.SetParameterValue( command, "P_Flags", item.FLAGSInt );
			// The four audit parameters come from the current user and clock, not from the item. A
			// USERCODE of "=" set by InitNew is therefore never written.
			MDataAccesLayer.SetParameterValue( command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode() );		
			MDataAccesLayer.SetParameterValue( command, "P_USERDATE", MDataAccesLayer.DAL_GetUserDateAsDouble() );		
			MDataAccesLayer.SetParameterValue( command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode() );		
			MDataAccesLayer.SetParameterValue( command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble() );		
		}			

		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// The item is registered with this collection before being added to the result.
			dataEntity.RegisterParent(this);

			AddItemToResult(dataEntity);
		}

		protected override string GetDbColumnName ( int fieldIndex)
		{
			// Maps an enum position back to its column name. Any other index, including
			// eNotDefined, yields the literal "1".
			switch ((AppImportfilterconfigurationClassEnum) fieldIndex)
            {
			    case AppImportfilterconfigurationClassEnum.eSUID_AppImportfilterconfigurationClass:
					return "SUID";
			    case AppImportfilterconfigurationClassEnum.eFilterOption_AppImportfilterconfigurationClass:
					return "FilterOption";
			    case AppImportfilterconfigurationClassEnum.eAttachmentSUID_AppImportfilterconfigurationClass:
					return "AttachmentSUID";
			    case AppImportfilterconfigurationClassEnum.eFilterForUserSUID_AppImportfilterconfigurationClass:
					return "FilterForUserSUID";
			    case AppImportfilterconfigurationClassEnum.eFilterByUserStatusID_AppImportfilterconfigurationClass:
					return "FilterByUserStatusID";
			    case AppImportfilterconfigurationClassEnum.eScoreIDLimit_AppImportfilterconfigurationClass:
					return "ScoreIDLimit";
			    case AppImportfilterconfigurationClassEnum.eFlags_AppImportfilterconfigurationClass:
					return "Flags";
			    case AppImportfilterconfigurationClassEnum.eUSERCODE_AppImportfilterconfigurationClass:
					return "USERCODE";
			    case AppImportfilterconfigurationClassEnum.eUSERDATE_AppImportfilterconfigurationClass:
					return "USERDATE";
			    case AppImportfilterconfigurationClassEnum.eCREATECODE_AppImportfilterconfigurationClass:
					return "CREATECODE";
			    case AppImportfilterconfigurationClassEnum.eCREATEDATE_AppImportfilterconfigurationClass:
					return "CREATEDATE";
		        default:
					break;
			}
			return "1";
		 }

        static void UpdateColumns()
        {
            try
            {
                // Except drops the optional names and also any duplicates. Each array is rebuilt
                // as a new array and the static field is replaced. With OptionalColumnNames empty,
                // the contents stay the same. A failure is logged, and any arrays already replaced
                // keep their new value.
                AppImportFilterConfigurationItemBase.ColumnNames = AppImportFilterConfigurationItemBase.ColumnNames.Except(AppImportFilterConfigurationItemBase.OptionalColumnNames).ToArray();
                AppImportFilterConfigurationItemBase.ReadColumnNames = AppImportFilterConfigurationItemBase.ReadColumnNames.Except(AppImportFilterConfigurationItemBase.OptionalColumnNames).ToArray();
                AppImportFilterConfigurationItemBase.UpdateColumnNames = AppImportFilterConfigurationItemBase.UpdateColumnNames.Except(AppImportFilterConfigurationItemBase.OptionalColumnNames).ToArray();
                AppImportFilterConfigurationItemBase.InsertColumnNames = AppImportFilterConfigurationItemBase.InsertColumnNames.Except(AppImportFilterConfigurationItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception exc)
            {
                Log.Warn(exc);
            }
        }

        /// <summary>
        /// Routes the interface call to this class's Dispose.
        /// </summary>
        void System.IDisposable.Dispose() => Dispose();
    }
}
