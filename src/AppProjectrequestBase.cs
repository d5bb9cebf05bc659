/*
 * Holds a generic, typed collection of project access request rows from the APP_PROJECTREQUEST
 * table and binds those rows to database commands. Items are kept in cItems from position 1 on, so
 * index 0 is never used as a row and 0 doubles as the "not found" result. Insert and update
 * commands first get their parameters declared, then ApplyValuesToCommand fills them from one
 * entity. Primary-key lookups depend on IndexPk.StringIndexPK, a list of (SUID, position) pairs
 * that SortQuickSortSUID rebuilds whenever ExistsArrayIndexedField_PKAccess finds it empty,
 * unsorted or out of step with the item count. Name lookups instead scan cItems directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using log4net;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Utils.Zip;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
#pragma warning disable 1591

    /// <summary>
    /// Binds the class to the APP_PROJECTREQUEST table; tt must derive from
    /// AppProjectrequestItemBase and have a parameterless constructor, so the base layer can create
    /// entities while reading.
    /// </summary>
    [TableName("APP_PROJECTREQUEST", 1)]
     public class AppProjectrequestBase<tt> : DALBase<tt>, IDisposable where tt : AppProjectrequestItemBase,new()
    {
        public const long FILE_VERSION = 636355504479644412L;

        /// <summary>
        /// Returns the item class's static ColumnNames array. UpdateColumns can replace that array,
        /// and the change is then seen through this property by every instance.
        /// </summary>
        static internal string[] ColumnsOfItemClass{  get { return AppProjectrequestItemBase.ColumnNames; }  }

        #region Standard enums of cColumn... for standard column names sets

        /// <summary>
        /// Holds 18 columns with the alias t, in the same order as the enum values 0 to 17 below.
        /// Both counts that follow must stay equal to this list's length.
        /// </summary>
        private const string cmsColumnList	= "t.SUID,t.ProjectSUID,t.GrantedBySUID,t.RequesterSUID,t.RequestStatusID,t.AcceptedDate,t.ExpirationDate,t.ISDELETED,t.Name,t.Description,t.DataTag,t.Flags,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        private const int cmlColumnDBTableCount = 18;
        private const int cmlColumnDBReadCount = 18;
        #endregion

        /// <summary>
        /// Maps each column to its position in cmsColumnList; GetValue and GetDbColumnName cast
        /// between this enum and int, so the numbers must keep matching that column order.
        /// </summary>
        public enum AppProjectrequestClassEnum
        {
	        eNotDefined							= -1,
	        eSUID_AppProjectrequestClass 		= 0, 
	        eProjectSUID_AppProjectrequestClass 		= 1, 
	        eGrantedBySUID_AppProjectrequestClass 		= 2, 
	        eRequesterSUID_AppProjectrequestClass 		= 3, 
	        eRequestStatusID_AppProjectrequestClass 		= 4, 
	        eAcceptedDate_AppProjectrequestClass 		= 5, 
	        eExpirationDate_AppProjectrequestClass 		= 6, 
	        eISDELETED_AppProjectrequestClass 		= 7, 
	        eName_AppProjectrequestClass 		= 8, 
	        eDescription_AppProjectrequestClass 		= 9, 
	        eDataTag_AppProjectrequestClass 		= 10, 
	        eFlags_AppProjectrequestClass 		= 11, 
	        eUSERCODE_AppProjectrequestClass 		= 12, 
	        eUSERDATE_AppProjectrequestClass 		= 13, 
	        eUserServer_AppProjectrequestClass 		= 14, 
	        eCREATECODE_AppProjectrequestClass 		= 15, 
	        eCREATEDATE_AppProjectrequestClass 		= 16, 
	        eCreateServer_AppProjectrequestClass 		= 17, 
       }

        /// <summary>
        /// Holds the same 18 positions as the table enum, because every table column is also read.
        /// </summary>
        public enum AppProjectrequestReadClassEnum
        {
	        eNotDefined							= -1,
	        eSUID_AppProjectrequestClass 		= 0, 
	        eProjectSUID_AppProjectrequestClass 		= 1, 
	        eGrantedBySUID_AppProjectrequestClass 		= 2, 
	        eRequesterSUID_AppProjectrequestClass 		= 3, 
	        eRequestStatusID_AppProjectrequestClass 		= 4, 
	        eAcceptedDate_AppProjectrequestClass 		= 5, 
	        eExpirationDate_AppProjectrequestClass 		= 6, 
	        eISDELETED_AppProjectrequestClass 		= 7, 
	        eName_AppProjectrequestClass 		= 8, 
	        eDescription_AppProjectrequestClass 		= 9, 
	        eDataTag_AppProjectrequestClass 		= 10, 
	        eFlags_AppProjectrequestClass 		= 11, 
	        eUSERCODE_AppProjectrequestClass 		= 12, 
	        eUSERDATE_AppProjectrequestClass 		= 13, 
	        eUserServer_AppProjectrequestClass 		= 14, 
	        eCREATECODE_AppProjectrequestClass 		= 15, 
	        eCREATEDATE_AppProjectrequestClass 		= 16, 
	        eCreateServer_AppProjectrequestClass 		= 17, 
       }

        AppProjectrequestClassEnum lastFilterField = 0;

        #region Constructor / Destructor

        public AppProjectrequestBase()
		{
            // Registers the table with the value false only if it is missing, so a setting made
            // earlier for APP_PROJECTREQUEST is not overwritten by later instances.
            if( !MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_PROJECTREQUEST")) MDataAccesLayer.IgnoreOptionalColumns["APP_PROJECTREQUEST"] = false;
        }
        #endregion

        # region GetProperties (Count,Size etc) and GetValue (get value of property, field etc) 

        /// <summary>
        /// Answers the column list and both column counts from this class's constants, gives an
        /// empty string for the sort column, and passes every other property to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch( index )
            {
                case DataLayerPropertiesEnum.eColumnList:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eColumnDBTableCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eColumnDBReadCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eSortedByColumn:
                    return "";
                default:
                    return GetPropertiesBase( index );
            }
        }

		/// <summary>
		/// Casts the raw index to the column enum, so the integer must be one of the positions 0 to
		/// 17 for the call to name a real column.
		/// </summary>
		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eDefaultFlags, string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppProjectrequestClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		}

        /// <summary>
        /// Sends all value, sum and year options to GetValueFromDataBase with the column position,
        /// and the two class-modified options to GetValueClassMod. Any other option returns null
        /// without reading anything.
        /// </summary>
        public object GetValue(AppProjectrequestClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eDefaultFlags, string additionalClause = "", object defaultValue = null)
		{
			switch( valueOption )
			{
                case DataLayerGetValueEnum.eValueOf:
                case DataLayerGetValueEnum.eValueOfFromDataBase:
                case DataLayerGetValueEnum.eValueOfReloadFromDataBase:
                case DataLayerGetValueEnum.eValueOfFromDataBaseOrAbsolute0:
                case DataLayerGetValueEnum.eValueOfFromDataBaseOrAbsoluteDefault:
                case DataLayerGetValueEnum.eSumOf:
                case DataLayerGetValueEnum.eMinYearOf:
                case DataLayerGetValueEnum.eMaxYearOf:
				    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.eValueOfClassModified:
                case DataLayerGetValueEnum.eClassModified:
                    return GetValueClassMod(defaultValue);
			}
            return null;
		}
		#endregion

        #region  Accessors

		/// <summary>
		/// Read-only indexer that hands the key and access mode to GetItem; absolute access is used
		/// when no mode is given.
		/// </summary>
		public tt this[ object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.CRET_ABSOLUTE]
		{
			get  { return GetItem( vIndex, lAccess ); }
			// 2012-10-11 class without accessor 
		}
		#endregion
		
		#region Sort and Find m/v methods

        /// <summary>
        /// Only a null argument sorts, and it does so into the mv list through the ref overload;
        /// ExistsArrayIndexedField_PKAccess calls it this way to rebuild the primary-key index.
        /// </summary>
        public int SortQuickSort(object resultArray,
                                 AppProjectrequestClassEnum fieldIndex )
        {
			if( resultArray == null )  return SortQuickSort(ref mv,fieldIndex);
			return 0;
		}

        /// <summary>
        /// Supports sorting by SUID only; any other column returns 0 and leaves both resultArray
        /// and the index untouched.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray,
                                   AppProjectrequestClassEnum fieldIndex)
        {
			switch( fieldIndex )
			{ case AppProjectrequestClassEnum.eSUID_AppProjectrequestClass:		return SortQuickSortSUID(ref resultArray); 		    }
            return 0;
		}

        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Clears the shared key index, so any earlier index is discarded even when resultArray
            // is null.
            IndexPk.StringIndexPK.Clear();
            // Starts at 1 because position 0 of cItems is not an item. For example, a cItems count
            // of 4 gives three index entries, for positions 1 to 3.
            for (var i=1; i<cItems.Count; i++)
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            // Orders the (SUID, position) pairs with ComparerForSort; the binary lookups in
            // ExistsArrayIndexedField_PKAccess depend on this order.
            IndexPk.StringIndexPK.Sort(ComparerForSort);
			// When a list is passed in, replaces it with the value GetIndexForSort takes from each
			// sorted pair and returns that list's length. Otherwise it returns the index size,
			// which is the same number.
			if(resultArray != null )
			{
				resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
				return resultArray.Count;
			}
            return IndexPk.StringIndexPK.Count;
        }

        /// <summary>
        /// Declares all 18 insert parameters, one per column with SUID first. The dates and
        /// USERDATE/CREATEDATE are declared as Double, which matches the double value stored for
        /// USERDATE in ApplyValuesToCommand.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_GrantedBySUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RequesterSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RequestStatusID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_AcceptedDate", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ExpirationDate", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
        }

        /// <summary>
        /// Declares 15 update parameters. The three CREATE columns are not among them, and SUID
        /// comes last, after the fields it goes with.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_GrantedBySUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RequesterSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RequestStatusID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_AcceptedDate", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ExpirationDate", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);	
        }

        /// <summary>
        /// Fills one command from one entity. The nine data fields are taken from the item, while
        /// user code, server and both dates are taken from the data access layer at the moment of
        /// the call.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID", entity.ProjectSUID);
            MDataAccesLayer.SetParameterValue(command, "P_GrantedBySUID", entity.GrantedBySUID);
            MDataAccesLayer.SetParameterValue(command, "P_RequesterSUID", entity.RequesterSUID);
            MDataAccesLayer.SetParameterValue(command, "P_RequestStatusID", entity.RequestStatusID);
            MDataAccesLayer.SetParameterValue(command, "P_AcceptedDate", entity.AcceptedDate);
            MDataAccesLayer.SetParameterValue(command, "P_ExpirationDate", entity.ExpirationDate);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // Also writes the new time stamp back into item.USERDATE, so the entity in memory
            // holds the value that is sent to the database.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            // Sets the create code, date and server from the current user on every call. This
            // covers update commands too, where these parameters were not declared.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE",  MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }

        /// <summary>
        /// Registers this collection as the entity's parent before adding it, so the entity can
        /// reach its collection once it is stored.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity); 
        }
        #endregion        

        /// <summary>
        /// Turns a column position into its database column name. Any position outside 0 to 17,
        /// including -1, gives the literal "1" instead of throwing.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch (fieldIndex)
            {
                case (int)AppProjectrequestClassEnum.eSUID_AppProjectrequestClass:
                    return "SUID";
                case (int)AppProjectrequestClassEnum.eProjectSUID_AppProjectrequestClass:
                    return "ProjectSUID";
                case (int)AppProjectrequestClassEnum.eGrantedBySUID_AppProjectrequestClass:
                    return "GrantedBySUID";
                case (int)AppProjectrequestClassEnum.eRequesterSUID_AppProjectrequestClass:
                    return "RequesterSUID";
                case (int)AppProjectrequestClassEnum.eRequestStatusID_AppProjectrequestClass:
                    return "RequestStatusID";
                case (int)AppProjectrequestClassEnum.eAcceptedDate_AppProjectrequestClass:
                    return "AcceptedDate";
                case (int)AppProjectrequestClassEnum.eExpirationDate_AppProjectrequestClass:
                    return "ExpirationDate";
                case (int)AppProjectrequestClassEnum.eISDELETED_AppProjectrequestClass:
                    return "ISDELETED";
                case (int)AppProjectrequestClassEnum.eName_AppProjectrequestClass:
                    return "Name";
                case (int)AppProjectrequestClassEnum.eDescription_AppProjectrequestClass:
                    return "Description";
                case (int)AppProjectrequestClassEnum.eDataTag_AppProjectrequestClass:
                    return "DataTag";
                case (int)AppProjectrequestClassEnum.eFlags_AppProjectrequestClass:
                    return "Flags";
                case (int)AppProjectrequestClassEnum.eUSERCODE_AppProjectrequestClass:
                    return "USERCODE";
                case (int)AppProjectrequestClassEnum.eUSERDATE_AppProjectrequestClass:
                    return "USERDATE";
                case (int)AppProjectrequestClassEnum.eUserServer_AppProjectrequestClass:
                    return "UserServer";
                case (int)AppProjectrequestClassEnum.eCREATECODE_AppProjectrequestClass:
                    return "CREATECODE";
                case (int)AppProjectrequestClassEnum.eCREATEDATE_AppProjectrequestClass:
                    return "CREATEDATE";
                case (int)AppProjectrequestClassEnum.eCreateServer_AppProjectrequestClass:
                    return "CREATESERVER";
            }
            return "1";
        }


        /// <summary>
        /// Before a key lookup, rebuilds the SUID index if it is empty while items exist, if the
        /// eIsSorted property is not True, or if its size differs from GetCount. This keeps lookups
        /// from running against an index that is out of date.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppProjectrequestClassEnum.eSUID_AppProjectrequestClass);
            else if (((TriState)GetProperties(DataLayerPropertiesEnum.eIsSorted) != TriState.True))
                SortQuickSort(null, AppProjectrequestClassEnum.eSUID_AppProjectrequestClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppProjectrequestClassEnum.eSUID_AppProjectrequestClass);
            }

            // Each of the three primary-key access modes searches the same sorted index with a
            // different TriState argument; the index argument is turned into a string first, so it
            // must not be null.
            if (lAccess == DataLayerAccessEnum.CRET_PRIMARYKEY)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            if (lAccess == DataLayerAccessEnum.CRET_PRIMARYKEY_FIND)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            if (lAccess == DataLayerAccessEnum.CRET_PRIMARYKEY_FINDNEXT)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

            // Returns 0 for any access mode that is not a primary-key mode, which is the same
            // value used for "not found".
            return 0;
        }

        #region OptionalColumns
        /// <summary>
        /// Removes the optional columns from the four static column-name arrays that every instance
        /// uses. LINQ Except also removes duplicate names, and any exception is logged as a warning
        /// while the old arrays are kept.
        /// </summary>
        private static void UpdateColumns()
		{
            try
            {
                AppProjectrequestItemBase.ColumnNames = AppProjectrequestItemBase.ColumnNames.Except(AppProjectrequestItemBase.OptionalColumnNames).ToArray();
                AppProjectrequestItemBase.ReadColumnNames = AppProjectrequestItemBase.ReadColumnNames.Except(AppProjectrequestItemBase.OptionalColumnNames).ToArray();
                AppProjectrequestItemBase.UpdateColumnNames = AppProjectrequestItemBase.UpdateColumnNames.Except(AppProjectrequestItemBase.OptionalColumnNames).ToArray();
                AppProjectrequestItemBase.InsertColumnNames = AppProjectrequestItemBase.InsertColumnNames.Except(AppProjectrequestItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }
        #endregion
	
		#region xCapsule methods
        /// <summary>
        /// Reads again with an empty clause and the given read option.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eAll)
		{
			return ReadInternal(string.Empty, readOption);
		}

        /// <summary>
        /// Passes the count option to GetCount and returns its result unchanged.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eSimpleCount)
		{
			return GetCount(countOption);
		}
		#endregion

        #region DAL Specific Nested Methods

        /// <summary>
        /// Looks for a name by scanning cItems in order from position 1 and does not use the sorted
        /// index. It returns the first row whose Name is an exact, case-sensitive match.
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
            int i = 0;
			i = cItems.Count > 0 ? cItems.FindIndex(1, ( tt itm ) => itm.Name == NameValue) : -1;
            // Turns FindIndex's -1 into 0, so callers receive 0 when the name is missing. For
            // example, with rows "A" at position 1 and "B" at position 2, a search for "B" gives 2
            // and a search for "C" gives 0.
            if (i < 0) i = 0;
            return i;
        }
        #endregion
	}

#pragma warning restore 1591

}
