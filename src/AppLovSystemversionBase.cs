/*
 * Handles the APP_LOV_SYSTEMVERSION table at collection level, generic over the row class. It
 * reports its column list and counts, routes value queries either to the database or to a
 * class-level lookup, and binds insert and update parameters by name. Rows are kept in cItems,
 * where position 0 is never indexed or searched. For key lookups, a sorted SUID index in
 * IndexPk.StringIndexPK is rebuilt whenever it is empty, unsorted or out of step with the item
 * count, and is then searched. Optional columns can be stripped from the row class's shared static
 * column arrays, which changes them for every instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using TriState = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	[TableName("APP_LOV_SYSTEMVERSION", 1)]
	public class AppLovSystemversionBase<tt> : DALBase<tt> , IDisposable where tt: AppLovSystemversionItemBase, new()
    {
        public const long FILE_VERSION = 636355504474624412;

        /// <summary>
        /// Enum values run from 0 (SUID) to 9 (CREATESERVER), in the same order as cmsColumnList
        /// and GetDbColumnName. The int overload of GetValue relies on this order when it casts.
        /// </summary>
        public enum AppLovSystemversionClassEnum { eNotDefined = -1, eSUID_AppLovSystemversionClass, eName_AppLovSystemversionClass, eDescription_AppLovSystemversionClass, eISDELETED_AppLovSystemversionClass, eUSERCODE_AppLovSystemversionClass, eUSERDATE_AppLovSystemversionClass, eUSERSERVER_AppLovSystemversionClass, eCREATECODE_AppLovSystemversionClass, eCREATEDATE_AppLovSystemversionClass, eCREATESERVER_AppLovSystemversionClass }
        /// <summary>
        /// The read layout leaves out USERSERVER and CREATESERVER, giving the 8 positions 0 to 7
        /// that cmlColumnDBReadCount reports.
        /// </summary>
        public enum AppLovSystemversionReadClassEnum { eNotDefined = -1, eSUID_AppLovSystemversionClass, eName_AppLovSystemversionClass, eDescription_AppLovSystemversionClass, eISDELETED_AppLovSystemversionClass, eUSERCODE_AppLovSystemversionClass, eUSERDATE_AppLovSystemversionClass, eCREATECODE_AppLovSystemversionClass, eCREATEDATE_AppLovSystemversionClass }


        private AppLovSystemversionClassEnum lastFilterField;

        internal static string[] ColumnsOfItemClass { get { return AppLovSystemversionItemBase.ColumnNames; } }
        /// <summary>
        /// Columns are prefixed with the alias t, so any statement built from this list must name
        /// the table as t.
        /// </summary>
        const string cmsColumnList = "t.SUID,t.Name,t.Description,t.ISDELETED,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        const int cmlColumnDBTableCount = 8;
        const int cmlColumnDBReadCount = 8;

        #region Constructors
        /// <summary>
        /// The table is entered with false only if it has no entry yet, so a setting made earlier
        /// elsewhere is kept.
        /// </summary>
        public AppLovSystemversionBase()
        {
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_SYSTEMVERSION")) MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_SYSTEMVERSION"] = false;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Four properties are answered here; eConditionalFilter is empty, so no extra filter is
        /// added. Every other index, including eIsSorted, goes to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.eColumnListString: return cmsColumnList;
                case DataLayerPropertiesEnum.eColumnListCount: return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eColumnReadListCount: return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eConditionalFilter: return string.Empty;
                default: return GetPropertiesBase(index);
            }
        }

        /// <summary>
        /// The int is cast without a range check. For example, 12 becomes an undefined enum value,
        /// and GetDbColumnName maps that to "1".
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eListInstance, string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppLovSystemversionClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// Plain and aggregate options are answered with a database query on the chosen column. The
        /// two ClassMod options ignore fieldIndex and additionalClause and pass only defaultValue
        /// on. Any other option returns null.
        /// </summary>
        public object GetValue(AppLovSystemversionClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eListInstance, string additionalClause = "", object defaultValue = null)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eScalar:
                case DataLayerGetValueEnum.eMin:
                case DataLayerGetValueEnum.eMax:
                case DataLayerGetValueEnum.eAvg:
                case DataLayerGetValueEnum.eSum:
                case DataLayerGetValueEnum.eDistinct:
                case DataLayerGetValueEnum.eDistinctCount:
                case DataLayerGetValueEnum.eListInstance:
                case DataLayerGetValueEnum.eArrayList:
                {
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                }
                case DataLayerGetValueEnum.eMinClassMod:
                case DataLayerGetValueEnum.eMaxClassMod:
                {
                    return GetValueClassMod(defaultValue); 
                }
                default:
                {
                    return null; 
                }
            }
        }

		/// <summary>
		/// Read-only indexer that looks up by primary key unless another access mode is given, and
		/// casts GetItem's result to tt.
		/// </summary>
		public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eByPrimaryKey] 
        { 
            get 
            { 
                return (tt)GetItem(vIndex,lAccess);
            } //End Get
        }//End ItemClass Index

        /// <summary>
        /// Sorts only when resultArray is null. It then passes the base list mv by reference, so
        /// the sort may replace that list. A non-null argument returns 0 and sorts nothing.
        /// </summary>
        public int SortQuickSort(object resultArray, AppLovSystemversionClassEnum fieldIndex)
        {
            if (resultArray == null) return SortQuickSort(ref mv, fieldIndex);
            return 0;
        }

        /// <summary>
        /// Only the SUID field can be sorted; any other field returns 0 and leaves resultArray as
        /// it is.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppLovSystemversionClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                case AppLovSystemversionClassEnum.eSUID_AppLovSystemversionClass:
                {
                    return SortQuickSortSUID(ref resultArray);
                }
            }
            return 0;
        }
        #endregion Public Methods

        #region Sort
        /// <summary>
        /// Rebuilds the key index from scratch: each SUID is paired with its position, starting at
        /// 1, and the pairs are sorted with ComparerForSort. For example, if positions 1 and 2 hold
        /// "B" and "A", the index becomes (A,2),(B,1). When resultArray is not null it is replaced
        /// by GetIndexForSort applied to each sorted entry, and its count is returned; otherwise
        /// the index count is returned.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            IndexPk.StringIndexPK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            
            if (resultArray != null) 
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }

            return IndexPk.StringIndexPK.Count;
        }
        #endregion Sort

        #region Protected Methods

        /// <summary>
        /// Adds all ten columns, starting with P_SUID, as named parameters; ApplyValuesToCommand
        /// later fills them by name.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
        }

        /// <summary>
        /// The update leaves out the three CREATE parameters and adds P_SUID last, after the values
        /// that change.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// One binding routine serves both insert and update. USERCODE, CREATECODE, CREATEDATE and
        /// both server values come from the current user, time and DataSource rather than from the
        /// row. The new USERDATE is also written back to the row inside the call, so the row keeps
        /// the saved timestamp.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            
    
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE",  MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE",  MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
       }

        /// <summary>
        /// The parent is registered before the row is added to the result.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Turns an enum position into a column name; any unknown value gives "1".
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppLovSystemversionClassEnum)fieldIndex)
            {
                case AppLovSystemversionClassEnum.eSUID_AppLovSystemversionClass: return "SUID";
                case AppLovSystemversionClassEnum.eName_AppLovSystemversionClass: return "Name";
                case AppLovSystemversionClassEnum.eDescription_AppLovSystemversionClass: return "Description";
                case AppLovSystemversionClassEnum.eISDELETED_AppLovSystemversionClass: return "ISDELETED";
                case AppLovSystemversionClassEnum.eUSERCODE_AppLovSystemversionClass: return "USERCODE";
                case AppLovSystemversionClassEnum.eUSERDATE_AppLovSystemversionClass: return "USERDATE";
                case AppLovSystemversionClassEnum.eUSERSERVER_AppLovSystemversionClass: return "USERSERVER";
                case AppLovSystemversionClassEnum.eCREATECODE_AppLovSystemversionClass: return "CREATECODE";
                case AppLovSystemversionClassEnum.eCREATEDATE_AppLovSystemversionClass: return "CREATEDATE";
                case AppLovSystemversionClassEnum.eCREATESERVER_AppLovSystemversionClass: return "CREATESERVER";
                default: return "1";
            }
        }

        /// <summary>
        /// Before searching, the SUID index is rebuilt when it is empty but rows exist, when the
        /// collection is not marked sorted, or when its size differs from GetCount.
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {

            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
				SortQuickSort(null, AppLovSystemversionClassEnum.eSUID_AppLovSystemversionClass);
			else if ((TriState)GetProperties(DataLayerPropertiesEnum.eIsSorted) != TriState.True)
				SortQuickSort(null, AppLovSystemversionClassEnum.eSUID_AppLovSystemversionClass);
				
			else if (IndexPk.StringIndexPK.Count != GetCount())
			{
				// clear old invalid arrayindex
				// build new arrayindex
				SortQuickSort(null, AppLovSystemversionClassEnum.eSUID_AppLovSystemversionClass);
			}

			// The three key modes differ only in the TriState passed to the sorted search. Any
			// other access mode falls through to 0.
			if (lAccess == DataLayerAccessEnum.eByPrimaryKeyBinary)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
			else if (lAccess == DataLayerAccessEnum.eByPrimaryKeyText)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
			else if (lAccess == DataLayerAccessEnum.eByPrimaryKeyUnChecked)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

            return 0; 
        }
        #endregion

        #region OutherClassMethods

		/// <summary>
		/// Removes every optional column from the row class's four static arrays, which changes
		/// them for all instances. Except also drops duplicate names. Any exception is logged and
		/// the arrays keep their old contents.
		/// </summary>
		private static void UpdateColumns()
		{
			try
			{
				AppLovSystemversionItemBase.ColumnNames = AppLovSystemversionItemBase.ColumnNames.Except(AppLovSystemversionItemBase.OptionalColumnNames).ToArray();
				AppLovSystemversionItemBase.ReadColumnNames = AppLovSystemversionItemBase.ReadColumnNames.Except(AppLovSystemversionItemBase.OptionalColumnNames).ToArray();
				AppLovSystemversionItemBase.UpdateColumnNames = AppLovSystemversionItemBase.UpdateColumnNames.Except(AppLovSystemversionItemBase.OptionalColumnNames).ToArray();
				AppLovSystemversionItemBase.InsertColumnNames = AppLovSystemversionItemBase.InsertColumnNames.Except(AppLovSystemversionItemBase.OptionalColumnNames).ToArray();
			}
			catch (Exception ex)
			{
				Log.Warn(ex);
			}
		}

		/// <summary>
		/// Reads the whole table with an empty filter; the return value comes from ReadInternal.
		/// </summary>
		internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eComplete)
		{
			return ReadInternal(string.Empty, readOption);
		}

		internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eMinimum)
		{
			return GetCount(countOption);
		}

		/// <summary>
		/// Scans cItems from position 1 for a case-sensitive exact name match, without using the
		/// sorted index. A name that is not found gives 0, the position the lookups never use, so 0
		/// means "not found".
		/// </summary>
		public int IndexFindSortedName(string NameValue)
		{
			int lIndex = 0;
			lIndex = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
			if (lIndex < 0) lIndex = 0;
			return lIndex;
		}

        #endregion
    }
}
