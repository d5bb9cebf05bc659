/*
 * Maps the APP_EMPFEATURE table's twelve columns to field indices and database names, binds typed
 * parameters for insert and update commands, and fills them from an item entity while stamping the
 * current user code, date and server. Reading, storage and counting come from DALBase. This class
 * answers DALBase's callbacks: GetProperties reports the column list and counts, GetValue routes
 * value requests to database or class data, and AddEntityToInternalStorage attaches each read
 * item. Primary-key lookups search a sorted ID index that is rebuilt first when it is empty,
 * unsorted or out of step with the item count.
 */
using System;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils.Extensions;
using SELRIREN.CRETA.Utils.Enums;
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [SELRIREN.CRETA.Database.XDAL.DAL.Base.TableName("APP_EMPFEATURE",6)]
    public class AppEmpFeatureBase<tt> : SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBase<tt>, IDisposable where tt : AppEmpFeatureItemBase, new()
    {
        /// <summary>
        /// Field indices 0 to 11 follow the order of cmsColumnList and of GetDbColumnName.
        /// eNotDefined (-1) has no column and falls to the default branch there.
        /// </summary>
        public enum AppEmpfeatureClassEnum
        {
            eNotDefined = -1,
            eID_AppEmpfeatureClass = 0,
            eFeatureID_AppEmpfeatureClass = 1,
            eEmpID_AppEmpfeatureClass = 2,
            eISDELETED_AppEmpfeatureClass = 3,
            eDataTag_AppEmpfeatureClass = 4,
            eFlags_AppEmpfeatureClass = 5,
            eUSERCODE_AppEmpfeatureClass = 6,
            eUSERDATE_AppEmpfeatureClass = 7,
            eUserServer_AppEmpfeatureClass = 8,
            eCREATECODE_AppEmpfeatureClass = 9,
            eCREATEDATE_AppEmpfeatureClass = 10,
            eCreateServer_AppEmpfeatureClass = 11,
        }
 
        /// <summary>
        /// Uses the same indices as AppEmpfeatureClassEnum for reading, so index N means the same
        /// column in both only while the two enums and cmsColumnList are kept in step.
        /// </summary>
        public enum AppEmpfeatureReadClassEnum
        {
            eNotDefined = -1,
            eID_AppEmpfeatureClass = 0,
            eFeatureID_AppEmpfeatureClass = 1,
            eEmpID_AppEmpfeatureClass = 2,
            eISDELETED_AppEmpfeatureClass = 3,
            eDataTag_AppEmpfeatureClass = 4,
            eFlags_AppEmpfeatureClass = 5,
            eUSERCODE_AppEmpfeatureClass = 6,
            eUSERDATE_AppEmpfeatureClass = 7,
            eUserServer_AppEmpfeatureClass = 8,
            eCREATECODE_AppEmpfeatureClass = 9,
            eCREATEDATE_AppEmpfeatureClass = 10,
            eCreateServer_AppEmpfeatureClass = 11,
        } // End of attribute List of all Columns to read
        /// <summary>
        /// This column list is reported through eInfo1, and its order matches the enum indices,
        /// e.g. index 3 is t.ISDELETED and index 11 is t.CREATESERVER.
        /// </summary>
        private const string cmsColumnList = @"t.ID,t.FeatureID,t.EmpID,t.ISDELETED,t.DataTag,t.Flags,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        /// <summary>
        /// Both counts equal the twelve names in cmsColumnList, so change them together with the
        /// list.
        /// </summary>
        private const Int32 cmlColumnDBTableCount = 12; // Anzahl der Spalten die der Benutzer erfasst, DB Tabelle
        private const Int32 cmlColumnDBReadCount = 12; // ReadInit-Parameter: Anzahl der Spalten
      
        /// <summary>
        /// Returns the item class's static array itself, not a copy, so changes made through it
        /// affect every user of ColumnNames.
        /// </summary>
        internal static string[] ColumnsOfItemClass { get { return AppEmpFeatureItemBase.ColumnNames; } }

        /// <summary>
        /// The primary key is ID, the same column bound as P_ID and searched in
        /// ExistsArrayIndexedField_PKAccess.
        /// </summary>
        internal static string PKColumnNameOfItemClass { get { return "ID"; } }
        
        // Konstruktor
        public AppEmpFeatureBase()
        {
            // Adds the table with false only when no entry exists yet, so a value set earlier for
            // APP_EMPFEATURE survives later constructions.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_EMPFEATURE")) MDataAccesLayer.IgnoreOptionalColumns["APP_EMPFEATURE"] = false;
        }
        
        public override tt ReadItemBySUID(string suid)
        {
            return null;
        } // Callback to DAL to customize command text. No DB acess is allowed in this callback
       
        /// <summary>
        /// Answers the base class's property queries with the column list, the table and read
        /// column counts, and an empty command text. Any other index, such as the sort-index state
        /// read in the primary-key lookup, goes to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        { 
            switch (index)
            {
                case DataLayerPropertiesEnum.eInfo1_DataLayerProperties:
                    return(cmsColumnList);
                case DataLayerPropertiesEnum.eInfo2_DataLayerProperties:
                    return (int)(cmlColumnDBTableCount);
                case DataLayerPropertiesEnum.eInfoReadColumnCount_DataLayerProperties:
                    return (int)(cmlColumnDBReadCount);
                case DataLayerPropertiesEnum.eInfoCommandText_DataLayerProperties:
                    return ("");
                default:
                    return GetPropertiesBase(index);
            }
        }

        // Callback to DAL to provide command text. No DB acess is allowed in this callback
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetFromActiveCommandSet_DataLayerGetValue, string additionalClause = "", object defaultValue = null)
        { 
            // The int is cast without a range check, so any index, including -1 or values above
            // 11, reaches the enum overload unchanged.
            return GetValue((AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }
    
        public object GetValue(AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetFromActiveCommandSet_DataLayerGetValue, string additionalClause = "", object defaultValue = null)
        {

            // Each database and record-set option reads through GetValueFromDataBase with the
            // numeric field index. The two class-data options ignore the field index and pass only
            // defaultValue to GetValueClassMod. Any other option yields null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eGetValueFromDataBaseOrIntern_DataLayerGetValue:
                case DataLayerGetValueEnum.eGetValueFromIntern_DataLayerGetValue:
                case DataLayerGetValueEnum.eGetValueFromDataBase_DataLayerGetValue:
                case DataLayerGetValueEnum.eFirstQueryRecordSetValue_DataLayerGetValue:
                case DataLayerGetValueEnum.eNextQueryRecordSetValue_DataLayerGetValue:
                case DataLayerGetValueEnum.eFirstInternRecordSetValue_DataLayerGetValue:
                case DataLayerGetValueEnum.eNextInternRecordSetValue_DataLayerGetValue:
                case DataLayerGetValueEnum.eGetFromActiveCommandSet_DataLayerGetValue:
                    return GetValueFromDataBase((int)(fieldIndex), valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eGetFromClassData_DataLayerGetValue:
                case DataLayerGetValueEnum.eGetValueClassOnly_DataLayerGetValue:
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }

        }

        /// <summary>
        /// The indexer delegates to GetItem and uses eReturn when no access mode is given.
        /// </summary>
        public tt this[object  vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eReturn] { get { return GetItem(vIndex, lAccess); } }

        /// <summary>
        /// A null resultArray forwards to the list overload with the shared mv list, and any
        /// non-null argument returns 0 without sorting. ExistsArrayIndexedField_PKAccess calls it
        /// with null.
        /// </summary>
        public int SortQuickSort(object resultArray, AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum fieldIndex)
        {
            return resultArray == null ? SortQuickSort(ref mv, fieldIndex) : 0;
        }

        public int SortQuickSort(ref System.Collections.Generic.List<int> resultArray, AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum fieldIndex)
        {
            AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum tmpAppEmpfeatureClass = fieldIndex;
			return 0;
		}
		// Callback to DAL to customize command text. No DB acess is allowed in this callback
        public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command)
        {
            // The insert set binds eleven parameters, from FeatureID through CreateServer, and
            // binds no P_ID. Both dates are bound as Double values.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_FeatureID", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_EmpID", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_Flags", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
        }
        // To DAL to customize command text for updates. No DB access allowed
        public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
        {
            // The update set binds the eight data and change-stamp parameters and then P_ID. It
            // has no create-stamp parameters.
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_FeatureID", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_EmpID", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_Flags", System.Data.DbType.Int32);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", System.Data.DbType.String);
            SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_ID", System.Data.DbType.Int32);
        }
		// To DAL to customize command text for updates. No DB access allowed
        public override void ApplyValuesToCommand(System.Data.Common.DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_ID", entity.ID);
            MDataAccesLayer.SetParameterValue(command, "P_FeatureID", entity.FeatureID);
            MDataAccesLayer.SetParameterValue(command, "P_EmpID", entity.EmpID);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            // Change stamps come from the data layer, not from the entity. USERDATE is also
            // written back into the entity, so it holds the same value that was bound.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", (entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble()));
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            // Create stamps come from separate calls and do not reuse the change-stamp values
            // taken just above.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The parent is registered before the item enters the result list, so the item is
            // already linked when it becomes reachable there.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        protected override string GetDbColumnName(int fieldIndex)
        {
            // Maps an index to its column name. CreateServer maps to the upper-case CREATESERVER,
            // as in cmsColumnList.
            switch ((AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum)fieldIndex)
            {
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eID_AppEmpfeatureClass: return "ID";
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eFeatureID_AppEmpfeatureClass: return "FeatureID";
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eEmpID_AppEmpfeatureClass: return "EmpID";
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eISDELETED_AppEmpfeatureClass: return "ISDELETED";
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eDataTag_AppEmpfeatureClass: return "DataTag";
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eFlags_AppEmpfeatureClass: return "Flags";
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eUSERCODE_AppEmpfeatureClass: return "USERCODE";
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eUSERDATE_AppEmpfeatureClass: return "USERDATE";
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eUserServer_AppEmpfeatureClass: return "UserServer";
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eCREATECODE_AppEmpfeatureClass: return "CREATECODE";
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eCREATEDATE_AppEmpfeatureClass: return "CREATEDATE";
                case AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eCreateServer_AppEmpfeatureClass: return "CREATESERVER";
                // Any unknown index, including eNotDefined, yields the literal "1" instead of a
                // column name.
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Returns the result of IndexedFindSortedLong for the key in index, searching the ID
        /// values held in IndexPk.LongIndexPK.
        /// </summary>
        protected override Int32 ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
			// A sort by ID is requested when the index is empty while items exist, when the
			// sort-index property is not True, or when the index size differs from GetCount(). For
			// example, 5 index entries for 6 items trigger a re-sort.
			SELRIREN.CRETA.Utils.CommonUtils.ItemTypeLong[] oArray = null;

            //Get current sort index and build array
            if (IndexPk.LongIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eID_AppEmpfeatureClass);
            else if ((SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState)GetProperties(DataLayerPropertiesEnum.eInfoSortIndex_DataLayerProperties) != SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True)
                SortQuickSort(null, AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eID_AppEmpfeatureClass);
			else if (IndexPk.LongIndexPK.Count != this.GetCount())
			{
				SortQuickSort(null, AppEmpFeatureBase<tt>.AppEmpfeatureClassEnum.eID_AppEmpfeatureClass);
			}
			// The index is copied to an array because the search takes it by ref.
			oArray = IndexPk.LongIndexPK.ToArray();
			// The key is converted with ToInt(0) before the search, and TriState.True is passed as
			// the search flag.
			return MDataAccesLayer.IndexedFindSortedLong(ref oArray, index.ToInt(0), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True);
        }
        
        static void UpdateColumns()
        {
            try
            {
                AppEmpFeatureItemBase.ColumnNames = AppEmpFeatureItemBase.ColumnNames.Except(AppEmpFeatureItemBase.OptionalColumnNames).ToArray();
                AppEmpFeatureItemBase.ReadColumnNames = AppEmpFeatureItemBase.ReadColumnNames.Except(AppEmpFeatureItemBase.OptionalColumnNames).ToArray();
                AppEmpFeatureItemBase.UpdateColumnNames = AppEmpFeatureItemBase.UpdateColumnNames.Except(AppEmpFeatureItemBase.OptionalColumnNames).ToArray();
                AppEmpFeatureItemBase.InsertColumnNames = AppEmpFeatureItemBase.InsertColumnNames.Except(AppEmpFeatureItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }

        public Int32 RequeryAll(int recordCount = 0,DataLayerReadEnum readOption = DataLayerReadEnum.ByAdditionalClause)
	    {
            // Re-reads using an empty additional clause under readOption and returns
            // ReadInternal's result.
            return this.ReadInternal(String.Empty, readOption);
	    }
        internal Int32 CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.NoOpen)
        {
            // Forwards to the base count and passes NoOpen unless the caller picks another option.
            return this.GetCount(countOption);
        }

        /// <summary>
        /// The explicit interface member calls the public Dispose reachable on this, which is the
        /// inherited one, so disposing through IDisposable or directly runs the same code.
        /// </summary>
        void IDisposable.Dispose() => this.Dispose();
    }
}
