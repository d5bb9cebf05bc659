/*
 * Serves as the data-access provider for the APP_LOV_PERMISSION table on top of the generic
 * DALBase, for items of type tt. It keeps the rows in cItems, whose slot 0 is never treated as a
 * data row, so position 0 doubles as "not found" throughout. The field enums map to column names
 * and drive the value lookups. Insert and update commands first get typed parameters, then
 * ApplyValuesToCommand fills them from an entity and stamps the current user, date and server.
 * Primary-key lookups go through IndexPk.StringIndexPK, a SUID index that is rebuilt lazily
 * whenever it looks stale, while name lookups scan cItems directly.
 */
using System.Collections.Generic;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using System;
namespace SELRIREN.CRETA.Database.XDAL.DAL {
	/// <summary>
    /// Table APP_LOV_PERMISSION, DataBaseAccessLayer Provider AppLovPermissionBase, BaseClass for provider class,
	/// </summary>
	[TableName("APP_LOV_PERMISSION", 1)]
	public class AppLovPermissionBase<tt> : DALBase<tt>, IDisposable
		where tt : AppLovPermissionItemBase, new()
	{
		public const long FILE_VERSION = 636355504469444412;
		#region Stored Procedures operations, if supported
		#endregion
        #region Section of internal filter field constant definitions

		public enum AppLovPermissionClassEnum
        {
			/// <summary>
			/// Field indexes start at -1 for eNotDefined, so DATATAG is 0 and USERSERVER is 11.
			/// GetValue(int) and GetDbColumnName cast plain integers to this enum, so reordering or
			/// inserting members changes which column an existing integer index refers to.
			/// </summary>
			eNotDefined					= -1,
			eDATATAG_AppLovPermissionClass, //CString
			eDESCRIPTION_AppLovPermissionClass, //CString
			eFLAGS_AppLovPermissionClass, //Long
			eISDELETED_AppLovPermissionClass, //Long
			eNAME_AppLovPermissionClass, //CString
			eSUID_AppLovPermissionClass, //CString
			eCREATECODE_AppLovPermissionClass, //CString
			eCREATEDATE_AppLovPermissionClass, //CDouble
			eCREATESERVER_AppLovPermissionClass, //CString
			eUSERCODE_AppLovPermissionClass, //CString
			eUSERDATE_AppLovPermissionClass, //CDouble
			eUSERSERVER_AppLovPermissionClass, //CString

        }
		public enum AppLovPermissionReadClassEnum
        {
			/// <summary>
			/// This read set lacks CREATESERVER and USERSERVER, so the two enums agree only up to
			/// CREATEDATE (7). From there they diverge: USERCODE is 8 here but 9 in
			/// AppLovPermissionClassEnum, so values must not be cast from one enum to the other.
			/// </summary>
			eNotDefined					= -1,
			eDATATAG_AppLovPermissionClass, //CString
			eDESCRIPTION_AppLovPermissionClass, //CString
			eFLAGS_AppLovPermissionClass, //Long
			eISDELETED_AppLovPermissionClass, //Long
			eNAME_AppLovPermissionClass, //CString
			eSUID_AppLovPermissionClass, //CString
			eCREATECODE_AppLovPermissionClass, //CString
			eCREATEDATE_AppLovPermissionClass, //CDouble
			eUSERCODE_AppLovPermissionClass, //CString
			eUSERDATE_AppLovPermissionClass, //CDouble

        }
		#endregion // Section of internal filter field constant definitions
		#region internal static variables holding all or partial columns definition of the provider class
		internal static string[] ColumnsOfItemClass => AppLovPermissionItemBase.ColumnNames;
		#endregion	
        #region section of all SQL statement for main entity seperated for each database type
		private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
		private const int cmlColumnDBTableCount = 10;
        private const int cmlColumnDBReadCount = 10;
        #endregion
        #region Section of variables for multiple row items (merged from DataAccessLayer)
		private AppLovPermissionClassEnum lastFilterField;
        #endregion // section of variables multiple row items (merged from DataAccessLayer)

		#region InnerClass_Section
		#endregion		
        #region Section of constructors
		/// <summary>
		/// <para>provider  'AppLovPermissionBase' Constructor  </para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		public AppLovPermissionBase() : base()
		{
            // The entry for this table in the shared dictionary is created only when missing, so a
            // value already stored for it is not reset to false each time a new provider is
            // constructed.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_PERMISSION"))
            {
                MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_PERMISSION"] = false;
            }
		}
		#endregion // Section of constructors
		#region Section of internal Properties accessors and Methodes
		/// <summary>
        /// retrieve read/add/update/delete data layer information
		/// </summary>
		/// <param name="index">DataLayerPropertiesEnum enum constant</param>
		/// <returns>object</returns>
		/// <remark>
		/// </remark>
		public object GetProperties(DataLayerPropertiesEnum index)
		{
			// Four property requests are answered from this class's constants, and every other
			// index falls through to GetPropertiesBase. For example, SqlBaseSelectExtend returns
			// the column list with every column prefixed by the "t." alias.
			switch(index)
			{
			case DataLayerPropertiesEnum.SqlBaseSelectExtend : return cmsColumnList;
			case DataLayerPropertiesEnum.AddNeededFieldsCount: return cmlColumnDBTableCount;  // add def. DBTableColumns when select complete record
			case DataLayerPropertiesEnum.ReadNeededFieldsCount: return cmlColumnDBReadCount;  // modified def. DBTableColumns when reading with Object items
            // An empty string is returned here, so no text is supplied for the select clause
            // placeholder.
            case DataLayerPropertiesEnum.SqlSelectClausePlaceholder: return string.Empty;
            }
            return GetPropertiesBase(index);
        }
		/// <summary>
		/// <para>provider  'AppLovPermissionBase' readonly property GetValue(...)  </para>
		/// <para>retrieve item data layer information, fieldIndex parameter as integer </para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.FromDataBase, string additionalClause = "", object defaultValue = default(object))
		{
			// The integer is cast without a range check, so a value outside the enum reaches the
			// database lookup unchanged as a number.
			return GetValue((AppLovPermissionClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		}
		/// <summary>
		/// <para>provider  'AppLovPermissionBase' readonly property GetValue(...)  </para>
		/// <para>retrieve item data layer information, fieldIndex parameter as AppLovPermissionClassEnum </para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		public object GetValue(AppLovPermissionClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.FromDataBase, string additionalClause = "", object defaultValue = default(object))
		{
			// Eight options are routed to GetValueFromDataBase with the field index turned back
			// into an int. ValueOfIndex and ValueFromClassMod go to GetValueClassMod, which
			// receives only defaultValue and ignores both the field and the clause. Any other
			// option falls through and returns null.
			switch(valueOption)
			{
			case DataLayerGetValueEnum.FromDataBase:
			case DataLayerGetValueEnum.NoDefaultValue:
			case DataLayerGetValueEnum.ValueIfMod:
			case DataLayerGetValueEnum.ValueIfNotMod:
			case DataLayerGetValueEnum.ItemIsEnabledByMod:
			case DataLayerGetValueEnum.DefaultValue:
			case DataLayerGetValueEnum.ValueQueryOnReadOnly:
			case DataLayerGetValueEnum.ValueOfUndefined:
				{
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
				}
			case DataLayerGetValueEnum.ValueOfIndex:
			case DataLayerGetValueEnum.ValueFromClassMod:
				{
					return GetValueClassMod(defaultValue);
				}
			}
			return null;
		}
		#endregion // Section of internal Properties accesors and Methodes
		#region section of indexed readonly properties accessor of main entity
		/// <summary>
		/// <para>provider readonly (index indexed) property accessor 'AppLovPermissionBase' </para>
		/// </summary>
		/// <remarks>
		/// <para>index parameter may be one of Index and PK enumarating enum Item..2Enum (ie: CityList, CityListGetEnum) constants</para>
		/// <para>('this' is the accessor name of complete class, comparable to SQL name)</para>
		/// </remarks>
		public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.IndexImpliesPK]
		{ 
			get
			{
				// Reading the indexer is a plain call to GetItem, and by default the key is
				// treated as implying the primary key.
				return GetItem(vIndex, lAccess);
			}
			
		}
        #endregion //   indexed readonly property accessor 'AppLovPermissionBase'
        #region Section of asorted string services by type or name
        /// <summary>
        /// <para>provider  'AppLovPermissionBase'  property accessor 'AppLovPermissionBase' </para>
        /// </summary>
        /// <remarks>
        /// </remarks>
        public string ItemName(object Index)
		{
			try
			{
				// Only a positive position counts as found, because slot 0 of cItems never holds a
				// real row. A result of 0 or below, or any exception raised during the lookup,
				// makes the method return null.
				int i = GetItemIndexByIdentifier(Index);
				if (i > 0) return (cItems[i] as AppLovPermissionItemBase).Name;
				return null;
			}
			catch (System.Exception)
			{
				return null;
			}
		}
        #endregion  // Section of asorted string services by type or name

		#region section of sorting mathodes
		/// <summary>
		/// <para>provider 'AppLovPermissionBase'  SortQuickSortxxx function call.	</para>
		/// </summary>
        public int SortQuickSort(object resultArray, AppLovPermissionClassEnum fieldIndex)
		{
			// Sorting happens only when null is passed. The SUID index is then built into the mv
			// list by reference, so mv can be replaced. A non-null argument returns 0 without
			// sorting anything.
			if (resultArray == null)
				return SortQuickSort(ref mv, fieldIndex);
			else
				return 0;
		}
		/// <summary>
		/// <para>main provider 'AppLovPermissionBase' SortQuickSortxxx function.	</para>
		/// </summary>
		/// <returns>Number of sorted entries, 0 when the field is not sortable</returns>
		public int SortQuickSort(ref List<int> resultArray, AppLovPermissionClassEnum fieldIndex)
		{
			// SUID is the only sortable field, and every other field returns 0.
			switch(fieldIndex)
			{
				case AppLovPermissionClassEnum.eSUID_AppLovPermissionClass: return SortQuickSortSUID(ref resultArray); 
				default: return 0;
			}
		}
        #region section of internal SortQuickSortxx functions
		protected int SortQuickSortSUID(ref List<int> resultArray)
		{
			// The shared index is cleared and rebuilt from cItems starting at position 1, pairing
			// each row's SUID with its position. For example, cItems of [slot0, SUID "B2", SUID
			// "A1"] gives ("B2",1) and ("A1",2) before sorting, and the count returned is
			// cItems.Count - 1.
			IndexPk.StringIndexPK.Clear();
			for (int lCount = 1; lCount < cItems.Count; lCount++)
			{ 				
				IndexPk.StringIndexPK.Add(new SELRIREN.CRETA.Utils.CommonUtils.ItemTypeString((cItems[lCount] as AppLovPermissionItemBase).SUID, lCount));
			}
			// The comparer is applied to the index, and its order decides how the sorted string
			// lookups below find entries.
			IndexPk.StringIndexPK.Sort(ComparerForSort);
			if (resultArray != null)
			{			
				// When a list is supplied, it is replaced by one entry per index element in sorted
				// order, produced by GetIndexForSort. When the list is null, only the count is
				// returned.
				resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
				return resultArray.Count;
			}
			else
				return IndexPk.StringIndexPK.Count;
		}   
		#endregion
        #endregion
        #region section of Add|Update|Delet methodes and command generation

        /// <summary>
        /// add the database spaecific proper insert command parameters
        /// </summary>
        public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command)
		{
			// All twelve columns get a parameter, and the creation stamps are included. These
			// names must match the names that ApplyValuesToCommand sets values for.
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS",          System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED",          System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE",          System.Data.DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE",          System.Data.DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER",          System.Data.DbType.String);
		}
        /// <summary>
        /// add the database spaecific proper update command parameters
        /// </summary>
        public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
		{
			// The update set has nine parameters and leaves out CREATECODE, CREATEDATE and
			// CREATESERVER. SUID is added last instead of in table order, so keep this order
			// aligned with the statement that consumes it.
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS",          System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED",          System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE",          System.Data.DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER",          System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID",          System.Data.DbType.String);
		}
        /// <summary>
        /// add the entity instance dependent parameter values
        /// </summary>
        public override void ApplyValuesToCommand(System.Data.Common.DbCommand command, tt entity)
		{
			// The same routine fills both insert and update commands. The data columns come from
			// the entity, with FLAGS taken from FLAGSInt. The create and user stamps ignore the
			// entity and come from the current user code, the current date as a double, and the
			// server resolved for DataSource.
			AppLovPermissionItemBase pEntity = entity as AppLovPermissionItemBase;
			MDataAccesLayer.SetParameterValue(command, "P_DATATAG",pEntity.DATATAG );
			MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION",pEntity.DESCRIPTION );
			MDataAccesLayer.SetParameterValue(command, "P_FLAGS",pEntity.FLAGSInt );
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED",pEntity.ISDELETED );
			MDataAccesLayer.SetParameterValue(command, "P_NAME",pEntity.Name );
			MDataAccesLayer.SetParameterValue(command, "P_SUID",pEntity.SUID );
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode() );
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble() );
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource) );
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode() );
			// The timestamp is assigned to the entity in the same expression, so the in-memory
			// USERDATE equals the value sent to the database.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", pEntity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble() );
			MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource) );
		}
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item is given this provider as its parent before it is appended, so it already
            // knows its owner once it appears in the results.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        #endregion

        /// <summary>
        /// return the database table column name of the Xdal index attribute, internal use
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Each field index maps to the bare column name, without the "t." alias used in the
            // select list. Any other value, including eNotDefined, returns the literal "1".
            switch ((AppLovPermissionClassEnum)fieldIndex)
            {
				case AppLovPermissionClassEnum.eDATATAG_AppLovPermissionClass: return "DATATAG";
				case AppLovPermissionClassEnum.eDESCRIPTION_AppLovPermissionClass: return "DESCRIPTION";
				case AppLovPermissionClassEnum.eFLAGS_AppLovPermissionClass: return "FLAGS";
				case AppLovPermissionClassEnum.eISDELETED_AppLovPermissionClass: return "ISDELETED";
				case AppLovPermissionClassEnum.eNAME_AppLovPermissionClass: return "NAME";
				case AppLovPermissionClassEnum.eSUID_AppLovPermissionClass: return "SUID";
				case AppLovPermissionClassEnum.eCREATECODE_AppLovPermissionClass: return "CREATECODE";
				case AppLovPermissionClassEnum.eCREATEDATE_AppLovPermissionClass: return "CREATEDATE";
				case AppLovPermissionClassEnum.eCREATESERVER_AppLovPermissionClass: return "CREATESERVER";
				case AppLovPermissionClassEnum.eUSERCODE_AppLovPermissionClass: return "USERCODE";
				case AppLovPermissionClassEnum.eUSERDATE_AppLovPermissionClass: return "USERDATE";
				case AppLovPermissionClassEnum.eUSERSERVER_AppLovPermissionClass: return "USERSERVER";
                default: return "1";//not defined
            }
        }

        #region Custom Access handler
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The SUID index is rebuilt in three cases: when it is empty while rows exist, when
            // IndexsBuild is not TriState.True, or when its size differs from GetCount(). For
            // example, five index entries with GetCount() returning 6 forces a rebuild before the
            // search.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppLovPermissionClassEnum.eSUID_AppLovPermissionClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.IndexsBuild) != TriState.True)
                SortQuickSort(null, AppLovPermissionClassEnum.eSUID_AppLovPermissionClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppLovPermissionClassEnum.eSUID_AppLovPermissionClass);
            }
            // The three primary-key access modes differ only in the TriState passed to
            // IndexedFindSortedString. Every search converts the key with ToString(), so a null
            // key throws.
            if (lAccess == DataLayerAccessEnum.PrimaryKey)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.SearchPrimaryKey)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.FindPrimaryKey)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            // Any other access mode yields 0, which callers read as "not found" because slot 0 is
            // never a data row.
            return 0;
        }

        private static void UpdateColumns()
        {
            try
            {
                // Optional columns are removed from the four static column arrays shared by every
                // provider instance. LINQ Except also drops duplicate names. The arrays are
                // reassigned one by one, so an exception partway through leaves the earlier ones
                // reduced and the later ones untouched, and the error is only logged as a warning.
                AppLovPermissionItemBase.ColumnNames = AppLovPermissionItemBase.ColumnNames.Except(AppLovPermissionItemBase.OptionalColumnNames).ToArray();
                AppLovPermissionItemBase.ReadColumnNames = AppLovPermissionItemBase.ReadColumnNames.Except(AppLovPermissionItemBase.OptionalColumnNames).ToArray();
                AppLovPermissionItemBase.UpdateColumnNames = AppLovPermissionItemBase.UpdateColumnNames.Except(AppLovPermissionItemBase.OptionalColumnNames).ToArray();
                AppLovPermissionItemBase.InsertColumnNames = AppLovPermissionItemBase.InsertColumnNames.Except(AppLovPermissionItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e)
            {
                Log.Warn(e);
            }
        }

        #endregion

        #region concrete database access methodes
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = 0)
        {
            // A full reread passes an empty clause together with readOption, and recordCount is
            // not used.
            return ReadInternal(string.Empty, readOption);
        }

        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.SetForNextOperation)
        {
            // The count option is passed straight through to GetCount.
            return GetCount(countOption);
        }
        /// <summary>
        /// <para>provider 'AppLovPermissionBase' manual method to find a index, using UniqueIndex name as parameter  </para>
        /// </summary>
        /// <returns>Index of first matching cItem (not Item)</returns>
        public int IndexFindSortedName(string NameValue)
		{
            int Result = 0;
            // This is a linear scan from position 1 using ordinal, case-sensitive string equality,
            // and it returns the first match. No sorted index is involved. FindIndex returns -1
            // when nothing matches, which is mapped to 0, the shared "not found" position.
            Result = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            if (Result < 0) Result = 0;
            return Result;
        }
        #endregion

        void IDisposable.Dispose() => Dispose();
    }
}
