/*
 * Maps rows of the APP_IMPORTCALIBRATION table to entities of the generic item type and back,
 * using the shared DALBase machinery. Field numbers from the enums pick columns by their position
 * in the fixed column list. Reads go to the base's database lookup. Writes bind eighteen insert or
 * sixteen update parameters and fill them from an entity plus the current user's code and date.
 * Key lookups search a sorted index of SUID strings, which is rebuilt first when it is empty, not
 * current, or of a different size than the item count.
 */
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using System;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Utils.CommonUtils;
using VisualBasic = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using System.Linq;
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	/// <summary>
	/// The table name here must match the name in the constructor and in GetProperties, since all
	/// three select the same table.
	/// </summary>
	[TableName("APP_IMPORTCALIBRATION", 3)]
	public class AppImportCalibrationBase<tt>:DALBase<tt>, IDisposable where tt : AppImportCalibrationItemBase, new()
	{
		/// <summary>
		/// Each value equals the position of its column in cmsColumnList, so casting a number from
		/// 0 to 17 picks that column, and GetDbColumnName reverses the mapping.
		/// </summary>
		public enum AppImportcalibrationClassEnum
		{
			eNotDefined=-1,
			eSUID_AppImportcalibrationClass=0,
			eSessionSUID_AppImportcalibrationClass=1,
			ePredesessorImportCalibrationSUID_AppImportcalibrationClass=2,
			eName_AppImportcalibrationClass=3,
			eDescription_AppImportcalibrationClass=4,
			eISDELETED_AppImportcalibrationClass=5,
			eOwnerSUID_AppImportcalibrationClass=6,
			eImportAs_AppImportcalibrationClass=7,
			eCalibrationAttachmentSUID_AppImportcalibrationClass=8,
			eImportFilterConfigurationSUID_AppImportcalibrationClass=9,
			eImportLabelConfigurationSUID_AppImportcalibrationClass=10,
			eImportStatus_AppImportcalibrationClass=11,
			eExecutedBy_AppImportcalibrationClass=12,
			eFlags_AppImportcalibrationClass=13,
			eUSERCODE_AppImportcalibrationClass=14,
			eUSERDATE_AppImportcalibrationClass=15,
			eCREATECODE_AppImportcalibrationClass=16,
			eCREATEDATE_AppImportcalibrationClass=17,
		}

        /// <summary>
        /// The eighteen names appear in enum order, and the insert parameters are bound in this
        /// same order.
        /// </summary>
        const string cmsColumnList = "t.SUID,t.SessionSUID,t.PredesessorImportCalibrationSUID,t.Name,t.Description,t.ISDELETED,t.OwnerSUID,t.ImportAs,t.CalibrationAttachmentSUID,t.ImportFilterConfigurationSUID,t.ImportLabelConfigurationSUID,t.ImportStatus,t.ExecutedBy,t.Flags,t.USERCODE,t.USERDATE,t.CREATECODE,t.CREATEDATE";
        /// <summary>
        /// Both counts equal the eighteen names in cmsColumnList, so the full row is both stored
        /// and read.
        /// </summary>
        const int cmlColumnDBTableCount=18;
        const int cmlColumnDBReadCount=18;


		/// <summary>
		/// The property returns the item class's static array, so it reflects any later replacement
		/// of that array by UpdateColumns.
		/// </summary>
		internal static string[] ColumnsOfItemClass
		{
			get
			{
				return AppImportCalibrationItemBase.ColumnNames;
			}
		}
		

        public AppImportCalibrationBase()
        {  
            // The entry is set to false only when the key is missing, so a value stored earlier
            // for this table is kept when further instances are created.
            if(!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_IMPORTCALIBRATION"))
				MDataAccesLayer.IgnoreOptionalColumns["APP_IMPORTCALIBRATION"] = false;
		}			
		
		/// <summary>
		/// The four keys this table defines are answered here, and every other key, such as the
		/// index-currency flag read during key lookups, falls through to GetPropertiesBase.
		/// </summary>
		public object GetProperties(DataLayerPropertiesEnum index)
		{
			switch(index)
			{
				case DataLayerPropertiesEnum.eColumnList:return cmsColumnList;
				case DataLayerPropertiesEnum.eColumnDBTableCount:return cmlColumnDBTableCount;
				case DataLayerPropertiesEnum.eColumnDBReadCount:return cmlColumnDBReadCount;
				case DataLayerPropertiesEnum.ePrimaryTableName:return "APP_IMPORTCALIBRATION";
				default:return GetPropertiesBase(index);


			}
		}
		//
		// API to get a value from an object or a data base
		//
		public object GetValue(Int32 fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eDefaultValue, string additionalClause = "", object defaultValue = null)
		{
			// The cast does not check the range, so a number outside 0 to 17 reaches the enum
			// overload unchanged, and GetDbColumnName later maps it to "1".
			return GetValue((AppImportcalibrationClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		}

		/// <summary>
		/// Gets a field value from the database or from the class.
		/// </summary>
		/// <param name="fieldIndex">fieldIndex</param>
		/// <param name="valueOption">DataLayerGetValueEnum</param>
		/// <param name="additionalClause">"WHERE x..."</param>
		/// <param name="defaultValue"></param>
		/// <returns>the value</returns>
		public object GetValue(AppImportcalibrationClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eDefaultValue, string additionalClause = "", object defaultValue = null)
		{			

            // The value option alone chooses the source; the field index only matters for the
            // database branch.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eDefaultValue:
                case DataLayerGetValueEnum.ePropReference:
                case DataLayerGetValueEnum.eProp:
                case DataLayerGetValueEnum.eValueProp:
                case DataLayerGetValueEnum.eApplyAdditionalClause:
                case DataLayerGetValueEnum.ePrimaryKeyValues:
                case DataLayerGetValueEnum.eDbTempTable:
                case DataLayerGetValueEnum.eFullCommandText:
					// All eight options share the base's database read, and the field index,
					// clause and default are passed through as given.
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                    
                case DataLayerGetValueEnum.eProperty:
                case DataLayerGetValueEnum.eReference:
					// These two options ignore the field index and pass only the default value to
					// GetValueClassMod.
					return GetValueClassMod(defaultValue);
                    

                default:

                // Any option not listed above yields null instead of throwing.
                return null;

            }			
		}
		
		/// <summary>
		/// Sorting happens only when null is passed, and then the ref overload works on mv; any
		/// non-null argument returns 0 and leaves the index unchanged.
		/// </summary>
		public int SortQuickSort(object resultArray, AppImportcalibrationClassEnum fieldIndex)
		{
		    if(resultArray == null)
		    {
		        return SortQuickSort(ref mv, fieldIndex);
		    }
		    else
		    {
		        return 0;
		    }
		}
		
		
		/// <summary>
		/// Only the SUID field has a sort routine, so every other field falls through and returns
		/// 0.
		/// </summary>
		public int SortQuickSort(ref System.Collections.Generic.List<int> resultArray, AppImportcalibrationClassEnum fieldIndex)
		{
			switch(fieldIndex)
			{
				case AppImportcalibrationClassEnum.eSUID_AppImportcalibrationClass:
				    return SortQuickSortSUID(ref resultArray);
				default:
				    break;
			}
			
			return 0;
		}

		/// <summary>
		/// Fills IndexPk.StringIndexPK with pairs of SUID and item position, sorts them, and
		/// returns the number of entries.
		/// </summary>
		protected int SortQuickSortSUID(ref System.Collections.Generic.List<int> resultArray)
		{
			// Clearing first keeps entries from an earlier build from mixing with the new ones.
			IndexPk.StringIndexPK.Clear();
			
			// The loop starts at position 1, so the item at position 0 gets no index entry. With
			// four items, positions 1 to 3 give three entries.
			for (int i=1; i < cItems.Count; i++)
			{	
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
			}
			
			// The sorted order is what IndexedFindSortedString searches later in
			// ExistsArrayIndexedField_PKAccess.
			IndexPk.StringIndexPK.Sort(ComparerForSort);
			
			// A non-null list is replaced by a new list built from the sorted entries through
			// GetIndexForSort, and the caller sees this new list because the parameter is passed
			// by ref.
			if(resultArray != null)
			{
					resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
				    return resultArray.Count;
			}
			else
			{
			    // With no list, only the index is rebuilt, and its entry count is returned.
			    return IndexPk.StringIndexPK.Count;
			}

		}
		
		/// <summary>
		/// Parameters are added in column-list order, and every name here must match a name that
		/// ApplyValuesToCommand sets.
		/// </summary>
		public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command)
		{
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SessionSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_PredesessorImportCalibrationSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Name", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Description", System.Data.DbType.String);
			// ISDELETED and Flags are the only integer parameters; the rest are strings except the
			// two date columns.
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ImportAs", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CalibrationAttachmentSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ImportFilterConfigurationSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ImportLabelConfigurationSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ImportStatus", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ExecutedBy", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Flags", System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
			// Both date columns are bound as Double, which matches the numeric value that
			// DAL_GetUserDateAsDouble supplies in ApplyValuesToCommand.
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
		}
		
		
		
		/// <summary>
		/// The update set leaves out CREATECODE and CREATEDATE, so sixteen parameters are bound
		/// here and the creation stamp is not part of it.
		/// </summary>
		public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
		{
			MDataAccesLayer.AddParameterToStatement(command, "P_SessionSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_PredesessorImportCalibrationSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Name", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Description", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_OwnerSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ImportAs", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CalibrationAttachmentSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ImportFilterConfigurationSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ImportLabelConfigurationSUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ImportStatus", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ExecutedBy", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_Flags", System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
			// SUID is added last here, unlike the insert order. Where a provider binds by
			// position, this order has to match the placeholders of the update statement.
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
		}
		
		/// <summary>
		/// Fills all eighteen parameter names by name from one entity, whether the command was
		/// built for insert or for update.
		/// </summary>
		public override void ApplyValuesToCommand(System.Data.Common.DbCommand command, tt entity)
		{			
			MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
			MDataAccesLayer.SetParameterValue(command, "P_SessionSUID", entity.SessionSUID);
			MDataAccesLayer.SetParameterValue(command, "P_PredesessorImportCalibrationSUID", entity.PredesessorImportCalibrationSUID);
			MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
			// Description comes from the DESCRIPTION property, and flags come from FLAGSInt to fit
			// the Int32 parameter.
			MDataAccesLayer.SetParameterValue(command, "P_Description", entity.DESCRIPTION);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_OwnerSUID", entity.OwnerSUID);
			MDataAccesLayer.SetParameterValue(command, "P_ImportAs", entity.ImportAs);
			MDataAccesLayer.SetParameterValue(command, "P_CalibrationAttachmentSUID", entity.CalibrationAttachmentSUID);
			MDataAccesLayer.SetParameterValue(command, "P_ImportFilterConfigurationSUID", entity.ImportFilterConfigurationSUID);
			MDataAccesLayer.SetParameterValue(command, "P_ImportLabelConfigurationSUID", entity.ImportLabelConfigurationSUID);
			MDataAccesLayer.SetParameterValue(command, "P_ImportStatus", entity.ImportStatus);
			MDataAccesLayer.SetParameterValue(command, "P_ExecutedBy", entity.ExecutedBy);
			MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.FLAGSInt);
			// The audit code and date come from the data-access layer, not the entity, so any
			// values the entity holds for these four columns are not written.
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// Each date parameter makes its own call to DAL_GetUserDateAsDouble, so the user date
			// and the create date are fetched separately.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
		}
		
		/// <summary>
		/// Registering this collection as parent comes before the item is added, so it is already
		/// linked when it becomes part of the result.
		/// </summary>
		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}
		
		/// <summary>
		/// Holds the same names and values as AppImportcalibrationClassEnum, so a field number
		/// means the same column in either enum.
		/// </summary>
		public enum AppImportcalibrationReadClassEnum{
			eNotDefined=-1,
			eSUID_AppImportcalibrationClass=0,
			eSessionSUID_AppImportcalibrationClass=1,
			ePredesessorImportCalibrationSUID_AppImportcalibrationClass=2,
			eName_AppImportcalibrationClass=3,
			eDescription_AppImportcalibrationClass=4,
			eISDELETED_AppImportcalibrationClass=5,
			eOwnerSUID_AppImportcalibrationClass=6,
			eImportAs_AppImportcalibrationClass=7,
			eCalibrationAttachmentSUID_AppImportcalibrationClass=8,
			eImportFilterConfigurationSUID_AppImportcalibrationClass=9,
			eImportLabelConfigurationSUID_AppImportcalibrationClass=10,
			eImportStatus_AppImportcalibrationClass=11,
			eExecutedBy_AppImportcalibrationClass=12,
			eFlags_AppImportcalibrationClass=13,
			eUSERCODE_AppImportcalibrationClass=14,
			eUSERDATE_AppImportcalibrationClass=15,
			eCREATECODE_AppImportcalibrationClass=16,
			eCREATEDATE_AppImportcalibrationClass=17,
		}
		
		
		/// <summary>
		/// Converts a field number back to its column name. The returned names match cmsColumnList
		/// without the "t." prefix.
		/// </summary>
		protected override string GetDbColumnName(int fieldIndex)
		{
			switch((AppImportcalibrationClassEnum)fieldIndex)
			{
				case AppImportcalibrationClassEnum.eSUID_AppImportcalibrationClass:
				                                                                  return "SUID";
				case AppImportcalibrationClassEnum.eSessionSUID_AppImportcalibrationClass:
				                                                                  return "SessionSUID";
				case AppImportcalibrationClassEnum.ePredesessorImportCalibrationSUID_AppImportcalibrationClass:
				                                                                  return "PredesessorImportCalibrationSUID";
				case AppImportcalibrationClassEnum.eName_AppImportcalibrationClass:
				                                                                  return "Name";
				case AppImportcalibrationClassEnum.eDescription_AppImportcalibrationClass:
				                                                                  return "Description";
				case AppImportcalibrationClassEnum.eISDELETED_AppImportcalibrationClass:
				                                                                  return "ISDELETED";
				case AppImportcalibrationClassEnum.eOwnerSUID_AppImportcalibrationClass:
				                                                                  return "OwnerSUID";
				case AppImportcalibrationClassEnum.eImportAs_AppImportcalibrationClass:
				                                                                  return "ImportAs";
				case AppImportcalibrationClassEnum.eCalibrationAttachmentSUID_AppImportcalibrationClass:
				                                                                  return "CalibrationAttachmentSUID";
				case AppImportcalibrationClassEnum.eImportFilterConfigurationSUID_AppImportcalibrationClass:
				                                                                  return "ImportFilterConfigurationSUID";
				case AppImportcalibrationClassEnum.eImportLabelConfigurationSUID_AppImportcalibrationClass:
				                                                                  return "ImportLabelConfigurationSUID";
				case AppImportcalibrationClassEnum.eImportStatus_AppImportcalibrationClass:
				                                                                  return "ImportStatus";
				case AppImportcalibrationClassEnum.eExecutedBy_AppImportcalibrationClass:
				                                                                  return "ExecutedBy";
				case AppImportcalibrationClassEnum.eFlags_AppImportcalibrationClass:
				                                                                  return "Flags";
				case AppImportcalibrationClassEnum.eUSERCODE_AppImportcalibrationClass:
				                                                                  return "USERCODE";
				case AppImportcalibrationClassEnum.eUSERDATE_AppImportcalibrationClass:
				                                                                  
				                                                                  return "USERDATE";
				case AppImportcalibrationClassEnum.eCREATECODE_AppImportcalibrationClass:
				                                                                  return "CREATECODE";
				case AppImportcalibrationClassEnum.eCREATEDATE_AppImportcalibrationClass:
				                                                                  return "CREATEDATE";


                default:
                // Any number outside 0 to 17, including -1 for eNotDefined, yields "1".
                return "1";
			}
		}

		/// <summary>
        /// ExistsArrayIndexedField_PKAccess
        /// Access kann nur aus folgenden Werten bestehen:
        /// DataLayerAccessEnum.eExactSearchIfSortedNotCaseSensitive = 43
		/// DataLayerAccessEnum.ePartialSearchIfSortedNotCaseSensitive = 42
		/// DataLayerAccessEnum.eExactSearchIfSortedCaseSensitive = 41
        /// </summary>
        /// <param name="index"></param>
        /// <param name="lAccess"></param>
        /// <returns></returns>
		protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
		{
            // The three checks form one else-if chain, so the index is rebuilt at most once per
            // call. It is rebuilt when it is empty while items exist, when the current-flag is not
            // True, or when its size differs from GetCount().
            if(IndexPk.StringIndexPK.Count == 0 && this.cItems.Count > 0)
            {
                // Passing null makes SortQuickSort rebuild the SUID index through mv.
                this.SortQuickSort(null, AppImportcalibrationClassEnum.eSUID_AppImportcalibrationClass);
            }
            else if((VisualBasic.TriState)GetProperties(DataLayerPropertiesEnum.eIndexPkIsCurrent) != VisualBasic.TriState.True)
            {
                this.SortQuickSort(null, AppImportcalibrationClassEnum.eSUID_AppImportcalibrationClass);
            }
            else if(IndexPk.StringIndexPK.Count != this.GetCount())
            {                
                this.SortQuickSort(null, AppImportcalibrationClassEnum.eSUID_AppImportcalibrationClass);
            }
            
            // The key is turned into a string with ToString, so a null key throws
            // NullReferenceException here.
            if(lAccess == DataLayerAccessEnum.eExactSearchIfSortedCaseSensitive)
            {
                // The case-sensitive exact search passes TriState.True to the sorted search.
                var ie = MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.True);
                return ie;
            }
            else if (lAccess == DataLayerAccessEnum.ePartialSearchIfSortedNotCaseSensitive)
            {
                // The partial, case-insensitive search passes TriState.False.
                var ie = MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.False);
                return ie;
            }
            else if (lAccess == DataLayerAccessEnum.eExactSearchIfSortedNotCaseSensitive)
            {
                // The exact, case-insensitive search passes TriState.UseDefault.
                var ie = MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.UseDefault);
                return ie;
            }
            else
            {
            // Any other access mode returns 0 without searching, although the index may already
            // have been rebuilt above.
            return 0;
            }
			
		}
		
		
        /// <summary>
        /// Removes the optional column names from the item class's four static arrays, so the
        /// change affects every instance of this class.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                // Except also removes duplicate names from each array. The arrays are replaced one
                // after another, so a failure partway leaves the earlier ones already reduced.
                AppImportCalibrationItemBase.ColumnNames = AppImportCalibrationItemBase.ColumnNames.Except(AppImportCalibrationItemBase.OptionalColumnNames).ToArray();
                AppImportCalibrationItemBase.ReadColumnNames = AppImportCalibrationItemBase.ReadColumnNames.Except(AppImportCalibrationItemBase.OptionalColumnNames).ToArray();
                AppImportCalibrationItemBase.UpdateColumnNames = AppImportCalibrationItemBase.UpdateColumnNames.Except(AppImportCalibrationItemBase.OptionalColumnNames).ToArray();
                AppImportCalibrationItemBase.InsertColumnNames = AppImportCalibrationItemBase.InsertColumnNames.Except(AppImportCalibrationItemBase.OptionalColumnNames).ToArray();
            }
            catch(Exception ex)
            {
                // The exception is only logged as a warning, and the arrays keep whatever state
                // they had reached.
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }

        /// <summary>
        /// The explicit interface member forwards to the Dispose method reachable through this
        /// class.
        /// </summary>
        void IDisposable.Dispose() => this.Dispose();
    }

}
