/*
 * Loads the rows of the APP_LOV_EMPATTRIBUTE table into the inherited item list cItems, looks rows
 * up by SUID or name, and fills the parameters of insert and update commands. Rows sit in cItems
 * from position 1 upward, and every lookup here returns 0 when nothing is found. SUID lookups go
 * through the sorted string index IndexPk.StringIndexPK. SortQuickSortSUID rebuilds that index,
 * and ExistsArrayIndexedField_PKAccess triggers the rebuild before it searches. Writing a row
 * takes two calls on the same command: AddParametersToInsertCommand or
 * AddParametersToUpdateCommand declares the parameters, then ApplyValuesToCommand fills them from
 * the entity and stamps the acting user, time and server.
 */
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [TableName("APP_LOV_EMPATTRIBUTE", 5)]
    public class AppLovEmpAttributeBase<tt> : DALBase<tt>, IDisposable where tt : AppLovEmpAttributeItemBase, new()
    {
        #region Constants

        public const Int64 FILE_VERSION = 636355504461204412;

        /// <summary>
        /// Sixteen columns read through the table alias t, in the same order as the values 0 to 15
        /// of AppLovEmpAttributeClassEnum; GetProperties returns this text for ColumnNames4.
        /// </summary>
        private const string cmsColumnList = "t.ATTRIBUTETYPESUID,t.DATATAG,t.DATEVALUE,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.LONGVALUE,t.NAME,t.STRINGVALUE,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        /// <summary>
        /// Returned by GetProperties for the gtColumnCountOnDB and gtColumnCountReadOnly queries.
        /// </summary>
        private const Int32 cmlColumnDBTableCount = 14;
        private const Int32 cmlColumnDBReadCount = 14;

        #endregion

        #region Definitions

        private AppLovEmpAttributeClassEnum lastFilterField;

        /// <summary>
        /// Reads the item class's static ColumnNames on every access, so it shows any trimming that
        /// UpdateColumns has done.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppLovEmpAttributeItemBase.ColumnNames;

        /// <summary>
        /// Field indices used by GetValue and GetDbColumnName; the numbering must stay in step with
        /// cmsColumnList and with the switch in GetDbColumnName.
        /// </summary>
        public enum AppLovEmpAttributeClassEnum
        {
            eNotDefined = -1
			, eATTRIBUTETYPESUID_AppLovEmpAttributeClass = 0
			, eDATATAG_AppLovEmpAttributeClass = 1
			, eDATEVALUE_AppLovEmpAttributeClass = 2
			, eDESCRIPTION_AppLovEmpAttributeClass = 3
			, eFLAGS_AppLovEmpAttributeClass = 4
			, eISDELETED_AppLovEmpAttributeClass = 5
			, eLONGVALUE_AppLovEmpAttributeClass = 6
			, eNAME_AppLovEmpAttributeClass = 7
			, eSTRINGVALUE_AppLovEmpAttributeClass = 8
			, eSUID_AppLovEmpAttributeClass = 9
			, eCREATECODE_AppLovEmpAttributeClass = 10
			, eCREATEDATE_AppLovEmpAttributeClass = 11
			, eCREATESERVER_AppLovEmpAttributeClass = 12
			, eUSERCODE_AppLovEmpAttributeClass = 13
			, eUSERDATE_AppLovEmpAttributeClass = 14
			, eUSERSERVER_AppLovEmpAttributeClass = 15
        };

        /// <summary>
        /// Same fields without CREATESERVER and USERSERVER, so from CREATEDATE on the numbers
        /// differ from AppLovEmpAttributeClassEnum: USERCODE is 12 here and 13 there.
        /// </summary>
        public enum AppLovEmpAttributeReadClassEnum
        {
            eNotDefined = -1
			, eATTRIBUTETYPESUID_AppLovEmpAttributeClass = 0
			, eDATATAG_AppLovEmpAttributeClass = 1
			, eDATEVALUE_AppLovEmpAttributeClass = 2
			, eDESCRIPTION_AppLovEmpAttributeClass = 3
			, eFLAGS_AppLovEmpAttributeClass = 4
			, eISDELETED_AppLovEmpAttributeClass = 5
			, eLONGVALUE_AppLovEmpAttributeClass = 6
			, eNAME_AppLovEmpAttributeClass = 7
			, eSTRINGVALUE_AppLovEmpAttributeClass = 8
			, eSUID_AppLovEmpAttributeClass = 9
			, eCREATECODE_AppLovEmpAttributeClass = 10
			, eCREATEDATE_AppLovEmpAttributeClass = 11
			, eUSERCODE_AppLovEmpAttributeClass = 12
			, eUSERDATE_AppLovEmpAttributeClass = 13
        };

        #endregion

        #region Constructor

        public AppLovEmpAttributeBase()
        {
            // Adds the table key with false only when it is absent, so a value already set by an
            // earlier instance or elsewhere is kept.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_EMPATTRIBUTE")) MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_EMPATTRIBUTE"] = false;
        }

        #endregion

        #region GetValue

        /// <summary>
        /// Answers four table-specific properties here; every other property, such as
        /// IsSelectDisabled, is answered by GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.ColumnNames4:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.gtColumnCountOnDB:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.gtColumnCountReadOnly:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.gtColumnDBName:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }
        }

        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.gvCurrentActive, string additionalClause = "", object defaultValue = null)
        {
            // The int is cast without a range check; a number outside 0 to 15 is passed on as an
            // undefined enum value.
            return GetValue((AppLovEmpAttributeClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppLovEmpAttributeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.gvCurrentActive, string additionalClause = "", object defaultValue = null)
        {
            // The navigation and read options go to GetValueFromDataBase. The two class-mod
            // options pass only defaultValue, so the field index and clause are not used. Any
            // other option returns null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.gvCurrentActive:
                case DataLayerGetValueEnum.gvCurrentPassive:
                case DataLayerGetValueEnum.gvNextActive:
                case DataLayerGetValueEnum.gvNextPassive:
                case DataLayerGetValueEnum.gvPreviousActive:
                case DataLayerGetValueEnum.gvPreviousPassive:
                case DataLayerGetValueEnum.gvReadFirstValue:
                case DataLayerGetValueEnum.gvReadNextValue:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.gvClassModCurrentRecord:
                case DataLayerGetValueEnum.gvClassModAssociativeMemory:
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Passes the key and access mode to GetItem; by default the key is treated as a position.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.accessByIndex] => GetItem(vIndex, lAccess);

        public string ItemName(object Index)
        {
            try
            {
                // Only a positive position gives a name; 0 means not found. That case, and any
                // exception from the lookup or the list access, returns null.
                int tIndex = GetItemIndexByIdentifier(Index);
                if (tIndex > 0)
                    return cItems[tIndex].Name;

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// With a null argument this sorts into the inherited field mv; with any other argument it
        /// does nothing and returns 0.
        /// </summary>
        public int SortQuickSort(object resultArray, AppLovEmpAttributeClassEnum fieldIndex)
        {
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);

            return 0;
        }

        public int SortQuickSort(ref List<int> resultArray, AppLovEmpAttributeClassEnum fieldIndex)
        {
            // Only the SUID field has a sort; every other field returns 0 and leaves the index as
            // it was.
            switch (fieldIndex)
            {
                case AppLovEmpAttributeClassEnum.eSUID_AppLovEmpAttributeClass:
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }

        /// <summary>
        /// Clears the index and adds one entry for each item from position 1, pairing its SUID with
        /// its position, then sorts with ComparerForSort. Example: three items at positions 1 to 3
        /// give three entries, and the method returns 3. When resultArray is given, it is replaced
        /// by the sorted entries mapped through GetIndexForSort.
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
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }

            return IndexPk.StringIndexPK.Count;
        }

        #endregion

        #region Generatorcode

        /// <summary>
        /// Declares all sixteen columns with a P_ prefix in table order. The date columns are
        /// Double and the numeric ones Int32, matching the values ApplyValuesToCommand supplies.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_ATTRIBUTETYPESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATEVALUE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_LONGVALUE", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_STRINGVALUE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
        }

        /// <summary>
        /// Declares thirteen parameters: the CREATE columns are left out, so an update never
        /// changes them, and P_SUID comes last. If the command binds by position, this order must
        /// match the statement's placeholders.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_ATTRIBUTETYPESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATEVALUE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_LONGVALUE", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_STRINGVALUE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// Fills all sixteen parameter names, including the three CREATE ones that an update
        /// command does not declare.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_ATTRIBUTETYPESUID", entity.ATTRIBUTETYPESUID);
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_DATEVALUE", entity.DATEVALUE);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            // The Int32 flags parameter takes the entity's FLAGSInt value.
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_LONGVALUE", entity.LONGVALUE);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_STRINGVALUE", entity.StringValue);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            // The create and user stamps are filled from the same helpers. The two dates come from
            // separate calls, so they can differ slightly.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The stamped USERDATE is also written back into the entity, so the row in memory
            // matches what is sent; the create date is not written back.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));

        }

        #endregion

        #region Functioncode

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item gets its parent registered before it is stored, so it already has its owner
            // once it is in the result list.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        protected override string GetDbColumnName(int fieldIndex)
        {
            // Turns a field index into the bare column name without the t. alias. Any value not
            // listed, including eNotDefined, yields "1".
            switch ((AppLovEmpAttributeClassEnum)fieldIndex)
			{
				case AppLovEmpAttributeClassEnum.eATTRIBUTETYPESUID_AppLovEmpAttributeClass:
					return "ATTRIBUTETYPESUID";
				case AppLovEmpAttributeClassEnum.eDATATAG_AppLovEmpAttributeClass:
					return "DATATAG";
				case AppLovEmpAttributeClassEnum.eDATEVALUE_AppLovEmpAttributeClass:
					return "DATEVALUE";
				case AppLovEmpAttributeClassEnum.eDESCRIPTION_AppLovEmpAttributeClass:
					return "DESCRIPTION";
				case AppLovEmpAttributeClassEnum.eFLAGS_AppLovEmpAttributeClass:
					return "FLAGS";
				case AppLovEmpAttributeClassEnum.eISDELETED_AppLovEmpAttributeClass:
					return "ISDELETED";
				case AppLovEmpAttributeClassEnum.eLONGVALUE_AppLovEmpAttributeClass:
					return "LONGVALUE";
				case AppLovEmpAttributeClassEnum.eNAME_AppLovEmpAttributeClass:
					return "NAME";
				case AppLovEmpAttributeClassEnum.eSTRINGVALUE_AppLovEmpAttributeClass:
					return "STRINGVALUE";
				case AppLovEmpAttributeClassEnum.eSUID_AppLovEmpAttributeClass:
					return "SUID";
				case AppLovEmpAttributeClassEnum.eCREATECODE_AppLovEmpAttributeClass:
					return "CREATECODE";
				case AppLovEmpAttributeClassEnum.eCREATEDATE_AppLovEmpAttributeClass:
					return "CREATEDATE";
				case AppLovEmpAttributeClassEnum.eCREATESERVER_AppLovEmpAttributeClass:
					return "CREATESERVER";
				case AppLovEmpAttributeClassEnum.eUSERCODE_AppLovEmpAttributeClass:
					return "USERCODE";
				case AppLovEmpAttributeClassEnum.eUSERDATE_AppLovEmpAttributeClass:
					return "USERDATE";
				case AppLovEmpAttributeClassEnum.eUSERSERVER_AppLovEmpAttributeClass:
					return "USERSERVER";
           default:
                    return "1";
            }
        }

        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The SUID index is rebuilt in three cases. It is empty while rows exist. Selecting is
            // not disabled, so it is rebuilt on every call. Or its entry count differs from
            // GetCount(). It is reused only when selecting is disabled and the counts match.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppLovEmpAttributeClassEnum.eSUID_AppLovEmpAttributeClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.IsSelectDisabled) != TriState.True)
                SortQuickSort(null, AppLovEmpAttributeClassEnum.eSUID_AppLovEmpAttributeClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppLovEmpAttributeClassEnum.eSUID_AppLovEmpAttributeClass);
            }

            // The three SUID modes differ only in the TriState passed to IndexedFindSortedString,
            // which does the search and returns its result. Any other access mode returns 0.
            // Calling ToString on the key throws when the key is null.
            if (lAccess == DataLayerAccessEnum.accessBySUId)
                    return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.accessBySUIdPartialCompare)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.accessBySUIdPartialCompareReversed)
                    return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
                else
                return 0;
        }

        /// <summary>
        /// Removes the optional column names from the four static column arrays, so the change
        /// holds for every instance of this table. Except also drops duplicate names. If a step
        /// throws, the error is logged as a warning, and arrays already reassigned stay trimmed.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                AppLovEmpAttributeItemBase.ColumnNames = AppLovEmpAttributeItemBase.ColumnNames.Except(AppLovEmpAttributeItemBase.OptionalColumnNames).ToArray();
				AppLovEmpAttributeItemBase.ReadColumnNames = AppLovEmpAttributeItemBase.ReadColumnNames.Except(AppLovEmpAttributeItemBase.OptionalColumnNames).ToArray();
				AppLovEmpAttributeItemBase.UpdateColumnNames = AppLovEmpAttributeItemBase.UpdateColumnNames.Except(AppLovEmpAttributeItemBase.OptionalColumnNames).ToArray();
				AppLovEmpAttributeItemBase.InsertColumnNames = AppLovEmpAttributeItemBase.InsertColumnNames.Except(AppLovEmpAttributeItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
        }

        #endregion

        #region Importcode

        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.rdDataOverrideMasterRecord)
        {
            // Reads with an empty clause and the given read option, and returns what ReadInternal
            // returns.
            return ReadInternal(string.Empty, readOption);
        }

        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.dcReferenceInLayer)
        {
            // Forwards to the inherited GetCount with the chosen counting option.
            return GetCount(countOption);
        }

        public int IndexFindSortedName(String NameValue)
        {
            int i = 0;
            // A linear search from position 1 with an exact, case-sensitive comparison; it returns
            // the first match, so with equal names at positions 3 and 5 the result is 3.
            i = cItems.Count > 0 ? cItems.FindIndex(1, (itm => itm.Name == NameValue)) : -1;
            // FindIndex gives -1 when nothing matches; that becomes 0, the same not-found value
            // the other lookups use.
            if (i < 0) i = 0;

            return i;
        }

        /// <summary>
        /// The explicit IDisposable member forwards to the class's own Dispose method.
        /// </summary>
        void IDisposable.Dispose() => Dispose();

        #endregion
    }
}
