/*
 * Supplies the table-specific half of a generic data access class for APP_REVIEWPOLICYDEFINITION
 * rows. It covers the column list and counts, the field-to-column mapping, and the insert and
 * update parameter binding. It also keeps a sorted SUID index over the cached items for primary
 * key lookups. Property and value requests are answered here for table-specific keys and handed to
 * base helpers for everything else. Key lookups rebuild the shared IndexPk.StringIndexPK from
 * cItems when it is empty, flagged unsorted or out of step with the item count, and only then
 * search it. Command parameters must be added by the AddParametersTo methods before
 * ApplyValuesToCommand sets their values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;

using SELRIREN.CRETA.Database.XDAL.DAL.Base;

using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Utils.Enums;


namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	/// <summary>
	/// Binds the class to the APP_REVIEWPOLICYDEFINITION table. The new() constraint lets generic
	/// code create tt row objects.
	/// </summary>
	[TableName("APP_REVIEWPOLICYDEFINITION",3)]
	public class AppReviewpolicydefinitionBase<tt>:DALBase<tt>, IDisposable where tt:AppReviewpolicydefinitionItemBase, new()
	{
		public const Int64 FILE_VERSION=636458202512864463;
		/// <summary>
		/// Lists 17 columns in the same order as AppReviewpolicydefinitionClassEnum. Each is
		/// prefixed with the alias t, so any query built from this list must alias the table as t.
		/// </summary>
		private const string cmsColumnList="t.SUID,t.Name,t.Description,t.LabelFlags,t.ImpactSUID,t.Reviewers,t.OwnerSUID,t.DeputySUID,t.ISDELETED,t.Flags,t.DataTag,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
		/// <summary>
		/// Table and read counts are both 17 because every table column is also read; both match
		/// the enum entries 0 to 16.
		/// </summary>
		private const int cmlColumnDBTableCount=17;
		private const int cmlColumnDBReadCount=17;
		
		#region properties
        #endregion

        #region constructor
		public AppReviewpolicydefinitionBase()
		{
            // Adds an entry for this table to the shared IgnoreOptionalColumns dictionary only
            // when none exists, so a value already set to true is never reset by creating another
            // instance.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_REVIEWPOLICYDEFINITION")) 
            {
                MDataAccesLayer.IgnoreOptionalColumns["APP_REVIEWPOLICYDEFINITION"] = false;
            }
		}
		#endregion

		#region static item stuff
        /// <summary>
        /// Returns the item class's static ColumnNames array. UpdateColumns replaces that array, so
        /// callers see whatever the current array is.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get { return AppReviewpolicydefinitionItemBase.ColumnNames; }
        }
		#endregion

		#region access Interface Data methods
        #region GetValue
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // Answers the column list, the two counts and the frame record clause locally (the
            // clause is an empty string); every other property key goes to GetPropertiesBase.
            switch (index)
            {
                case DataLayerPropertiesEnum.eCompleteColumnList:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eColumnCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eReadColumnCount :
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eFrameRecordClause:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }
        }

        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetValue_Default, string additionalClause = "", object defaultValue = null)
        {
            // Casts the int straight to the enum without a range check, so values outside 0 to 16
            // reach GetValueFromDataBase unchanged.
            return GetValue((AppReviewpolicydefinitionClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }
        public object GetValue(AppReviewpolicydefinitionClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetValue_Default, string additionalClause = "", object defaultValue = null)
		{
		    // Eight options read through GetValueFromDataBase. The MOD and sort options use only
		    // defaultValue, ignoring fieldIndex and additionalClause, and any other option yields
		    // null.
		    switch (valueOption)
			{
				case DataLayerGetValueEnum.eGetValue_Default:
				case DataLayerGetValueEnum.eGetValue_OEM:
				case DataLayerGetValueEnum.eGetValue_ForEdit:
				case DataLayerGetValueEnum.eGetValue_InDataBase:
				case DataLayerGetValueEnum.eGetValue_InformativText:
				case DataLayerGetValueEnum.eGetValue_ReferenceText:
				case DataLayerGetValueEnum.eGetValue_SingleValue:
				case DataLayerGetValueEnum.eGetValue_IgnoreOptionalColumns:
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
				case DataLayerGetValueEnum.eGetValue_MODValue:
				case DataLayerGetValueEnum.eGetValue_SortValue:
					return GetValueClassMod(defaultValue);
				default:
					return null;
			}
		}
		#endregion
        #region Item
        /// <summary>
        /// Get returns Item
        /// </summary>
		public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eDataAccess_Default]
		{
			// Passes the key and access mode unchanged to GetItem.
			get { return GetItem(vIndex,lAccess); }
		}
		#endregion
		#endregion
		#region Sort
		/// <summary>
		/// Sort all items by quicksort when no result array is given
		/// </summary>
		public int SortQuickSort(object resultArray, AppReviewpolicydefinitionClassEnum fieldIndex)
		{
		    // A non-null resultArray returns 0 without sorting. A null one sorts into the field mv
		    // by reference, so a non-null mv is replaced by the new position list, while a null mv
		    // leaves only the count as the result.
		    return null == resultArray ? SortQuickSort(ref mv, fieldIndex) : 0;
		}

		/// <summary>
		/// Sort all items by quicksort
		/// </summary>
		public int SortQuickSort(ref List<int> resultArray, AppReviewpolicydefinitionClassEnum fieldIndex)
		{
			// Only the SUID field can be sorted; any other field returns 0 and leaves the index as
			// it was.
			switch (fieldIndex)
			{
				case AppReviewpolicydefinitionClassEnum.eSUID_AppReviewpolicydefinitionClass:
					return SortQuickSortSUID(ref resultArray);
			}
			return 0;
		}

		
		/// <summary>
		/// Sort theindex array
		/// </summary>
		protected int SortQuickSortSUID(ref List<int> resultArray)
		{
			// The index is rebuilt from scratch. The loop starts at position 1, so the cItems
			// entry at position 0 is never indexed; for example, 4 cached entries give 3 index
			// entries.
			IndexPk.StringIndexPK.Clear(); 
            for(var liIndex=1;liIndex<cItems.Count; liIndex++) 
            { 
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[liIndex].SUID,liIndex)); 
            }   

            // PK lookups through IndexedFindSortedString search this list, so they depend on the
            // order ComparerForSort gives here.
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if(null!=resultArray) 
            {
                // Replaces the caller's list with a new list made by GetIndexForSort from each
                // sorted entry, rather than filling the list passed in.
                resultArray=IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            } 
            
            // Without a result list, returns the number of index entries, which is cItems.Count
            // minus one when cItems is non-empty.
            return IndexPk.StringIndexPK.Count;
		}
		#endregion

		#region Execute
		/// <summary>
		/// Adds all 17 parameters in column order, SUID first and the three create columns last.
		/// </summary>
		public override void AddParametersToInsertCommand(DbCommand command)
		{
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_LabelFlags", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ImpactSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Reviewers", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DeputySUID", DbType.String);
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
		/// Adds the 13 changeable fields with no create parameters, then adds SUID last, apart from
		/// the written fields.
		/// </summary>
		public override void AddParametersToUpdateCommand(DbCommand command)
		{
			MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_LabelFlags", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ImpactSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Reviewers", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DeputySUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);

			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
		}

		/// <summary>
		/// Fills the same parameter names for insert and update commands. The item supplies the
		/// data fields, while the user, date and server values come from MDataAccesLayer at call
		/// time.
		/// </summary>
		public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
			tt item=entity as tt;

			MDataAccesLayer.SetParameterValue(command, "P_SUID", item.SUID);
			MDataAccesLayer.SetParameterValue(command, "P_Name", item.Name);
			MDataAccesLayer.SetParameterValue(command, "P_Description", item.Description);
			MDataAccesLayer.SetParameterValue(command, "P_LabelFlags", item.LabelFlags);
			MDataAccesLayer.SetParameterValue(command, "P_ImpactSUID", item.ImpactSUID);
			MDataAccesLayer.SetParameterValue(command, "P_Reviewers", item.Reviewers);
			MDataAccesLayer.SetParameterValue(command, "P_OwnerSUID", item.OwnerSUID);
			MDataAccesLayer.SetParameterValue(command, "P_DeputySUID", item.DeputySUID);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", item.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_Flags", item.Flags);
			MDataAccesLayer.SetParameterValue(command, "P_DataTag", item.DataTag);
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// The assignment stores the new timestamp on the item and passes that same value, so
			// the cached item and the written row carry one USERDATE.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", item.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
			// Create stamps are fetched again rather than copied from the user stamps; the second
			// date call can differ slightly from the one stored in USERDATE.
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
		}
		#endregion

		#region Data base spezific functions
		protected override void AddEntityToInternalStorage(tt dataEntity)
		{ 
            // The item is registered with this layer before it is added to the results, so it is
            // linked to its parent from the moment it enters the cache.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
		}

		protected override string GetDbColumnName(int fieldIndex)
		{
			// Column names match cmsColumnList without the t. alias. Any index outside 0 to 16,
			// including eNotDefined, returns the literal "1".
			switch ((AppReviewpolicydefinitionClassEnum)fieldIndex)
			{
				case AppReviewpolicydefinitionClassEnum.eSUID_AppReviewpolicydefinitionClass:
					return "SUID";
				case AppReviewpolicydefinitionClassEnum.eName_AppReviewpolicydefinitionClass:
					return "Name";
				case AppReviewpolicydefinitionClassEnum.eDescription_AppReviewpolicydefinitionClass:
					return "Description";
				case AppReviewpolicydefinitionClassEnum.eLabelFlags_AppReviewpolicydefinitionClass:
					return "LabelFlags";
				case AppReviewpolicydefinitionClassEnum.eImpactSUID_AppReviewpolicydefinitionClass:
					return "ImpactSUID";
				case AppReviewpolicydefinitionClassEnum.eReviewers_AppReviewpolicydefinitionClass:
					return "Reviewers";
				case AppReviewpolicydefinitionClassEnum.eOwnerSUID_AppReviewpolicydefinitionClass:
					return "OwnerSUID";
				case AppReviewpolicydefinitionClassEnum.eDeputySUID_AppReviewpolicydefinitionClass:
					return "DeputySUID";
				case AppReviewpolicydefinitionClassEnum.eISDELETED_AppReviewpolicydefinitionClass:
					return "ISDELETED";
				case AppReviewpolicydefinitionClassEnum.eFlags_AppReviewpolicydefinitionClass:
					return "Flags";
				case AppReviewpolicydefinitionClassEnum.eDataTag_AppReviewpolicydefinitionClass:
					return "DataTag";
				case AppReviewpolicydefinitionClassEnum.eUSERCODE_AppReviewpolicydefinitionClass:
					return "USERCODE";
				case AppReviewpolicydefinitionClassEnum.eUSERDATE_AppReviewpolicydefinitionClass:
					return "USERDATE";
				case AppReviewpolicydefinitionClassEnum.eUserServer_AppReviewpolicydefinitionClass:
					return "UserServer";
				case AppReviewpolicydefinitionClassEnum.eCREATECODE_AppReviewpolicydefinitionClass:
					return "CREATECODE";
				case AppReviewpolicydefinitionClassEnum.eCREATEDATE_AppReviewpolicydefinitionClass:
					return "CREATEDATE";
				case AppReviewpolicydefinitionClassEnum.eCreateServer_AppReviewpolicydefinitionClass:
					return "CREATESERVER";
				default:
					return "1";
			}
		}


		/// <summary>
		/// Returns the index of the array for PK
		/// </summary>
		protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
		{
			// Rebuilds the SUID index in three cases: it is empty while items exist, the sorted
			// flag is not True, or its size differs from GetCount(). For example, an item added
			// after the last sort changes the count and forces a re-sort.
			if (IndexPk.StringIndexPK.Count==0 && cItems.Count>0) SortQuickSort(null,AppReviewpolicydefinitionClassEnum.eSUID_AppReviewpolicydefinitionClass); 
			else if ((TriState)GetProperties(DataLayerPropertiesEnum.eFlagIndexesAreSorted)!=TriState.True) SortQuickSort(null, AppReviewpolicydefinitionClassEnum.eSUID_AppReviewpolicydefinitionClass); 
			else if (IndexPk.StringIndexPK.Count!=GetCount()) 
			{   
				SortQuickSort(null, AppReviewpolicydefinitionClassEnum.eSUID_AppReviewpolicydefinitionClass); 
			}

			// The three lookup modes differ only in the TriState passed: True, False or
			// UseDefault. The key is converted with ToString, so a null key throws, and any other
			// access mode returns 0.
			if(lAccess==DataLayerAccessEnum.eDataAccess_FindByPk)  return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(),TriState.True);
            if(lAccess==DataLayerAccessEnum.eDataAccess_LookForPk) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(),TriState.False);
            if(lAccess==DataLayerAccessEnum.eDataAccess_FindByPkHistoric) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(),TriState.UseDefault);
            return 0;
		}
		#endregion

	    /// <summary>
	    /// Removes the optional column names from four static column arrays. Except also drops
	    /// duplicate names. If one step throws, the arrays already replaced stay changed and the
	    /// error is only logged as a warning.
	    /// </summary>
	    private static void UpdateColumns()
	    {     
	         try{
                    // update columns
                    AppReviewpolicydefinitionItemBase.ColumnNames=
                      AppReviewpolicydefinitionItemBase.ColumnNames.Except(AppReviewpolicydefinitionItemBase.OptionalColumnNames).ToArray();
                    AppReviewpolicydefinitionItemBase.ReadColumnNames=
                      AppReviewpolicydefinitionItemBase.ReadColumnNames.Except(AppReviewpolicydefinitionItemBase.OptionalColumnNames).ToArray();
                    AppReviewpolicydefinitionItemBase.UpdateColumnNames=
                      AppReviewpolicydefinitionItemBase.UpdateColumnNames.Except(AppReviewpolicydefinitionItemBase.OptionalColumnNames).ToArray();
                    AppReviewpolicydefinitionItemBase.InsertColumnNames=
                      AppReviewpolicydefinitionItemBase.InsertColumnNames.Except(AppReviewpolicydefinitionItemBase.OptionalColumnNames).ToArray();
		       }
	        catch (Exception ex)
	        {
	            Log.Warn(ex);
	        }
	    }

		#region Access abstract functions

		#region requery

        /// <summary>
        /// Reads all table data
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eDataRead_Default)
        {
            // Passes an empty clause and the read option to ReadInternal; recordCount is not
            // passed on.
            return ReadInternal(string.Empty, readOption);
        }

        #endregion

        #region Record count
        /// <summary>
        /// Returns count of records
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountRecords_AllCachedRecords)
        {
            // By default counts all cached records; other options go unchanged to GetCount.
            return GetCount(countOption);
        }

		#endregion

		#region others

        /// <summary>
        /// Returns index for field 'Name'
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
            var liIndex = 0;
            // Searches linearly from position 1 with an exact, case-sensitive == match and does
            // not use the sorted index. An empty cItems, whose count the start index would
            // exceed, is not searched. For example, with "A" at 1
            // and "B" at 2, "B" gives 2 and "C" gives -1, which becomes 0.
            liIndex=cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name==NameValue) : -1;
            if (liIndex<0) liIndex=0;
            return liIndex;
        }


		#endregion

		#endregion

        #region IDispose
        void IDisposable.Dispose()
        {
            // The explicit interface member forwards to the class's public Dispose.
            Dispose();
        }
        #endregion
		
		#region Enum
	    /// <summary>
	    /// Values 0 to 16 follow the column order of cmsColumnList and GetDbColumnName and are cast
	    /// to int as field indexes; eNotDefined is -1.
	    /// </summary>
	    public enum AppReviewpolicydefinitionClassEnum
		{
			eNotDefined=-1
			,eSUID_AppReviewpolicydefinitionClass=0
			,eName_AppReviewpolicydefinitionClass=1
			,eDescription_AppReviewpolicydefinitionClass=2
			,eLabelFlags_AppReviewpolicydefinitionClass=3
			,eImpactSUID_AppReviewpolicydefinitionClass=4
			,eReviewers_AppReviewpolicydefinitionClass=5
			,eOwnerSUID_AppReviewpolicydefinitionClass=6
			,eDeputySUID_AppReviewpolicydefinitionClass=7
			,eISDELETED_AppReviewpolicydefinitionClass=8
			,eFlags_AppReviewpolicydefinitionClass=9
			,eDataTag_AppReviewpolicydefinitionClass=10
			,eUSERCODE_AppReviewpolicydefinitionClass=11
			,eUSERDATE_AppReviewpolicydefinitionClass=12
			,eUserServer_AppReviewpolicydefinitionClass=13
			,eCREATECODE_AppReviewpolicydefinitionClass=14
			,eCREATEDATE_AppReviewpolicydefinitionClass=15
			,eCreateServer_AppReviewpolicydefinitionClass=16
		}
	    /// <summary>
	    /// Mirrors the field enum value for value, since every table column is also a read column.
	    /// </summary>
	    public enum AppReviewpolicydefinitionReadClassEnum
		{
			eNotDefined=-1
			,eSUID_AppReviewpolicydefinitionClass=0
			,eName_AppReviewpolicydefinitionClass=1
			,eDescription_AppReviewpolicydefinitionClass=2
			,eLabelFlags_AppReviewpolicydefinitionClass=3
			,eImpactSUID_AppReviewpolicydefinitionClass=4
			,eReviewers_AppReviewpolicydefinitionClass=5
			,eOwnerSUID_AppReviewpolicydefinitionClass=6
			,eDeputySUID_AppReviewpolicydefinitionClass=7
			,eISDELETED_AppReviewpolicydefinitionClass=8
			,eFlags_AppReviewpolicydefinitionClass=9
			,eDataTag_AppReviewpolicydefinitionClass=10
			,eUSERCODE_AppReviewpolicydefinitionClass=11
			,eUSERDATE_AppReviewpolicydefinitionClass=12
			,eUserServer_AppReviewpolicydefinitionClass=13
			,eCREATECODE_AppReviewpolicydefinitionClass=14
			,eCREATEDATE_AppReviewpolicydefinitionClass=15
			,eCreateServer_AppReviewpolicydefinitionClass=16
		}
        #endregion
        
		private AppReviewpolicydefinitionClassEnum lastFilterField;
	}
}
