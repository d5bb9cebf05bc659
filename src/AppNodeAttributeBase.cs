/*
 * Data access class for the APP_NODEATTRIBUTE table, built on the generic DALBase with items of
 * type tt. GetValue sends a field index either to a database query (aggregate, grouped, ordered or
 * default reads) or to the modifiable-class path, and GetDbColumnName turns the same field index
 * into a column name. Insert and update run in two steps: AddParametersToInsertCommand or
 * AddParametersToUpdateCommand declares named parameters, then ApplyValuesToCommand fills them
 * from one item plus the current user code, date and server. Loaded items sit in cItems from
 * position 1 upward. The sort methods build sorted key/position lists in IndexPk (by SUID) and
 * IndexSk (by AttributeSUID), and the two Exists…Access methods rebuild those lists before
 * searching them.
 */
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEnums.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// <inheritdoc cref="AppNodeAttribute" />
    /// </summary>
    [TableName("APP_NODEATTRIBUTE", 3)]
    public class AppNodeAttributeBase<tt> : DALBase<tt>, IDisposable where tt : AppNodeAttributeItemBase, new()
    {
        #region Data Structures, Consts, Types...
        public const long FILE_VERSION = 636355504476834412;

        /// <summary>
        /// Numbers the table's fields from 0 to 12, with eNotDefined = -1 meaning no field.
        /// </summary>
        public enum AppNodeAttributeReadClassEnum
            : int
        {
            eNotDefined = -1
            , eATTRIBUTESUID_AppNodeAttributeClass = 0
            , eDESCRIPTION_AppNodeAttributeClass = 1
            , eFLAGS_AppNodeAttributeClass = 2
            , eISDELETED_AppNodeAttributeClass = 3
            , eNAME_AppNodeAttributeClass = 4
            , eNODESUID_AppNodeAttributeClass = 5
            , eNODETYPESUID_AppNodeAttributeClass = 6
            , ePROJECTSUID_AppNodeAttributeClass = 7
            , eSUID_AppNodeAttributeClass = 8
            , eCREATECODE_AppNodeAttributeClass = 9
            , eCREATEDATE_AppNodeAttributeClass = 10
            , eUSERCODE_AppNodeAttributeClass = 11
            , eUSERDATE_AppNodeAttributeClass = 12
        }

        /// <summary>
        /// Reads the item class's static ColumnNames on every access. UpdateColumns reassigns that
        /// array, so callers see the current set, which may already have the optional columns
        /// removed.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get { return AppNodeAttributeItemBase.ColumnNames; }
        }

        /// <summary> logger information </summary>
        protected static readonly log4net.ILog Log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private AppNodeAttributeClassEnum lastFilterField;
        #endregion

        /// <summary>
        /// The base constructor runs first, then this one registers the table and creates a fresh
        /// secondary index for this instance.
        /// </summary>
        public AppNodeAttributeBase() : base()
        {
            // Writes false only when the table has no entry yet, so a setting stored earlier for
            // APP_NODEATTRIBUTE is kept when further instances are created.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_NODEATTRIBUTE"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_NODEATTRIBUTE"] = false;

            // IndexSk belongs to this instance and starts empty. ExistsArrayIndexedField_SKAccess
            // fills it on first use.
            IndexSk = new DalIndexSK();
        }

        #region Get Values
        /// <summary>
        /// Casts the int straight to the field enum without checking its range. An index with no
        /// matching member reaches GetDbColumnName and maps to "1" there.
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetValueDefaultOel, string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppNodeAttributeClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }
        public object GetValue(AppNodeAttributeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetValueDefaultOel, string additionalClause = "", object defaultValue = null)
		{
      // Eight options query the database using the field index as an int. The two modifiable-class
      // options ignore fieldIndex and additionalClause and pass on only defaultValue. Any other
      // option returns null without touching the database.
      switch(valueOption) {
      case DataLayerGetValueEnum.eGetValueAggCount:
      case DataLayerGetValueEnum.eGetValueAggMax:
      case DataLayerGetValueEnum.eGetValueAggMin:
      case DataLayerGetValueEnum.eGetValueAggSum:
      case DataLayerGetValueEnum.eGetValueDefaultOel:
      case DataLayerGetValueEnum.eGetValueDistinctNoAggCount:
      case DataLayerGetValueEnum.eGetValueNoAggGroup:
      case DataLayerGetValueEnum.eGetValueNoAggOrdered:
          return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
      case DataLayerGetValueEnum.eGetValueModC:
      case DataLayerGetValueEnum.eGetValueMoifiableClass:
          return GetValueClassMod(defaultValue);
      default:
          return null;
      }
    }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        /// <param name="vIndex"></param>
        /// <returns></returns>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eAccessForward] => GetItem(vIndex, lAccess);


        /// <summary>
        /// liefert den Namen des Indizierten
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public string ItemName(object Index)
        {
            // GetItemIndexByIdentifier resolves the identifier to a position in cItems. Position 0
            // and negative results give null, and any exception during the lookup is swallowed and
            // also gives null, so callers cannot tell "not found" from a failure.
            try
            {
                int pos = GetItemIndexByIdentifier(Index);
                if (pos > 0)
                    return cItems[pos].Name;
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region Sort QuickSort
        /// <summary>
        /// Index sort operation for Array from 1-(Count-1)
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <param name="resultArray"></param>
        /// <returns></returns>
        public int SortQuickSort(object resultArray, AppNodeAttributeClassEnum fieldIndex)
        {
            // Sorting happens only when the argument is null. The sort then targets the shared
            // list mv, which is replaced by the sorted positions if it is not null. A non-null
            // argument returns 0 and neither sorts nor builds an index.
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);

            return 0;
        }

        public int SortQuickSort(ref List<int> resultArray, AppNodeAttributeClassEnum fieldIndex)
        {
            // Only AttributeSUID, NodeSUID and SUID have sort routines. Every other field returns
            // 0 and leaves both indexes as they were.
            switch (fieldIndex)
            {
                case AppNodeAttributeClassEnum.eATTRIBUTESUID_AppNodeAttributeClass:
                    return SortQuickSortAttributeSUID(ref resultArray);
                case AppNodeAttributeClassEnum.eNODESUID_AppNodeAttributeClass:
                    return SortQuickSortNodeSUID(ref resultArray);
                case AppNodeAttributeClassEnum.eSUID_AppNodeAttributeClass:
                    return SortQuickSortSUID(ref resultArray);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Sortiert das gesamte Array nach dem Index AttributeSUID
        /// </summary>
        /// <param name="resultArray"></param>
        /// <returns></returns>
        protected int SortQuickSortAttributeSUID(ref List<int> resultArray)
        {
            // Rebuilds the secondary index from scratch with one (AttributeSUID, position) pair
            // for each item at positions 1 to Count-1, then orders it with ComparerForSort. If
            // that comparer sorts keys ascending, items at positions 1, 2 and 3 with keys "C", "A"
            // and "B" give the order 2, 3, 1.
            IndexSk.StringIndexSK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexSk.StringIndexSK.Add(new ItemTypeString(cItems[i].AttributeSUID, i));
            }
            IndexSk.StringIndexSK.Sort(ComparerForSort);

            // Übergabe des Ergebnisses an den Parameter
            if (resultArray != null)
            {
                // GetIndexForSort reduces each pair to its position, and the caller's list is
                // replaced by a new list rather than filled in place. A null resultArray still
                // leaves IndexSk built and sorted, and only the count comes back.
                resultArray = IndexSk.StringIndexSK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }

            return IndexSk.StringIndexSK.Count;
        }

        /// <summary>
        /// Sortiert das gesamte Array nach dem Index NodeSUID
        /// </summary>
        /// <param name="resultArray"></param>
        /// <returns></returns>
        protected int SortQuickSortNodeSUID(ref List<int> resultArray)
        {
            // Uses a local list, so neither stored index changes. The sorted NodeSUID order
            // reaches the caller only through resultArray. With a null argument, only the number
            // of items is returned.
            List<KeyValuePair<string, int>> MyList = new List<System.Collections.Generic.KeyValuePair<string, int>>();
            MyList.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                MyList.Add(new KeyValuePair<string, int>(cItems[i].NodeSUID, i));
            }
            MyList.Sort(ComparerForSort);

            // Übergabe des Ergebnisses an den Parameter
            if (resultArray != null)
            {
                resultArray = MyList.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }

            return MyList.Count;
        }

        /// <summary>
        /// Sortiert das gesamte Array nach dem Index SortQuickSortSUID
        /// </summary>
        /// <param name="resultArray"></param>
        /// <returns></returns>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Rebuilds the primary index in the same way as the AttributeSUID sort, keyed by SUID.
            // The cast to DALItemBase reads the SUID declared on the base item type.
            IndexPk.StringIndexPK.Clear();
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            // Übergabe des Ergebnisses an den Parameter
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
                return resultArray.Count;
            }

            return IndexPk.StringIndexPK.Count;
        }

        #endregion

        #region Commands
        /// <summary>
        /// Declares all 15 parameters, both the create audit fields and the user audit fields. The
        /// names must match those that ApplyValuesToCommand sets. Dates are declared as Double
        /// because the audit dates are supplied as doubles.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_ATTRIBUTESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODETYPESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
        }
        /// <summary>
        /// Declares 12 parameters. There are no P_CREATE… parameters, so an update leaves the
        /// creation audit columns as they were, and P_SUID is declared last.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_ATTRIBUTESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODETYPESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// Casts the generic entity to the item base type to reach its fields. The same method
        /// serves both insert and update commands, so it sets every parameter name used by either
        /// one.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            MDataAccesLayer.SetParameterValue(command, "P_ATTRIBUTESUID", entity.AttributeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGS);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_NODESUID", entity.NodeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_NODETYPESUID", entity.NodeTypeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_PROJECTSUID", entity.PROJECTSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            // The audit values come from MDataAccesLayer at the time of the call, not from the
            // item. The creation date and the user date are fetched by separate calls.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment inside the call also stores the new timestamp on the item, so the
            // in-memory record carries the same USERDATE that was sent to the database.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }
        #endregion

        /// <summary>
        /// Links the item to this collection through RegisterParent before AddItemToResult stores
        /// it, so the item already knows its owner once it is in the result.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Besides the enumerated fields, this also names CREATESERVER and USERSERVER. Any index
        /// not listed here, including -1, yields the literal "1" instead of a column name.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
		{
      switch((AppNodeAttributeClassEnum)fieldIndex) {
      case AppNodeAttributeClassEnum.eATTRIBUTESUID_AppNodeAttributeClass: return "ATTRIBUTESUID";
      case AppNodeAttributeClassEnum.eDESCRIPTION_AppNodeAttributeClass: return "DESCRIPTION";
      case AppNodeAttributeClassEnum.eFLAGS_AppNodeAttributeClass: return "FLAGS";
      case AppNodeAttributeClassEnum.eISDELETED_AppNodeAttributeClass: return "ISDELETED";
      case AppNodeAttributeClassEnum.eNAME_AppNodeAttributeClass: return "NAME";
      case AppNodeAttributeClassEnum.eNODESUID_AppNodeAttributeClass: return "NODESUID";
      case AppNodeAttributeClassEnum.eNODETYPESUID_AppNodeAttributeClass: return "NODETYPESUID";
      case AppNodeAttributeClassEnum.ePROJECTSUID_AppNodeAttributeClass: return "PROJECTSUID";
      case AppNodeAttributeClassEnum.eSUID_AppNodeAttributeClass: return "SUID";
      case AppNodeAttributeClassEnum.eCREATECODE_AppNodeAttributeClass: return "CREATECODE";
      case AppNodeAttributeClassEnum.eCREATEDATE_AppNodeAttributeClass: return "CREATEDATE";
      case AppNodeAttributeClassEnum.eCREATESERVER_AppNodeAttributeClass: return "CREATESERVER";
      case AppNodeAttributeClassEnum.eUSERCODE_AppNodeAttributeClass: return "USERCODE";
      case AppNodeAttributeClassEnum.eUSERDATE_AppNodeAttributeClass: return "USERDATE";
      case AppNodeAttributeClassEnum.eUSERSERVER_AppNodeAttributeClass: return "USERSERVER";
      default: return "1";
      }
    }

        #region Index Handling
        /// <summary>
        /// Sort operation for Array from 1-(Count-1)
        /// </summary>
        /// <returns></returns>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // Only the PK Index can be used here
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppNodeAttributeClassEnum.eSUID_AppNodeAttributeClass);
            else
                SortQuickSort(null, AppNodeAttributeClassEnum.eSUID_AppNodeAttributeClass);

            // At this point the SUID index has just been rebuilt from cItems, whichever branch ran
            // above. First, Next and Last map to TriState True, False and UseDefault for
            // IndexedFindSortedString. Any other access mode returns 0 without searching.
            if (lAccess == DataLayerAccessEnum.eAccessFirst)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eAccesNext)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.eAccessLast)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            else
                return 0;
        }

        /// <summary>
        /// Sort operation for Array from 1-(Count-1)
        /// </summary>
        /// <returns></returns>
        protected override int ExistsArrayIndexedField_SKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // Only the SK Index can be used here
            if (IndexSk.StringIndexSK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppNodeAttributeClassEnum.eATTRIBUTESUID_AppNodeAttributeClass);
            else if (IndexSk.StringIndexSK.Count != GetCount())
            {
                // The secondary index is rebuilt only when it is empty while items exist, or when
                // its size differs from GetCount(). An index whose size still matches is reused as
                // it is, so AttributeSUID changes that leave the count unchanged show up only
                // after another sort.
                SortQuickSort(null, AppNodeAttributeClassEnum.eATTRIBUTESUID_AppNodeAttributeClass);
            }

            // Only the SK access modes search here, using the same TriState mapping as the primary
            // lookup. Every other mode, including the plain First, Next and Last, returns 0.
            if (lAccess == DataLayerAccessEnum.eAccessSKFirst)
                return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eAccessSKNext)
                return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.eAccessSKLast)
                return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.UseDefault);
            else
                return 0;
        }
        #endregion

        #region Static Helper Methods

        /// <summary>
        /// Updates the Column Names to get compatibility with older releases where instance class namings have changed
        /// </summary>
        private static void UpdateColumns()
        {
            // Removes OptionalColumnNames from the four static column arrays. LINQ Except also
            // drops duplicate names from each array.
            try
            {
                AppNodeAttributeItemBase.ColumnNames = AppNodeAttributeItemBase.ColumnNames.Except(AppNodeAttributeItemBase.OptionalColumnNames).ToArray();
                AppNodeAttributeItemBase.ReadColumnNames = AppNodeAttributeItemBase.ReadColumnNames.Except(AppNodeAttributeItemBase.OptionalColumnNames).ToArray();
                AppNodeAttributeItemBase.UpdateColumnNames = AppNodeAttributeItemBase.UpdateColumnNames.Except(AppNodeAttributeItemBase.OptionalColumnNames).ToArray();
                AppNodeAttributeItemBase.InsertColumnNames = AppNodeAttributeItemBase.InsertColumnNames.Except(AppNodeAttributeItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception exc)
            {
                // A failure is only logged as a warning. Any arrays already reassigned before the
                // exception stay reduced, and the rest keep their old contents.
                Log.Warn(exc);
            }
        }

        #endregion

        #region Control(s)
        /// <summary>
        /// Liefert die Anzahl aller Items im Array
        /// </summary>
        public int mlItemCounter { get { return cItems.Count - 1; } }
        #endregion

        #region Helper-Methods
        /// <summary>
        /// Läd die gesamte Datenbank
        /// </summary>
        /// <param name="recordCount"></param>
        /// <param name="readOption"></param>
        /// <returns></returns>
        public int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eNoResetTransactionInformations)
        {
            // An empty clause reads the whole table. recordCount is not passed on.
            return ReadInternal(string.Empty, readOption);
        }

        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountAll)
        {
            // Passes the count option straight to the base GetCount.
            return GetCount(countOption);
        }

        /// <summary>
        /// Gibt den Index des AppNodeAttributeObjectes anhand des Namenspattern-Feldes zurück
        /// </summary>
        /// <param name="NameValue"></param>
        /// <returns></returns>
        public int IndexFindSortedName(string NameValue)
        {
            // Does a linear search from position 1 with exact, case-sensitive string equality, so
            // position 0 is never matched.
            int lvIndex = 0;
            lvIndex = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            // FindIndex returns -1 when nothing matches, and this turns it into 0. Callers
            // therefore treat 0 as "no item with that name".
            if (lvIndex < 0)
                lvIndex = 0;
            return lvIndex;
        }
        #endregion
    }
}
