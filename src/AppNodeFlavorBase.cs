/*
 * Reads and writes rows of the APP_NODEFLAVOR table for a generic item type tt and keeps the
 * loaded items in the inherited cItems list. Sixteen columns are described in three places that
 * must stay aligned: the aliased select list, the field enum values 0 to 15, and the column-name
 * switch. The insert and update parameter lists reuse those names with a P_ prefix. A write calls
 * AddParametersToInsertCommand or AddParametersToUpdateCommand first, then ApplyValuesToCommand,
 * which takes the audit user and server values from the data-access layer rather than from the
 * item. Primary-key lookups go through ExistsArrayIndexedField_PKAccess, which rebuilds the shared
 * SUID index through SortQuickSort before searching it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEnums;
using TriState = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [TableName("APP_NODEFLAVOR", 3)]
    public class AppNodeFlavorBase<tt> : DALBase<tt>, IDisposable where tt : AppNodeFlavorItemBase, new()
    {
        public const long FILE_VERSION = 636355504478524412L;
        /// <summary>
        /// Column order here matches AppNodeFlavorClassEnum, so position n in a read row is the
        /// field with enum value n; the 16 entries are the count reported by both constants below.
        /// </summary>
        private const string cmsColumnList = @"t.SUID,t.NodeSUID,t.EmpSUID,t.ValuePart1,t.ValuePart2,t.ValuePart3,t.ValuePart4,t.ISDELETED,t.ProjectSUID,t.NodeTypeSUID,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        private const int cmlColumnDBTableCount =    16;
        private const int cmlColumnDBReadCount =     16;



        private AppNodeFlavorClassEnum lastFilterField = AppNodeFlavorClassEnum.eSUID_AppNodeFlavorClass;
        /// <summary>
        /// Expression-bodied, so each read returns whatever array AppNodeFlavorItemBase.ColumnNames
        /// holds at that moment, including after UpdateColumns has replaced it.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppNodeFlavorItemBase.ColumnNames;

        /// <summary>
        /// Adds the table to IgnoreOptionalColumns with false only when it is absent, so a value
        /// already set by another instance or elsewhere is kept rather than reset.
        /// </summary>
        public AppNodeFlavorBase()
        {
            if(!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_NODEFLAVOR"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_NODEFLAVOR"] = false;

        }

        /// <summary>
        /// Answers the three table-specific properties and an empty filter field name locally;
        /// every other property request is passed to the base implementation.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.eReadStatements:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eDatabaseFieldCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eReadFieldCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eFilterFieldName:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }
        }



        /// <summary>
        /// Casts the int straight to the enum without a range check, so an out-of-range index
        /// reaches GetValueFromDataBase as the same int.
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFieldDependent, string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppNodeFlavorClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppNodeFlavorClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFieldDependent, string additionalClause = "", object defaultValue = null)
        {

            // Eight options read through GetValueFromDataBase with the field as an int. Storage
            // and inspection return GetValueClassMod(defaultValue) and ignore the field and
            // clause. Any other option yields null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eFieldDependent:
                case DataLayerGetValueEnum.ePublicValue:
                case DataLayerGetValueEnum.eCurrentOriginalValue:
                case DataLayerGetValueEnum.eDataBaseValue:
                case DataLayerGetValueEnum.eCurrentTableValue:
                case DataLayerGetValueEnum.eFilterTableValue:
                case DataLayerGetValueEnum.eFilterTableOriginalValue:
                case DataLayerGetValueEnum.eFilterTableAndOriginalValue:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eStorageValue:
                case DataLayerGetValueEnum.eInspection:
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Read-only indexer that forwards to GetItem and defaults to primary-key access, so
        /// this[suid] looks an item up by its SUID.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.ePrimaryKey]
        {
            get
            {
                return GetItem(vIndex, lAccess);
            }
        }




        /// <summary>
        /// The index is rebuilt only when resultArray is null, and the field mv is passed by
        /// reference. A non-null argument returns 0 without sorting. Calls with default also land
        /// here, because without ref only this overload binds and default for object is null.
        /// </summary>
        public int SortQuickSort(object resultArray, AppNodeFlavorClassEnum fieldIndex)
        {
            if(resultArray == null)
                return SortQuickSort( ref mv, fieldIndex);
               return 0;
        }

        /// <summary>
        /// Only the SUID field is sortable; any other field returns 0 and leaves the index and
        /// resultArray as they were.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppNodeFlavorClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
		        case AppNodeFlavorClassEnum.eSUID_AppNodeFlavorClass:
				    return 		        SortQuickSortSUID(ref resultArray);


                default:
                    break;
            }
            return 0;
        }


        /// <summary>
        /// Rebuilds the shared string index from scratch and returns its size, or the size of the
        /// new position list when one is requested.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {

            // Clearing first keeps repeated rebuilds from piling up duplicate entries for the same
            // item.
            IndexPk.StringIndexPK.Clear();
            // The loop starts at 1, so slot 0 of cItems is never indexed. For example,
            // cItems.Count of 4 gives entries for positions 1, 2 and 3 and a count of 3.
            for ( int i = 1; i < cItems.Count; ++i )
            {
                // Each entry pairs the item's SUID string with its position in cItems, so a search
                // result maps straight back to the item.
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }

            IndexPk.StringIndexPK.Sort(ComparerForSort);

            // When a list is supplied, it is replaced with the item positions in SUID order. A
            // null list leaves the caller's variable null, and only the count is reported.
            if(resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }

            return IndexPk.StringIndexPK.Count;

        }


        /// <summary>
        /// Registers all 16 columns in select-list order. ISDELETED is Int32, and both date columns
        /// are Double, which matches DAL_GetUserDateAsDouble.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeSUID",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EmpSUID",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart1",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart2",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart3",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart4",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED",        DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeTypeSUID",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE",        DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE",        DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER",        DbType.String);
        }

        /// <summary>
        /// Registers 13 parameters: the CREATE audit columns are left out, and P_SUID comes after
        /// the value columns. Keep this order in step with the update statement if its parameters
        /// are bound by position.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeSUID",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EmpSUID",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart1",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart2",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart3",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValuePart4",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED",        DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeTypeSUID",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE",        DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER",        DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID",        DbType.String);
        }

        /// <summary>
        /// Sets all 16 parameters by name, whether the command was prepared for insert or update.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_SUID",            entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_NodeSUID",            entity.NodeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_EmpSUID",            entity.EmpSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ValuePart1",            entity.ValuePart1);
            MDataAccesLayer.SetParameterValue(command, "P_ValuePart2",            entity.ValuePart2);
            MDataAccesLayer.SetParameterValue(command, "P_ValuePart3",            entity.ValuePart3);
            MDataAccesLayer.SetParameterValue(command, "P_ValuePart4",            entity.ValuePart4);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED",            entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID",            entity.ProjectSUID);
            MDataAccesLayer.SetParameterValue(command, "P_NodeTypeSUID",            entity.NodeTypeSUID);
            // The user code and both server values come from the data-access layer for the current
            // DataSource, not from the item. Values held in the item's audit fields are ignored.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE",            MDataAccesLayer.DAL_GetUserCode());
            // The assignment expression writes the stamped date back into item.USERDATE, so the
            // in-memory item matches the row. The other audit values are not copied back.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE",            entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER",            MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE",            MDataAccesLayer.DAL_GetUserCode());
            // CREATEDATE comes from a second call to DAL_GetUserDateAsDouble, so it can differ
            // slightly from the USERDATE stamped two lines above.
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE",            MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER",            MDataAccesLayer.DAL_GetUserServer(DataSource));
        }


        /// <summary>
        /// The parent is registered before the item joins the result set, so the item already knows
        /// its owner when it becomes reachable through this collection.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);

            AddItemToResult(dataEntity);
        }

        // Returns the name of the attribute, if the fieldIndex is known
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Names follow the enum order exactly and carry no t. alias, unlike cmsColumnList. Any
            // index outside 0 to 15, eNotDefined included, falls to the default.
            switch ((AppNodeFlavorClassEnum) fieldIndex)
            {
                case  AppNodeFlavorClassEnum.eSUID_AppNodeFlavorClass:
			        return "SUID";
		        case  AppNodeFlavorClassEnum.eNodeSUID_AppNodeFlavorClass:
			        return "NodeSUID";
		        case  AppNodeFlavorClassEnum.eEmpSUID_AppNodeFlavorClass:
			        return "EmpSUID";
		        case  AppNodeFlavorClassEnum.eValuePart1_AppNodeFlavorClass:
			        return "ValuePart1";
		        case  AppNodeFlavorClassEnum.eValuePart2_AppNodeFlavorClass:
			        return "ValuePart2";
		        case  AppNodeFlavorClassEnum.eValuePart3_AppNodeFlavorClass:
			        return "ValuePart3";
		        case  AppNodeFlavorClassEnum.eValuePart4_AppNodeFlavorClass:
			        return "ValuePart4";
		        case  AppNodeFlavorClassEnum.eISDELETED_AppNodeFlavorClass:
			        return "ISDELETED";
		        case  AppNodeFlavorClassEnum.eProjectSUID_AppNodeFlavorClass:
			        return "ProjectSUID";
		        case  AppNodeFlavorClassEnum.eNodeTypeSUID_AppNodeFlavorClass:
			        return "NodeTypeSUID";
		        case  AppNodeFlavorClassEnum.eUSERCODE_AppNodeFlavorClass:
			        return "USERCODE";
		        case  AppNodeFlavorClassEnum.eUSERDATE_AppNodeFlavorClass:
			        return "USERDATE";
		        case  AppNodeFlavorClassEnum.eUSERSERVER_AppNodeFlavorClass:
			        return "USERSERVER";
		        case  AppNodeFlavorClassEnum.eCREATECODE_AppNodeFlavorClass:
			        return "CREATECODE";
		        case  AppNodeFlavorClassEnum.eCREATEDATE_AppNodeFlavorClass:
			        return "CREATEDATE";
		        case  AppNodeFlavorClassEnum.eCREATESERVER_AppNodeFlavorClass:
			        return "CREATESERVER";
                default:
                    return "1";  // 1 == true;
            }
         }
    

        /// <summary>
        /// Checks if entry exists in the Indexed Array for fast access with an object
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The three branches run the same rebuild, since default and null both reach the
            // object overload with null. The index is kept only when it is non-empty or there are
            // no items, eHasDirty is True, and the index size equals GetCount(). Anything else
            // rebuilds it.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(default, AppNodeFlavorClassEnum.eSUID_AppNodeFlavorClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.eHasDirty) != TriState.True)
                SortQuickSort(default, AppNodeFlavorClassEnum.eSUID_AppNodeFlavorClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())  { 
                SortQuickSort(null, AppNodeFlavorClassEnum.eSUID_AppNodeFlavorClass);}

            // The access kind only chooses the TriState passed to the sorted search. The key is
            // compared through ToString(), so numeric keys match their string form, and a null
            // index throws NullReferenceException.
            if (lAccess == DataLayerAccessEnum.ePrimaryKey)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            if (lAccess == DataLayerAccessEnum.ePrimaryKeyNumber)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            if (lAccess == DataLayerAccessEnum.ePrimaryKeyIgnoreCase)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

            // Any other access kind returns 0, a position the index never holds because slot 0 is
            // skipped when it is built.
            return 0;
        }



        /// <summary>
        /// Except yields distinct values in first-seen order, so besides removing optional columns,
        /// this also drops duplicate names from each array.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                // Each array is reassigned in turn, so an exception part way leaves the earlier
                // arrays trimmed and the later ones untouched. The failure is only logged as a
                // warning.
                AppNodeFlavorItemBase.ColumnNames = AppNodeFlavorItemBase.ColumnNames.Except(AppNodeFlavorItemBase.OptionalColumnNames).ToArray();
                AppNodeFlavorItemBase.ReadColumnNames = AppNodeFlavorItemBase.ReadColumnNames
                    .Except(AppNodeFlavorItemBase.OptionalColumnNames).ToArray();
                AppNodeFlavorItemBase.UpdateColumnNames = AppNodeFlavorItemBase.UpdateColumnNames.Except(AppNodeFlavorItemBase.OptionalColumnNames).ToArray();
                AppNodeFlavorItemBase.InsertColumnNames = AppNodeFlavorItemBase.InsertColumnNames.Except(AppNodeFlavorItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e)
            {
                Log.Warn(e);
            }
        }



        /// <summary>
        /// Passes an empty clause to ReadInternal along with readOption; recordCount is not used.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eFieldDependent)
        {
            return ReadInternal(string.Empty, readOption);
        }



        /// <summary>
        /// Forwards the count option unchanged to the inherited GetCount.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eFieldDependent)
        {

            return GetCount(countOption);
        }








        /// <summary>
        /// Explicit implementation that routes IDisposable.Dispose to the inherited Dispose method,
        /// because the class lists IDisposable in its own declaration.
        /// </summary>
        void IDisposable.Dispose() => Dispose();

        /// <summary>
        /// Values 0 to 15 are positions in cmsColumnList and the cases in GetDbColumnName. Adding
        /// or reordering a column means changing all three, plus the parameter lists and both count
        /// constants.
        /// </summary>
        public enum AppNodeFlavorClassEnum : int
        {
            eNotDefined = -1,
            eSUID_AppNodeFlavorClass = 0,
            eNodeSUID_AppNodeFlavorClass = 1,
            eEmpSUID_AppNodeFlavorClass = 2,
            eValuePart1_AppNodeFlavorClass = 3,
            eValuePart2_AppNodeFlavorClass = 4,
            eValuePart3_AppNodeFlavorClass = 5,
            eValuePart4_AppNodeFlavorClass = 6,
            eISDELETED_AppNodeFlavorClass = 7,
            eProjectSUID_AppNodeFlavorClass = 8,
            eNodeTypeSUID_AppNodeFlavorClass = 9,
            eUSERCODE_AppNodeFlavorClass = 10,
            eUSERDATE_AppNodeFlavorClass = 11,
            eUSERSERVER_AppNodeFlavorClass = 12,
            eCREATECODE_AppNodeFlavorClass = 13,
            eCREATEDATE_AppNodeFlavorClass = 14,
            eCREATESERVER_AppNodeFlavorClass = 15,
        }

        /// <summary>
        /// Identical to AppNodeFlavorClassEnum because every table column is also read, as the
        /// equal table and read counts show.
        /// </summary>
        public enum AppNodeFlavorReadClassEnum : int
        {
            eNotDefined = -1,
            eSUID_AppNodeFlavorClass = 0,
            eNodeSUID_AppNodeFlavorClass = 1,
            eEmpSUID_AppNodeFlavorClass = 2,
            eValuePart1_AppNodeFlavorClass = 3,
            eValuePart2_AppNodeFlavorClass = 4,
            eValuePart3_AppNodeFlavorClass = 5,
            eValuePart4_AppNodeFlavorClass = 6,
            eISDELETED_AppNodeFlavorClass = 7,
            eProjectSUID_AppNodeFlavorClass = 8,
            eNodeTypeSUID_AppNodeFlavorClass = 9,
            eUSERCODE_AppNodeFlavorClass = 10,
            eUSERDATE_AppNodeFlavorClass = 11,
            eUSERSERVER_AppNodeFlavorClass = 12,
            eCREATECODE_AppNodeFlavorClass = 13,
            eCREATEDATE_AppNodeFlavorClass = 14,
            eCREATESERVER_AppNodeFlavorClass = 15,
        }

    } // class
}
