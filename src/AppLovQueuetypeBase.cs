/*
 * Holds a list of queue-type items and binds them to database commands. Insert and update
 * parameters are declared by name and filled from an item with fresh user, date and server stamps.
 * Read rows are attached through RegisterParent. Key lookups keep a sorted SUID index over the
 * items from position 1 upward; the index is rebuilt when it is empty, flagged unsorted or out of
 * step with the count, and is then searched for an exact, greater-or-equal or less-or-equal match.
 * Value queries go either to the database by column or to the class mode, and name lookup scans
 * the items linearly.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
  using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
  using SELRIREN.CRETA.Utils.Enums;
  using SELRIREN.CRETA.Utils.CommonUtils;
  using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
  using Base;
  using System;
  using System.Data.Common;
  using System.Collections.Generic;
  using System.Linq;
  using System.Data;
  [TableName("APP_LOV_QUEUETYPE", 1)]
  public class AppLovQueuetypeBase <tt> : DALBase<tt>, IDisposable where tt : AppLovQueuetypeItemBase, new()
  {
    public const long FILE_VERSION = 636355504472914412L;

    /// <summary>
    /// Lists nine columns in AppLovQueuetypeClassEnum order; GetProperties hands this string out
    /// for eColumnList.
    /// </summary>
    private const string cmsColumnList = "t.SUID,t.Name,t.Description,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
    private const int cmlColumnDBTableCount = 7;
    private const int cmlColumnDBReadCount = 7;

    private AppLovQueuetypeClassEnum lastFilterField;

    internal static string[] ColumnsOfItemClass
    {
      get
      {
        return AppLovQueuetypeItemBase.ColumnNames;
      }
    }

    public AppLovQueuetypeBase ()
    {
      // Stores false for the table only when no entry exists yet, so a setting already stored for
      // APP_LOV_QUEUETYPE survives each new instance.
      if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_QUEUETYPE"))
        MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_QUEUETYPE"] = false;
    }

		#region GENERAL PROPERTIES AND METHODS

    /// <summary>
    /// Gets the properties.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <returns></returns>
    public object GetProperties(DataLayerPropertiesEnum index)
    {
      object returnObject = null;
      // Only the four properties defined for this table are answered here. eItemLogIdentString
      // gives an empty string, and every other index goes to GetPropertiesBase.
      switch (index)
      {
        case DataLayerPropertiesEnum.eColumnList:
          returnObject = cmsColumnList;
          break;
        case DataLayerPropertiesEnum.eColumnDBTableCount:
          returnObject = cmlColumnDBTableCount;
          break;
        case DataLayerPropertiesEnum.eColumnDBReadCount:
          returnObject = cmlColumnDBReadCount;
          break;
        case DataLayerPropertiesEnum.eItemLogIdentString:
          returnObject = "";
          break;
        default:
          returnObject = GetPropertiesBase(index);
          break;
      } // switch (index)
      return returnObject;
    }

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <param name="fieldIndex">Index of the field.</param>
    /// <param name="valueOption">The value option.</param>
    /// <param name="additionalClause">The additional clause.</param>
    /// <param name="defaultValue">The default value.</param>
    /// <returns></returns>
    public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueExactAccess, string additionalClause = "",
      object defaultValue = null)
    {
      // Casts the raw index to the enum without a range check and forwards the other arguments
      // unchanged.
      return GetValue((AppLovQueuetypeClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
    }

    public object GetValue(AppLovQueuetypeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueExactAccess, string additionalClause = "",
      object defaultValue = null)
    {
      // The database-backed options pass the field index on as an int. The two mode options ignore
      // fieldIndex and additionalClause and use only defaultValue. Any other option returns null.
      switch (valueOption)
      {
        case DataLayerGetValueEnum.ValueExactRead:
        case DataLayerGetValueEnum.ValueExactAccess:
        case DataLayerGetValueEnum.ValueMinAccess:
        case DataLayerGetValueEnum.ValueMaxAccess:
        case DataLayerGetValueEnum.ValueMinPlus1Access:
        case DataLayerGetValueEnum.ValueMaxMinus1Access:
        case DataLayerGetValueEnum.StringExactAccess:
        case DataLayerGetValueEnum.StringCaseInsensitiveAccess:
          return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
        case DataLayerGetValueEnum.ModeFromClass:
        case DataLayerGetValueEnum.ModeFirstRead:
          return GetValueClassMod(defaultValue);
        default: return null;
      }
    } // public object GetValue (DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueExactAccess, string additionalClause = "", object defaultValue = null)

    /// <summary>
    ///  Gets the <see cref="tt"/> at the specified location.
    /// </summary>
    public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.AccessByNo]
    {
      get
      {
        // Forwards to GetItem, with AccessByNo as the default access mode.
        return GetItem(vIndex, lAccess);
      }
    }

		#endregion


    #region SORTING

    /// <summary>
    /// Sorts the quick sort.
    /// </summary>
    /// <param name="resultArray">The result array.</param>
    /// <param name="fieldIndex">Index of the field.</param>
    /// <returns></returns>
  	public int SortQuickSort(object resultArray,AppLovQueuetypeClassEnum fieldIndex)
    {
      // Only a null resultArray triggers a sort, and mv is then passed by reference as the result
      // list. A non-null argument returns 0 without sorting. Calls without ref, such as those in
      // ExistsArrayIndexedField_PKAccess, bind to this overload.
      if (resultArray == null)
        return SortQuickSort(ref mv,fieldIndex);
      return 0;
    }

    /// <summary>
    /// Sorts the quick sort.
    /// </summary>
    /// <param name="resultArray">The result array.</param>
    /// <param name="fieldIndex">Index of the field.</param>
    /// <returns></returns>
    public int SortQuickSort(ref List<int> resultArray, AppLovQueuetypeClassEnum fieldIndex)
		{
  		// Only the SUID field has a sort. Any other field returns 0 and leaves resultArray
  		// untouched.
  		switch (fieldIndex)
  		{
        case AppLovQueuetypeClassEnum.eSUID_AppLovQueuetypeClass:
          return SortQuickSortSUID(ref resultArray);
  		}
		  return 0;
  	}

    #region Schnelles Sortieren

    /// <summary>
    /// Sorts the quick sort SUID.
    /// </summary>
    /// <param name="resultArray">The result array.</param>
    /// <returns></returns>
    protected int SortQuickSortSUID(ref List<int> resultArray)
    {
      // Rebuilds the index from scratch on every call, so entries from an earlier sort never
      // remain.
      IndexPk.StringIndexPK.Clear();
      // Starts at 1 and skips slot 0 of cItems, so the positions stored in the index are 1-based.
      // For example, with cItems holding slot 0 plus two items, the index gets entries for
      // positions 1 and 2 and the method returns 2.
      for (int i = 1; i < cItems.Count; i++)
      {
        IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
      }
      // The order comes from ComparerForSort, and the IndexedFindSortedString lookups rely on the
      // index keeping that order.
      IndexPk.StringIndexPK.Sort(ComparerForSort);

      if (resultArray != null) // Ergebnis ist ein Array mit den betroffenen Datensätzen
      {
        // A non-null result list is replaced, not filled, with the item positions in sorted order
        // from GetIndexForSort. The caller's ref variable then points to the new list.
        resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
        return resultArray.Count;
      } // if (resultArray != null)
      else // normale Index-Tabelle wurde angelegt
        return IndexPk.StringIndexPK.Count;
    }

    #endregion


		#endregion

		#region DATABASE QUERIES AND COMMANDS

    /// <summary>
    /// Adds the parameters to insert command.
    /// </summary>
    /// <param name="command">The command.</param>
    public override void AddParametersToInsertCommand(DbCommand command)
    {
      // Declares nine parameters, one per column in cmsColumnList order; ApplyValuesToCommand
      // later fills them by name.
      MDataAccesLayer.AddParameterToStatement(command,"P_SUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command,"P_Name", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command,"P_Description", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command,"P_USERCODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command,"P_USERDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command,"P_UserServer", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command,"P_CREATECODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command,"P_CREATEDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command,"P_CREATESERVER", DbType.String);
    }

    /// <summary>
    /// Adds the parameters to update command.
    /// </summary>
    /// <param name="command">The command.</param>
    public override void AddParametersToUpdateCommand(DbCommand command)
    {
      // Declares six parameters: the three creation fields are absent, and P_SUID comes last,
      // after the changed columns.
      MDataAccesLayer.AddParameterToStatement(command,"P_Name", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command,"P_Description", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command,"P_USERCODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command,"P_USERDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command,"P_UserServer", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command,"P_SUID", DbType.String);
    }

    /// <summary>
    /// Applies the values to command.
    /// </summary>
    /// <param name="command">The command.</param>
    /// <param name="entity">The entity.</param>
    public override void ApplyValuesToCommand(DbCommand command, tt entity)
    {
      MDataAccesLayer.SetParameterValue(command,"P_SUID", entity.SUID);
      MDataAccesLayer.SetParameterValue(command,"P_Name", entity.Name);
      MDataAccesLayer.SetParameterValue(command,"P_Description", entity.Description);
      // USERCODE comes from the current user, not from the item, and is not written back to the
      // item.
      MDataAccesLayer.SetParameterValue(command,"P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
      // The assignment also stores the new date on the item, so after this call the item's
      // USERDATE equals the value sent.
      MDataAccesLayer.SetParameterValue(command,"P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
      MDataAccesLayer.SetParameterValue(command,"P_UserServer", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
      // The creation fields are also stamped from the current user and date instead of the item's
      // CREATECODE and CREATEDATE. The date getter is called a second time, so CREATEDATE may
      // differ from USERDATE.
      MDataAccesLayer.SetParameterValue(command,"P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
      MDataAccesLayer.SetParameterValue(command,"P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
      MDataAccesLayer.SetParameterValue(command,"P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
    }
		#endregion

		#region DLL Intern

    /// <summary>
    /// Adds the entity to internal storage.
    /// </summary>
    /// <param name="dataEntity">The data entity.</param>
    protected override void AddEntityToInternalStorage(tt dataEntity)
    {
      // Links the item to this collection before it joins the result list.
      dataEntity.RegisterParent(this);
      this.AddItemToResult(dataEntity);
    }

    /// <summary>
    /// Gets the name of the database column.
    /// </summary>
    /// <param name="fieldIndex">Index of the field.</param>
    /// <returns></returns>
    protected override String GetDbColumnName(int fieldIndex)
    {
      // Maps each field index to its column name in cmsColumnList order. Any other value,
      // including eNotDefined, yields the literal "1".
      switch ((AppLovQueuetypeClassEnum) fieldIndex)
      {
        case AppLovQueuetypeClassEnum.eSUID_AppLovQueuetypeClass: return "SUID";
        case AppLovQueuetypeClassEnum.eName_AppLovQueuetypeClass: return "Name";
        case AppLovQueuetypeClassEnum.eDescription_AppLovQueuetypeClass: return "Description";
        case AppLovQueuetypeClassEnum.eUSERCODE_AppLovQueuetypeClass: return "USERCODE";
        case AppLovQueuetypeClassEnum.eUSERDATE_AppLovQueuetypeClass: return "USERDATE";
        case AppLovQueuetypeClassEnum.eUserServer_AppLovQueuetypeClass: return "UserServer";
        case AppLovQueuetypeClassEnum.eCREATECODE_AppLovQueuetypeClass: return "CREATECODE";
        case AppLovQueuetypeClassEnum.eCREATEDATE_AppLovQueuetypeClass: return "CREATEDATE";
        case AppLovQueuetypeClassEnum.eCreateServer_AppLovQueuetypeClass: return "CREATESERVER";
        default: return "1";
      }
    }

    /// <summary>
    /// Exists the with indexed field.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="lAccess">The l access.</param>
    /// <returns></returns>
    protected override int ExistsArrayIndexedField_PKAccess(Object index, DataLayerAccessEnum lAccess)
    {
      // The index is rebuilt if it is empty while items exist, if the table is not flagged as
      // sorted, or if its size differs from GetCount(). Otherwise the existing order is kept.
      if ((IndexPk.StringIndexPK.Count == 0) && (cItems.Count > 0))
        SortQuickSort(null,AppLovQueuetypeClassEnum.eSUID_AppLovQueuetypeClass);
      else
      {
        if ((TriState)GetProperties(DataLayerPropertiesEnum.eIsTableSorted) != TriState.True)
          SortQuickSort(null, AppLovQueuetypeClassEnum.eSUID_AppLovQueuetypeClass);
        else if (IndexPk.StringIndexPK.Count != GetCount())
        {
          SortQuickSort(null, AppLovQueuetypeClassEnum.eSUID_AppLovQueuetypeClass);
        }
      }

      // The access mode picks the TriState: True for the exact existence test, False for
      // greater-or-equal and UseDefault for less-or-equal. Any other access mode returns 0 after
      // the index check.
      if (lAccess == DataLayerAccessEnum.AccessBySearchObjectExistTest)
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
      else if (lAccess == DataLayerAccessEnum.AccessBySearchObjectGreaterOrEqual)
      {
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
      } // AccessBySearchObjectGreaterOrEqual
      else if (lAccess == DataLayerAccessEnum.AccessBySearchObjectLessOrEqual)
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
      return 0;
    }
		#endregion

    /// <summary>
    /// Updates the columns.
    /// </summary>
    private static void UpdateColumns()
    {
      // Replaces the four static column arrays of AppLovQueuetypeItemBase, which all instances
      // share. Except also drops duplicate names and keeps first-occurrence order. An exception is
      // logged, and any arrays already replaced stay replaced.
      try
      {
        //remove optional columns
        AppLovQueuetypeItemBase.ColumnNames = AppLovQueuetypeItemBase.ColumnNames.Except(AppLovQueuetypeItemBase.OptionalColumnNames).ToArray();
        AppLovQueuetypeItemBase.ReadColumnNames = AppLovQueuetypeItemBase.ReadColumnNames.Except(AppLovQueuetypeItemBase.OptionalColumnNames).ToArray();
        AppLovQueuetypeItemBase.UpdateColumnNames = AppLovQueuetypeItemBase.UpdateColumnNames.Except(AppLovQueuetypeItemBase.OptionalColumnNames).ToArray();
        AppLovQueuetypeItemBase.InsertColumnNames = AppLovQueuetypeItemBase.InsertColumnNames.Except(AppLovQueuetypeItemBase.OptionalColumnNames).ToArray();
      }
      catch (Exception Exp)
      {
        DALBaseItemAccessors<tt>.Log.Warn(Exp);
      }
    }

    /// <summary>
    /// Requeries all.
    /// </summary>
    /// <param name="recordCount">The record count.</param>
    /// <param name="readOption">The read option.</param>
    /// <returns></returns>
    internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.ReadUndefined)
    {
      // Reads with an empty filter string and passes only readOption on to ReadInternal.
      return ReadInternal(string.Empty, readOption);
    }

    /// <summary>
    /// Countsub.
    /// </summary>
    /// <param name="countOption">The count option.</param>
    /// <returns></returns>
    internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.CountAll)
    {
      return GetCount(countOption);
    }

    /// <summary>
    /// Gets the <see cref="System.Int32" /> with the specified name value.
    /// <param name="NameValue"></param>
    /// </summary>
    public int IndexFindSortedName(String NameValue)
    {
      int rc = 0;
      // A linear scan from position 1 using case-sensitive, ordinal string ==, not a search of the
      // sorted index; the first match wins.
      rc = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;

      // A failed search (-1) becomes 0. Because the scan starts at 1, a result of 0 can only mean
      // no match.
      if (rc < 0)
        rc = 0;
      return (rc);
    }

    #region IDisposable implementation

    void IDisposable.Dispose()
    {
      Dispose();
    }

    #endregion
    #region NO ENUMS DEFINED FOR PROPERTIES

    #endregion
    /// <summary>
    /// Field positions 0 to 8 follow cmsColumnList and the insert parameter order, and
    /// GetDbColumnName maps each position to its column name.
    /// </summary>
    public enum AppLovQueuetypeClassEnum 
    {
      /// <summary>
      /// undefiniert
      /// </summary>
      eNotDefined = -1,
      eSUID_AppLovQueuetypeClass = 0,
      eName_AppLovQueuetypeClass = 1,
      eDescription_AppLovQueuetypeClass = 2,
      eUSERCODE_AppLovQueuetypeClass = 3,
      eUSERDATE_AppLovQueuetypeClass = 4,
      eUserServer_AppLovQueuetypeClass = 5,
      eCREATECODE_AppLovQueuetypeClass = 6,
      eCREATEDATE_AppLovQueuetypeClass = 7,
      eCreateServer_AppLovQueuetypeClass = 8,
    }

    /// <summary>
    /// The read positions leave out UserServer and CreateServer, so later fields shift down:
    /// CREATECODE is 5 here but 6 in AppLovQueuetypeClassEnum, and CREATEDATE is 6 instead of 7.
    /// </summary>
    public enum AppLovQueuetypeReadClassEnum 
    {
      /// <summary>
      /// undefiniert
      /// </summary>
      eNotDefined = -1,
      eSUID_AppLovQueuetypeClass = 0,
      eName_AppLovQueuetypeClass = 1,
      eDescription_AppLovQueuetypeClass = 2,
      eUSERCODE_AppLovQueuetypeClass = 3,
      eUSERDATE_AppLovQueuetypeClass = 4,
      eCREATECODE_AppLovQueuetypeClass = 5,
      eCREATEDATE_AppLovQueuetypeClass = 6,
    }
  }
}
