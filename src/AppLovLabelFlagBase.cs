/*
 * Provides a generic data-access list for the APP_LOV_LABELFLAG table, whose items derive from
 * AppLovLabelFlagItemBase and live in cItems with slot 0 skipped, so real items start at index 1.
 * Column order is fixed by AppLovLabelFlagClassEnum, and the select list, GetDbColumnName and the
 * insert parameters follow that order. Lookups by SUID go through
 * ExistsArrayIndexedField_PKAccess, which rebuilds the shared IndexPk.StringIndexPK sorted index
 * when it is empty, not flagged as sorted, or out of step with the item count, and then searches
 * it with IndexedFindSortedString. Lookups by name scan the items one by one. Writes first declare
 * command parameters and then fill them with ApplyValuesToCommand, which stamps user code, date
 * and server.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Linq;
using System.Runtime.CompilerServices;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// The table name is bound to the class by this attribute, and tt must be
    /// AppLovLabelFlagItemBase or a subclass with a parameterless constructor.
    /// </summary>
    [TableName("APP_LOV_LABELFLAG", 1)]
    public class AppLovLabelFlagBase<tt> : DALBase<tt>, IDisposable where tt : AppLovLabelFlagItemBase, new()
    {
        #region public members

        public const long FILE_VERSION = 636355504464154412L;
        #endregion public members

        #region internal members

        /// <summary>
        /// Reads the item class's static ColumnNames on every access, so it reflects any trimming
        /// already done by UpdateColumns.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppLovLabelFlagItemBase.ColumnNames;

        #endregion internal members

        #region protected members

        /// <summary>
        /// Lists the columns in the same order as AppLovLabelFlagClassEnum, from DATATAG = 0 to
        /// BACKCOLOR = 13, and qualifies each with the alias t, so any query built from it must
        /// give the table that alias.
        /// </summary>
        private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER,t.FORECOLOR,t.BACKCOLOR";
        /// <summary>
        /// These two counts are returned for eCountDBTable and eCountDBRead, and twelve is the
        /// number of entries in AppLovLabelFlagReadClassEnum.
        /// </summary>
        private const int cmlColumnDBTableCount = 12;
        private const int cmlColumnDBReadCount = 12;

        private AppLovLabelFlagClassEnum lastFilterField;
        #endregion protected members


        #region constructor and initialization

        /// <summary>
        /// Constructor of class AppLovLabelFlagClass
        /// </summary> 
        public AppLovLabelFlagBase()
        {
            // A false entry is added only when the table has none yet, so a value set earlier
            // elsewhere is kept and creating further lists does not reset it.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_LABELFLAG"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_LABELFLAG"] = false;
        }

        #endregion constructor and initialization

        #region public methods

        /// <summary>
        /// Gives the field indexes for the full column set: each number is a position in
        /// cmsColumnList and a case of GetDbColumnName, and eNotDefined = -1 stands for no field.
        /// </summary>
        public enum AppLovLabelFlagClassEnum
        {
            eNotDefined = -1,
            eDATATAG_AppLovLabelFlagClass = 0,
            eDESCRIPTION_AppLovLabelFlagClass = 1,
            eFLAGS_AppLovLabelFlagClass = 2,
            eISDELETED_AppLovLabelFlagClass = 3,
            eNAME_AppLovLabelFlagClass = 4,
            eSUID_AppLovLabelFlagClass = 5,
            eCREATECODE_AppLovLabelFlagClass = 6,
            eCREATEDATE_AppLovLabelFlagClass = 7,
            eCREATESERVER_AppLovLabelFlagClass = 8,
            eUSERCODE_AppLovLabelFlagClass = 9,
            eUSERDATE_AppLovLabelFlagClass = 10,
            eUSERSERVER_AppLovLabelFlagClass = 11,
            eFORECOLOR_AppLovLabelFlagClass = 12,
            eBACKCOLOR_AppLovLabelFlagClass = 13,
        }

        #region read item

        #endregion read item

        #region property support

        /// <summary>
        /// Answers this table's own properties from the constants above, returns an empty string
        /// for the entity version data, and hands every other property to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.eSelectColumnClause: return cmsColumnList;
                case DataLayerPropertiesEnum.eCountDBTable: return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eCountDBRead: return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eDataBaseEntityVersionData: return "";
                default: return GetPropertiesBase(index);
            }
        }

        #endregion property support


        #region data access functions

        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ePrintable, string additionalClause = "", object defaultValue = null)
        {
            // Casts the raw int to the enum without a range check, so an index such as 20 passes
            // through unchanged and reaches GetValueFromDataBase as 20.
            return GetValue((AppLovLabelFlagClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppLovLabelFlagClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ePrintable, string additionalClause = "", object defaultValue = null)
        {
            // The descriptive options read the field's value or metadata through
            // GetValueFromDataBase. Original and modified values go to GetValueClassMod, which
            // receives only defaultValue and not the field index. Any other option yields null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eInternal:
                case DataLayerGetValueEnum.eDisplay:
                case DataLayerGetValueEnum.ePrintable:
                case DataLayerGetValueEnum.eType:
                case DataLayerGetValueEnum.eTypeName:
                case DataLayerGetValueEnum.eColumnName:
                case DataLayerGetValueEnum.eLength:
                case DataLayerGetValueEnum.eFormatted:
                    {
                        return GetValueFromDataBase((int) fieldIndex, valueOption, additionalClause, defaultValue);
                    }

                case DataLayerGetValueEnum.eOriginalValue:
                case DataLayerGetValueEnum.eModifiedValue:
                    {
                        return GetValueClassMod(defaultValue);
                    }
            }

            return null;
        }

        /// <summary> 
        /// Indexer zur Lieferung des Objektes an Stelle X 
        /// </summary> 
        /// <param name="vIndex">Index im zugrunde liegenden Speicher-Array</param> 
        /// <returns>Stelle des Inhaltes im Objekt-Array vom Typ tt</returns> 
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eDirectAccess]
        {
            // Default access is eDirectAccess, and how vIndex is interpreted for each access mode
            // is decided by GetItem.
            get
            {
                return GetItem(vIndex, lAccess);
            }
        }

        #endregion data access functions

        #region sorting

        /// <summary>
        /// Function to support the indexed search by building a sorted list of keys
        /// </summary> 
        /// <param name="resultArray"> Not used yet</param>
        /// <returns>Number of Elements found</returns>
        public int SortQuickSort(Object resultArray, AppLovLabelFlagClassEnum fieldIndex)
        {
            // Only a null argument starts a sort, which passes mv by reference to the list
            // overload. Any non-null argument returns 0 without sorting.
            if (resultArray == null)
            {
                return SortQuickSort(ref mv, fieldIndex);
            }
            return 0;
        }
        /// <summary>
        /// Function to support the indexed search by building a sorted list of keys
        /// </summary> 
        /// <param name="resultArray"> List to fill with key indexes = 0 not used (future feature)</param>
        /// <returns>Number of Elements found</returns>
        public int SortQuickSort(ref List<int> resultArray, AppLovLabelFlagClassEnum fieldIndex)
        {
            // SUID is the only sortable field here. Every other field returns 0 and leaves both
            // the index and resultArray untouched.
            switch (fieldIndex)
            {
                case AppLovLabelFlagClassEnum.eSUID_AppLovLabelFlagClass: return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }

        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // The index is rebuilt from scratch so that entries for removed or changed items do
            // not remain.
            IndexPk.StringIndexPK.Clear();
            // Starts at 1 because slot 0 of cItems holds no item, as mlItemCounter also assumes.
            // Each entry pairs an item's SUID with its position in cItems.
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(((DALItemBase) cItems[i]).SUID, i));
            }

            IndexPk.StringIndexPK.Sort(ComparerForSort);

            if (resultArray != null)
            {
                // When a list is passed, it is replaced by a new list with one int per index
                // entry, produced by GetIndexForSort in sorted order. For example, three stored
                // items give a list of three and a return value of 3.
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }
            else
            {
                // With no list passed, only the entry count is returned, which is cItems.Count -
                // 1.
                return IndexPk.StringIndexPK.Count;
            }
        }

        #endregion Sorting

        #endregion public methods

        #region internal methods

        /// <summary>
        /// Removes every optional column name from the four column arrays of the item class. Except
        /// also drops duplicate names and keeps the order of the names that remain. A failure is
        /// logged as a warning and not rethrown, so any array replaced before the failure stays
        /// trimmed.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                AppLovLabelFlagItemBase.ColumnNames =AppLovLabelFlagItemBase.ColumnNames.Except(AppLovLabelFlagItemBase.OptionalColumnNames).ToArray<string>();
                AppLovLabelFlagItemBase.ReadColumnNames = AppLovLabelFlagItemBase.ReadColumnNames.Except(AppLovLabelFlagItemBase.OptionalColumnNames).ToArray<string>();
                AppLovLabelFlagItemBase.UpdateColumnNames = AppLovLabelFlagItemBase.UpdateColumnNames.Except(AppLovLabelFlagItemBase.OptionalColumnNames).ToArray<string>();
                AppLovLabelFlagItemBase.InsertColumnNames = AppLovLabelFlagItemBase.InsertColumnNames.Except(AppLovLabelFlagItemBase.OptionalColumnNames).ToArray<string>();
            }
            catch (System.Exception e)
            {
                DALBaseItemAccessors<tt>.Log.Warn(e);
            }
        }

        #endregion

        #region protected methods

        #region parameter fill

        /// <summary>
        /// Gives the read-side indexes, which leave out CREATESERVER and USERSERVER, so from
        /// USERCODE on the numbers differ from AppLovLabelFlagClassEnum. For example, USERCODE is 9
        /// there and 8 here, and BACKCOLOR is 13 there and 11 here.
        /// </summary>
        public enum AppLovLabelFlagReadClassEnum
        {
            eNotDefined = -1,
            eDATATAG_AppLovLabelFlagClass = 0,
            eDESCRIPTION_AppLovLabelFlagClass = 1,
            eFLAGS_AppLovLabelFlagClass = 2,
            eISDELETED_AppLovLabelFlagClass = 3,
            eNAME_AppLovLabelFlagClass = 4,
            eSUID_AppLovLabelFlagClass = 5,
            eCREATECODE_AppLovLabelFlagClass = 6,
            eCREATEDATE_AppLovLabelFlagClass = 7,
            eUSERCODE_AppLovLabelFlagClass = 8,
            eUSERDATE_AppLovLabelFlagClass = 9,
            eFORECOLOR_AppLovLabelFlagClass = 10,
            eBACKCOLOR_AppLovLabelFlagClass = 11,
        }

        /// <summary>
        /// Declares all fourteen parameters in column order, with types that fit the values
        /// ApplyValuesToCommand sets: the two dates are Double, and FLAGS, ISDELETED and both
        /// colors are Int32.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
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
                MDataAccesLayer.AddParameterToStatement(command, "P_FORECOLOR", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_BACKCOLOR", DbType.Int32);
        }
        /// <summary>
        /// Declares only the fields an update may change and leaves out the CREATE parameters, so
        /// the creator stamps are not part of the update command. P_SUID is added last, after the
        /// changed values.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
                MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
                MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_FORECOLOR", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_BACKCOLOR", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }
        /// <summary>
        /// Fills a command from the entity, taking the creator and user code, date and server from
        /// MDataAccesLayer at call time rather than from the item, so CREATE values held on the
        /// item are not sent.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
                MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
                MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
                // FLAGS is sent as FLAGSInt to fit the Int32 parameter declared for it.
                MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
                MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
                MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
                MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
                MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
                MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
                MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
                MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
                // The new user date is also written back to the item, so after a write the
                // in-memory USERDATE equals the value sent. The create date comes from a separate
                // call.
                MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
                MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
                MDataAccesLayer.SetParameterValue(command, "P_FORECOLOR", entity.ForeColor);
                MDataAccesLayer.SetParameterValue(command, "P_BACKCOLOR", entity.BackColor);
        }

        #endregion parameter fill

        /// <summary>
        /// The parent is registered before the item is added to the result, so the item already
        /// knows its list once it is stored.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppLovLabelFlagClassEnum) fieldIndex)
            {
                case AppLovLabelFlagClassEnum.eDATATAG_AppLovLabelFlagClass: return "DATATAG";
                case AppLovLabelFlagClassEnum.eDESCRIPTION_AppLovLabelFlagClass: return "DESCRIPTION";
                case AppLovLabelFlagClassEnum.eFLAGS_AppLovLabelFlagClass: return "FLAGS";
                case AppLovLabelFlagClassEnum.eISDELETED_AppLovLabelFlagClass: return "ISDELETED";
                case AppLovLabelFlagClassEnum.eNAME_AppLovLabelFlagClass: return "NAME";
                case AppLovLabelFlagClassEnum.eSUID_AppLovLabelFlagClass: return "SUID";
                case AppLovLabelFlagClassEnum.eCREATECODE_AppLovLabelFlagClass: return "CREATECODE";
                case AppLovLabelFlagClassEnum.eCREATEDATE_AppLovLabelFlagClass: return "CREATEDATE";
                case AppLovLabelFlagClassEnum.eCREATESERVER_AppLovLabelFlagClass: return "CREATESERVER";
                case AppLovLabelFlagClassEnum.eUSERCODE_AppLovLabelFlagClass: return "USERCODE";
                case AppLovLabelFlagClassEnum.eUSERDATE_AppLovLabelFlagClass: return "USERDATE";
                case AppLovLabelFlagClassEnum.eUSERSERVER_AppLovLabelFlagClass: return "USERSERVER";
                case AppLovLabelFlagClassEnum.eFORECOLOR_AppLovLabelFlagClass: return "FORECOLOR";
                case AppLovLabelFlagClassEnum.eBACKCOLOR_AppLovLabelFlagClass: return "BACKCOLOR";
                // Any index outside 0 to 13, including eNotDefined, yields the literal "1" instead
                // of a column name.
                default: return "1";
            }
        }


        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The SUID index is rebuilt when it is empty while cItems has entries, when the
            // sorted-index property is not True, or when its size differs from GetCount().
            // Otherwise the existing index is searched as it is.
            if ((IndexPk.StringIndexPK.Count == 0) && (cItems.Count > 0))
            {
                SortQuickSort(null, AppLovLabelFlagClassEnum.eSUID_AppLovLabelFlagClass);
            }
            else if ((TriState) GetProperties(DataLayerPropertiesEnum.eIsSortedIndexOn) != TriState.True)
            {
                SortQuickSort(null, AppLovLabelFlagClassEnum.eSUID_AppLovLabelFlagClass);
            }
            else if ((IndexPk.StringIndexPK.Count) != GetCount())
            {
                SortQuickSort(null, AppLovLabelFlagClassEnum.eSUID_AppLovLabelFlagClass);
            }
            // The three indexed modes differ only in the TriState passed to
            // IndexedFindSortedString: True, False or UseDefault. In every mode the key is the
            // text of index.ToString().
            if (lAccess == DataLayerAccessEnum.eIndexedAccess)
            {
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            }
            else if (lAccess == DataLayerAccessEnum.eIndexedStrictAccess)
            {
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            }
            else if (lAccess == DataLayerAccessEnum.eIndexedAccessPart)
            {
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            }
            else
            {
                // Any other access mode returns 0, the same value IndexFindSortedName returns for
                // no match, since slot 0 holds no item.
                return 0;
            }
        }

        #region internal use

        /// <summary> 
        /// returns the count of valid items
        /// </summary> 
        protected int mlItemCounter { get { return cItems.Count - 1; } }

        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eStandard)
        {
            // Reads with an empty filter string and the given readOption, and returns whatever
            // ReadInternal returns.
            return ReadInternal(String.Empty, readOption);
        }


        internal int CountSub(DataLayerCountEnum countOption=DataLayerCountEnum.eStandard)
        {
            return GetCount(countOption);
        }
        #endregion internal use


        public int IndexFindSortedName(string NameValue)
        {
            int lResult=0;

            // Scans linearly from slot 1 using case-sensitive exact string equality and takes the
            // first match, without using the sorted index. A miss gives -1 from FindIndex, which
            // is turned into 0.
            lResult = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            if (lResult < 0) lResult = 0;
            return lResult;
        }
        /// <summary>
        /// Disposing through the IDisposable interface forwards to the class's own Dispose, so both
        /// paths run the same cleanup.
        /// </summary>
        void IDisposable.Dispose() => Dispose();
        #endregion protected methods
    }
}
