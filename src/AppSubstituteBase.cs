using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using MEnum = SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL {
  /// <summary>
  /// The item type tt must derive from AppSubstituteItemBase and have a parameterless constructor,
  /// so the base class can create rows and this class can cast them back to the item base.
  /// </summary>
  [TableName("APP_SUBSTITUTE", 1)]
  public class AppSubstituteBase<tt> : DALBase<tt>, IDisposable where tt : AppSubstituteItemBase, new() {

    /// <summary>
    /// A logger tied to the declaring type; UpdateColumns writes its warnings here.
    /// </summary>
    protected static readonly log4net.ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Removes every optional column from the four shared column arrays with LINQ Except, which
    /// also drops duplicates and keeps first-seen order. For example, {"SUID","DataTag"} minus
    /// optional {"DataTag"} gives {"SUID"}. The arrays are replaced one after another, so if one
    /// step throws, the earlier ones are already trimmed and the error is only logged as a warning.
    /// </summary>
    private static void UpdateColumns() {
      try {
        AppSubstituteItemBase.ColumnNames = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(AppSubstituteItemBase.ColumnNames, AppSubstituteItemBase.OptionalColumnNames));
        AppSubstituteItemBase.ReadColumnNames = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(AppSubstituteItemBase.ReadColumnNames, AppSubstituteItemBase.OptionalColumnNames));
        AppSubstituteItemBase.UpdateColumnNames = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(AppSubstituteItemBase.UpdateColumnNames, AppSubstituteItemBase.OptionalColumnNames));
        AppSubstituteItemBase.InsertColumnNames = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(AppSubstituteItemBase.InsertColumnNames, AppSubstituteItemBase.OptionalColumnNames));
      } catch (Exception e) { Log.Warn(e); }       
    }

    public const long FILE_VERSION = 636355504481754412L;

    /// <summary>
    /// Field indexes 0 to 13 follow the order of cmsColumnList, the insert parameters and
    /// GetDbColumnName. eNotDefined (-1) falls into the default branches.
    /// </summary>
    public enum AppSubstituteClassEnum {
      eNotDefined = -1,
      eSUID_AppSubstituteClass = 0,
      eEmpSUID_AppSubstituteClass = 1,
      eSubstSUID_AppSubstituteClass = 2,
      eBeginDate_AppSubstituteClass = 3,
      eEndDate_AppSubstituteClass = 4,
      eISDELETED_AppSubstituteClass = 5,
      eDataTag_AppSubstituteClass = 6,
      eFlags_AppSubstituteClass = 7,
      eUSERCODE_AppSubstituteClass = 8,
      eUSERDATE_AppSubstituteClass = 9,
      eUserServer_AppSubstituteClass = 10,
      eCREATECODE_AppSubstituteClass = 11,
      eCREATEDATE_AppSubstituteClass = 12,
      eCreateServer_AppSubstituteClass = 13,
    }

    /// <summary>
    /// Uses the same numbering as AppSubstituteClassEnum, because every table column is also read
    /// (both counts are 14).
    /// </summary>
    public enum AppSubstituteReadClassEnum {
      eNotDefined = -1,
      eSUID_AppSubstituteClass = 0,
      eEmpSUID_AppSubstituteClass = 1,
      eSubstSUID_AppSubstituteClass = 2,
      eBeginDate_AppSubstituteClass = 3,
      eEndDate_AppSubstituteClass = 4,
      eISDELETED_AppSubstituteClass = 5,
      eDataTag_AppSubstituteClass = 6,
      eFlags_AppSubstituteClass = 7,
      eUSERCODE_AppSubstituteClass = 8,
      eUSERDATE_AppSubstituteClass = 9,
      eUserServer_AppSubstituteClass = 10,
      eCREATECODE_AppSubstituteClass = 11,
      eCREATEDATE_AppSubstituteClass = 12,
      eCreateServer_AppSubstituteClass = 13,
    }

    /// <summary>
    /// Returns the shared item column array, which reflects any trimming done by UpdateColumns.
    /// </summary>
    internal static string[] ColumnsOfItemClass {
      get { return AppSubstituteItemBase.ColumnNames; }
    }
    
    /// <summary>
    /// The fourteen columns carry the alias t, so any query using this list must give the table
    /// that alias.
    /// </summary>
    private const string cmsColumnList = "t.SUID,t.EmpSUID,t.SubstSUID,t.BeginDate,t.EndDate,t.ISDELETED,t.DataTag,t.Flags,"+ 
                                         "t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
    private const int cmlColumnDBTableCount = 14;
    private const int cmlColumnDBReadCount = 14;
    private AppSubstituteClassEnum lastFilterField;

    /// <summary>
    /// Registers the table as not ignoring optional columns, but only if no entry exists yet. Later
    /// instances therefore keep a setting that was changed elsewhere.
    /// </summary>
    public AppSubstituteBase() {
      if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_SUBSTITUTE"))
        MDataAccesLayer.IgnoreOptionalColumns["APP_SUBSTITUTE"] = false;
    }

    /// <summary>
    /// The column list and the two counts come from constants here. Every other property, including
    /// eIsSortOk used by the primary-key lookup, is answered by GetPropertiesBase.
    /// </summary>
    public object GetProperties(DataLayerPropertiesEnum index) {
      switch (index) {
      case DataLayerPropertiesEnum.eColumnList: return cmsColumnList;
      case DataLayerPropertiesEnum.eTableColumnSize: return cmlColumnDBTableCount;
      case DataLayerPropertiesEnum.eColumnReadCount: return cmlColumnDBReadCount;
      case DataLayerPropertiesEnum.eTableName: return string.Empty;
      default: return GetPropertiesBase(index);
      }
    }

    /// <summary>
    /// Casts the integer straight to the enum without a range check, so out-of-range indexes reach
    /// the typed overload unchanged.
    /// </summary>
    public object GetValue(int fieldIndex,
                           DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eCurrentOrDefault,
                           string additionalClause = "",
                           object defaultValue = null) {
      return GetValue((AppSubstituteClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
    }

    /// <summary>
    /// Eight options read from the database through GetValueFromDataBase with the field index as an
    /// int. eGetMod and eGetCurrentClassVariable return GetValueClassMod(defaultValue) and ignore
    /// fieldIndex. Any other option yields null.
    /// </summary>
    public object GetValue(AppSubstituteClassEnum fieldIndex,
                           DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eCurrentOrDefault,
                           string additionalClause = "",
                           object defaultValue = null) {

      switch (valueOption) {
      case DataLayerGetValueEnum.eDefaultFirstRecord:
      case DataLayerGetValueEnum.eDefaultLastRecord:
      case DataLayerGetValueEnum.eDefaultAddRecord:
      case DataLayerGetValueEnum.eDefaultFirstOrLastRecord:
      case DataLayerGetValueEnum.eDefaultAddOrLastRecord:
      case DataLayerGetValueEnum.eCurrentSelection:
      case DataLayerGetValueEnum.eCurrentOrDefault:
      case DataLayerGetValueEnum.eCurrentSelectionForAddInDb:
          return GetValueFromDataBase((int) fieldIndex, valueOption, additionalClause, defaultValue);
      case DataLayerGetValueEnum.eGetMod:
      case DataLayerGetValueEnum.eGetCurrentClassVariable:
        return GetValueClassMod(defaultValue);
      default: return null;
      }
    }

    /// <summary>
    /// With the default eIndex access, vIndex is passed unchanged to GetItem together with the
    /// access mode.
    /// </summary>
    public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eIndex] => GetItem(vIndex, lAccess);

    /// <summary>
    /// Only a null argument starts a sort, and its result goes into the mv field. Any non-null
    /// object returns 0 and leaves the index untouched.
    /// </summary>
    public int SortQuickSort(object resultArray, AppSubstituteClassEnum fieldIndex) {
      if (resultArray == null)
        return SortQuickSort(ref this.mv, fieldIndex);
      else
        return 0;
    }

    /// <summary>
    /// Only the SUID field can be sorted. Every other field returns 0 and leaves StringIndexPK as
    /// it was.
    /// </summary>
    public int SortQuickSort(ref List<int> resultArray, AppSubstituteClassEnum fieldIndex) {
      switch (fieldIndex) {
      case AppSubstituteClassEnum.eSUID_AppSubstituteClass:
        return SortQuickSortSUID(ref resultArray);
      }
      return 0;
    }

    /// <summary>
    /// Rebuilds the key index as SUID/position pairs sorted with ComparerForSort. Positions start
    /// at 1, so cItems[0] is never indexed: with four items the index holds three entries, and with
    /// zero or one item it is empty. The count returned is the converted list's length, or the
    /// index size when no list is given.
    /// </summary>
    protected int SortQuickSortSUID(ref List<int> resultArray) {
      // Clearing first stops repeated sorts from doubling the entries.
      IndexPk.StringIndexPK.Clear();
      for (int i = 1; i < cItems.Count; ++i)
        IndexPk.StringIndexPK.Add(new ItemTypeString(((DALItemBase) cItems[i]).SUID, i));
      IndexPk.StringIndexPK.Sort(ComparerForSort);
      if (resultArray != null) {
        resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
        return resultArray.Count;
      } else
        return IndexPk.StringIndexPK.Count;
    }

    /// <summary>
    /// One parameter per column, in the order of cmsColumnList. Dates are bound as doubles and the
    /// flag fields as Int32.
    /// </summary>
    public override void AddParametersToInsertCommand(DbCommand command) {
      
      MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_EmpSUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_SubstSUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_BeginDate", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_EndDate", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
      
    }

    /// <summary>
    /// The creation audit columns are left out, so an update keeps a row's creation data. SUID is
    /// added after the ten value parameters, which matters for statements that bind by position.
    /// </summary>
    public override void AddParametersToUpdateCommand(DbCommand command) {
      
      MDataAccesLayer.AddParameterToStatement(command, "P_EmpSUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_SubstSUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_BeginDate", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_EndDate", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
      
      MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
      
    }
    
    /// <summary>
    /// The same values are applied for insert and update, and the creation parameters are set here
    /// even though update commands do not declare them. Both user codes and server names come from
    /// the current session, not from the entity.
    /// </summary>
    public override void ApplyValuesToCommand(DbCommand command, tt entity) {
      var mItem = (AppSubstituteItemBase) entity;

      MDataAccesLayer.SetParameterValue(command, "P_SUID", mItem.SUID);
      MDataAccesLayer.SetParameterValue(command, "P_EmpSUID", mItem.EmpSUID);
      MDataAccesLayer.SetParameterValue(command, "P_SubstSUID", mItem.SubstSUID);
      MDataAccesLayer.SetParameterValue(command, "P_BeginDate", mItem.BeginDate);
      MDataAccesLayer.SetParameterValue(command, "P_EndDate", mItem.EndDate);
      MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", mItem.ISDELETED);
      MDataAccesLayer.SetParameterValue(command, "P_DataTag", mItem.DataTag);
      MDataAccesLayer.SetParameterValue(command, "P_Flags", mItem.Flags);
      MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
      // The assignment stores the new timestamp on the item, so the in-memory USERDATE matches
      // what is sent. CREATEDATE gets a fresh timestamp of its own that is not written back.
      MDataAccesLayer.SetParameterValue(command, "P_USERDATE", mItem.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
      MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
      MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
      MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
      MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
    }

    /// <summary>
    /// The item is linked to this collection before it joins the results, so it already has its
    /// parent once it is visible there.
    /// </summary>
    protected override void AddEntityToInternalStorage(tt dataEntity) {
      dataEntity.RegisterParent(this);
      this.AddItemToResult(dataEntity);
    }



    /// <summary>
    /// Turns a field index into its column name, matching the names in cmsColumnList. Any other
    /// index, including eNotDefined, returns "1".
    /// </summary>
    protected override string GetDbColumnName(int fieldIndex) {

      switch ((AppSubstituteClassEnum) fieldIndex) {
      case AppSubstituteClassEnum.eSUID_AppSubstituteClass: return "SUID";
      case AppSubstituteClassEnum.eEmpSUID_AppSubstituteClass: return "EmpSUID";
      case AppSubstituteClassEnum.eSubstSUID_AppSubstituteClass: return "SubstSUID";
      case AppSubstituteClassEnum.eBeginDate_AppSubstituteClass: return "BeginDate";
      case AppSubstituteClassEnum.eEndDate_AppSubstituteClass: return "EndDate";
      case AppSubstituteClassEnum.eISDELETED_AppSubstituteClass: return "ISDELETED";
      case AppSubstituteClassEnum.eDataTag_AppSubstituteClass: return "DataTag";
      case AppSubstituteClassEnum.eFlags_AppSubstituteClass: return "Flags";
      case AppSubstituteClassEnum.eUSERCODE_AppSubstituteClass: return "USERCODE";
      case AppSubstituteClassEnum.eUSERDATE_AppSubstituteClass: return "USERDATE";
      case AppSubstituteClassEnum.eUserServer_AppSubstituteClass: return "UserServer";
      case AppSubstituteClassEnum.eCREATECODE_AppSubstituteClass: return "CREATECODE";
      case AppSubstituteClassEnum.eCREATEDATE_AppSubstituteClass: return "CREATEDATE";
      case AppSubstituteClassEnum.eCreateServer_AppSubstituteClass: return "CREATESERVER";
      default: return "1";
      }
    }

    internal int RequeryAll( int recordCount = 0,
                             DataLayerReadEnum readOption = DataLayerReadEnum.ePk) {
      // Reads with an empty clause, passing the read option through to ReadInternal.
      return ReadInternal(string.Empty, readOption);
    }

    /// <summary>
    /// Rebuilds the SUID index before searching if it is empty while items exist, if the base
    /// reports the sort as not valid, or if its size differs from GetCount. For example, an index
    /// of 5 entries with GetCount returning 6 is re-sorted. A null index throws when ToString is
    /// called on it.
    /// </summary>
    protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess) {
      if (this.IndexPk.StringIndexPK.Count == 0 && this.cItems.Count > 0)
        this.SortQuickSort(null, AppSubstituteClassEnum.eSUID_AppSubstituteClass);
      else if ((TriState)GetProperties(DataLayerPropertiesEnum.eIsSortOk) != TriState.True)
        this.SortQuickSort(null, AppSubstituteClassEnum.eSUID_AppSubstituteClass);
      else if (IndexPk.StringIndexPK.Count != GetCount())
        this.SortQuickSort(null, AppSubstituteClassEnum.eSUID_AppSubstituteClass);
      // The three key access modes differ only in the TriState given to the sorted search: True
      // for ePk, False for ePkFullMatch and UseDefault for ePkNextValue.
      if (lAccess == DataLayerAccessEnum.ePk)
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
      else if (lAccess == DataLayerAccessEnum.ePkFullMatch)
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
      else if (lAccess == DataLayerAccessEnum.ePkNextValue)
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

      // Any other access mode returns 0 without searching.
      return 0;
    }

    // Only for easiear access from outside
    internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eDefault) {
      // Passes the count option through to the protected GetCount.
      return GetCount(countOption);
    }
  }
}
