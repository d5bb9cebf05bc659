/*
 * Serves as the typed data access layer for APP_LOV_COMPANY rows on top of the generic DALBase,
 * keyed by the column order of AppLovCompanyClassEnum. Loaded items live in cItems, where position
 * 0 is skipped by the SUID index and the name search, so 0 doubles as a not-found result. Key
 * lookups go through ExistsArrayIndexedField_PKAccess, which first rebuilds the shared
 * IndexPk.StringIndexPK list through SortQuickSort whenever it looks stale, then searches it.
 * Writes happen in two steps: AddParametersTo*Command declares named parameters, and
 * ApplyValuesToCommand later fills those same names with record values and audit data.
 */
using System.Linq;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	/// <summary>
  ///  data access layer for company class
  /// </summary>
  [SELRIREN.CRETA.Database.XDAL.DAL.Base.TableName("APP_LOV_COMPANY",1)]
  public class AppLovCompanyBase<tt> : SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBase<tt>, System.IDisposable where tt : AppLovCompanyItemBase, new()
  {
    /// <summary>
    /// constant value for FILE_VERSION
    /// </summary>
    public const long FILE_VERSION = 636355504458794412;

    /// <summary>
    /// defines the columns that populate a record of APP_LOV_COMPANY
    /// </summary>
    public enum AppLovCompanyClassEnum
    {
      /// <summary>
      /// represents the rows that are not defined
      /// </summary>
      eNotDefined = -1,
      /// <summary>
      /// represents the column DATATAG that populates APP_LOV_COMPANY
      /// </summary>
      eDATATAG_AppLovCompanyClass = 0,
      /// <summary>
      /// represents the column DESCRIPTION that populates APP_LOV_COMPANY
      /// </summary>
      eDESCRIPTION_AppLovCompanyClass = 1,
      /// <summary>
      /// represents the column FLAGS that populates APP_LOV_COMPANY
      /// </summary>
      eFLAGS_AppLovCompanyClass = 2,
      /// <summary>
      /// represents the column ISDELETED that populates APP_LOV_COMPANY
      /// </summary>
      eISDELETED_AppLovCompanyClass = 3,
      /// <summary>
      /// represents the column NAME that populates APP_LOV_COMPANY
      /// </summary>
      eNAME_APPLovCompanyClass = 4,
      /// <summary>
      /// represents the column SUID that populates APP_LOV_COMPANY
      /// </summary>
      eSUID_AppLovCompanyClass = 5,
      /// <summary>
      /// represents the column CREATECODE that populates APP_LOV_COMPANY
      /// </summary>
      eCREATECODE_AppLovCompanyClass = 6,
      /// <summary>
      /// represents the column CREATEDATE that populates APP_LOV_COMPANY
      /// </summary>
      eCREATEDATE_AppLovCompanyClass = 7,
      /// <summary>
      /// represents the column CREATESERVER that populates APP_LOV_COMPANY
      /// </summary>
      eCREATESERVER_AppLovCompanyClass = 8,
      /// <summary>
      /// represents the column USERCODE that populates APP_LOV_COMPANY
      /// </summary>
      eUSERCODE_AppLovCompanyClass = 9,
      /// <summary>
      /// represents the column USERDATE that populates APP_LOV_COMPANY
      /// </summary>
      eUSERDATE_AppLovCompanyClass = 10,
      /// <summary>
      /// represents the column USERSERVER that populates APP_LOV_COMPANY
      /// </summary>
      eUSERSERVER_AppLovCompanyClass = 11
    }

    /// <summary>
    /// defines the columns that populate a record of APP_LOV_COMPANY
    /// </summary>
    public enum AppLovCompanyReadClassEnum
    {
      /// <summary>
      /// represents the rows that are not defined
      /// </summary>
      eNotDefined = -1,
      /// <summary>
      /// represents the column DATATAG that populates APP_LOV_COMPANY
      /// </summary>
      eDATATAG_AppLovCompanyClass = 0,
      /// <summary>
      /// represents the column DESCRIPTION that populates APP_LOV_COMPANY
      /// </summary>
      eDESCRIPTION_AppLovCompanyClass = 1,
      /// <summary>
      /// represents the column FLAGS that populates APP_LOV_COMPANY
      /// </summary>
      eFLAGS_AppLovCompanyClass = 2,
      /// <summary>
      /// represents the column ISDELETED that populates APP_LOV_COMPANY
      /// </summary>
      eISDELETED_AppLovCompanyClass = 3,
      /// <summary>
      /// represents the column NAME that populates APP_LOV_COMPANY
      /// </summary>
      eNAME_APPLovCompanyClass = 4,
      /// <summary>
      /// represents the column SUID that populates APP_LOV_COMPANY
      /// </summary>
      eSUID_AppLovCompanyClass = 5,
      /// <summary>
      /// represents the column CREATECODE that populates APP_LOV_COMPANY
      /// </summary>
      eCREATECODE_AppLovCompanyClass = 6,
      /// <summary>
      /// represents the column CREATEDATE that populates APP_LOV_COMPANY
      /// </summary>
      eCREATEDATE_AppLovCompanyClass = 7,
      /// <summary>
      /// represents the column USERCODE that populates APP_LOV_COMPANY
      /// </summary>
      eUSERCODE_AppLovCompanyClass = 8,
      /// <summary>
      /// represents the column USERDATE that populates APP_LOV_COMPANY
      /// </summary>
      eUSERDATE_AppLovCompanyClass = 9
    }

    /// <summary>
    /// Lists the twelve table columns under the alias t, in the same order as
    /// AppLovCompanyClassEnum, so a position in this list matches the enum value used by
    /// GetDbColumnName and GetValue.
    /// </summary>
    private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";

    /// <summary>
    /// Returned by GetProperties for DataLayerPropertiesEnum.DBTableColumnCount; it is a fixed
    /// number and is not derived from cmsColumnList.
    /// </summary>
    private const int cmlColumnDBTableCount = 10;

    /// <summary>
    /// Returned by GetProperties for DataLayerPropertiesEnum.DBReadColumnCount, independently of
    /// the twelve names in cmsColumnList.
    /// </summary>
    private const int cmlColumnDBReadCount = 10;

    private AppLovCompanyClassEnum lastFilterField;

    internal static string[] ColumnsOfItemClass
    {
      // Reads AppLovCompanyItemBase.ColumnNames on each access rather than caching it, so the
      // caller sees the trimmed array after UpdateColumns replaces it.
      get { return AppLovCompanyItemBase.ColumnNames; }
    }

    /// <summary>
    /// constructor for the data access layer
    /// </summary>
    public AppLovCompanyBase()
    {
      // IgnoreOptionalColumns is a static dictionary shared by every layer, keyed by table name;
      // the entry is written only when missing, so a value already set for this table (for example
      // true) survives the creation of further instances.
      if (!SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_COMPANY"))
          SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_COMPANY"] = false;
    }

    /// <summary>
    /// returns all the properties of this class
    /// </summary>
    /// <param name="index">indicates which property value is required</param>
    /// <returns>the value of the current index as a String</returns>
    public object GetProperties(SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum index)
    {
      // Four properties are answered from this class's constants, ColumnFilled giving an empty
      // string; every other property, including IndexedColumnsSorted used by the key lookup, falls
      // through to GetPropertiesBase.
      switch (index)
      {
        case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.ColumnList:
          return cmsColumnList;
        case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.DBTableColumnCount:
          return cmlColumnDBTableCount;
        case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.DBReadColumnCount:
          return cmlColumnDBReadCount;
        case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.ColumnFilled:
          return "";
      }
      return GetPropertiesBase(index);
    }

    /// <summary>
    /// generalized access to tha various fields of the items
    /// </summary>
    /// <param name="fieldIndex">column of the record</param>
    /// <param name="valueOption">access option</param>
    /// <param name="additionalClause">additional data to find or to define the rule </param>
    /// <param name="defaultValue">the default value for requestion</param>
    /// <returns>the extracted value of the item</returns>
    public object GetValue(int fieldIndex, SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum valueOption = SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueFromDataTable, string additionalClause = "", object defaultValue = null)
    {
      // The cast does no range check, so any int, for example 42, becomes an enum value with no
      // named member and is passed on unchanged.
      AppLovCompanyClassEnum tablenamefieldIndex = (AppLovCompanyClassEnum)fieldIndex;
      return GetValue(tablenamefieldIndex, valueOption, additionalClause, defaultValue);
    }

    /// <summary>
    /// generalized access to tha various fields of the items
    /// </summary>
    /// <param name="fieldIndex">column of the record</param>
    /// <param name="valueOption">access option</param>
    /// <param name="additionalClause">additional data to find or to define the rule </param>
    /// <param name="defaultValue">the default value for requestion</param>
    /// <returns>the extracted value of the item</returns>
    public object GetValue(AppLovCompanyClassEnum fieldIndex, SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum valueOption = SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueFromDataTable, string additionalClause = "", object defaultValue = null)
    {
      // The eight listed read modes all go to GetValueFromDataBase with the column as an int; the
      // class-value and properties modes go to GetValueClassMod, which receives only defaultValue,
      // so fieldIndex and additionalClause play no part there; any other mode returns null.
      switch (valueOption)
      {
        case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueFromDataTable:
        case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueFromDataBase:
        case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueFromSortedList:
        case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueUsingGetArray:
        case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueUsingSetArray:
        case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueUsingExistingResult:
        case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueFromSynonymList:
        case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueFromProttyPrinting:
          return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
        case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueUsingClassValue:
        case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.getValueFromProperties:
          return GetValueClassMod(defaultValue);
      }
      return null;
    }

    /// <summary>
    /// indexer to get an item in a specific read,cached or write mode
    /// </summary>
    /// <param name="vIndex">who to retrieve the item</param>
    /// <param name="lAccess">access mode for reading or writing</param>
    /// <returns>the item output</returns>
    public tt this[object vIndex, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess = SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.accessDirect]
    {
      get
      {
        // All item retrieval, including key and binary lookups, is delegated to the base GetItem;
        // with no mode given, accessDirect is used.
        return GetItem(vIndex, lAccess);
      }
    }


    /// <summary>
    /// sort items
    /// </summary>
    /// <param name="resultArray">array to be sorted</param>
    /// <param name="fieldIndex">identifies the column to be sorted</param>
    /// <returns>the number of sorted indexes</returns>
    public int SortQuickSort(object resultArray, AppLovCompanyClassEnum fieldIndex)
    {
      // Only a null argument triggers work: the SUID index is rebuilt and mv is passed
      // by ref, so it is replaced with the sorted positions when it is not null. A non-null
      // resultArray returns 0 and sorts nothing, which is why the key lookup passes null.
      if (resultArray == null)
      {
        return SortQuickSort(ref mv, fieldIndex);
      }

      return 0;
    }


    /// <summary>
    /// sort items
    /// </summary>
    /// <param name="resultArray">array to be sorted</param>
    /// <param name="fieldIndex">identifies the column to be sorted</param>
    /// <returns>the number of sorted indexes</returns>
    public int SortQuickSort(ref System.Collections.Generic.List<int> resultArray, AppLovCompanyClassEnum fieldIndex)
    {
      // SUID is the only column with a sort; any other column returns 0 and leaves resultArray and
      // the index untouched.
      switch (fieldIndex)
      {

        case AppLovCompanyClassEnum.eSUID_AppLovCompanyClass:
          return SortQuickSortSUID(ref resultArray);
      }
      return 0;
    }

    /// <summary>
    /// sort items with column value SUID
    /// </summary>
    /// <param name="resultArray">array to be sorted and to contain the result when</param>
    /// <returns>the number of sorted indexes</returns>
    protected int SortQuickSortSUID(ref System.Collections.Generic.List<int> resultArray)
    {
      // The shared index is cleared and refilled from scratch, so entries from earlier loads never
      // linger. Starting at 1 skips slot 0 of cItems, so a list of 5 items yields 4 entries.
      IndexPk.StringIndexPK.Clear();
      for (int index = 1; index < cItems.Count; index++)
      {
        // Each entry pairs an item's SUID with its position in cItems, so after sorting the
        // position still leads back to the item.
        IndexPk.StringIndexPK.Add(new SELRIREN.CRETA.Utils.CommonUtils.ItemTypeString(cItems[index].SUID, index));
      }

      // The order is whatever ComparerForSort defines; the later lookups through
      // IndexedFindSortedString depend on this list being sorted.
      IndexPk.StringIndexPK.Sort(ComparerForSort);

      if (resultArray != null)
      {
        // ConvertAll builds a new list, and because the parameter is by ref the caller's list
        // variable is replaced rather than filled in place.
        resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
        return resultArray.Count;
      }
      // With no result list requested, the count of index entries is returned, which is the number
      // of items in cItems minus the skipped slot 0.
      return IndexPk.StringIndexPK.Count;

    }

    /// <summary>
    /// add the parameter to the insert command
    /// </summary>
    /// <param name="command">command to be expanded</param>
    public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command)
    {
      // Declares all twelve columns as named parameters with no values yet; FLAGS and ISDELETED
      // are integers and both dates are doubles, which ApplyValuesToCommand must match when it
      // fills the same names.
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
    }

    /// <summary>
    /// add the parameter to the update command
    /// </summary>
    /// <param name="command">command to be expanded</param>
    public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
    {
      // Declares only the editable columns and the USER* audit columns; the CREATE* parameters are
      // left out here, while SUID is added last, after the audit parameters, not in its table
      // position.
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
    }

    /// <summary>
    /// add the values to the command
    /// </summary>
    /// <param name="command">command to be enriched with additional values</param>
    /// <param name="entity">where the values are coming from</param>
    public override void ApplyValuesToCommand(System.Data.Common.DbCommand command, tt entity)
    {
      // Values are set by parameter name, so the order here need not match the declaration
      // order.
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.Entity.DATATAG);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.Entity.DESCRIPTION);
      // FLAGS is written from FLAGSInt so that it matches the Int32 parameter declared for it.
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.Entity.FLAGSInt);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.Entity.ISDELETED);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Entity.Name);
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.Entity.SUID);
      // Creation and change audit both take the current user code; the two DAL_GetUserDateAsDouble
      // calls are separate, so CREATEDATE and USERDATE can differ if the clock moves between them.
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserCode());
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble());
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserServer(DataSource));
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_USERCODE", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserCode());
      // The assignment inside the call writes the same date back into the item's USERDATE, so the
      // item in memory carries the timestamp sent to the database.
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble());
      // Both server columns are derived from this layer's DataSource through DAL_GetUserServer.
      SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserServer(DataSource));
    }


    /// <summary>
    /// added entitiy to internal storage
    /// </summary>
    /// <param name="dataEntity">entity to be added</param>
    protected override void AddEntityToInternalStorage(tt dataEntity)
    {
      // The item is linked to this layer before it joins the results, so it already has its parent
      // when AddItemToResult handles it.
      dataEntity.RegisterParent(this);
      AddItemToResult(dataEntity);
    }

    /// <summary>
    /// get the db column name from the fieldIndex
    /// </summary>
    /// <param name="fieldIndex">fieldIndr of the class</param>
    /// <returns>the associated column name of the column</returns>
    protected override string GetDbColumnName(int fieldIndex)
    {
      // Returns the bare database column name for an enum position, matching the names in
      // cmsColumnList without the t. prefix.
      switch ((AppLovCompanyClassEnum)fieldIndex)
      {
        case AppLovCompanyClassEnum.eDATATAG_AppLovCompanyClass:
          return "DATATAG";
        case AppLovCompanyClassEnum.eDESCRIPTION_AppLovCompanyClass:
          return "DESCRIPTION";
        case AppLovCompanyClassEnum.eFLAGS_AppLovCompanyClass:
          return "FLAGS";
        case AppLovCompanyClassEnum.eISDELETED_AppLovCompanyClass:
          return "ISDELETED";
        case AppLovCompanyClassEnum.eNAME_APPLovCompanyClass:
          return "NAME";
        case AppLovCompanyClassEnum.eSUID_AppLovCompanyClass:
          return "SUID";
        case AppLovCompanyClassEnum.eCREATECODE_AppLovCompanyClass:
          return "CREATECODE";
        case AppLovCompanyClassEnum.eCREATEDATE_AppLovCompanyClass:
          return "CREATEDATE";
        case AppLovCompanyClassEnum.eCREATESERVER_AppLovCompanyClass:
          return "CREATESERVER";
        case AppLovCompanyClassEnum.eUSERCODE_AppLovCompanyClass:
          return "USERCODE";
        case AppLovCompanyClassEnum.eUSERDATE_AppLovCompanyClass:
          return "USERDATE";
        case AppLovCompanyClassEnum.eUSERSERVER_AppLovCompanyClass:
          return "USERSERVER";
      }
      // Any position without a named column, such as eNotDefined (-1) or 12, yields the text "1"
      // rather than a column name.
      return "1";

    }

    /// <summary>
    /// read item using array binary search method on column
    /// </summary>
    /// <param name="index">item to be found</param>
    /// <param name="lAccess">access mode</param>
    /// <returns>index of the itme of found, or negative value if not found</returns>
    protected override int ExistsArrayIndexedField_PKAccess(object index, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess)
    {
      // The index is rebuilt when it is empty while items exist, when the base reports the indexed
      // columns as not sorted, or when its size differs from GetCount. With only slot 0 present
      // (Count 1), the rebuild still runs and leaves the index empty.
      if (IndexPk.StringIndexPK.Count==0 && cItems.Count > 0)
        SortQuickSort(null, AppLovCompanyClassEnum.eSUID_AppLovCompanyClass);
      else
      if ((SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState)GetProperties(SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.IndexedColumnsSorted) != SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True)
        SortQuickSort(null, AppLovCompanyClassEnum.eSUID_AppLovCompanyClass);
      else
        if (IndexPk.StringIndexPK.Count != GetCount())
      {
        SortQuickSort(null, AppLovCompanyClassEnum.eSUID_AppLovCompanyClass);
      }

      // The key is compared as text, so any object works through ToString, and a null index throws
      // NullReferenceException. The three access modes differ only in the TriState passed to
      // IndexedFindSortedString: True for accessByPK, False for accessBinary, UseDefault for
      // accessIndex.
      if (lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.accessByPK)
        return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True);
      if (lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.accessBinary)
        return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.False);
      if (lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.accessIndex)
        return SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.UseDefault);
      
      // Any other access mode returns 0, which matches the not-found value used for slot 0
      // elsewhere.
      return 0;
    }

    /// <summary>
    /// Removes the optional column names from the four static column arrays of the item class;
    /// because these arrays are static, the change applies to every layer built on them.
    /// </summary>
    private static void UpdateColumns()
    {
      try
      {
        // Except keeps the first occurrence of each remaining name in its original order and also
        // drops duplicates, so a name listed twice ends up once.
        AppLovCompanyItemBase.ColumnNames = AppLovCompanyItemBase.ColumnNames.Except(AppLovCompanyItemBase.OptionalColumnNames).ToArray();
        AppLovCompanyItemBase.ReadColumnNames = AppLovCompanyItemBase.ReadColumnNames.Except(AppLovCompanyItemBase.OptionalColumnNames).ToArray();
        AppLovCompanyItemBase.UpdateColumnNames = AppLovCompanyItemBase.UpdateColumnNames.Except(AppLovCompanyItemBase.OptionalColumnNames).ToArray();
        AppLovCompanyItemBase.InsertColumnNames = AppLovCompanyItemBase.InsertColumnNames.Except(AppLovCompanyItemBase.OptionalColumnNames).ToArray();
      }
      catch (System.Exception ex)
      {
        // A failure, for example when OptionalColumnNames is null and Except throws, is only
        // logged as a warning; arrays already replaced before the failure stay replaced.
        SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBaseItemAccessors<tt>.Log.Warn(ex);
      }
    }

    internal int RequeryAll(int recordCount = 0, SELRIREN.CRETA.Utils.Enums.DataLayerReadEnum readOption = SELRIREN.CRETA.Utils.Enums.DataLayerReadEnum.normalRecord)
    {
      // The empty filter string passed to ReadInternal reloads the table without a filter, using
      // the given read option; recordCount is not passed on.
      return ReadInternal(string.Empty, readOption);
    }

    internal int CountSub(SELRIREN.CRETA.Utils.Enums.DataLayerCountEnum countOption = SELRIREN.CRETA.Utils.Enums.DataLayerCountEnum.usingArray)
    {
      // A thin wrapper that counts through GetCount, using the in-memory array unless another
      // counting option is given.
      return GetCount(countOption);
    }
    public int IndexFindSortedName(string NameValue)
    {
      int index = 0;
      // Scans linearly from position 1 with exact, case-sensitive string equality, so it needs no
      // sorted order; if positions 3 and 5 both carry the name X, the result is 3.
      index = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
      // FindIndex gives -1 when nothing matches; mapping it to 0 points at the skipped slot, so
      // callers read 0 as not found.
      if (index < 0)
        index = 0;
      return index;
    }

    /// <summary>
    /// The explicit interface member forwards to the Dispose method callable on this class, so
    /// disposing through IDisposable and calling Dispose directly take the same path.
    /// </summary>
    void System.IDisposable.Dispose() => Dispose();
  }

}
