/*
 * Holds a collection of APP_LOV_QUEUESTATUS rows of item type tt and supplies the table-specific
 * parts that the generic base collection calls. It binds the named insert and update parameters
 * and fills them from an item, and it maps field enum positions to column names. For key lookups
 * it builds a sorted SUID index over the loaded items, and it finds items by Name with a linear
 * scan. Both the SUID index and the Name search skip cItems slot 0. The constructor records the
 * table in the shared IgnoreOptionalColumns map when no entry exists yet.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Linq;

using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using TriState = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState;
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [TableName("APP_LOV_QUEUESTATUS", 1)]
    public class AppLovQueuestatusBase<tt> : DALBase<tt>, IDisposable where tt : AppLovQueuestatusItemBase, new()
    {
        public const long FILE_VERSION = 636355504472294412;
        /// <summary>
        /// Select list using the alias t; GetProperties also returns it for eSelectSubstitution.
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.Name,t.Description,t.ISDELETED,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        /// <summary>
        /// GetProperties returns these two values for the table column count and the read column
        /// count.
        /// </summary>
        private const int cmlColumnDBTableCount = 8;
        private const int cmlColumnDBReadCount = 8;
        private AppLovQueuestatusClassEnum lastFilterField;
        #region static helper routines
        /// <summary>
        /// Column names come from the item class, so UpdateColumns changes what this returns.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppLovQueuestatusItemBase.ColumnNames;
        #endregion
        #region FieldEnum
        /// <summary>
        /// Values match the positions in cmsColumnList and the cases in GetDbColumnName;
        /// eNotDefined (-1) falls to the default case there.
        /// </summary>
        public enum AppLovQueuestatusClassEnum
        {
            eNotDefined = -1,
            eSUID_AppLovQueuestatusClass = 0,
            eName_AppLovQueuestatusClass = 1,
            eDescription_AppLovQueuestatusClass = 2,
            eISDELETED_AppLovQueuestatusClass = 3,
            eUSERCODE_AppLovQueuestatusClass = 4,
            eUSERDATE_AppLovQueuestatusClass = 5,
            eUserServer_AppLovQueuestatusClass = 6,
            eCREATECODE_AppLovQueuestatusClass = 7,
            eCREATEDATE_AppLovQueuestatusClass = 8,
            eCreateServer_AppLovQueuestatusClass = 9,
        }
        #endregion
        #region FieldEnum READ
        /// <summary>
        /// Read positions leave out the two server columns, so CREATECODE moves to 6 and CREATEDATE
        /// to 7 compared with the full enum.
        /// </summary>
        public enum AppLovQueuestatusReadClassEnum
        {
            eNotDefined = -1,
            eSUID_AppLovQueuestatusClass = 0,
            eName_AppLovQueuestatusClass = 1,
            eDescription_AppLovQueuestatusClass = 2,
            eISDELETED_AppLovQueuestatusClass = 3,
            eUSERCODE_AppLovQueuestatusClass = 4,
            eUSERDATE_AppLovQueuestatusClass = 5,
            eCREATECODE_AppLovQueuestatusClass = 6,
            eCREATEDATE_AppLovQueuestatusClass = 7,
        }
        #endregion
        public AppLovQueuestatusBase() : base()
        {
            // Adds the entry only when it is absent, so this false never overwrites a value
            // already stored for this table.
            if(!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_QUEUESTATUS"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_QUEUESTATUS"]=false;
        }
        /// <summary>
        /// Four properties are answered here and every other index goes to GetPropertiesBase;
        /// eJoinClause gives an empty string, so no join is added.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            if(index==DataLayerPropertiesEnum.eSelectSubstitution)return cmsColumnList;
            if(index==DataLayerPropertiesEnum.eReadColumnCount)return cmlColumnDBReadCount;
            if(index==DataLayerPropertiesEnum.eTableColumnCount)return cmlColumnDBTableCount;
            if(index==DataLayerPropertiesEnum.eJoinClause)return "";
            return base.GetPropertiesBase(index);
        }
        #region Field-Access
        #region Property-Js

        /// <summary>
        /// The int is cast with no range check, so a value outside the enum still reaches
        /// GetValueFromDataBase as that number.
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption=DataLayerGetValueEnum.eColumnValueAsDbType, string additionalClause="", object defaultValue=null)
        { return GetValue((AppLovQueuestatusClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);}

        /// <summary>
        /// Eight options read from the database. The _MD and _VP string options ignore fieldIndex
        /// and additionalClause and pass only defaultValue to GetValueClassMod, and any other
        /// option returns null.
        /// </summary>
        public object GetValue(AppLovQueuestatusClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eColumnValueAsDbType, string additionalClause = "", object defaultValue = null)
		{
			switch (valueOption)
			{
				case DataLayerGetValueEnum.eColumnValueAsString:
		        case DataLayerGetValueEnum.eColumnValueForDb:
		        case DataLayerGetValueEnum.eColumnValueAsDbType:
		        case DataLayerGetValueEnum.eColumnValueForWhere:
		        case DataLayerGetValueEnum.eColumnValueAsIndex:
		        case DataLayerGetValueEnum.eJustSubstituteDistinctValues:
		        case DataLayerGetValueEnum.eColumnValueAsMixedCase:
				case DataLayerGetValueEnum.eSubstitutionListValues:
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
				case DataLayerGetValueEnum.eColumnValueAsString_MD:
				case DataLayerGetValueEnum.eColumnValueAsString_VP:
					return GetValueClassMod(defaultValue);
			    default: return null;
			}
		}
        #endregion
        #endregion
        #region Item-Access
        /// <summary>
        /// Read-only indexer; by default vIndex is taken as the index field, and GetItem chooses
        /// the lookup from lAccess.
        /// </summary>
        public tt this[
			object vIndex, DataLayerAccessEnum lAccess= DataLayerAccessEnum.eItemAccessByIndexField
			]{
			get	{
		        return GetItem(vIndex, lAccess);
		    }
		}
        #endregion
        #region data management methods

        /// <summary>
        /// A null resultArray sorts into the mv list; any non-null argument does nothing and
        /// returns 0, so this overload only serves the null calls made by
        /// ExistsArrayIndexedField_PKAccess.
        /// </summary>
        public int SortQuickSort(object resultArray, AppLovQueuestatusClassEnum fieldIndex)
        {
            if (resultArray == null) return SortQuickSort(ref mv, fieldIndex);
            return 0;
        }
        /// <summary>
        /// Only the SUID field is sortable; every other field returns 0 and leaves resultArray as
        /// it was.
        /// </summary>
        public int SortQuickSort(ref System.Collections.Generic.List<int> resultArray,AppLovQueuestatusClassEnum fieldIndex)
        {
            switch(fieldIndex)
            {
                case AppLovQueuestatusClassEnum.eSUID_AppLovQueuestatusClass:
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }
        /// <summary>
        /// Rebuilds IndexPk.StringIndexPK from scratch as (SUID, position) pairs from cItems slot 1
        /// up, then sorts it with ComparerForSort. When resultArray is not null, it replaces
        /// resultArray with the positions in sorted order. If ComparerForSort orders SUIDs
        /// ascending, SUIDs C, A, B at slots 1, 2, 3 give [2, 3, 1] and a return of 3. With no
        /// items past slot 0, the index ends empty and 0 is returned.
        /// </summary>
        protected int SortQuickSortSUID(ref System.Collections.Generic.List<int> resultArray)
        {
            IndexPk.StringIndexPK.Clear();
		    for (int I = 1; I < cItems.Count; I++)
		    {
		        IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[I].SUID, I));
			}
            IndexPk.StringIndexPK.Sort(ComparerForSort);
			if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else return IndexPk.StringIndexPK.Count;
        }
        #endregion
        #region data command migration events
        /// <summary>
        /// Adds ten parameters in the order of cmsColumnList, including the three creation fields;
        /// ApplyValuesToCommand sets their values later.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_SUID", // Parameter name
                DbType.String );// db type
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_Name", // Parameter name
                DbType.String );// db type
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_Description", // Parameter name
                DbType.String );// db type
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_ISDELETED", // Parameter name
                DbType.Int32 );// db type
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_USERCODE", // Parameter name
                DbType.String );// db type
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_USERDATE", // Parameter name
                DbType.Double );// db type
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_UserServer", // Parameter name
                DbType.String );// db type
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_CREATECODE", // Parameter name
                DbType.String );// db type
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_CREATEDATE", // Parameter name
                DbType.Double );// db type
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_CREATESERVER", // Parameter name
                DbType.String );// db type

        }
        /// <summary>
        /// Update binds no creation parameters and adds P_SUID last, after the changed columns.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_Name", // Parameter name
                DbType.String  // db type
                );
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_Description", // Parameter name
                DbType.String  // db type
                );
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_ISDELETED", // Parameter name
                DbType.Int32  // db type
                );
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_USERCODE", // Parameter name
                DbType.String  // db type
                );
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_USERDATE", // Parameter name
                DbType.Double  // db type
                );
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_UserServer", // Parameter name
                DbType.String  // db type
                );
            MDataAccesLayer.AddParameterToStatement(
                command, // Command Object
                "P_SUID", // Parameter name
                DbType.String  // db type
            );

        }
        /// <summary>
        /// One method fills both commands. The user code, user date and server are taken fresh on
        /// each call rather than from the item, and the creation values are stamped the same way.
        /// The USERDATE assignment also writes the new stamp into the item as it is passed, so the
        /// item and the row hold the same value.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));

        }
        /// <summary>
        /// RegisterParent runs before AddItemToResult, so the item already refers to this
        /// collection when it is stored.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }
        /// <summary>
        /// Unknown positions, including eNotDefined, give the literal "1" rather than a column
        /// name.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch((AppLovQueuestatusClassEnum)fieldIndex)
            {
                case AppLovQueuestatusClassEnum.eSUID_AppLovQueuestatusClass: return "SUID";
                case AppLovQueuestatusClassEnum.eName_AppLovQueuestatusClass: return "Name";
                case AppLovQueuestatusClassEnum.eDescription_AppLovQueuestatusClass: return "Description";
                case AppLovQueuestatusClassEnum.eISDELETED_AppLovQueuestatusClass: return "ISDELETED";
                case AppLovQueuestatusClassEnum.eUSERCODE_AppLovQueuestatusClass: return "USERCODE";
                case AppLovQueuestatusClassEnum.eUSERDATE_AppLovQueuestatusClass: return "USERDATE";
                case AppLovQueuestatusClassEnum.eUserServer_AppLovQueuestatusClass: return "UserServer";
                case AppLovQueuestatusClassEnum.eCREATECODE_AppLovQueuestatusClass: return "CREATECODE";
                case AppLovQueuestatusClassEnum.eCREATEDATE_AppLovQueuestatusClass: return "CREATEDATE";
                case AppLovQueuestatusClassEnum.eCreateServer_AppLovQueuestatusClass: return "CREATESERVER";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Rebuilds the SUID index before any lookup when the index is empty but items exist, when
        /// eCountCombined is not TriState.True, or when the index size differs from GetCount();
        /// otherwise the existing index is reused.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(
			object index, DataLayerAccessEnum lAccess)
        {
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
		        SortQuickSort(null, AppLovQueuestatusClassEnum.eSUID_AppLovQueuestatusClass);
		    else if ((TriState)GetProperties(DataLayerPropertiesEnum.eCountCombined) != TriState.True)
		        SortQuickSort(null, AppLovQueuestatusClassEnum.eSUID_AppLovQueuestatusClass);
		    else if (IndexPk.StringIndexPK.Count != GetCount())
	        {
                SortQuickSort(null, AppLovQueuestatusClassEnum.eSUID_AppLovQueuestatusClass);
            }
		    // The three PK access modes differ only in the TriState passed to
		    // IndexedFindSortedString (True, False or UseDefault); any other mode returns 0
		    // without searching.
		    if (lAccess==DataLayerAccessEnum.eItemAccessSortIndexPK)
		        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
		    else if (lAccess==DataLayerAccessEnum.eItemAccessIndexPK)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
		    else if (lAccess==DataLayerAccessEnum.eItemAccessIndexPKRaw)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
			return 0;
        }
        /// <summary>
        /// Replaces the four static column arrays of the item class with copies that lack every
        /// name in OptionalColumnNames; Except also collapses repeated names. A failure is logged
        /// and leaves any arrays not yet replaced unchanged.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
				AppLovQueuestatusItemBase.ColumnNames = AppLovQueuestatusItemBase.ColumnNames.Except(AppLovQueuestatusItemBase.OptionalColumnNames).ToArray();
				AppLovQueuestatusItemBase.ReadColumnNames = AppLovQueuestatusItemBase.ReadColumnNames.Except(AppLovQueuestatusItemBase.OptionalColumnNames).ToArray();
				AppLovQueuestatusItemBase.UpdateColumnNames = AppLovQueuestatusItemBase.UpdateColumnNames.Except(AppLovQueuestatusItemBase.OptionalColumnNames).ToArray();
				AppLovQueuestatusItemBase.InsertColumnNames = AppLovQueuestatusItemBase.InsertColumnNames.Except(AppLovQueuestatusItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }
        #endregion
        #region subsitution access
        /// <summary>
        /// recordCount is not used; all rows are read again through ReadInternal with an empty
        /// clause.
        /// </summary>
        internal int RequeryAll(int recordCount = 0
            , DataLayerReadEnum readOption = DataLayerReadEnum.eDefaultReadOption)
        {
            return ReadInternal(string.Empty, readOption);
        }
        internal int CountSub(DataLayerCountEnum countOption=DataLayerCountEnum.eCountList)
        {
            return GetCount(countOption);
        }
        #endregion
        #region extended methods BACKEND

        /// <summary>
        /// Scans cItems from slot 1 for an exact, case-sensitive Name match and returns the first
        /// position found. No match gives 0, the same value as slot 0, so 0 means not found.
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
			int rValue = 0;
			rValue = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            if (rValue < 0) rValue = 0;
            return rValue;
        }
        #endregion

        /// <summary>
        /// The explicit interface member forwards to the class's own Dispose method.
        /// </summary>
        void IDisposable.Dispose() => Dispose();
    }

}
