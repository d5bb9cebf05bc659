/*
 * Gives typed access to the rows of the APP_LOV_LABELSTATUSSYSTEM table, with the shared caching,
 * reading and counting done by DALBase. Items sit in cItems from slot 1 onward, so 0 serves as the
 * "not found" position throughout. A lookup by primary key first checks the SUID index in
 * IndexPk.StringIndexPK and rebuilds it through SortQuickSortSUID when it is missing or stale,
 * then searches it. Writes run in two steps: AddParametersToInsertCommand or
 * AddParametersToUpdateCommand declares the named parameters, then ApplyValuesToCommand fills them
 * from an entity and from the current user's code, date and server.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;


namespace SELRIREN.CRETA.Database.XDAL.DAL
{
  /// <summary>
  /// DataAccessLayerBase for : AppLovLblStatSysBase
  /// </summary>
  [TableName("APP_LOV_LABELSTATUSSYSTEM", 1)]  
  public class AppLovLblStatSysBase<tt>: DALBase<tt>, System.IDisposable  where tt : AppLovLblStatSysItemBase, new()
  {
    #region file/assembly version section

    public const long FILE_VERSION = 636355504465704412L;


    #endregion file/assembly version section

    #region columnlist section

    /// <summary>
    /// gibt die Anzahl der USED Columns an (in DB vorhandene, nicht fixierte Columns)
    /// für diese Klasse: [13]
    /// </summary>
    private const int cmlColumnDBTableCount = 13;

    /// <summary>
    /// Column list string – contains all columns we need to reproduce the object data in the application.
    /// </summary>
    private const string cmsColumnList = "t.DESCRIPTION,t.DESCRIPTION_AXIS,t.DISPLAYFLAGS,t.FLAGS,t.FORMATFLAGS,t.ISDELETED,t.NAME,t.NEXTSUID,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";

    /// <summary>
    /// gibt die Anzahl der READ Columns an (kann sich von der von der DB abgelegten Anzahl
    /// durchaus unterscheiden, beispielsweise aufgrund Time Dependency vor / nach Hardcodierung oder
    /// aufgrund Absorption - später - von / in diese Klasse) 
    /// für diese Klasse: [13]
    /// </summary>
    private const int cmlColumnDBReadCount = 13;

    private AppLovLblStatSysClassEnum lastFilterField;

    /// <summary>
    /// Returns the static array itself, so after UpdateColumns has replaced it this getter yields
    /// the list with optional columns removed.
    /// </summary>
    internal static string[] ColumnsOfItemClass
    {
      get
      {
        return AppLovLblStatSysItemBase.ColumnNames;
      }
    }
    #endregion columnlist section

    ///////////////////////////////////////////////////////////////////////////////
    // GENERATED CLASS: DataAccesLayer of AppLovLblStatSys
    //

    //#####################  CONSTRUCT/DESTRUCT FUNCTIONS   ########################
    #region Construct/Destruct - public

    #region D A L BASE


    /// <summary>
    /// construction ot the class
    /// </summary>
    /// <remarks></remarks>
    public AppLovLblStatSysBase()
    {
      // Only adds the flag when the table key is absent, so a setting made earlier for this table,
      // by another instance or elsewhere, is not reset to false.
      if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_LABELSTATUSSYSTEM"))
        MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_LABELSTATUSSYSTEM"] = false;
    }

    #endregion D A L BASE
    #endregion Construct/Destruct - public

    #region basic implementation section

    #region impl. of virtual functions

    /// <summary>
    /// Answers the table-specific properties here and passes every other request to
    /// GetPropertiesBase, including eArraySortField, which ExistsArrayIndexedField_PKAccess
    /// queries.
    /// </summary>
    public object GetProperties(DataLayerPropertiesEnum index)
    {
      switch (index)
      {
      case DataLayerPropertiesEnum.eTableColumns:
        return AppLovLblStatSysBase<tt>.cmsColumnList;

      case DataLayerPropertiesEnum.eTableColumnCount:
        // The int is boxed when returned as object; callers must unbox it as int.
        var ret = cmlColumnDBTableCount;
        return ret;

      case DataLayerPropertiesEnum.eReadColumnCount: 
        // C# gives all switch sections one scope, so the ret declared in the previous case is
        // assigned here without a new declaration.
        ret = cmlColumnDBReadCount;
        return ret;

      case DataLayerPropertiesEnum.eFileGenVersion: 
        return "";
      }
      // call base class if none of the above valid:
      // ReSharper disable once TailRecursiveCall
      return base.GetPropertiesBase(index);
    }



    /// <summary>
    /// Casts without a range check; C# allows any int in an enum, so an undefined value such as 99
    /// is passed on to GetValueFromDataBase unchanged.
    /// </summary>
    public object GetValue(int fieldIndex,
      DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eArchiveFull,
      string additionalClause = "", object defaultValue = null)
    {
      return GetValue((AppLovLblStatSysClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
    }

    public object GetValue(AppLovLblStatSysClassEnum fieldIndex,
      DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eArchiveFull,
      string additionalClause = "",
      object defaultValue = null)
    {
      // The persistent, archive, save and journal options read the field from the database;
      // eClassModified and eDisplay return GetValueClassMod(defaultValue), which ignores
      // fieldIndex and additionalClause; any other option returns null.
      switch (valueOption)
      {
      case DataLayerGetValueEnum.ePersistentCurrent:
      case DataLayerGetValueEnum.ePersistentEntireLife:
      case DataLayerGetValueEnum.eArchiveFull:
      case DataLayerGetValueEnum.eArchivePeriod:
      case DataLayerGetValueEnum.eArchiveFile:
      case DataLayerGetValueEnum.eArchiveCurrent:
      case DataLayerGetValueEnum.eSaveDbToArchive:
      case DataLayerGetValueEnum.eJournal:
        return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
      case DataLayerGetValueEnum.eClassModified:
      case DataLayerGetValueEnum.eDisplay:
        return GetValueClassMod(defaultValue);
      default:
        return null;
      }
    }
    #endregion impl. of virtual functions 

    #region PROTECTED INDEXED ACCESS - collection of TT

    /// <summary>
    /// Read-only indexer; the key may be any identifier that GetItem accepts, and the access mode
    /// defaults to eClassNormal.
    /// </summary>
    public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eClassNormal]
    {
      get
      {
        return GetItem(vIndex, lAccess);
      }
    }

    #endregion
    #region INDEXED ACCESS


    /// <summary>
    /// Resolves the identifier to a position in cItems and returns that item's Name, or null when
    /// nothing matches.
    /// </summary>
    public string ItemName(object Index)
    {
      try
      {
        var iIndex = GetItemIndexByIdentifier(Index);
        // Position 0 counts as not found because slot 0 holds no item, so an unknown identifier
        // returns null rather than a name.
        if (iIndex > 0)
          return cItems[iIndex].Name;
        else
          return null;
      }
      catch (Exception )
      {
        // Any exception during the lookup, for example from an unusable identifier, is swallowed
        // and reported as null.
        return null;
      }
    }

    #endregion INDEXED ACCESS

    #region EVENTS

    #endregion EVENTS
    #endregion basic implementation section
    #region sort section

    #region SORT BY SUB-FIELD

    /// <summary>
    /// Sorts only when resultArray is null, passing mv by ref so the sorted positions go there; a
    /// non-null argument does nothing and returns 0.
    /// </summary>
    public int SortQuickSort(object resultArray, AppLovLblStatSysClassEnum fieldIndex)
    {
      if (resultArray == null)
        return SortQuickSort(ref mv, fieldIndex);
      else
        return 0;
    }

    /// <summary>
    /// Sort the items: 
    /// </summary>
    /// <param name="resultArray"> The sorted Index</param>
    /// <param name="fieldIndex"> </param>
    /// <returns></returns>
    /// <remarks></remarks>
    public int SortQuickSort(ref List<int> resultArray, AppLovLblStatSysClassEnum fieldIndex)
    {
      // Only SUID sorting exists; any other field returns 0 without touching the index.
      switch (fieldIndex)
      {
      case AppLovLblStatSysClassEnum.eSUID_AppLovLblStatSysClass:
        return SortQuickSortSUID(ref resultArray);
      }
      return 0;
    }


    /// <summary>
    /// Builds the primary-key index as (SUID, position) pairs and sorts them with ComparerForSort;
    /// e.g. cItems holding slot 0 plus three rows yields three entries and returns 3.
    /// </summary>
    protected int SortQuickSortSUID(ref List<int> resultArray)
    {
      // Clearing first keeps repeated rebuilds from piling up duplicate entries that would skew
      // the later count check.
      IndexPk.StringIndexPK.Clear();
      // Starts at 1 to skip the unused slot 0.
      for (var cnt = 1; cnt < cItems.Count; cnt++)
      {
        IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[cnt].SUID, cnt));
      }
      IndexPk.StringIndexPK.Sort(this.ComparerForSort);
      // When a list is supplied it is replaced by the item positions in SUID order; otherwise only
      // the index count is returned.
      if (resultArray != null)
      {
        resultArray = IndexPk.StringIndexPK.ConvertAll(this.GetIndexForSort);
        return resultArray.Count;
      }
      else
        return IndexPk.StringIndexPK.Count;
    }

    #endregion SORT BY SUB-FIELD
    #endregion sort section

    //#####################  PUBLIC FUNCTIONS (other) ########################
    #region other public functions

    public override void AddParametersToInsertCommand(DbCommand command)
    {
      // Declares every column for an insert, including SUID and the three creation audit columns
      // that ApplyValuesToCommand fills from the current user.
      MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION_AXIS", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_DISPLAYFLAGS", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_FORMATFLAGS", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_NEXTSUID", DbType.String);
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
      // The update declares no creation columns, so CREATECODE, CREATEDATE and CREATESERVER are
      // only declared for inserts.
      MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION_AXIS", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_DISPLAYFLAGS", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_FORMATFLAGS", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_NEXTSUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);

      // SUID is declared after all changed columns, apart from them.
      MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String); 

    }

    /// <summary>
    /// Fills one command for one entity; a null entity throws NullReferenceException at the first
    /// property read, since the cast passes null through.
    /// </summary>
    public override void ApplyValuesToCommand(DbCommand command, tt entity)
    {
      MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
      MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION_AXIS", entity.DESCRIPTION_AXIS);
      MDataAccesLayer.SetParameterValue(command, "P_DISPLAYFLAGS", entity.DISPLAYFLAGS);
      // FLAGS is written from FLAGSInt, an int form of the flags, to match the Int32 parameter.
      MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
      MDataAccesLayer.SetParameterValue(command, "P_FORMATFLAGS", entity.FORMATFLAGS);
      MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
      MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
      MDataAccesLayer.SetParameterValue(command, "P_NEXTSUID", entity.NEXTSUID);
      MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
      // The creation and user audit values come from MDataAccesLayer for the current user at call
      // time, not from the entity.
      MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
      MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble()); 
      MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource)); 
      MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
      // The new timestamp is also assigned to ent.USERDATE, so the cached item carries the same
      // USERDATE that is sent to the database.
      MDataAccesLayer.SetParameterValue(command, "P_USERDATE", (entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble()));
      MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource));

    }

    /// <summary>
    /// Adds a given Dataentity to the internal Dataentity handling.
    /// This function should be used when loading or querying Dataentities from the database 
    /// </summary>
    /// <param name="dataEntity"></param>
    /// <returns></returns>
    protected override void AddEntityToInternalStorage(tt dataEntity)
    {
      (dataEntity as AppLovLblStatSysItemBase).RegisterParent(this);
      //So we really add the entity.
      this.AddItemToResult(dataEntity);
    }

    /// <summary>
    /// Zugriff auf die eigentliche Datenbankspalte, versteckt MDA Dispositionsspalte per AVDML
    /// </summary>
    /// <param name="fieldIndex"></param>
    /// <returns></returns>        
    protected override string GetDbColumnName(int fieldIndex)
    {
      // Maps each field enum to its column name; any value without a case, such as eNotDefined
      // (-1), returns the literal "1" instead of a column name.
      switch ((AppLovLblStatSysClassEnum)fieldIndex)
      {
      case AppLovLblStatSysClassEnum.eDESCRIPTION_AppLovLblStatSysClass:
        return "DESCRIPTION";
      case AppLovLblStatSysClassEnum.eDESCRIPTION_AXIS_AppLovLblStatSysClass:
        return "DESCRIPTION_AXIS";
      case AppLovLblStatSysClassEnum.eDISPLAYFLAGS_AppLovLblStatSysClass:
        return "DISPLAYFLAGS";
      case AppLovLblStatSysClassEnum.eFLAGS_AppLovLblStatSysClass:
        return "FLAGS";
      case AppLovLblStatSysClassEnum.eFORMATFLAGS_AppLovLblStatSysClass:
        return "FORMATFLAGS";
      case AppLovLblStatSysClassEnum.eISDELETED_AppLovLblStatSysClass:
        return "ISDELETED";
      case AppLovLblStatSysClassEnum.eNAME_AppLovLblStatSysClass:
        return "NAME";
      case AppLovLblStatSysClassEnum.eNEXTSUID_AppLovLblStatSysClass:
        return "NEXTSUID";
      case AppLovLblStatSysClassEnum.eSUID_AppLovLblStatSysClass:
        return "SUID";
      case AppLovLblStatSysClassEnum.eCREATECODE_AppLovLblStatSysClass:
        return "CREATECODE";
      case AppLovLblStatSysClassEnum.eCREATEDATE_AppLovLblStatSysClass:
        return "CREATEDATE";
      case AppLovLblStatSysClassEnum.eCREATESERVER_AppLovLblStatSysClass:
        return "CREATESERVER";
      case AppLovLblStatSysClassEnum.eUSERCODE_AppLovLblStatSysClass:
        return "USERCODE";
      case AppLovLblStatSysClassEnum.eUSERDATE_AppLovLblStatSysClass:
        return "USERDATE";
      case AppLovLblStatSysClassEnum.eUSERSERVER_AppLovLblStatSysClass:
        return "USERSERVER";
      default:
        return "1";
      }
    }

    /// <summary>
    /// Makes sure the SUID index is current, then searches it for the key in its string form;
    /// returns the result of IndexedFindSortedString, or 0 for unhandled access modes.
    /// </summary>
    protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
    {
      // Rebuilds when the index is empty while items exist, when the sort-field property is not
      // TriState.True, or when the entry count differs from GetCount(); e.g. three indexed entries
      // against a count of four forces a rebuild.
      if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
        SortQuickSort(null, AppLovLblStatSysClassEnum.eSUID_AppLovLblStatSysClass);
      else if ((TriState)GetProperties(DataLayerPropertiesEnum.eArraySortField) != TriState.True)
        SortQuickSort(null, AppLovLblStatSysClassEnum.eSUID_AppLovLblStatSysClass);
      else if (IndexPk.StringIndexPK.Count != GetCount())
      {
        SortQuickSort(null, AppLovLblStatSysClassEnum.eSUID_AppLovLblStatSysClass);
      }

      // The access mode chooses the TriState passed to IndexedFindSortedString: eMakeStop gives
      // True, eMakePlay False, eMakeRewind UseDefault. Keys are compared as strings, and a null
      // index throws at ToString().
      if (lAccess == DataLayerAccessEnum.eMakeStop)
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
      else if (lAccess == DataLayerAccessEnum.eMakePlay)
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
      else if (lAccess == DataLayerAccessEnum.eMakeRewind)
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
      // Other access modes skip the search and return 0, the not-found position.
      return 0;
    }

    /// <summary>
    /// Removes the optional columns from all four static column lists, so the change affects every
    /// instance of this type.
    /// </summary>
    private static void UpdateColumns()
    {
      try
      {
        // Except also drops duplicate names and keeps the first-occurrence order of the remaining
        // ones.
        AppLovLblStatSysItemBase.ColumnNames = AppLovLblStatSysItemBase.ColumnNames.Except(AppLovLblStatSysItemBase.OptionalColumnNames).ToArray();
        AppLovLblStatSysItemBase.ReadColumnNames = AppLovLblStatSysItemBase.ReadColumnNames.Except(AppLovLblStatSysItemBase.OptionalColumnNames).ToArray();
        AppLovLblStatSysItemBase.UpdateColumnNames = AppLovLblStatSysItemBase.UpdateColumnNames.Except(AppLovLblStatSysItemBase.OptionalColumnNames).ToArray();
        AppLovLblStatSysItemBase.InsertColumnNames = AppLovLblStatSysItemBase.InsertColumnNames.Except(AppLovLblStatSysItemBase.OptionalColumnNames).ToArray();
      }
      catch (Exception ex)
      {
        // A failure, such as a null OptionalColumnNames, is only logged; arrays already replaced
        // before the failing line stay replaced.
        DALBaseItemAccessors<tt>.Log.Warn(ex);
      }
    }

    #endregion other public functions

    #region computed properties of data layer

    /// <summary>
    /// Counts real items by excluding slot 0; a list holding only slot 0 gives 0.
    /// </summary>
    protected int mlItemCounter
    {
      get { return cItems.Count - 1; }
    }

    /// <summary>
    /// Reloads by passing an empty clause and the given read option to ReadInternal, and returns
    /// its result.
    /// </summary>
    internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eRequeryAll)
    {
      return this.ReadInternal(string.Empty, readOption);

    }


    /// <summary>
    /// Forwards to the base GetCount, counting the class-internal items by default.
    /// </summary>
    internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eClassInternal)
    {
      return GetCount(countOption);
    }

    #endregion computed properties of data layer

    #region query functions

    //##############################################################################
    //#                             query functions                                #
    //##############################################################################


    #endregion query functions

    #region index functions

    /// <summary>
    /// finds an entry in a sorted array with the onject name of  characters and returns the index
    /// </summary>
    /// <param name="NameValue"></param>
    /// <returns></returns>
    public int IndexFindSortedName(string NameValue)
    {
      // Returns 0 when no item has this name, matching the not-found convention used by ItemName
      // and the key lookup.
      var iResult = 0;

      // Scans linearly from slot 1 with case-sensitive string equality and takes the first match;
      // an empty cItems is not searched, because start index 1 would exceed the count.
      iResult = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
      if (iResult < 0)
        iResult = 0;
      return iResult;
    }

    #endregion index functions

    #region IDisposable Support
    /// <summary>
    /// An explicit interface implementation cannot be called by its simple name, so Dispose() here
    /// resolves to the class's other Dispose, and using blocks share that cleanup.
    /// </summary>
    void System.IDisposable.Dispose()
    {
      Dispose();
    }
    #endregion

    /// <summary>
    /// Values 0 to 14 follow the column order of cmsColumnList and the cases of GetDbColumnName;
    /// GetValue(int) and GetDbColumnName cast raw ints to this enum, so renumbering a member
    /// changes which column they address.
    /// </summary>
    public enum AppLovLblStatSysClassEnum
    {
      eNotDefined = -1,
      eDESCRIPTION_AppLovLblStatSysClass = 0,
      eDESCRIPTION_AXIS_AppLovLblStatSysClass = 1,
      eDISPLAYFLAGS_AppLovLblStatSysClass = 2,
      eFLAGS_AppLovLblStatSysClass = 3,
      eFORMATFLAGS_AppLovLblStatSysClass = 4,
      eISDELETED_AppLovLblStatSysClass = 5,
      eNAME_AppLovLblStatSysClass = 6,
      eNEXTSUID_AppLovLblStatSysClass = 7,
      eSUID_AppLovLblStatSysClass = 8,
      eCREATECODE_AppLovLblStatSysClass = 9,
      eCREATEDATE_AppLovLblStatSysClass = 10,
      eCREATESERVER_AppLovLblStatSysClass = 11,
      eUSERCODE_AppLovLblStatSysClass = 12,
      eUSERDATE_AppLovLblStatSysClass = 13,
      eUSERSERVER_AppLovLblStatSysClass = 14,
    }

    /// <summary>
    /// Leaves out CREATESERVER and USERSERVER, so from USERCODE on the numbers differ from
    /// AppLovLblStatSysClassEnum: USERCODE is 11 here but 12 there, and converting by integer value
    /// picks the wrong field past 10.
    /// </summary>
    public enum AppLovLblStatSysReadClassEnum
    {
      eNotDefined = -1,
      eDESCRIPTION_AppLovLblStatSysClass = 0,
      eDESCRIPTION_AXIS_AppLovLblStatSysClass = 1,
      eDISPLAYFLAGS_AppLovLblStatSysClass = 2,
      eFLAGS_AppLovLblStatSysClass = 3,
      eFORMATFLAGS_AppLovLblStatSysClass = 4,
      eISDELETED_AppLovLblStatSysClass = 5,
      eNAME_AppLovLblStatSysClass = 6,
      eNEXTSUID_AppLovLblStatSysClass = 7,
      eSUID_AppLovLblStatSysClass = 8,
      eCREATECODE_AppLovLblStatSysClass = 9,
      eCREATEDATE_AppLovLblStatSysClass = 10,
      eUSERCODE_AppLovLblStatSysClass = 11,
      eUSERDATE_AppLovLblStatSysClass = 12,
    }

  }//class

}//namespace
