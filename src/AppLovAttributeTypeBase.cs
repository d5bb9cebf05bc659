/*
 * Maps the APP_LOV_ATTRIBUTETYPE table onto a generic list of items derived from
 * AppLovAttributeTypeItemBase that are kept in cItems, with position 0 never treated as an item.
 * Reads go through ReadInternal and AddEntityToInternalStorage, which attaches each item to this
 * list before storing it. Lookups by SUID rely on IndexPk.StringIndexPK, a sorted list of (SUID,
 * position) pairs that ExistsArrayIndexedField_PKAccess rebuilds through SortQuickSort whenever it
 * looks stale. For writes, the Add…Command methods create the parameters first, and
 * ApplyValuesToCommand then fills them with entity values and with the current user's creator and
 * modifier details.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    // ReSharper disable once InconsistentNaming
    // ReSharper disable RedundantExtendsListEntry
    [TableName("APP_LOV_ATTRIBUTETYPE", 1)]
    public class AppLovAttributeTypeBase<tt> : DALBase<tt>, IDisposable where tt : AppLovAttributeTypeItemBase, new()
    {
        public const long FILE_VERSION = 636355504457654412L;
        /// <summary>
        /// The columns appear here in the same order as the values of AppLovAttributeTypeClassEnum,
        /// so position 0 is DATATAG and position 5 is SUID. GetProperties hands this list and the
        /// two counts below to callers.
        /// </summary>
        private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
        private const int cmlColumnDBTableCount = 10;
        private const int cmlColumnDBReadCount = 10;

        /// <summary>Enum of the columns of a dataline (so there is a name for every index value)</summary>
        // ReSharper disable once InconsistentNaming
        public enum AppLovAttributeTypeClassEnum
        {
            /// <summary>
            /// Because eNotDefined is -1, the column values count from 0, running from eDATATAG = 0
            /// to eUSERSERVER = 11. GetDbColumnName and GetValue cast plain ints to and from these
            /// values.
            /// </summary>
            eNotDefined = -1,
            eDATATAG_AppLovAttributeTypeClass,
            eDESCRIPTION_AppLovAttributeTypeClass,
            eFLAGS_AppLovAttributeTypeClass,
            eISDELETED_AppLovAttributeTypeClass,
            eNAME_AppLovAttributeTypeClass,
            eSUID_AppLovAttributeTypeClass,
            eCREATECODE_AppLovAttributeTypeClass,
            eCREATEDATE_AppLovAttributeTypeClass,
            eCREATESERVER_AppLovAttributeTypeClass,
            eUSERCODE_AppLovAttributeTypeClass,
            eUSERDATE_AppLovAttributeTypeClass,
            eUSERSERVER_AppLovAttributeTypeClass,
        }

        private AppLovAttributeTypeClassEnum lastFilterField;

        // ReSharper disable once InconsistentNaming
        public enum AppLovAttributeTypeReadClassEnum
        {
            /// <summary>
            /// This enum leaves out CREATESERVER and USERSERVER, so its values drift from the class
            /// enum after CREATEDATE. For example, USERCODE is 8 here but 9 in
            /// AppLovAttributeTypeClassEnum, so the two enums cannot be swapped for each other.
            /// </summary>
            eNotDefined = -1,
            eDATATAG_AppLovAttributeTypeClass,
            eDESCRIPTION_AppLovAttributeTypeClass,
            eFLAGS_AppLovAttributeTypeClass,
            eISDELETED_AppLovAttributeTypeClass,
            eNAME_AppLovAttributeTypeClass,
            eSUID_AppLovAttributeTypeClass,
            eCREATECODE_AppLovAttributeTypeClass,
            eCREATEDATE_AppLovAttributeTypeClass,
            eUSERCODE_AppLovAttributeTypeClass,
            eUSERDATE_AppLovAttributeTypeClass,
        }

        internal static string[] ColumnsOfItemClass => AppLovAttributeTypeItemBase.ColumnNames;

        // ReSharper disable once InconsistentNaming
        public AppLovAttributeTypeBase()
        {
            // The table is registered with false only when it has no entry yet, so a value set
            // earlier by other code survives each new instance.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_ATTRIBUTETYPE")) MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_ATTRIBUTETYPE"] = false;
        }

        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // Only the column list, the two column counts and ClassName are answered here. Every
            // other property goes to GetPropertiesBase.
            switch (index)
            {
                case DataLayerPropertiesEnum.eColumnList:
                    return cmsColumnList;

                case DataLayerPropertiesEnum.eColumnTable_count:
                    return cmlColumnDBTableCount;

                case DataLayerPropertiesEnum.eColumnDBRead_Count:
                    return cmlColumnDBReadCount;

                case DataLayerPropertiesEnum.ClassName:
                    return "";
            }

            return GetPropertiesBase(index);
        }

        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eOldValue, string additionalClause = "", object defaultValue = null)
        {
            // The int is cast to the enum without a range check, so any number reaches the enum
            // overload unchanged.
            return GetValue((AppLovAttributeTypeClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppLovAttributeTypeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eOldValue, string additionalClause = "", object defaultValue = null)
        {
            // The database-style options pass the field position and clause on to
            // GetValueFromDataBase. eClassMod and eDataLayer ignore the field and the clause and
            // use only defaultValue. Any other option yields null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eOldValue:
                case DataLayerGetValueEnum.eCurrentValue:
                case DataLayerGetValueEnum.eDoChange:
                case DataLayerGetValueEnum.eNewValue:
                case DataLayerGetValueEnum.eCurrentClearColumn:
                case DataLayerGetValueEnum.eColumnSetter:
                case DataLayerGetValueEnum.eDbValueDirect:
                case DataLayerGetValueEnum.eDbValueAdditionalClause:
                    return GetValueFromDataBase((int) fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.eClassMod:
                case DataLayerGetValueEnum.eDataLayer:
                    return GetValueClassMod(defaultValue);
            }

            return null;
        }


        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eGetObjectOfIndexDefined] => GetItem(vIndex, lAccess);

        public string ItemName(object Index)
        {
            try
            {
                // Position 0 of cItems is not an item, so only a positive position counts as a
                // hit. Anything else, or any exception thrown during the lookup, gives null.
                int Fi = GetItemIndexByIdentifier(Index);
                if (Fi > 0)
                {
                    return cItems[Fi].Name;
                }
                else return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        // ReSharper disable once InconsistentNaming
        public int SortQuickSort(object resultArray, AppLovAttributeTypeClassEnum fieldIndex)
        {
            // Only a null argument triggers a sort, which runs through the ref overload with mv. A
            // non-null argument returns 0 and sorts nothing.
            if (resultArray == null)
            {
                return SortQuickSort(ref mv, fieldIndex);
            }
            else return 0;
        }

        public int SortQuickSort(ref List<int> resultArray, AppLovAttributeTypeClassEnum fieldIndex)
        {
            // SUID is the only sortable field. Any other field returns 0 and leaves the index as
            // it was.
            switch (fieldIndex)
            {
                case AppLovAttributeTypeClassEnum.eSUID_AppLovAttributeTypeClass:
                    return SortQuickSortSUID(ref resultArray);
                default:
                    return 0;
            }
        }

        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // The index is cleared before it is rebuilt so that repeated sorts do not pile up
            // duplicate entries. The loop starts at 1 to skip the unused slot 0. For example, with
            // cItems.Count = 4 the index gets 3 pairs and the method returns 3.
            IndexPk.StringIndexPK.Clear();
            for (int il = 1; il < cItems.Count; il++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[il].SUID, il));
            }

            IndexPk.StringIndexPK.Sort(ComparerForSort);

            if (resultArray != null)
            {
                // The caller's list is replaced by the item positions in SUID order, taken from
                // the sorted pairs.
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else return IndexPk.StringIndexPK.Count;
        }

        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Twelve parameters follow, in the same column order as cmsColumnList. Both dates
            // travel as Double, matching DAL_GetUserDateAsDouble.
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
        }

        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // The update command gets no creator parameters. SUID is added last, after the
            // modifier columns.
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // Both insert and update use this method. The creator and modifier fields are not read
            // from the entity. They come fresh from the current session and DataSource on every
            // call.

            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment inside the argument also stores the new timestamp in entity.USERDATE,
            // so the item in memory holds the same value that is sent to the database.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item is registered with its parent before it is added, so it already points back
            // to this list once it is stored.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        // ReSharper disable once InconsistentNaming
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Indexes 0 to 11 map to their column names. Any other value, eNotDefined included,
            // returns the literal "1".
            switch ((AppLovAttributeTypeClassEnum) fieldIndex)
            {
                case AppLovAttributeTypeClassEnum.eDATATAG_AppLovAttributeTypeClass:
                    return "DATATAG";
                case AppLovAttributeTypeClassEnum.eDESCRIPTION_AppLovAttributeTypeClass:
                    return "DESCRIPTION";
                case AppLovAttributeTypeClassEnum.eFLAGS_AppLovAttributeTypeClass:
                    return "FLAGS";
                case AppLovAttributeTypeClassEnum.eISDELETED_AppLovAttributeTypeClass:
                    return "ISDELETED";
                case AppLovAttributeTypeClassEnum.eNAME_AppLovAttributeTypeClass:
                    return "NAME";
                case AppLovAttributeTypeClassEnum.eSUID_AppLovAttributeTypeClass:
                    return "SUID";
                case AppLovAttributeTypeClassEnum.eCREATECODE_AppLovAttributeTypeClass:
                    return "CREATECODE";
                case AppLovAttributeTypeClassEnum.eCREATEDATE_AppLovAttributeTypeClass:
                    return "CREATEDATE";
                case AppLovAttributeTypeClassEnum.eCREATESERVER_AppLovAttributeTypeClass:
                    return "CREATESERVER";
                case AppLovAttributeTypeClassEnum.eUSERCODE_AppLovAttributeTypeClass:
                    return "USERCODE";
                case AppLovAttributeTypeClassEnum.eUSERDATE_AppLovAttributeTypeClass:
                    return "USERDATE";
                case AppLovAttributeTypeClassEnum.eUSERSERVER_AppLovAttributeTypeClass:
                    return "USERSERVER";
                default:
                    return "1";
            }
        }

        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The SUID index is rebuilt in three cases. The first is when the index is empty but
            // cItems holds entries. The second is when SortedByDefault is anything other than
            // True, which means a rebuild on every lookup. The third is when the index size
            // differs from GetCount().
            if ((IndexPk.StringIndexPK.Count == 0) && (cItems.Count > 0)) SortQuickSort(null, AppLovAttributeTypeClassEnum.eSUID_AppLovAttributeTypeClass);
            else if (((TriState) GetProperties(DataLayerPropertiesEnum.SortedByDefault)) != TriState.True) SortQuickSort(null, AppLovAttributeTypeClassEnum.eSUID_AppLovAttributeTypeClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppLovAttributeTypeClassEnum.eSUID_AppLovAttributeTypeClass);
            }

            // Each access mode maps to a TriState for the sorted search: exact match uses True,
            // first of the key uses False and last of the key uses UseDefault. index.ToString()
            // needs a non-null index, and any other access mode returns 0.
            if (lAccess == DataLayerAccessEnum.eExactMatchPK) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            if (lAccess == DataLayerAccessEnum.eGetFirstOfPk) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            if (lAccess == DataLayerAccessEnum.eGetLastOfLastPk) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

            return 0;
        }

        private static void UpdateColumns()
        {
            try
            {
                // Schreib und Lesespalten für diese Geshäftsklasse setzen 
                AppLovAttributeTypeItemBase.ColumnNames = AppLovAttributeTypeItemBase.ColumnNames.Except(AppLovAttributeTypeItemBase.OptionalColumnNames).ToArray();
                AppLovAttributeTypeItemBase.ReadColumnNames = AppLovAttributeTypeItemBase.ReadColumnNames.Except(AppLovAttributeTypeItemBase.OptionalColumnNames).ToArray();
                AppLovAttributeTypeItemBase.UpdateColumnNames = AppLovAttributeTypeItemBase.UpdateColumnNames.Except(AppLovAttributeTypeItemBase.OptionalColumnNames).ToArray();
                AppLovAttributeTypeItemBase.InsertColumnNames = AppLovAttributeTypeItemBase.InsertColumnNames.Except(AppLovAttributeTypeItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception fe)
            {
                // A failure here is logged as a warning and not thrown, which leaves the arrays as
                // they were before the step that failed.
                Log.Warn(fe);
            }
        }

        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eClosedResult)
        {
            // An empty clause reads all rows in the mode given by readOption.
            return ReadInternal(string.Empty, readOption);
        }

        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eRealCount)
        {
            return GetCount(countOption);
        }

        public int IndexFindSortedName(string NameValue)
        {
            int result = 0;
            // This is a linear scan from position 1 using an exact, case-sensitive string
            // comparison. With duplicate names the first position wins, and when no name matches
            // the result is 0, the same as the unused slot.
            result = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            if (result < 0) result = 0;
            return result;
        }
    }
}
