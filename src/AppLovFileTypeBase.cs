/*
 * Provides data access for the APP_LOV_FILETYPE table through a generic class built on DALBase,
 * with field numbers from AppLovFileTypeClassEnum mapped to column names. Loaded records live in
 * cItems, where position 0 is never used as a record: loops and searches start at 1, and 0 means
 * "not found". Primary-key lookups search IndexPk.StringIndexPK, a SUID list rebuilt from cItems
 * and sorted on demand. Insert and update commands first get their named parameters from the
 * AddParameters methods, and ApplyValuesToCommand then fills them from an entity plus the current
 * user, time and server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.XDAL.DAL;
        namespace SELRIREN.CRETA.Database.XDAL.DAL
{

	// BEGIN CLASS DEFINITION APP_LOV_FILETYPE
    /// <summary>
    /// Implementation of AppLovFileTypeBase class
    /// </summary>
    [TableName("APP_LOV_FILETYPE",1)]
    public class AppLovFileTypeBase<tt> : DALBase<tt>, IDisposable
where tt : AppLovFileTypeItemBase, new() 
    {

    	public const long FILE_VERSION = 636355504463084412;

        /// <summary>
        /// Field numbers follow the column order of cmsColumnList and GetDbColumnName, from DATATAG
        /// = 0 to USERSERVER = 11; eNotDefined (-1) matches no column.
        /// </summary>
        public enum AppLovFileTypeClassEnum
        {
        	eNotDefined = -1,
			eDATATAG_AppLovFileTypeClass = 0,
			eDESCRIPTION_AppLovFileTypeClass = 1,
			eFLAGS_AppLovFileTypeClass = 2,
			eISDELETED_AppLovFileTypeClass = 3,
			eNAME_AppLovFileTypeClass = 4,
			eSUID_AppLovFileTypeClass = 5,
			eCREATECODE_AppLovFileTypeClass = 6,
			eCREATEDATE_AppLovFileTypeClass = 7,
			eCREATESERVER_AppLovFileTypeClass = 8,
			eUSERCODE_AppLovFileTypeClass = 9,
			eUSERDATE_AppLovFileTypeClass = 10,
			eUSERSERVER_AppLovFileTypeClass = 11
        }

        /// <summary>
        /// Leaves out CREATESERVER and USERSERVER, so the numbers after CREATEDATE shift down:
        /// USERCODE is 8 here but 9 in AppLovFileTypeClassEnum, and the two enums must not be
        /// swapped for fields past 7.
        /// </summary>
        public enum AppLovFileTypeReadClassEnum
        {
        	eNotDefined = -1,
			eDATATAG_AppLovFileTypeClass = 0,
			eDESCRIPTION_AppLovFileTypeClass = 1,
			eFLAGS_AppLovFileTypeClass = 2,
			eISDELETED_AppLovFileTypeClass = 3,
			eNAME_AppLovFileTypeClass = 4,
			eSUID_AppLovFileTypeClass = 5,
			eCREATECODE_AppLovFileTypeClass = 6,
			eCREATEDATE_AppLovFileTypeClass = 7,
			eUSERCODE_AppLovFileTypeClass = 8,
			eUSERDATE_AppLovFileTypeClass = 9,
        }
        
        /// <summary>
        /// Returns the item class's shared static array, which UpdateColumns can shorten for every
        /// instance at once.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get
            {
                return AppLovFileTypeItemBase.ColumnNames;
            }
        } // Columns of class
        
        
        
        private AppLovFileTypeClassEnum lastFilterField;

        private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        const int cmlColumnDBTableCount = 10;
        const int cmlColumnDBReadCount = 10;


		#region $APP_LOV_FILETYPE
		/// <summary>
		/// The entry is added only when absent, so a setting already stored for this table by
		/// another instance or caller is kept.
		/// </summary>
		public AppLovFileTypeBase()
		{
			if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_FILETYPE"))
				MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_FILETYPE"] = false;
		}
		#endregion

        #region --- Class Properties
        /// <param name="index">DataLayerPropertiesEnum</param>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // The three column constants and the optional-column key are answered here; any other
            // key falls through to the base class.
            switch (index)
            {
                case DataLayerPropertiesEnum.PROVIDER_C_COMMA_SEPARATED_TABLE_COLUMN_LIST:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.PROVIDER_I_DB_TABLE_COLUMN_COUNT:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.PROVIDER_I_DB_READ_COLUMN_COUNT:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.kDataSourceOptionalColumnHandling:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }
        } // property
        #endregion

        #region --- GetValue
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.GET_ITEM_STRING, string additionalClause = "", object defaultValue = null)
        {
            // A plain enum cast with no range check, so any int, including values outside -1..11,
            // is passed on unchanged.
            return GetValue((AppLovFileTypeClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppLovFileTypeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.GET_ITEM_STRING, string additionalClause = "", object defaultValue = null)
        {
            // Aggregates, counts and lists query the database by column index. The two
            // VALUETEXT/VALUEINDEX options use only defaultValue, so fieldIndex and
            // additionalClause have no effect for them. Any other option gives null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.GET_SUM:
                case DataLayerGetValueEnum.GET_MAX:
                case DataLayerGetValueEnum.GET_MIN:
                case DataLayerGetValueEnum.GET_AVG:
                case DataLayerGetValueEnum.GET_VALUELIST:
                case DataLayerGetValueEnum.GET_ITEM_STRING:
                case DataLayerGetValueEnum.GET_ITEM_VALUE:
                case DataLayerGetValueEnum.GET_STRING_LIST:
                case DataLayerGetValueEnum.GET_COUNT:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.GET_VALUETEXT:
                case DataLayerGetValueEnum.GET_VALUEINDEX:
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            } // switch
        }
        #endregion

        #region --- Item indexer
        /// <summary>
        /// Read-only; by default the index is treated as a collection position, and other access
        /// modes are resolved by GetItem.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.ACCESS_COLLECTION]
        {
            get
            {
                return GetItem(vIndex, lAccess);
            }
        } // GetItem
        #endregion	

        #region --- ItemName by Index
        /// <summary>
        /// Returns null when the identifier resolves to 0 (slot 0 or not found) or when the lookup
        /// throws, since the exception is swallowed.
        /// </summary>
        public string ItemName(object Index)
        {
            try
            {
                int lItemIndex = GetItemIndexByIdentifier(Index);
                if (lItemIndex > 0)
                    return cItems[lItemIndex].Name;
            }
            catch (Exception)
            {
            }
            return null;
        }
        #endregion

		#region --- Sort
		/// <summary>
		/// Sorts Collection
		/// <para>Name:SortQuickSort</para>
		/// </summary>
		/// <param name="resultArray">
		/// Optional array of index, if null the collectionlist index are sorted.
		/// <para>Name:resultArray</para>
		/// </param>
		/// <param name="fieldIndex">
		/// AppLovFileTypeClassEnum
		/// <para>Name:fieldIndex</para>
		/// </param>
		/// <returns>Count of sorted items
		/// <para>Name:</para>
		/// </returns>
        public int SortQuickSort(object resultArray, AppLovFileTypeClassEnum fieldIndex)
        {
            // Sorts only when resultArray is null, and then sorts the list mv. A non-null argument
            // returns 0 and sorts nothing.
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);
            else
                return 0;
        }

	
		/// <summary>
		/// Sorts Collection
		/// <para>Name:SortQuickSort</para>
		/// </summary>
		/// <param name="resultArray">
		/// Optional array of index, if null the collectionlist index are sorted.
		/// <para>Name:resultArray</para>
		/// </param>
		/// <param name="fieldIndex">
		/// AppLovFileTypeClassEnum
		/// <para>Name:fieldIndex</para>
		/// </param>
		/// <returns>Count of sorted items
		/// <para>Name:</para>
		/// </returns>
        public int SortQuickSort(ref List<int> resultArray, AppLovFileTypeClassEnum fieldIndex)
        {
            // SUID is the only field with a sort; every other field returns 0 and leaves
            // resultArray as it was.
            switch (fieldIndex)
            {

                case AppLovFileTypeClassEnum.eSUID_AppLovFileTypeClass:
            		return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }
	
		/// <summary>
		/// The index is rebuilt from scratch. Each item from position 1 on adds its SUID with its
		/// position; for example, cItems [-, "B", "A"] gives ("B",1), ("A",2), which sort to
		/// ("A",2), ("B",1).
		/// </summary>
		protected int SortQuickSortSUID(ref List<int> resultArray)
		{
           
           
            IndexPk.StringIndexPK.Clear();
            // fileVersion is the item position, not a version; starting at 1 skips the unused slot
            // 0.
            for (int fileVersion = 1; fileVersion < cItems.Count; fileVersion++)
            {                
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[fileVersion].SUID, fileVersion));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            // With a list given, it is replaced by the sorted entries converted through
            // GetIndexForSort. Otherwise only the index is rebuilt, and the count is cItems.Count
            // - 1 for a non-empty collection.
            if (resultArray != null)
            {                                             
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;
		} // SortQuickSortSUID

		#endregion

        #region --- DAL AddParametersToInsertCommand
        /// <summary>
        /// Declares all twelve columns: FLAGS and ISDELETED as Int32, both dates as Double and the
        /// rest as strings. Values are set later by name in ApplyValuesToCommand.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
        } // AddParametersToInsertCommand           
        #endregion

        #region --- DAL AddParametersToUpdateCommand
        /// <summary>
        /// Unlike the insert command, no CREATECODE, CREATEDATE or CREATESERVER parameters are
        /// declared, and P_SUID is added last.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        } // AddParametersToUpdateCommand
        #endregion

        #region --- DAL ApplyValuesToCommand
        /// <summary>
        /// Sets all twelve names for both insert and update. The six audit values come from the
        /// current user and the DataSource server, not from the entity.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            // FLAGS is written from FLAGSInt, matching the Int32 parameter type.
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment also stores the new time on the entity, so after the call its
            // USERDATE holds the value sent. CREATEDATE is fetched by its own call and is not
            // written back.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));

        } // ApplyValuesToCommand            
        #endregion
        
        
        #region --- AddEntityToInternalStorage
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
			// The parent is registered before the item enters the result collection.
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
        }  // AddEntityToInternalStorage
        #endregion

        #region --- GetDbColumnName
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch((AppLovFileTypeClassEnum)fieldIndex)
            {
				case AppLovFileTypeClassEnum.eDATATAG_AppLovFileTypeClass:
					return "DATATAG";
				case AppLovFileTypeClassEnum.eDESCRIPTION_AppLovFileTypeClass:
					return "DESCRIPTION";
				case AppLovFileTypeClassEnum.eFLAGS_AppLovFileTypeClass:
					return "FLAGS";
				case AppLovFileTypeClassEnum.eISDELETED_AppLovFileTypeClass:
					return "ISDELETED";
				case AppLovFileTypeClassEnum.eNAME_AppLovFileTypeClass:
					return "NAME";
				case AppLovFileTypeClassEnum.eSUID_AppLovFileTypeClass:
					return "SUID";
				case AppLovFileTypeClassEnum.eCREATECODE_AppLovFileTypeClass:
					return "CREATECODE";
				case AppLovFileTypeClassEnum.eCREATEDATE_AppLovFileTypeClass:
					return "CREATEDATE";
				case AppLovFileTypeClassEnum.eCREATESERVER_AppLovFileTypeClass:
					return "CREATESERVER";
				case AppLovFileTypeClassEnum.eUSERCODE_AppLovFileTypeClass:
					return "USERCODE";
				case AppLovFileTypeClassEnum.eUSERDATE_AppLovFileTypeClass:
					return "USERDATE";
				case AppLovFileTypeClassEnum.eUSERSERVER_AppLovFileTypeClass:
					return "USERSERVER";
            }
            // Any number outside the enum, eNotDefined included, yields the literal "1" instead of
            // a column name.
            return "1";
        } // GetDbColumnName
        #endregion
        
        #region --- ExistsArrayIndexedField_PKAccess
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The SUID index is rebuilt unless all three hold: it is non-empty (or cItems is
            // empty), kIsRecacheNeeded is True, and its count equals GetCount(). In every other
            // case each call re-sorts.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppLovFileTypeClassEnum.eSUID_AppLovFileTypeClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.kIsRecacheNeeded) != TriState.True)
                SortQuickSort(null, AppLovFileTypeClassEnum.eSUID_AppLovFileTypeClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppLovFileTypeClassEnum.eSUID_AppLovFileTypeClass);
            }
            // The TriState argument selects the match: True for exact, False for less-or-equal,
            // Use_Default for strictly less. Other access modes return 0. A null index throws on
            // ToString.
            if (lAccess == DataLayerAccessEnum.ACCESS_PK)      // exakt
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.ACCESS_PK_LESS_EQUAL)    // Less or equal
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.ACCESS_PK_LESS)    // less
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.Use_Default);
            else
                return 0;
        } // ExistsArrayIndexedField_PKAccess
        #endregion		
        
        #region --- UpdateMandatoryColumns

        /// <summary>
        /// Works on static arrays, so removing the optional columns affects every instance. Except
        /// also drops duplicate names, and each array is reassigned on its own, so arrays done
        /// before a failure stay trimmed.
        /// </summary>
        static void UpdateColumns()
        {
            // Remove optional columns
            try
            {
                AppLovFileTypeItemBase.ColumnNames = AppLovFileTypeItemBase.ColumnNames.Except(AppLovFileTypeItemBase.OptionalColumnNames).ToArray();
                AppLovFileTypeItemBase.ReadColumnNames = AppLovFileTypeItemBase.ReadColumnNames.Except(AppLovFileTypeItemBase.OptionalColumnNames).ToArray();
                AppLovFileTypeItemBase.UpdateColumnNames = AppLovFileTypeItemBase.UpdateColumnNames.Except(AppLovFileTypeItemBase.OptionalColumnNames).ToArray();
                AppLovFileTypeItemBase.InsertColumnNames = AppLovFileTypeItemBase.InsertColumnNames.Except(AppLovFileTypeItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // A failure is only logged as a warning, and the caller carries on with whatever
                // arrays were already replaced.
                Log.Warn(ex);
            } // try
        }

        #endregion

        #region --- RequeryAll
		/// <summary>
		/// Refills the Collection list with data from database using
		/// readOption for Selecting data
		/// <para>Name:RequeryAll</para>
		/// </summary>
		/// <param name="readOption">
		/// DataLayerReadEnum
		/// <para>Name:readOption</para>
		/// </param>
		/// <returns>
		/// Count of recognized records
		/// <para>Name:</para>
		/// </returns>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.READ_ALL)
        {
			// Reads with an empty clause, so only readOption decides which rows are selected.
			return ReadInternal(String.Empty, readOption);
        } // RequeryAll
        #endregion

        #region --- CountSub
		/// <summary>
		/// Count elements in Collection
		/// <para>Name:CountSub</para>
		/// </summary>
		/// <param name="countOption">
		/// DataLayerCountEnum
		/// <para>Name:countOption</para>
		/// </param>
		/// <returns>
		/// Count selected elements
		/// <para>Name:</para>
		/// </returns>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.COUNT_RECORDS_TOTAL)
        {
            // Forwards countOption to the base count.
            return GetCount(countOption);
        } // CountSub            
        #endregion

        #region --- Lookups for current ollectionsort - IndexFindSorted{OrderBy} - 

        /// <summary>
        /// return Index for items Name
        /// </summary>
        /// <param name="NameValue"></param>
        /// <returns></returns>
        public int IndexFindSortedName(string NameValue)
        {
            // A case-sensitive linear scan from position 1 that returns the first match, so with
            // duplicate names only the lowest position is found. Not found gives 0, the same value
            // ItemName treats as missing.
            int lFirstIndex = 0;          
            lFirstIndex = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            if (lFirstIndex < 0)
                lFirstIndex = 0;
            return lFirstIndex;
        } // IndexFindSortedName     
        #endregion

        #region --- IDisposable Members
        /// <summary>
        /// Calls the inherited Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        #endregion


	// END CLASS DEFINITION AppLovFileType
	}
}
