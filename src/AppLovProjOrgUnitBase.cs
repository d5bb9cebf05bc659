/*
 * Provides the data-access layer for the APP_LOV_PROJORGUNIT table, on top of the generic DALBase
 * cache of AppLovProjOrgUnitItemBase rows. Field positions in AppLovProjOrgUnitClassEnum drive the
 * select column list, GetValue and GetDbColumnName, so all three must keep the same column order.
 * Writes go through AddParametersToInsertCommand or AddParametersToUpdateCommand, which declare
 * the parameters, and then ApplyValuesToCommand, which fills them from the entity and stamps the
 * creation and change audit values. Primary-key lookups rebuild the shared IndexPk.StringIndexPK
 * list from cItems with SortQuickSortSUID when needed, then binary-search it by SUID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Utils.CommonUtils;
using VisualBasic = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using DbFunctions = SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer;
using log4net;
using System.Reflection;


namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    #region AppLovProjOrgUnitBase class

    [TableName("APP_LOV_PROJORGUNIT", 1)]
    public class AppLovProjOrgUnitBase<tt> : DALBase<tt>, IDisposable  where tt : AppLovProjOrgUnitItemBase, new()
    {

        public const Int64 FILE_VERSION = 636355504471094412;


		#region AppLovProjOrgUnitClassEnum enumeration

		/// <summary>
		/// Lists the full table schema: each value is the column's position in cmsColumnList, and
		/// GetValue and GetDbColumnName depend on that order.
		/// </summary>
		public enum AppLovProjOrgUnitClassEnum
		{
			eNotDefined = -1,
				eISDELETED_AppLovProjOrgUnitClass = 0,
				eORGUNITSUID_AppLovProjOrgUnitClass = 1,
				eORGUNITTYPESUID_AppLovProjOrgUnitClass = 2,
				ePROJECTSUID_AppLovProjOrgUnitClass = 3,
				eSUID_AppLovProjOrgUnitClass = 4,
				eCREATECODE_AppLovProjOrgUnitClass = 5,
				eCREATEDATE_AppLovProjOrgUnitClass = 6,
				eCREATESERVER_AppLovProjOrgUnitClass = 7,
				eUSERCODE_AppLovProjOrgUnitClass = 8,
				eUSERDATE_AppLovProjOrgUnitClass = 9,
				eUSERSERVER_AppLovProjOrgUnitClass = 10
		}

		#endregion

		#region AppLovProjOrgUnitReadClassEnum enumeration

		/// <summary>
		/// Holds the read-side layout, which leaves out CREATESERVER and USERSERVER, so USERCODE
		/// and USERDATE sit at 7 and 8 here, not at 8 and 9 as in AppLovProjOrgUnitClassEnum;
		/// values from the two enums are not interchangeable.
		/// </summary>
		public enum AppLovProjOrgUnitReadClassEnum
		{
			eNotDefined = -1,
				eISDELETED_AppLovProjOrgUnitClass = 0,
				eORGUNITSUID_AppLovProjOrgUnitClass = 1,
				eORGUNITTYPESUID_AppLovProjOrgUnitClass = 2,
				ePROJECTSUID_AppLovProjOrgUnitClass = 3,
				eSUID_AppLovProjOrgUnitClass = 4,
				eCREATECODE_AppLovProjOrgUnitClass = 5,
				eCREATEDATE_AppLovProjOrgUnitClass = 6,
				eUSERCODE_AppLovProjOrgUnitClass = 7,
				eUSERDATE_AppLovProjOrgUnitClass = 8
		}

		#endregion

		private AppLovProjOrgUnitClassEnum lastFilterField;

		#region DAL get / set methods

		/// <summary>
		/// Is evaluated on every access, so callers see the item class's current static
		/// ColumnNames, including any change made by UpdateColumns.
		/// </summary>
		internal static string[] ColumnsOfItemClass => AppLovProjOrgUnitItemBase.ColumnNames;


		#region Constructor

		public AppLovProjOrgUnitBase() : base()
		{
			// The optional-column flag is shared across all instances through a static dictionary
			// keyed by table name; it is set to false only when the key is missing, so a value
			// already stored, by another instance or elsewhere, is kept.
			if (!DbFunctions.IgnoreOptionalColumns.ContainsKey("APP_LOV_PROJORGUNIT")) 
				  DbFunctions.IgnoreOptionalColumns["APP_LOV_PROJORGUNIT"] = false;

		}

		#endregion



        /// <summary>
        /// Uses the alias "t" and lists the columns in the same order as
        /// AppLovProjOrgUnitClassEnum, so field index i maps to column i of the record read back.
        /// </summary>
        private const string cmsColumnList = "t.ISDELETED,t.ORGUNITSUID,t.ORGUNITTYPESUID,t.PROJECTSUID,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        private const int cmlColumnDBTableCount = 9;
	    private const int cmlColumnDBReadCount = 9;



        /// <summary>
        /// Retrieves a dynamic property/data from the class instance or returns specified defaults.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            
            // Answers four properties locally and passes any other index, such as
            // eTAKE_ALL_RECORDS_FOR_SORTING, to GetPropertiesBase.
            switch (index)
            {

                case DataLayerPropertiesEnum.eDB_SELECT_COLUMNS:
                    return cmsColumnList;

                case DataLayerPropertiesEnum.eCOLUMN_COUNT:
                    return cmlColumnDBTableCount;

				case DataLayerPropertiesEnum.eReadCOLUMN_COUNT:
					return cmlColumnDBReadCount;


                // An empty string is returned for the extra WHERE text here instead of a value
                // from the base class.
                case DataLayerPropertiesEnum.eADDITIONAL_WHERE_CLAUSE:
                    return "";

            }

            // If this point is reached we failed so use base
            return GetPropertiesBase(index);
        }



        /// <summary>
        /// Accesses a value of a field in the class instance and returns it. 
        /// </summary>
        /// <param name="FieldIndex">
        /// The index of the field to read from. The index is the ordinal-number of the field in the DB-scheme.
        /// The indices always reflect the columns in the sequence the DBRecord is read by ADO.NET:<br/>
        /// Index 0: [ISDELETED Int32]<br />Index 1: [ORGUNITSUID varchar2]<br />Index 2: [ORGUNITTYPESUID varchar2]<br />Index 3: [PROJECTSUID varchar2]<br />Index 4: [SUID varchar2]<br />Index 5: [CREATECODE varchar2]<br />Index 6: [CREATEDATE Double]<br />Index 7: [CREATESERVER varchar2]<br />Index 8: [USERCODE varchar2]<br />Index 9: [USERDATE Double]<br />Index 10: [USERSERVER varchar2]<br />
        /// When using derived classes the derived class indices are different (as well as the number of fields): 
        /// Derived class fields are appended after this classes fields!<br />
        /// None/invalid defaults to ISDELETED
        /// </param>
        /// <param name="valueOption">
        ///  Specifies how the database value will be obtained: Either from the cached/known data,
        ///  or by performing a new database query on-the-fly.
        /// </param>
        /// <param name="additionalClause">
        ///  SQL string with an additional Where-Clause used to query a database value. Should not start with "And" or "Where".
        /// </param>
        /// <param name="defaultValue">
        ///  Specifies a default value to return in case the DB query fails(e.g. no record(s) found, illegal FieldIndex)
        /// </param>
        /// <returns>Null if no databaseQuery sucessful, else; An object which might need to be converted to its actual type.</returns>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eQUERY_DB, string additionalClause = "", object defaultValue = null)
        {
			// The plain int is cast to the enum without a range check, so for example 4 becomes
			// eSUID_AppLovProjOrgUnitClass, and an out-of-range number is passed on as it stands.
			return GetValue((AppLovProjOrgUnitClassEnum)fieldIndex,valueOption,additionalClause,defaultValue);
        }


        /// <summary>
        /// Accesses a value of a field in the class instance and returns it. 
        /// </summary>
        /// <param name="FieldIndex">
        /// The index of the field to read from. The index is the ordinal-number of the field in the DB-scheme.
        /// The indices always reflect the columns in the sequence the DBRecord is read by ADO.NET:<br/>
        /// Index 0: [ISDELETED Int32]<br />Index 1: [ORGUNITSUID varchar2]<br />Index 2: [ORGUNITTYPESUID varchar2]<br />Index 3: [PROJECTSUID varchar2]<br />Index 4: [SUID varchar2]<br />Index 5: [CREATECODE varchar2]<br />Index 6: [CREATEDATE Double]<br />Index 7: [CREATESERVER varchar2]<br />Index 8: [USERCODE varchar2]<br />Index 9: [USERDATE Double]<br />Index 10: [USERSERVER varchar2]<br />
        /// When using derived classes the derived class indices are different (as well as the number of fields): 
        /// Derived class fields are appended after this classes fields!<br />
        /// None/invalid defaults to ISDELETED
        /// </param>
        /// <param name="valueOption">
        ///  Specifies how the database value will be obtained: Either from the cached/known data,
        ///  or by performing a new database query on-the-fly.
        /// </param>
        /// <param name="additionalClause">
        ///  SQL string with an additional Where-Clause used to query a database value. Should not start with "And" or "Where".
        /// </param>
        /// <param name="defaultValue">
        ///  Specifies a default value to return in case the DB query fails(e.g. no record(s) found, illegal FieldIndex)
        /// </param>
        /// <returns>Null if no databaseQuery sucessful, else; An object which might need to be converted to its actual type.</returns>
        public object GetValue(AppLovProjOrgUnitClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eQUERY_DB, string additionalClause = "", object defaultValue = null)
        {
            // All read modes go to GetValueFromDataBase with the numeric field index. The two
            // class-modification modes go to GetValueClassMod, which gets only defaultValue. Any
            // other option falls through to null, and in that case defaultValue is ignored.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eKNOWN_DB: case DataLayerGetValueEnum.eKNOWN_INSTANCE: case DataLayerGetValueEnum.eQUERY_DB:
                case DataLayerGetValueEnum.eKNOWN_INSTANCE_IF_AVAILABLE: case DataLayerGetValueEnum.eKNOWN_INSTANCE_ONLY:
                case DataLayerGetValueEnum.eQUERY_DB_ONLY_CURRENT_USER: case DataLayerGetValueEnum.eQUERY_DB_ONLY_NOT_DELETED:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.eCLASS_MOD: case DataLayerGetValueEnum.eGET_CLASS_MOD:
                    return GetValueClassMod(defaultValue);
            }

            return null;
        }



        #endregion



        #region DAL methods
        /// <summary>
        /// Obtains an AppLovProjOrgUnit item instance from the class (instances field)-queryDB store, can query a database if not found in keyed storage.
        /// When using index operations to retrieve DAL instance, a database query is being used to obtain a full set of table columns.
        /// This is also valid when using eKnownInstance(IfAvailable). When performing query runs always on the main connection.<br/> 
        /// </summary>
        /// <param name="index">
        /// Zero-based ordinal index of the record in the instance storage, i.e. the first one in the DALs instance storage would have an index of 0.
        /// </param>
        /// <param name="lAccess">
        /// Access option how to retrieve the item: By count(enumeration order), PK(unpaged) or PK(one-page-only)
        /// </param>
        /// <returns>AppLovProjOrgUnit item if found, null if not.</returns>
		public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eAccessByPK] 
		{
			// Delegates to GetItem. With the default eAccessByPK, vIndex is taken as a SUID value
			// rather than a position.
			get { return GetItem(vIndex, lAccess); }		
		}



		/// <summary>
		/// A null argument means "use the instance's own result list": the call is forwarded with
		/// mv by reference, so mv receives the sorted positions. For a non-null argument nothing is
		/// sorted and 0 is returned. ExistsArrayIndexedField_PKAccess calls this overload with
		/// null.
		/// </summary>
		public int SortQuickSort(object resultArray, AppLovProjOrgUnitClassEnum fieldIndex)
		{
			if(resultArray == null)
				return SortQuickSort(ref mv, fieldIndex);
			else
				return 0;
		}
		
		#region SortQuickSort
		public int SortQuickSort(ref List<int> resultArray, AppLovProjOrgUnitClassEnum fieldIndex)
		{
			// Only ORGUNITTYPESUID and SUID have sort routines; any other field returns 0 and
			// leaves resultArray unchanged.
			switch (fieldIndex)
			        {
                
                case AppLovProjOrgUnitClassEnum.eORGUNITTYPESUID_AppLovProjOrgUnitClass:
                    return SortQuickSortORGUNITTYPESUID(ref resultArray);
                case AppLovProjOrgUnitClassEnum.eSUID_AppLovProjOrgUnitClass:
                    return SortQuickSortSUID(ref resultArray);
					
			    }
    
		    return 0;
		}
		
		#endregion SortQuickSort
		
	/// <summary>
	/// Builds a local list of (ORGUNITTYPESUID text, cache position) pairs and sorts it with
	/// ComparerForSort. The shared primary-key index is not touched, so this sort cannot disturb
	/// SUID lookups.
	/// </summary>
	protected int SortQuickSortORGUNITTYPESUID( ref List<int> resultArray )
	{
		// Let's not use instance variables but some local ones only
        List<KeyValuePair<string, int>> lList = new List<KeyValuePair<string, int>>();
		
        lList.Clear();
            		
		// Positions run from 1 to cItems.Count - 1, so slot 0 of cItems is not part of the sort;
		// with cItems.Count of 4 the list gets positions 1, 2 and 3.
		for (int i = 1; i < cItems.Count; i++)
		{
			lList.Add(new KeyValuePair<string,int>((cItems[i].ORGUNITTYPESUID.ToString()), i));
		}

    
	         
            // After sorting, the pairs are in the order the comparer gives their keys, and each
            // pair still carries the cache position it came from.
            lList.Sort(ComparerForSort);
	
			// A non-null list is replaced by a new list of positions built by GetIndexForSort, not
			// filled in place. With null, only the count of sorted entries is returned.
			if (resultArray != null)
			{
			resultArray = lList.ConvertAll(GetIndexForSort);

			return resultArray.Count;
			}
			else
	    	
	    return lList.Count;
	}
	
		
	/// <summary>
	/// Rebuilds the shared primary-key index, IndexPk.StringIndexPK, as (SUID, cache position)
	/// entries sorted by ComparerForSort. ExistsArrayIndexedField_PKAccess depends on this list
	/// being sorted before it binary-searches it.
	/// </summary>
	protected int SortQuickSortSUID( ref List<int> resultArray )
	{
		// The index is cleared before it is refilled, so entries from an earlier build never
		// remain beside the new ones.
		IndexPk.StringIndexPK.Clear();
		
		for (int i = 1; i < cItems.Count; i++)
		{
			// The item is cast to DALItemBase to read SUID; as in the ORGUNITTYPESUID sort,
			// positions start at 1.
			IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID,i));
		}
	
            
	         
            IndexPk.StringIndexPK.Sort(ComparerForSort);

		if (resultArray != null)
		{
			// The caller's list is replaced by the positions in SUID order. The index list itself
			// stays filled and sorted for later lookups.
			resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
			return resultArray.Count;
			
		}
		else
	    return IndexPk.StringIndexPK.Count;
		
		
	}
		
    #endregion


        /// <summary>
        /// Adds DAL's items fields as parameters to a command.
        /// Parameter values are not beeing set, they are obtained from the DAL itself.
        /// </summary>
        /// <param name="command"></param>
        public override void AddParametersToInsertCommand(DbCommand command)
        {// Steht in der selben Reihenfolge wir die Columns in der Datenbank

        // Declares parameters only; their values are set later by ApplyValuesToCommand, which
        // looks each one up by the same name, so a name change here must be made there too.
        DbFunctions.AddParameterToStatement(command,"P_ISDELETED", System.Data.DbType.Int32);

        DbFunctions.AddParameterToStatement(command,"P_ORGUNITSUID", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_ORGUNITTYPESUID", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_PROJECTSUID", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_SUID", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_CREATECODE", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_CREATEDATE", System.Data.DbType.Double);

        DbFunctions.AddParameterToStatement(command,"P_CREATESERVER", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_USERCODE", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_USERDATE", System.Data.DbType.Double);

        DbFunctions.AddParameterToStatement(command,"P_USERSERVER", System.Data.DbType.String);

        }


        /// <summary>
        /// Adds DAL's items fields as parameters to a command.
        /// Parameter values are not beeing set, they are obtained from the DAL itself.
        /// </summary>
        /// <param name="command"></param>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {

        // The update list omits the three creation columns and places P_SUID last, after the
        // changeable columns. A statement that binds these parameters by position has to follow
        // this order.
        DbFunctions.AddParameterToStatement(command,"P_ISDELETED", System.Data.DbType.Int32);

        DbFunctions.AddParameterToStatement(command,"P_ORGUNITSUID", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_ORGUNITTYPESUID", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_PROJECTSUID", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_USERCODE", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_USERDATE", System.Data.DbType.Double);

        DbFunctions.AddParameterToStatement(command,"P_USERSERVER", System.Data.DbType.String);

        DbFunctions.AddParameterToStatement(command,"P_SUID", System.Data.DbType.String);


        }

        /// <summary>
        /// Applies/sets all database relevant parameters to a command.
        /// values are beeing obtained from the DAL itself.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="entity"></param>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {// Steht in der selben Reihenfolge wir die Columns in der Datenbank
        
// Fills both insert and update commands. The creation and change audit values are taken from
// DbFunctions at call time, never from the entity.
var instance=(AppLovProjOrgUnitItemBase)entity;

DbFunctions.SetParameterValue(command,"P_ISDELETED", instance.ISDELETED);

DbFunctions.SetParameterValue(command,"P_ORGUNITSUID", instance.ORGUNITSUID);

DbFunctions.SetParameterValue(command,"P_ORGUNITTYPESUID", instance.ORGUNITTYPESUID);

DbFunctions.SetParameterValue(command,"P_PROJECTSUID", instance.PROJECTSUID);

DbFunctions.SetParameterValue(command,"P_SUID", instance.SUID);

// CREATECODE, CREATEDATE and CREATESERVER are set here even for an update command, whose parameter
// list from AddParametersToUpdateCommand has no such names.
DbFunctions.SetParameterValue(command,"P_CREATECODE", DbFunctions.DAL_GetUserCode());

DbFunctions.SetParameterValue(command,"P_CREATEDATE", DbFunctions.DAL_GetUserDateAsDouble());

DbFunctions.SetParameterValue(command,"P_CREATESERVER", DbFunctions.DAL_GetUserServer(base.DataSource));

DbFunctions.SetParameterValue(command,"P_USERCODE", DbFunctions.DAL_GetUserCode());

// The assignment inside the argument writes the new change date back into instance.USERDATE, so
// the cached entity carries the same timestamp that was sent to the database.
DbFunctions.SetParameterValue(command,"P_USERDATE", instance.USERDATE = DbFunctions.DAL_GetUserDateAsDouble());

DbFunctions.SetParameterValue(command,"P_USERSERVER", DbFunctions.DAL_GetUserServer(base.DataSource));

        }


#region Retrieve / Read data

        /// <summary>
        /// Reloads the instances storage by querying the database with specified filter parameters.
        /// </summary>
        /// <param name="recordCount">Specifies how many items shall be read back from the database in a query.</param>
        /// <param name="readOption">Specifies whether to reset the instance storage with the database query results, or only update it with new records.</param>
        /// <returns></returns>
		internal int RequeryAll(int recordCount = 0,DataLayerReadEnum readOption = DataLayerReadEnum.eRead_All)
		{
            // Passes an empty filter string to ReadInternal, so only readOption decides whether
            // the cache is reset or only extended with new records.
            return ReadInternal("",readOption);
		}

#endregion



#region Count

        /// <summary>
        /// Returns the count of records in the database/data source.
        /// </summary>
        /// <returns></returns>
		internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eKNOWN_INSTANCE_IF_AVAILABLE)
		{
        // Delegates to GetCount. By default a count already known from the instance is used when
        // there is one.
        return GetCount(countOption);
		}

#endregion


        #region Index support

		/// <summary>
		/// Each of the four static column arrays loses every name found in OptionalColumnNames; for
		/// example {A, B, C} minus {B} gives {A, C}. Except also drops duplicate names but keeps
		/// the first-seen order. The arrays are reassigned one after another, so if an exception is
		/// logged midway, the earlier arrays are already reduced and the later ones are not.
		/// </summary>
		private static void UpdateColumns()
		{
			try
			{
                AppLovProjOrgUnitItemBase.ColumnNames = AppLovProjOrgUnitItemBase.ColumnNames.Except(AppLovProjOrgUnitItemBase.OptionalColumnNames).ToArray();
                AppLovProjOrgUnitItemBase.ReadColumnNames = AppLovProjOrgUnitItemBase.ReadColumnNames.Except(AppLovProjOrgUnitItemBase.OptionalColumnNames).ToArray();
                AppLovProjOrgUnitItemBase.UpdateColumnNames = AppLovProjOrgUnitItemBase.UpdateColumnNames.Except(AppLovProjOrgUnitItemBase.OptionalColumnNames).ToArray();
                AppLovProjOrgUnitItemBase.InsertColumnNames = AppLovProjOrgUnitItemBase.InsertColumnNames.Except(AppLovProjOrgUnitItemBase.OptionalColumnNames).ToArray();
			}
			catch(Exception ex)
			{
				DALBaseItemAccessors<tt>.Log.Warn(ex);
			}
		}

		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			  // The entity is registered with this DAL as its parent before it is added to the
			  // result storage.
			  dataEntity.RegisterParent(this);
			  AddItemToResult(dataEntity);
		}

        protected override string GetDbColumnName ( int fieldIndex)
            {
                // The int is cast to the full-schema enum, so 4 gives "SUID" and 10 gives
                // "USERSERVER". Any number outside 0 to 10 falls to the default.
                switch (((AppLovProjOrgUnitClassEnum)fieldIndex))
                {
                    
                        case AppLovProjOrgUnitClassEnum.eISDELETED_AppLovProjOrgUnitClass:
                            
                            return "ISDELETED";
                            
                        case AppLovProjOrgUnitClassEnum.eORGUNITSUID_AppLovProjOrgUnitClass:
                            
                            return "ORGUNITSUID";
                            
                        case AppLovProjOrgUnitClassEnum.eORGUNITTYPESUID_AppLovProjOrgUnitClass:
                            
                            return "ORGUNITTYPESUID";
                            
                        case AppLovProjOrgUnitClassEnum.ePROJECTSUID_AppLovProjOrgUnitClass:
                            
                            return "PROJECTSUID";
                            
                        case AppLovProjOrgUnitClassEnum.eSUID_AppLovProjOrgUnitClass:
                            
                            return "SUID";
                            
                        case AppLovProjOrgUnitClassEnum.eCREATECODE_AppLovProjOrgUnitClass:
                            
                            return "CREATECODE";
                            
                        case AppLovProjOrgUnitClassEnum.eCREATEDATE_AppLovProjOrgUnitClass:
                            
                            return "CREATEDATE";
                            
                        case AppLovProjOrgUnitClassEnum.eCREATESERVER_AppLovProjOrgUnitClass:
                            
                            return "CREATESERVER";
                            
                        case AppLovProjOrgUnitClassEnum.eUSERCODE_AppLovProjOrgUnitClass:
                            
                            return "USERCODE";
                            
                        case AppLovProjOrgUnitClassEnum.eUSERDATE_AppLovProjOrgUnitClass:
                            
                            return "USERDATE";
                            
                        case AppLovProjOrgUnitClassEnum.eUSERSERVER_AppLovProjOrgUnitClass:
                            
                            return "USERSERVER";
                            
                        default:
                            // For an unknown field index the literal "1" is returned in place of a
                            // column name.
                            return "1";
                        
                }
                
            }
        

        /// <summary>
        /// Makes sure the sorted SUID index is ready, then finds the cache position for the key
        /// given in index.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index,DataLayerAccessEnum lAccess)
		{
			{
				// The index is rebuilt in three cases: it is empty while items are cached; the
				// eTAKE_ALL_RECORDS_FOR_SORTING property is anything other than True, which forces
				// a rebuild on every call; or its entry count differs from GetCount(). Each
				// rebuild goes through the object overload of SortQuickSort with null, which also
				// refreshes mv.
				if(IndexPk.StringIndexPK.Count==0 && cItems.Count>0)
					SortQuickSort( null, AppLovProjOrgUnitClassEnum.eSUID_AppLovProjOrgUnitClass);
				else if((VisualBasic.TriState)this.GetProperties(DataLayerPropertiesEnum.eTAKE_ALL_RECORDS_FOR_SORTING) != VisualBasic.TriState.True)
					SortQuickSort( null, AppLovProjOrgUnitClassEnum.eSUID_AppLovProjOrgUnitClass);
				else if(IndexPk.StringIndexPK.Count != GetCount())
				{
					SortQuickSort( null,AppLovProjOrgUnitClassEnum.eSUID_AppLovProjOrgUnitClass);
				}

			}

            // The three primary-key modes differ only in the TriState value passed to
            // IndexedFindSortedString: True for eAccessByPK, False for eAccessByPKorLast and
            // UseDefault for eAccessByPK_FirstPageOnly. The key is compared as index.ToString().
            // Any other access mode returns 0 without a search.
            if (lAccess == DataLayerAccessEnum.eAccessByPK) 
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.True);
            else if(lAccess == DataLayerAccessEnum.eAccessByPKorLast)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.False);
            else if(lAccess == DataLayerAccessEnum.eAccessByPK_FirstPageOnly)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.UseDefault);
			else
				return 0;
		}
       
        #endregion

        // "User specific methods below this point. The lines above may be overwritten if any of the properties below are modified..."
	}
    #endregion
}
