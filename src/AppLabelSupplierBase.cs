/*
 * Reads, indexes and writes rows of the APP_LABELSUPPLIER table, whose twelve columns run from
 * SUID through CREATESERVER, on top of a generic DAL base class. A column enum position picks a
 * database column for reads, and writes fill named command parameters from an item, stamping user
 * and create code, date and server from the data layer at that moment. Lookups by SUID go through
 * a sorted string index in IndexPk, which is rebuilt from cItems before each search whenever it is
 * empty, not dirty, or out of step with the row count.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
  using System;
  using System.Collections.Generic;

  using System.Data;
  using System.Linq;

  using SELRIREN.CRETA.Database.XDAL.DAL.Base;
  using SELRIREN.CRETA.Database.DbEntity;
  using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
  using SELRIREN.CRETA.Utils.CommonUtils;
  using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
  using log4net;
  using SELRIREN.CRETA.Utils.Enums;

  using System.Data.Common;

  [TableName("APP_LABELSUPPLIER", 3)]
  public class AppLabelSupplierBase<tt> : DALBase<tt>, IDisposable
    where tt : AppLabelSupplierItemBase, new()
  {
    public const long FILE_VERSION = 636355504455214412;
    /// <summary>
    /// Column positions: eNotDefined is -1 and the rest run 0 to 11 in the same order as
    /// cmsColumnList, so a position matches the column at that place in the list.
    /// </summary>
    public enum AppLabelSupplierClassEnum
    {
      eNotDefined = -1,
      eSUID_AppLabelSupplierClass,
      eLabelSUID_AppLabelSupplierClass,
      eProjectSUID_AppLabelSupplierClass,
      eControllerName_AppLabelSupplierClass,
      eAliasLabelName_AppLabelSupplierClass,
      eISDELETED_AppLabelSupplierClass,
      eUSERCODE_AppLabelSupplierClass,
      eUSERDATE_AppLabelSupplierClass,
      eUSERSERVER_AppLabelSupplierClass,
      eCREATECODE_AppLabelSupplierClass,
      eCREATEDATE_AppLabelSupplierClass,
      eCREATESERVER_AppLabelSupplierClass
    }
    /// <summary>
    /// Same names and values as AppLabelSupplierClassEnum; the read column count is also 12.
    /// </summary>
    public enum AppLabelSupplierReadClassEnum
    {
      eNotDefined = -1,
      eSUID_AppLabelSupplierClass,
      eLabelSUID_AppLabelSupplierClass,
      eProjectSUID_AppLabelSupplierClass,
      eControllerName_AppLabelSupplierClass,
      eAliasLabelName_AppLabelSupplierClass,
      eISDELETED_AppLabelSupplierClass,
      eUSERCODE_AppLabelSupplierClass,
      eUSERDATE_AppLabelSupplierClass,
      eUSERSERVER_AppLabelSupplierClass,
      eCREATECODE_AppLabelSupplierClass,
      eCREATEDATE_AppLabelSupplierClass,
      eCREATESERVER_AppLabelSupplierClass
    }
    internal static string[] ColumnsOfItemClass
    {
      get
      {
        return AppLabelSupplierItemBase.ColumnNames;
      }
    }
    /// <summary>
    /// Takes OptionalColumnNames out of each of the four static column arrays. LINQ Except also
    /// drops duplicate names. If one step throws, the arrays already reassigned stay changed and
    /// the exception is only logged as a warning.
    /// </summary>
    private static void UpdateColumns()
    {
      try
      {
        AppLabelSupplierItemBase.ColumnNames = AppLabelSupplierItemBase.ColumnNames.Except(AppLabelSupplierItemBase.OptionalColumnNames).ToArray();
        AppLabelSupplierItemBase.ReadColumnNames = AppLabelSupplierItemBase.ReadColumnNames.Except(AppLabelSupplierItemBase.OptionalColumnNames).ToArray();
        AppLabelSupplierItemBase.UpdateColumnNames = AppLabelSupplierItemBase.UpdateColumnNames.Except(AppLabelSupplierItemBase.OptionalColumnNames).ToArray();
        AppLabelSupplierItemBase.InsertColumnNames = AppLabelSupplierItemBase.InsertColumnNames.Except(AppLabelSupplierItemBase.OptionalColumnNames).ToArray();
      }
      catch (Exception ex)
      {
        DALBaseItemAccessors<tt>.Log.Warn(ex);
      }
    }

    private AppLabelSupplierClassEnum lastFilterField = AppLabelSupplierClassEnum.eSUID_AppLabelSupplierClass;
    public AppLabelSupplierBase()
    {
      // Adds a false entry for this table only when none exists, so a value already set for
      // APP_LABELSUPPLIER is kept.
      if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LABELSUPPLIER")) MDataAccesLayer.IgnoreOptionalColumns["APP_LABELSUPPLIER"] = false;
    }

    private const string cmsColumnList = "t.SUID,t.LabelSUID,t.ProjectSUID,t.ControllerName,t.AliasLabelName,t.ISDELETED,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
    private const int cmlColumnDBTableCount = 12;
    private const int cmlColumnDBReadCount = 12;

    /// <summary>
    /// Answers the column list and both column counts from this class and hands every other
    /// property to GetPropertiesBase.
    /// </summary>
    public object GetProperties(DataLayerPropertiesEnum index)
    {
      switch (index)
      {
        case DataLayerPropertiesEnum.ColumnList:
          return cmsColumnList;
        case DataLayerPropertiesEnum.DBColumnCount:
          return cmlColumnDBTableCount;
        case DataLayerPropertiesEnum.DBReadColumnCount:
          return cmlColumnDBReadCount;
        case DataLayerPropertiesEnum.IDColumn:
          return "";
        default:
          return GetPropertiesBase(index);
      }
    }

    public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.DisplayValue, string additionalClause = "", object defaultValue = null)
    {
      // The int is cast without a range check, so a value outside -1 to 11 reaches the switch
      // below as an enum value with no name.
      return GetValue((AppLabelSupplierClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
    }

    /// <summary>
    /// Interface für externe DAL, um Nutzer Code zu verändern (Lesen - Prüfen - Speichern)
    /// Interface, mit der der Anwender, den Prozess zum Daten lesen steuern kann
    /// </summary>
    public object GetValue(AppLabelSupplierClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.DisplayValue, string additionalClause = "", object defaultValue = null)
    {
      // Display-style options read the field from the database by its enum position. BasicValue
      // and ClassMod ignore the field and pass only defaultValue on. Any other option returns
      // null.
      switch (valueOption)
      {
        case DataLayerGetValueEnum.DisplayValue:
        case DataLayerGetValueEnum.StringValue:
        case DataLayerGetValueEnum.AsIs:
        case DataLayerGetValueEnum.DefaultValue0:
        case DataLayerGetValueEnum.DefaultEmptyValue:
        case DataLayerGetValueEnum.DebugValue:
        case DataLayerGetValueEnum.ForTbTopic:
        case DataLayerGetValueEnum.UseLabelMapping:
          return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
        case DataLayerGetValueEnum.BasicValue:
        case DataLayerGetValueEnum.ClassMod:
          return GetValueClassMod(defaultValue);
        default:
          return null;
      }
    }
    /// <summary>
    /// Defaults to primary key access, so this[x] looks up by SUID unless another access mode is
    /// given.
    /// </summary>
    public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.PrimaryKeyField]
    {
      get
      {
        return GetItem(vIndex, lAccess);
      }
    }



    /// <summary>
    /// Hilfsfunktion: Sortiert Field in die interne Liste
    /// </summary>

    public int SortQuickSort(object resultArray, AppLabelSupplierClassEnum fieldIndex)
    {
      // Sorts only when resultArray is null; a non-null argument returns 0 without touching the
      // index.
      if (resultArray == null)
        return SortQuickSort(ref mv, fieldIndex);
      return 0;
    }


    public int SortQuickSort(ref List<int> resultArray, AppLabelSupplierClassEnum fieldIndex)
    {
      // Only the SUID column can be sorted; any other field returns 0 and leaves the index as it
      // is.
      switch (fieldIndex)
      {
        case AppLabelSupplierClassEnum.eSUID_AppLabelSupplierClass:
          return SortQuickSortSUID(ref resultArray);
      }
      return 0;
    }
    /// <summary>
    /// Rebuilds the primary key index: each item's SUID is paired with its position in cItems and
    /// the pairs are sorted with ComparerForSort.
    /// </summary>
    protected int SortQuickSortSUID(ref List<int> resultArray)
    {
      // Index leeren
      IndexPk.StringIndexPK.Clear();
      // Starts at position 1, so the entry at position 0 is not indexed; with cItems.Count of 4
      // the index gets positions 1, 2 and 3, three entries.
      for (int i = 1; i < cItems.Count; i++)
      {
        IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
      }
      IndexPk.StringIndexPK.Sort(ComparerForSort);
      if (resultArray != null)
      {
        // When a list is passed, it is replaced by the positions in sorted SUID order and its
        // length is returned; otherwise the index length is returned.
        resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
        return resultArray.Count;
      }
      return IndexPk.StringIndexPK.Count;
    }

    /// <summary>
    /// Twelve parameters in column order; ApplyValuesToCommand fills them by name, so a name here
    /// must match the one used there.
    /// </summary>
    public override void AddParametersToInsertCommand(DbCommand command)
    {
      MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_LabelSUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_ControllerName", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_AliasLabelName", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
    }

    /// <summary>
    /// Nine parameters: no CREATE parameters, and P_SUID comes last after the changed columns.
    /// </summary>
    public override void AddParametersToUpdateCommand(DbCommand command)
    {
      MDataAccesLayer.AddParameterToStatement(command, "P_LabelSUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_ControllerName", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_AliasLabelName", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
    }

    /// <summary>
    /// Fills parameters by name. Only the first six values come from the item; the user and create
    /// code, date and server are taken from the data layer at call time.
    /// </summary>
    public override void ApplyValuesToCommand(DbCommand command, tt entity)
    {


      MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
      MDataAccesLayer.SetParameterValue(command, "P_LabelSUID", entity.LabelSUID);
      MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID", entity.ProjectSUID);
      MDataAccesLayer.SetParameterValue(command, "P_ControllerName", entity.ControllerName);
      MDataAccesLayer.SetParameterValue(command, "P_AliasLabelName", entity.AliasLabelName);
      MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
      MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
      // The new user date is also written back into the item, so the entity holds the stamp it was
      // saved with.
      MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
      MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
      MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
      // The create date comes from a second call, so it can differ slightly from the user date set
      // above.
      MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
      MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
    }

    protected override void AddEntityToInternalStorage(tt dataEntity)
    {
      // The parent is registered before the item joins the results, so the item is linked to this
      // table once it can be found there.
      dataEntity.RegisterParent(this);
      AddItemToResult(dataEntity);
    }


    /// <summary>
    /// Maps a column enum position to its database column name; an unknown position yields the
    /// literal "1".
    /// </summary>
    protected override string GetDbColumnName(int fieldIndex)
    {
      switch ((AppLabelSupplierClassEnum)fieldIndex)
      {
        case AppLabelSupplierClassEnum.eSUID_AppLabelSupplierClass:
          return "SUID";
        case AppLabelSupplierClassEnum.eLabelSUID_AppLabelSupplierClass:
          return "LabelSUID";
        case AppLabelSupplierClassEnum.eProjectSUID_AppLabelSupplierClass:
          return "ProjectSUID";
        case AppLabelSupplierClassEnum.eControllerName_AppLabelSupplierClass:
          return "ControllerName";
        case AppLabelSupplierClassEnum.eAliasLabelName_AppLabelSupplierClass:
          return "AliasLabelName";
        case AppLabelSupplierClassEnum.eISDELETED_AppLabelSupplierClass:
          return "ISDELETED";
        case AppLabelSupplierClassEnum.eUSERCODE_AppLabelSupplierClass:
          return "USERCODE";
        case AppLabelSupplierClassEnum.eUSERDATE_AppLabelSupplierClass:
          return "USERDATE";
        case AppLabelSupplierClassEnum.eUSERSERVER_AppLabelSupplierClass:
          return "USERSERVER";
        case AppLabelSupplierClassEnum.eCREATECODE_AppLabelSupplierClass:
          return "CREATECODE";
        case AppLabelSupplierClassEnum.eCREATEDATE_AppLabelSupplierClass:
          return "CREATEDATE";
        case AppLabelSupplierClassEnum.eCREATESERVER_AppLabelSupplierClass:
          return "CREATESERVER";
        default:
          return "1";
      }
    }
    #region OVERRIDE --------------------------------------------------------
    #region OVERRIDE Indexed

    /// <summary>
    /// Finds a row by SUID in the sorted string index and returns what IndexedFindSortedString
    /// finds.
    /// </summary>
    protected override int ExistsArrayIndexedField_PKAccess(object index,
      DataLayerAccessEnum lAccess)
    {
      // The index is rebuilt when it is empty but rows exist, on every call while the table is not
      // dirty, or when dirty and its size differs from GetCount(), as after rows are inserted.
      if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
        SortQuickSort(null, AppLabelSupplierClassEnum.eSUID_AppLabelSupplierClass);
      else if ((TriState)GetProperties(DataLayerPropertiesEnum.IsDirty) != TriState.True)
        SortQuickSort(null, AppLabelSupplierClassEnum.eSUID_AppLabelSupplierClass);
      else if (IndexPk.StringIndexPK.Count != GetCount())
      {
        // Wird neu sortiert !
        // Index wegen neuer eingefügten Zeilen aktualisieren          
        SortQuickSort(null, AppLabelSupplierClassEnum.eSUID_AppLabelSupplierClass);
      }


      // The three indexed modes call the same search with True, False or UseDefault; any other
      // access mode returns 0. A null index throws here, because ToString is called on it.
      if (lAccess == DataLayerAccessEnum.IndexedAccess)
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
      else if (lAccess == DataLayerAccessEnum.IndexedAccessFirst)
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
      else if (lAccess == DataLayerAccessEnum.IndexedAccessLast)
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
      else
        return 0;
    }

    #endregion OVERRIDE Indexed
    #endregion OVERRIDE

    #region Interfaces and Access
    /// <summary>
    /// recordCount is not used; all rows are read with an empty clause and the given read option.
    /// </summary>
    internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.Normal)
    {
      return ReadInternal(string.Empty, readOption);
    }



    /// <summary>
    /// needed for internal DAL Table-Functions
    /// </summary>
    internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.RelevantRegistered)
    {
      // Passes the count option straight to GetCount, by default counting relevant registered
      // rows.
      return GetCount(countOption);
    }
    #endregion Interface and Access
    /// <summary>
    /// The explicit interface member calls the class's own Dispose, so disposal through IDisposable
    /// and directly run the same code.
    /// </summary>
    void IDisposable.Dispose()
    {
      Dispose();
    }


  }
}
