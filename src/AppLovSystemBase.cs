/*
 * Holds the rows of the APP_LOV_SYSTEM lookup table in the inherited cItems list and answers
 * reads, sorts and key lookups over them. The code treats position 0 of cItems as outside the
 * entries: index building and searches start at 1, and counts subtract one. Lookups by SUID (the
 * primary key) and by NAME (the secondary key) go through sorted string indexes of (value,
 * position) pairs. ExistsArrayIndexedField_PKAccess and ExistsArrayIndexedField_SKAccess rebuild
 * these indexes through SortQuickSort when they look stale, then binary-search them. Writes take
 * two steps: AddParametersToInsertCommand or AddParametersToUpdateCommand declares the named
 * parameters, then ApplyValuesToCommand fills them from one item and adds audit values from
 * MDataAccesLayer.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Database Access Layer for table APP_LOV_SYSTEM
    /// </summary>
    [SELRIREN.CRETA.Database.XDAL.DAL.Base.TableName("APP_LOV_SYSTEM", 1)]
    public class AppLovSystemBase<tt> : SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBase<tt>, System.IDisposable
     where tt : AppLovSystemItemBase, new()
    {
        #region Constructor

        /// <summary>
        /// 
        /// </summary>
        public AppLovSystemBase() : base()
        {
			// Adds the table to IgnoreOptionalColumns with false only when no entry exists yet, so
			// a setting made earlier for this table is kept and not reset each time an instance is
			// constructed.
			if(!SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_SYSTEM")) SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_SYSTEM"] = false;
			
			// Each instance gets its own secondary-key index; the NAME sort and the NAME lookup
			// fill it and clear it.
			IndexSk = new SELRIREN.CRETA.Database.XDAL.DAL.Base.DalIndexSK();
		}

        #endregion

        #region DataOColumnList (Metadata)

        /// <summary>
        /// The expression body reads AppLovSystemItemBase.ColumnNames on every access, so it always
        /// reflects the array as it stands after UpdateColumns has replaced it.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppLovSystemItemBase.ColumnNames;

        #region Constants

        public const long FILE_VERSION = 636355504473524412;
        /// <summary>
        /// NAME is the secondary (unique-name) key; GetProperties returns it for csUniqueNameSet,
        /// and SortQuickSortName indexes the same field.
        /// </summary>
        private const string cmsSecondaryKeyColumnName = "NAME";
        /// <summary>
        /// Select list using the table alias t; its 17 columns run in the same order as
        /// AppLovSystemReadClassEnum (0 to 16), so adding or moving a column means changing this
        /// list, both counts below and the enum together.
        /// </summary>
        private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.VALUEBOOLEAN,t.VALUEDATE,t.VALUEDOUBLE,t.VALUELONG,t.VALUESTRING,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        /// <summary>
        /// Table column count and read column count are both 17 because every table column is read.
        /// </summary>
        private const int cmlColumnDBTableCount = 17;
        private const int cmlColumnDBReadCount = 17;

        /// <summary>
        /// 
        /// </summary>
        public enum AppLovSystemReadClassEnum
        {
            /// <summary>
            /// 
            /// </summary>
            eNotDefined = -1,
            /// <summary>
            /// 
            /// </summary>
            eDATATAG_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eDESCRIPTION_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eFLAGS_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eISDELETED_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eNAME_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eSUID_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eVALUEBOOLEAN_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eVALUEDATE_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eVALUEDOUBLE_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eVALUELONG_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eVALUESTRING_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eCREATECODE_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eCREATEDATE_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eCREATESERVER_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eUSERCODE_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eUSERDATE_AppLovSystemClass,
            /// <summary>
            /// 
            /// </summary>
            eUSERSERVER_AppLovSystemClass,
        }

        #endregion

        #endregion

        #region Generic Methods

        #region AccessInterface
        /// <summary>
        /// Returns internal properties
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public new object GetProperties(SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum index)
        {
            // Answers four property keys from this class's constants and passes every other key to
            // GetPropertiesBase. Because the method is declared new rather than override, a call
            // made through a base-typed reference does not reach this switch.
            switch (index)
            {
                case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.cmsColumnList:
                    return cmsColumnList;
                case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.cmlColumnCount:
                    return cmlColumnDBTableCount;
                case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.cmlColumnReadCount:
                    return cmlColumnDBReadCount;
                case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.csUniqueNameSet:
                    return cmsSecondaryKeyColumnName;
                default:
                    return base.GetPropertiesBase(index);
            }
        }

		#endregion
		
		#region GetValue
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="valueOption"></param>
		/// <param name="additionalClause"></param>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public object GetValue(int fieldIndex, SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum valueOption = SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eCurrentValue, string additionalClause = "", object defaultValue = null) => GetValue((SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		
		private SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum lastFilterField;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <param name="valueOption"></param>
        /// <param name="additionalClause"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public object GetValue(SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum fieldIndex, SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum valueOption = SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eCurrentValue, string additionalClause = "", object defaultValue = null)
		{
			// The stored-value and database options go to GetValueFromDataBase with the field as
			// an int. The two ClassMod options go to GetValueClassMod, which is given only
			// defaultValue, so the field and additionalClause play no part on that path. Any other
			// option returns null. The int overload above casts its argument to the field enum
			// without a range check; such a cast never fails, so an out-of-range number reaches
			// this switch as is.
			switch (valueOption)
			{
				case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eCurrentValue:
				case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eOrginalValue:
				case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.ePreviousValue:
				case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eCurrentIfExisting:
				case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eOrginalIfExisting:
				case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.ePreviousIfExisting:
				case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eCurrentFromDB:
				case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eOrginalFromDB:
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
				case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eCurrentFromClassMod:
				case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eOrginalFromClassMod:
					return GetValueClassMod(defaultValue);
				default:
					return null;
			}
		}
		#endregion

		#region IndexedAccess

		/// <summary>
		/// 
		/// </summary>
		/// <param name="vIndex"></param>
		/// <param name="lAccess"></param>
		/// <returns></returns>
		public tt this [object vIndex, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess = SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eDefaultAccess]
        {
            get { return GetItem(vIndex, lAccess); }
        }
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public string ItemName(object Index)
		{
			// Resolves the identifier to a position with GetItemIndexByIdentifier and returns that
			// entry's Name only for a positive position. A result of 0 or less and any exception
			// both give null, so a caller cannot tell a missing entry from a failed lookup.
			try
			{
				int liRetVal = GetItemIndexByIdentifier(Index);
				if(liRetVal > 0)
				{
					return cItems[liRetVal].Name;
				}
				else
				{
					return null;
				}
			}
			catch(System.Exception)
			{
				return null;
			}
		}
		#endregion

		#region Sort
        /// <summary>
        /// 
        /// </summary>
        /// <param name="fieldIndex"></param>
		/// <returns></returns>
		public int SortBubble(SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum fieldIndex)
		{
			// Reorders cItems itself by Name or SUID, then empties the cached position lists,
			// whose entries point at the old positions. It returns the entry count, Count - 1. Any
			// other field returns 0 and leaves the list as it was. List.Sort does not keep the
			// relative order of items with equal keys.
			switch(fieldIndex)
			{
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eNAME_AppLovSystemClass:
					
					cItems.Sort(ComparerForSortBubbleName);
					// ClearBase empties every position index and the filter list here because the
					// in-place sort has moved every entry; any list that still held positions from
					// before the sort would point at the wrong items.
					ClearBase();
					return cItems.Count -1;
					
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eSUID_AppLovSystemClass:
					
					cItems.Sort(ComparerForSortBubbleSUID);
					ClearBase();
					return cItems.Count -1;
					
				default:
					return 0;
			
			}
            
		}
		
        /// <summary>
        /// 
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        protected int ComparerForSortBubbleName(AppLovSystemItemBase a, AppLovSystemItemBase b) 
		{ 
			// Uses string.CompareTo, which compares by the current culture. A null Name on the
			// left throws, while a null Name on the right sorts before any string.
			return a.Name.CompareTo(b.Name);
		}
		
        /// <summary>
        /// 
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        protected int ComparerForSortBubbleSUID(AppLovSystemItemBase a, AppLovSystemItemBase b) 
		{ 
			// Orders by the SUID value's own CompareTo; as with Name, a null value on the left
			// side would throw.
			return a.SUID.CompareTo(b.SUID);
		}
		
        /// <summary>
        /// 
        /// </summary>
        /// <param name="resultArray"></param>
        /// <param name="fieldIndex"></param>
		/// <returns></returns>
		public int SortQuickSort(object resultArray, SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum fieldIndex) 
		{
			// A null argument binds to this overload, because the other overload needs an explicit
			// ref. With null it sorts by the field and passes the shared mv list by ref, so mv is
			// replaced by the new position list when mv is not null. Any non-null argument returns
			// 0 and sorts nothing.
			return resultArray==null?SortQuickSort(ref mv, fieldIndex):0;
		}
		
        /// <summary>
        /// 
        /// </summary>
        /// <param name="resultArray"></param>
        /// <param name="fieldIndex"></param>
		/// <returns></returns>
		public int SortQuickSort(ref System.Collections.Generic.List<int> resultArray, SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum fieldIndex)
		{
			// NAME builds the secondary-key index and SUID builds the primary-key index. Any other
			// field returns 0 without touching resultArray or either index.
			switch(fieldIndex)
			{
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eNAME_AppLovSystemClass:
					return SortQuickSortName(ref resultArray);
					
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eSUID_AppLovSystemClass:
					return SortQuickSortSUID(ref resultArray);
					
				default:
					return 0;
			}
		}
		
        /// <summary>
        /// 
        /// </summary>
        /// <param name="resultArray"></param>
		/// <returns></returns>
        protected int SortQuickSortName(ref System.Collections.Generic.List<int> resultArray)
		{
			// Rebuilds the NAME index from scratch: it clears it, adds a (Name, position) pair for
			// each position from 1 up, then sorts the pairs with the inherited ComparerForSort.
			// For example, a cItems of Count 4 yields three pairs for positions 1, 2 and 3 and a
			// count of 3. A Count of 0 or 1 yields an empty index and a count of 0.
			IndexSk.StringIndexSK.Clear();
			for(int loLoop=1; loLoop < cItems.Count; loLoop++)
			{
				IndexSk.StringIndexSK.Add(new SELRIREN.CRETA.Utils.CommonUtils.ItemTypeString(cItems[loLoop].Name, loLoop));
			}
			IndexSk.StringIndexSK.Sort(ComparerForSort);
			
			if(resultArray != null)
			{
				// ConvertAll creates a new list and assigns it to the ref argument, so the
				// caller's variable now refers to the new list and the list it held before is left
				// unchanged. With a null argument only the index is rebuilt and its count is
				// returned.
				resultArray = IndexSk.StringIndexSK.ConvertAll(GetIndexForSort);
				return resultArray.Count;
			}
			else
				return IndexSk.StringIndexSK.Count;
		}

        /// <summary>
        /// 
        /// </summary>
        /// <param name="resultArray"></param>
		/// <returns></returns>
        protected int SortQuickSortSUID(ref System.Collections.Generic.List<int> resultArray)
		{
			// Same rebuild as the NAME version, but over SUID and into the primary-key index, so
			// the SUID lookup searches these pairs.
			IndexPk.StringIndexPK.Clear();
			for(int loLoop=1; loLoop < cItems.Count; loLoop++)
			{
				IndexPk.StringIndexPK.Add(new SELRIREN.CRETA.Utils.CommonUtils.ItemTypeString(cItems[loLoop].SUID, loLoop));
			}
			IndexPk.StringIndexPK.Sort(ComparerForSort);
			
			if(resultArray != null)
			{
				resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
				return resultArray.Count;
			}
			else
				return IndexPk.StringIndexPK.Count;
		}
		#endregion

		#endregion

		#region AccesLayerExtention

		#region DAL_DAL_AccesLayerInsertExtention

		/// <summary>
		/// 
		/// </summary>
		/// <param name="command"></param>
		public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command)
		{
            // Declares all 17 insert parameters, each named P_ plus its column name. FLAGS,
            // ISDELETED and VALUELONG are Int32, the three date columns are Double and
            // VALUEBOOLEAN is Boolean. These names must match those set in ApplyValuesToCommand
            // and those used in the insert statement.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_VALUEBOOLEAN", System.Data.DbType.Boolean);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_VALUEDATE", System.Data.DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_VALUEDOUBLE", System.Data.DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_VALUELONG", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_VALUESTRING", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
        }

		#endregion
		
		#region  DAL_AccesLayerUpdateExtention

		/// <summary>
		/// 
		/// </summary>
		/// <param name="command"></param>
		public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
		{
            // The update declares 14 parameters and leaves out CREATECODE, CREATEDATE and
            // CREATESERVER, so an update does not bind the creation audit columns. P_SUID comes
            // last, after the changeable columns. Keep this order in step with the update
            // statement, since a provider that binds by position matches parameters by order and
            // not by name.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_VALUEBOOLEAN", System.Data.DbType.Boolean);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_VALUEDATE", System.Data.DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_VALUEDOUBLE", System.Data.DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_VALUELONG", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_VALUESTRING", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
        }

		#endregion
		

		#region DAL_ApplyValuesToCommand

		/// <summary>
		/// 
		/// </summary>
		/// <param name="command"></param>
		/// <param name="entity"></param>
		// Assign values to database command
		public override void ApplyValuesToCommand(System.Data.Common.DbCommand command, tt entity)
        {
            // FLAGS is bound from FLAGSInt and VALUEDATE from Valuedate, not from properties named
            // after the columns.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_VALUEBOOLEAN", entity.VALUEBOOLEAN);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_VALUEDATE", entity.Valuedate);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_VALUEDOUBLE", entity.VALUEDOUBLE);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_VALUELONG", entity.VALUELONG);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_VALUESTRING", entity.VALUESTRING);
            // Audit values do not come from the item. The user code, current time and server
            // (derived from DataSource) are fetched from MDataAccesLayer, each by its own call,
            // and the create and user columns receive separate calls.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserCode());
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble());
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserServer(DataSource));
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_USERCODE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserCode());
            // The assignment expression both stores the time in item.USERDATE and passes that same
            // value to the parameter, so the entity in memory carries the change time it was
            // written with. CREATEDATE gets no such write-back.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble());
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserServer(DataSource));
        }
		#endregion

		#region DAL_AddEntityToInternalStorage

		/// <summary>
		/// 
		/// </summary>
		/// <param name="dataEntity"></param>
		// Adds entry to the internal list of items and sets the parent 
		protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item is linked to this instance before AddItemToResult adds it to the list, so
            // it already has its parent once it is stored.
            dataEntity.RegisterParent(this);
					
			AddItemToResult(dataEntity);
		}
		#endregion
		
		#region DAL_DAL_GetColumnName
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="fieldIndex"></param>
		/// <returns></returns>
		protected override string GetDbColumnName(int fieldIndex)
		{
			// Maps each of the 17 field values to its column name. Any value outside them,
			// including eNotDefined, returns the literal "1".
			switch((SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum)fieldIndex)
			{
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eDATATAG_AppLovSystemClass:
					return "DATATAG";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eDESCRIPTION_AppLovSystemClass:
					return "DESCRIPTION";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eFLAGS_AppLovSystemClass:
					return "FLAGS";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eISDELETED_AppLovSystemClass:
					return "ISDELETED";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eNAME_AppLovSystemClass:
					return "NAME";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eSUID_AppLovSystemClass:
					return "SUID";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eVALUEBOOLEAN_AppLovSystemClass:
					return "VALUEBOOLEAN";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eVALUEDATE_AppLovSystemClass:
					return "VALUEDATE";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eVALUEDOUBLE_AppLovSystemClass:
					return "VALUEDOUBLE";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eVALUELONG_AppLovSystemClass:
					return "VALUELONG";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eVALUESTRING_AppLovSystemClass:
					return "VALUESTRING";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eCREATECODE_AppLovSystemClass:
					return "CREATECODE";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eCREATEDATE_AppLovSystemClass:
					return "CREATEDATE";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eCREATESERVER_AppLovSystemClass:
					return "CREATESERVER";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eUSERCODE_AppLovSystemClass:
					return "USERCODE";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eUSERDATE_AppLovSystemClass:
					return "USERDATE";
				case SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eUSERSERVER_AppLovSystemClass:
					return "USERSERVER";
				default:
					return "1";
			}
		}
		#endregion
		
		#endregion

		#region ExtentionIndexed
		/// <summary>
		/// Search for Key field
		/// </summary>
		/// <param name="index"></param>
		/// <param name="lAccess"></param>
		/// <returns></returns>
		protected override int ExistsArrayIndexedField_PKAccess(object index, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess)
		{
			// Rebuilds the SUID index in three cases: the index is empty while cItems holds
			// entries; the cmbDirty property, read through GetProperties and answered by the base,
			// is not True; or the index size differs from GetCount(). Each rebuild goes through
			// the object overload of SortQuickSort, so it also refreshes mv when mv is not null.
			// index.ToString() throws when index is null.
			if((IndexPk.StringIndexPK.Count == 0) && (cItems.Count > 0))
				_ = SortQuickSort(null, SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eSUID_AppLovSystemClass);
			else if((SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState)GetProperties(SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.cmbDirty) != SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True)
				_ = SortQuickSort(null, SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eSUID_AppLovSystemClass);
			else if(IndexPk.StringIndexPK.Count != GetCount())
			{
				_ = SortQuickSort(null, SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eSUID_AppLovSystemClass);
			}
			// The three primary-key access modes search the same sorted index and differ only in
			// the TriState passed to IndexedFindSortedString: True, False or UseDefault. Any other
			// access mode returns 0 without searching.
			if(lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eArrayAccessPK)
				return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True);
			else if(lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eArrayAccessPK_Sorted)
				return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.False);
			else if(lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eArrayAccessPK_SortedForWrite)
				return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.UseDefault);
			else
				return 0;
		}
		
        /// <summary>
        /// Search for UniqueName
        /// </summary>
        /// <param name="index"></param>
        /// <param name="lAccess"></param>
		/// <returns></returns>
		protected override int ExistsArrayIndexedField_SKAccess(object index, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess)
		{
			// Unlike the SUID lookup, the NAME index has no dirty check: it is rebuilt only when
			// it is empty while entries exist, or when its size differs from GetCount().
			if((IndexSk.StringIndexSK.Count == 0) && (cItems.Count > 0))
				_ = SortQuickSort(null, SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eNAME_AppLovSystemClass);
			else if(IndexSk.StringIndexSK.Count != GetCount())
			{
				_ = SortQuickSort(null, SELRIREN.CRETA.Database.DbEnums.DAL.AppLovSystemClassEnum.eNAME_AppLovSystemClass);
			}
			// The secondary-key access modes map to True, False and UseDefault in the same way as
			// the primary-key ones; any other mode returns 0.
			if(lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eArrayAccessSK)
				return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True);
			else if(lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eArrayAccessSK_Sorted)
				return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.False);
			else if(lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eArrayAccessSK_SortedForWrite)
				return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.UseDefault);
			else
				return 0;
		}
		
		#endregion

        #region Utilities

        #region DefineInternals
        /// <summary>
        /// Defines internal columns 
        /// </summary>
        private static void UpdateColumns()
        {
            // Removes the optional column names from the four static column arrays shared by all
            // instances. Enumerable.Except also drops duplicate names and keeps each remaining
            // name in the order it first appears. The arrays are replaced one after another, so an
            // exception partway through leaves the earlier ones already reduced.
            try
            {
                AppLovSystemItemBase.ColumnNames = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(AppLovSystemItemBase.ColumnNames, AppLovSystemItemBase.OptionalColumnNames));
                AppLovSystemItemBase.ReadColumnNames = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(AppLovSystemItemBase.ReadColumnNames, AppLovSystemItemBase.OptionalColumnNames));
                AppLovSystemItemBase.UpdateColumnNames = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(AppLovSystemItemBase.UpdateColumnNames, AppLovSystemItemBase.OptionalColumnNames));
                AppLovSystemItemBase.InsertColumnNames = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(AppLovSystemItemBase.InsertColumnNames, AppLovSystemItemBase.OptionalColumnNames));
            }
            catch (System.Exception error)
            {
                // The error is logged as a warning and not rethrown, so callers carry on with
                // whatever arrays are in place.
                SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBaseItemAccessors<tt>.Log.Warn(error);
            }
        }

        #endregion
		#endregion
		
		#region Performance
		/// <summary>
		/// Item List Count
		/// </summary>
		public int mlItemCounter => cItems.Count - 1; 

        #endregion

        #region InternalPublic
        /// <summary>
        /// Requery (internal): read all or specified number of entities from the database
        /// </summary>
        /// <param name="recordCount">Amount of entities to read from the database</param>
        /// <param name="readOption">Paging options, for example ignore the first 10 entities or return only 20 entities</param>
        /// <returns>Amount of found entities</returns>
        internal int RequeryAll(int recordCount=0, SELRIREN.CRETA.Utils.Enums.DataLayerReadEnum readOption = SELRIREN.CRETA.Utils.Enums.DataLayerReadEnum.ArrayAll)
		{
			// Passes an empty filter string and the read option, ArrayAll by default, to
			// ReadInternal, and returns the number of entities it reports.
			return ReadInternal(string.Empty, readOption);
		}

		// Count (internal): founded datasets in table
        /// <summary>
        /// 
        /// </summary>
        /// <param name="countOption"></param>
        /// <returns></returns>
		internal int CountSub(SELRIREN.CRETA.Utils.Enums.DataLayerCountEnum countOption = SELRIREN.CRETA.Utils.Enums.DataLayerCountEnum.PartOfPage)
		{
			// Forwards to the inherited GetCount with PartOfPage as the default option; the
			// lookups above call GetCount() without an argument.
			return GetCount(countOption);
		}

        #region Classic FindIndex

        // Classic FindIndex (only first occurence of index)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="NameValue"></param>
        /// <returns></returns>
        public int IndexFindSortedName(string NameValue)
        {
            // 0 is the not-found result, which matches the position at 0 lying outside the
            // entries.
            int lsRetVal = 0;
            // A linear search from position 1 that uses string ==, which is ordinal and
            // case-sensitive, and it does not depend on any sort order. For example, with "A" at 1
            // and "B" at 2, "B" gives 2 and "b" gives 0. An empty cItems,
            // where start 1 is past Count, is not searched.
            lsRetVal = cItems.Count > 0 ? cItems.FindIndex(1, delegate (tt itm) { return itm.Name == NameValue; }) : -1;
            // FindIndex returns -1 when nothing matches, and this turns that into 0.
            if (lsRetVal < 0)
                lsRetVal = 0;
            return lsRetVal;
        }
        #endregion

        #endregion InternalPublic

        /// <summary>
        /// Explicit IDisposable implementation that forwards to the class's accessible Dispose, so
        /// a using block or a cast to IDisposable runs the same disposal.
        /// </summary>
        void System.IDisposable.Dispose() => Dispose();
    }
}
