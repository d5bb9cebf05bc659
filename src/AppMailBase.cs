/*
 * Maps rows of the mail table to typed items in an internal list, and drives their reads, saves
 * and lookups. Saving takes two steps: insert and update commands first get their parameters
 * declared by name and DbType, then ApplyValuesToCommand fills those parameters from one item.
 * While filling, it stamps creator and user code, date and server, and writes the new user date
 * back onto the item. Lookups by identifier rebuild a sorted string index of item SUIDs when it is
 * empty or stale, then search it with fuzzy, exact or default matching. Item lists are scanned
 * from position 1, and 0 is the not-found result of these lookups.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;

    using Base;
    using Utils.Enums;
    using Utils.CommonUtils;
    using TriState = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState;

    /// <summary>
    /// Class for Table 'APP_Mail'
    /// </summary>
    [TableName("APP_MAIL", 1)]
    public class AppMailBase<tt> : DALBase<tt>, IDisposable where tt : AppMailItemBase, new()
    {

        public const long FILE_VERSION = 636355504475654412;
        /// <summary>
        /// Shared logger for the declaring type; UpdateColumns writes any exception it catches here
        /// as a warning instead of rethrowing.
        /// </summary>
        protected static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// List of all columns for Entity-Class AppMailClass
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get
            {
                // Each read returns whatever array AppMailItemBase.ColumnNames holds at that
                // moment, so after UpdateColumns replaces it, callers get the trimmed list.
                return AppMailItemBase.ColumnNames;
            }
        }

        /// <summary>
        /// Indexnameliste
        /// </summary>
        public enum AppMailClassEnum
        {
            /// <summary>
            /// Values 0 to 27 follow the order of cmsColumnList, so a value cast to int is that
            /// column's position. For example, eSUID_AppMailClass = 14 is the fifteenth entry,
            /// t.SUID. eNotDefined (-1) has no column.
            /// </summary>
            eNotDefined = -1,
            eATTACHEDFILE_AppMailClass = 0,
            eBODY1_AppMailClass = 1,
            eBODY2_AppMailClass = 2,
            eBODY3_AppMailClass = 3,
            eDATATAG_AppMailClass = 4,
            eDESCRIPTION_AppMailClass = 5,
            eFLAGS_AppMailClass = 6,
            eISDELETED_AppMailClass = 7,
            eMAILTYPESUID_AppMailClass = 8,
            eNAME_AppMailClass = 9,
            eOBJECTSUID_AppMailClass = 10,
            eOWNERSUID_AppMailClass = 11,
            ePROJECTSUID_AppMailClass = 12,
            eSENDERSUID_AppMailClass = 13,
            eSUID_AppMailClass = 14,
            eCREATECODE_AppMailClass = 15,
            eCREATEDATE_AppMailClass = 16,
            eCREATESERVER_AppMailClass = 17,
            eUSERCODE_AppMailClass = 18,
            eUSERDATE_AppMailClass = 19,
            eUSERSERVER_AppMailClass = 20,
            eBODYCRC_AppMailClass = 21,
            eBODY4_AppMailClass = 22,
            eBODY5_AppMailClass = 23,
            eBODY6_AppMailClass = 24,
            eBODY7_AppMailClass = 25,
            eBODY8_AppMailClass = 26,
            eBODY9_AppMailClass = 27,
        }

        /// <summary>
        /// Alle Spalten der Tabelle (entsprechen den Objekteigenschaften)
        /// </summary>
        private const string cmsColumnList =
          @"t.ATTACHEDFILE,t.BODY1,t.BODY2,t.BODY3,t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.MAILTYPESUID,t.NAME,t.OBJECTSUID,t.OWNERSUID,t.PROJECTSUID,t.SENDERSUID,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER,t.BODYCRC,t.BODY4,t.BODY5,t.BODY6,t.BODY7,t.BODY8,t.BODY9";

        /// <summary>
        /// Anzahl der Spalten in der Tabelle APP_Mail
        /// </summary>
        private const int cmlColumnDBTableCount = 26;

        /// <summary>
        /// Anzahl der Spalten, die mindestens eingelesen werden
        /// sollte(26).
        /// Diese Spalten sind tatsaechlich in der Datenbank zu finden
        /// </summary>
        private const int cmlColumnDBReadCount = 26;

        private AppMailClassEnum lastFilterField;

        /// <summary>
        /// Creates new instance for <see cref="AppMailBase{tt}" />
        /// </summary>
        public AppMailBase()
        {
            // Adds this table to the shared IgnoreOptionalColumns map with false only when it has
            // no entry yet. A value that is already present, for example true, is left as it is by
            // every later instance.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_MAIL"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_MAIL"] = false;
        }

        void IDisposable.Dispose()
        {
            // Disposing through the interface forwards to the class's own Dispose, so both ways of
            // disposing take the same path.
            this.Dispose();
        }

        /// <summary>
        /// Function to query properties of interface implementation
        /// </summary>
        public object GetProperties(
            SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum index)
        {
            // Four property kinds are answered from this class's constants; any other kind falls
            // through to GetPropertiesBase. Both column counts answer 26.
            switch (index)
            {
                // Get all fields comma separated as string (nur die zum Einlesen(Readen))
                case DataLayerPropertiesEnum.Columns:
                    return cmsColumnList;

                // Get count of columns in Database for Table
                case DataLayerPropertiesEnum.ColumnsDBTable:
                    return cmlColumnDBTableCount;

                // Get count of columns to Read from Db
                case DataLayerPropertiesEnum.ColumnsDBRead:
                    return cmlColumnDBReadCount;

                // Works the 'normal' way. NOT NEEDED -- we do not use a sep. Table for meta-data DataEntity
                case DataLayerPropertiesEnum.ValidateRequery:
                    return "";
            }
            return GetPropertiesBase(index);
        }

        /// <summary>
        /// Get one value (property) by index
        /// </summary>
        public object GetValue(int fieldIndex,
            DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.CurrentValue,
            string additionalClause = "", object defaultValue = null)
        {
            // The int is cast to the enum without a range check, so 14 becomes eSUID_AppMailClass
            // and an undefined number passes through unchanged to the database read.
            return GetValue((AppMailClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// Get one value (property) by index
        /// </summary>
        public object GetValue(AppMailClassEnum fieldIndex,
            DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.CurrentValue,
            string additionalClause = "", object defaultValue = null)
        {
            // The eight read options pass the field position to GetValueFromDataBase. Modification
            // and ModificationEx ignore the field and clause and pass only defaultValue to
            // GetValueClassMod. Any other option returns null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.CurrentValue:
                case DataLayerGetValueEnum.Select:
                case DataLayerGetValueEnum.SelectCurrentValue:
                case DataLayerGetValueEnum.Peek:
                case DataLayerGetValueEnum.FastLoad:
                case DataLayerGetValueEnum.Fast:
                case DataLayerGetValueEnum.ModificationSelect:
                case DataLayerGetValueEnum.ModificationSelectEx:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.Modification:
                case DataLayerGetValueEnum.ModificationEx:
                    return GetValueClassMod(defaultValue);
            }
            return null;
        }

        #region Get Item access

        /// <summary>
        /// Index-Operator fuer Class-Package
        /// </summary>
        /// <param name="vIndex">Index</param>
        /// <param name="lAccess">check policy</param>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.PK_Access]
        {
            get
            {
                // Read-only; the lookup and its access policy are left entirely to GetItem, which
                // uses PK_Access when no policy is given.
                return GetItem(vIndex, lAccess);
            }
        }

        /// <summary>
        /// Name des Objekts mit Fallback auf SUID.
        /// </summary>
        public string ItemName(object Index)
        {
            try
            {
                // A position of 0 or below gives null, as does any exception thrown during lookup
                // or indexing. Only a position of 1 or more returns that item's Name.
                int temp_index = this.GetItemIndexByIdentifier(Index);
                if (temp_index > 0)
                    return cItems[temp_index].Name;
            }
            catch (Exception)
            {
            }
            return null;
        }

        #endregion

        #region Sort

        public int SortQuickSort(object resultArray, AppMailClassEnum fieldIndex)
        {
            // With null, the class's own list mv is passed by reference to the SUID sort, which
            // can replace it with the sorted positions; the result is the number of indexed
            // entries.
            if (resultArray == null)
                return this.SortQuickSort(ref mv, fieldIndex);

            return 0;
        }

        public int SortQuickSort(ref List<int> resultArray,
            AppMailClassEnum fieldIndex)
        {
            // Only the SUID field has a sort. Every other field returns 0 and leaves resultArray
            // as it was.
            switch (fieldIndex)
            {
                case AppMailClassEnum.eSUID_AppMailClass:
                    return SortQuickSortSUID(ref resultArray);
                default:
                    break;
            }
            return 0;
        }

        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Rebuilds the shared StringIndexPK from scratch. It is cleared, filled with one
            // (SUID, position) pair per item from position 1, then sorted with ComparerForSort.
            // With four entries in cItems, positions 1 to 3 are indexed and 3 is returned.
            IndexPk.StringIndexPK.Clear();
            for (int i = 1; i < this.cItems.Count; i++)
            {
                // Goes through object so the generic item can be cast to DALItemBase to read its
                // SUID.
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            if (resultArray != null)
            {
                // A non-null list is replaced by the item positions in sorted order, taken from
                // each index entry by GetIndexForSort. A null list stays null, and only the count
                // is returned.
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else
            {
                return IndexPk.StringIndexPK.Count;
            }
        }
        #endregion

        /// <summary>
        /// Uebergibt die verschiedenen Parametertypinformationen an <see cref="DbCommand" />
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Declares 28 parameters, one per column in cmsColumnList, including the three
            // creation stamps. Both dates are Double because ApplyValuesToCommand fills them from
            // DAL_GetUserDateAsDouble.
            MDataAccesLayer.AddParameterToStatement(command, "P_ATTACHEDFILE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY3", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_MAILTYPESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OBJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OWNERSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SENDERSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODYCRC", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY4", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY5", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY6", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY7", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY8", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY9", DbType.String);
        }

        /// <summary>
        /// Uebergibt die verschiedenen Parametertypinformationen an <see cref="DbCommand" />
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // Declares 25 parameters: the creation code, date and server are not declared, and
            // P_SUID is declared last rather than in column order.
            MDataAccesLayer.AddParameterToStatement(command, "P_ATTACHEDFILE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY3", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_MAILTYPESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OBJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_OWNERSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SENDERSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODYCRC", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY4", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY5", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY6", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY7", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY8", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BODY9", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// Configures the command for all property values of the specified item
        ///
        /// ACHTUNG: Hier wird der Zeitstempel zum Entity hinzugefuegt.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // One method fills both insert and update commands. The three creation stamps are set
            // here as well, although the update parameter list declares none of them.
            AppMailItemBase item = (entity as AppMailItemBase);
            MDataAccesLayer.SetParameterValue(command, "P_ATTACHEDFILE", item.ATTACHEDFILE);
            MDataAccesLayer.SetParameterValue(command, "P_BODY1", item.BODY1);
            MDataAccesLayer.SetParameterValue(command, "P_BODY2", item.BODY2);
            MDataAccesLayer.SetParameterValue(command, "P_BODY3", item.BODY3);
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", item.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", item.DESCRIPTION);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", item.FLAGS);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", item.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_MAILTYPESUID", item.MAILTYPESUID);
            // The NAME column is filled from the item's Name property.
            MDataAccesLayer.SetParameterValue(command, "P_NAME", item.Name);
            MDataAccesLayer.SetParameterValue(command, "P_OBJECTSUID", item.OBJECTSUID);
            MDataAccesLayer.SetParameterValue(command, "P_OWNERSUID", item.OWNERSUID);
            MDataAccesLayer.SetParameterValue(command, "P_PROJECTSUID", item.PROJECTSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SENDERSUID", item.SENDERSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", item.SUID);
            // Code and server stamps are computed fresh on each call from DAL_GetUserCode and
            // DAL_GetUserServer for this DataSource, not taken from the item.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            // The creation date and the user date come from two separate calls, so the two stamps
            // need not be equal.
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment stores the new user date on the item too, so the in-memory USERDATE
            // matches the saved value. The creation stamps are not written back to the item.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", item.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_BODYCRC", item.BODYCRC);
            MDataAccesLayer.SetParameterValue(command, "P_BODY4", item.BODY4);
            MDataAccesLayer.SetParameterValue(command, "P_BODY5", item.BODY5);
            MDataAccesLayer.SetParameterValue(command, "P_BODY6", item.BODY6);
            MDataAccesLayer.SetParameterValue(command, "P_BODY7", item.BODY7);
            MDataAccesLayer.SetParameterValue(command, "P_BODY8", item.BODY8);
            MDataAccesLayer.SetParameterValue(command, "P_BODY9", item.BODY9);
        }

        /// <summary>
        /// The added Entity object is registered
        /// and added to the internal storage of this class.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item is registered with this collection as its parent before it is appended to
            // the result list.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Database ColumnName equals CRETA Index Id used as String
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Turns an AppMailClassEnum position into its bare column name, for example 14 into
            // "SUID". Any other value, eNotDefined included, returns "1".
            switch ((AppMailClassEnum)fieldIndex)
            {
                case AppMailClassEnum.eATTACHEDFILE_AppMailClass:
                    return "ATTACHEDFILE";
                case AppMailClassEnum.eBODY1_AppMailClass:
                    return "BODY1";
                case AppMailClassEnum.eBODY2_AppMailClass:
                    return "BODY2";
                case AppMailClassEnum.eBODY3_AppMailClass:
                    return "BODY3";
                case AppMailClassEnum.eDATATAG_AppMailClass:
                    return "DATATAG";
                case AppMailClassEnum.eDESCRIPTION_AppMailClass:
                    return "DESCRIPTION";
                case AppMailClassEnum.eFLAGS_AppMailClass:
                    return "FLAGS";
                case AppMailClassEnum.eISDELETED_AppMailClass:
                    return "ISDELETED";
                case AppMailClassEnum.eMAILTYPESUID_AppMailClass:
                    return "MAILTYPESUID";
                case AppMailClassEnum.eNAME_AppMailClass:
                    return "NAME";
                case AppMailClassEnum.eOBJECTSUID_AppMailClass:
                    return "OBJECTSUID";
                case AppMailClassEnum.eOWNERSUID_AppMailClass:
                    return "OWNERSUID";
                case AppMailClassEnum.ePROJECTSUID_AppMailClass:
                    return "PROJECTSUID";
                case AppMailClassEnum.eSENDERSUID_AppMailClass:
                    return "SENDERSUID";
                case AppMailClassEnum.eSUID_AppMailClass:
                    return "SUID";
                case AppMailClassEnum.eCREATECODE_AppMailClass:
                    return "CREATECODE";
                case AppMailClassEnum.eCREATEDATE_AppMailClass:
                    return "CREATEDATE";
                case AppMailClassEnum.eCREATESERVER_AppMailClass:
                    return "CREATESERVER";
                case AppMailClassEnum.eUSERCODE_AppMailClass:
                    return "USERCODE";
                case AppMailClassEnum.eUSERDATE_AppMailClass:
                    return "USERDATE";
                case AppMailClassEnum.eUSERSERVER_AppMailClass:
                    return "USERSERVER";
                case AppMailClassEnum.eBODYCRC_AppMailClass:
                    return "BODYCRC";
                case AppMailClassEnum.eBODY4_AppMailClass:
                    return "BODY4";
                case AppMailClassEnum.eBODY5_AppMailClass:
                    return "BODY5";
                case AppMailClassEnum.eBODY6_AppMailClass:
                    return "BODY6";
                case AppMailClassEnum.eBODY7_AppMailClass:
                    return "BODY7";
                case AppMailClassEnum.eBODY8_AppMailClass:
                    return "BODY8";
                case AppMailClassEnum.eBODY9_AppMailClass:
                    return "BODY9";

                default:
                    return "1";
            }
        }

        /// <summary>
        /// Find index of item
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The SUID index is rebuilt in three cases. First, when it is empty while items exist.
            // Second, on every call when the ByReference property is not True. Third, when
            // ByReference is True but the index count differs from GetCount(): for example, 5
            // indexed entries against a count of 6 causes a rebuild.
            if (this.IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                this.SortQuickSort((object)null, AppMailClassEnum.eSUID_AppMailClass);
            else {
                if (((TriState)GetProperties(DataLayerPropertiesEnum.ByReference)) != TriState.True)
                    this.SortQuickSort((object)null, AppMailClassEnum.eSUID_AppMailClass);
                else
                    if (this.IndexPk.StringIndexPK.Count != this.GetCount())
                {
                    this.SortQuickSort((object)null, AppMailClassEnum.eSUID_AppMailClass);
                }
            }

            // The identifier is compared as its ToString() text, so a null index throws here.
            // Fuzzy, exact and default matching pass True, False and UseDefault to
            // IndexedFindSortedString.
            if (lAccess == DataLayerAccessEnum.PK_AccessFuzzy)
                return MDataAccesLayer.IndexedFindSortedString(this.IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.PK_AccessExact)
                return MDataAccesLayer.IndexedFindSortedString(this.IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.PK_AccessAmBest)
                return MDataAccesLayer.IndexedFindSortedString(this.IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

            // Any other access mode, PK_Access included, returns 0 from this method.
            return 0;
        }

        /// <summary>
        /// Removes the optional columns from the column name lists
        /// </summary>
        private static void UpdateColumns()
        {
            // Strips the optional column names from four arrays with Except, which also drops
            // duplicate names. If a later step throws, the arrays already replaced stay replaced
            // and the exception is only logged.
            try
            {
                // remove optional columns from columnnames
                AppMailItemBase.ColumnNames = AppMailItemBase.ColumnNames.Except(
                  AppMailItemBase.OptionalColumnNames).ToArray();

                AppMailItemBase.ReadColumnNames = AppMailItemBase.ReadColumnNames.Except(
                  AppMailItemBase.OptionalColumnNames).ToArray();
                AppMailItemBase.UpdateColumnNames = AppMailItemBase.UpdateColumnNames.Except(
                  AppMailItemBase.OptionalColumnNames).ToArray();
                AppMailItemBase.InsertColumnNames = AppMailItemBase.InsertColumnNames.Except(
                  AppMailItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
        }

        public int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.Requery)
        {
            // Reads with an empty clause, so no row filter is added; readOption is passed through
            // as given.
            return ReadInternal(string.Empty, readOption);
        }

        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.RecordCount)
        {
            // Forwards to GetCount, with RecordCount as the default counting mode.
            return GetCount(countOption);
        }

        public int IndexFindSortedName(String NameValue)
        {
            int locFoundIndex = 0;
            // Scans the list in order from position 1 and compares Name with ==, an exact,
            // case-sensitive match; with duplicate names, the first one wins. An empty list is not
            // searched.
            locFoundIndex = this.cItems.Count > 0 ? this.cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            // FindIndex gives -1 when nothing matches; this maps it to 0, the not-found value used
            // by the other lookups.
            if (locFoundIndex < 0)
                locFoundIndex = 0;
            return locFoundIndex;
        }


        /// <summary>
        /// Indexnameliste
        /// </summary>
        public enum AppMailReadClassEnum
        {
            /// <summary>Not defined is -1</summary>
            eNotDefined = -1,
            /// <summary>
            /// Positions 0 to 16 cover a shorter column set than AppMailClassEnum, without the body
            /// and server columns, so the numbers differ. For example, SUID is 11 here but 14
            /// there, and the two enums cannot be cast into each other.
            /// </summary>
            eATTACHEDFILE_AppMailClass = 0,
            eDATATAG_AppMailClass = 1,
            eDESCRIPTION_AppMailClass = 2,
            eFLAGS_AppMailClass = 3,
            eISDELETED_AppMailClass = 4,
            eMAILTYPESUID_AppMailClass = 5,
            eNAME_AppMailClass = 6,
            eOBJECTSUID_AppMailClass = 7,
            eOWNERSUID_AppMailClass = 8,
            ePROJECTSUID_AppMailClass = 9,
            eSENDERSUID_AppMailClass = 10,
            eSUID_AppMailClass = 11,
            eCREATECODE_AppMailClass = 12,
            eCREATEDATE_AppMailClass = 13,
            eUSERCODE_AppMailClass = 14,
            eUSERDATE_AppMailClass = 15,
            eBODYCRC_AppMailClass = 16,
        }
    }
}
