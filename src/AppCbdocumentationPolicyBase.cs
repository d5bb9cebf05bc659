/*
 * Wraps the APP_CBDOCUMENTATIONPOLICY table as a generic data layer whose items must derive from
 * AppCbdocumentationPolicyItemBase. The column list, the two 15-value enums, the column-name
 * switch and the parameter lists all follow the same column order, SUID through CREATESERVER, so a
 * change to one must be mirrored in the others. Reads and aggregates go through GetValue into the
 * base class. Writes bind parameters by name and then fill them from an entity. Key lookups
 * rebuild a sorted string index over the SUID of the stored items whenever it looks stale, then
 * search it.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
  #region Using

  using System ;
  using System.Collections.Generic ;
  using System.Data ;
  using System.Data.Common ;
  using System.Linq ;

  using log4net ;

  using SELRIREN.CRETA.Database.DbEnums ;
  using SELRIREN.CRETA.Database.DbEntity ;
  using SELRIREN.CRETA.Database.XDAL.DAL.Base ;
  using SELRIREN.CRETA.Utils.CommonUtils ;
  using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic ;
  using SELRIREN.CRETA.Utils.Enums ;

  using autoc = SELRIREN.CRETA.Database.XDAL.DAL ;
  #endregion //using

  /// <summary>
  /// Binds the class to its table name and declares a max_version for it; the base class reads this
  /// attribute.
  /// </summary>
  [TableName ( "APP_CBDOCUMENTATIONPOLICY", 5 )]
  public class AppCbdocumentationPolicyBase
  <tt> : DALBase <tt>, IDisposable where tt : AppCbdocumentationPolicyItemBase, new ()
  {
    #region constants

    public const long FILE_VERSION = 636481568731197871L ;

    /// <summary>
    /// contains the column names of the item class
    /// </summary>

    internal static string[] ColumnsOfItemClass => AppCbdocumentationPolicyItemBase.ColumnNames ;

    // Constants for generating the SQl statement
    private const string cmsColumnList =
      "t.SUID," + 
      "t.CBDocumentationSUID," + 
      "t.PolicySUID," + 
      "t.NumberOfLabels," + 
      "t.PolicyComment," + 
      "t.Description," + 
      "t.ISDELETED," + 
      "t.Flags," + 
      "t.DataTag," + 
      "t.USERCODE," + 
      "t.USERDATE," + 
      "t.UserServer," + 
      "t.CREATECODE," + 
      "t.CREATEDATE," + 
      "t.CREATESERVER" ;

    /// <summary>
    /// Both counts must stay equal to the 15 names in cmsColumnList and to the 0 to 14 range of the
    /// enums; GetProperties reports them as ItemTypeCount and DbColumnCount.
    /// </summary>
    private const int cmlColumnDBTableCount = 15 ;
    private const int cmlColumnDBReadCount = 15;

    #endregion // constants

    private AppCbdocumentationpolicyClassEnum lastFilterField ;

    #region Properties for internal access to private fields related to class type

    #region FieldNameEnums
 // to distinguish field names and row names
    public enum AppCbdocumentationpolicyClassEnum
    {
      /// <summary>
      /// Values 0 to 14 are column positions in cmsColumnList order, so the int overload of
      /// GetValue and GetDbColumnName can cast an int straight to this enum; eNotDefined (-1)
      /// matches no column.
      /// </summary>
      eNotDefined = -1 , eSUID_AppCbdocumentationpolicyClass = 0, 
      eCBDocumentationSUID_AppCbdocumentationpolicyClass = 1, 
      ePolicySUID_AppCbdocumentationpolicyClass = 2, 
      eNumberOfLabels_AppCbdocumentationpolicyClass = 3, 
      ePolicyComment_AppCbdocumentationpolicyClass = 4, 
      eDescription_AppCbdocumentationpolicyClass = 5, 
      eISDELETED_AppCbdocumentationpolicyClass = 6, 
      eFlags_AppCbdocumentationpolicyClass = 7, 
      eDataTag_AppCbdocumentationpolicyClass = 8, 
      eUSERCODE_AppCbdocumentationpolicyClass = 9, 
      eUSERDATE_AppCbdocumentationpolicyClass = 10, 
      eUserServer_AppCbdocumentationpolicyClass = 11, 
      eCREATECODE_AppCbdocumentationpolicyClass = 12, 
      eCREATEDATE_AppCbdocumentationpolicyClass = 13, 
      eCreateServer_AppCbdocumentationpolicyClass = 14, 
    }
    /// <summary>
    /// Repeats the same positions for read-side access; both enums must keep identical numbering.
    /// </summary>
    public enum AppCbdocumentationpolicyReadClassEnum
    {
      eNotDefined = -1 , eSUID_AppCbdocumentationpolicyClass = 0, 
      eCBDocumentationSUID_AppCbdocumentationpolicyClass = 1, 
      ePolicySUID_AppCbdocumentationpolicyClass = 2, 
      eNumberOfLabels_AppCbdocumentationpolicyClass = 3, 
      ePolicyComment_AppCbdocumentationpolicyClass = 4, 
      eDescription_AppCbdocumentationpolicyClass = 5, 
      eISDELETED_AppCbdocumentationpolicyClass = 6, 
      eFlags_AppCbdocumentationpolicyClass = 7, 
      eDataTag_AppCbdocumentationpolicyClass = 8, 
      eUSERCODE_AppCbdocumentationpolicyClass = 9, 
      eUSERDATE_AppCbdocumentationpolicyClass = 10, 
      eUserServer_AppCbdocumentationpolicyClass = 11, 
      eCREATECODE_AppCbdocumentationpolicyClass = 12, 
      eCREATEDATE_AppCbdocumentationpolicyClass = 13, 
      eCreateServer_AppCbdocumentationpolicyClass = 14, 
    }
#endregion // FieldNameEnums

#endregion //Properties for internal access to private fields related to class type

    #region constructors

    public AppCbdocumentationPolicyBase ()
    {
      // Adds the table's entry to the shared IgnoreOptionalColumns dictionary only when it is
      // missing, so lookups by this key find it, and a value set earlier, such as true, is never
      // reset to false.
      if ( ! MDataAccesLayer.IgnoreOptionalColumns.ContainsKey ( key : "APP_CBDOCUMENTATIONPOLICY" ) )
        MDataAccesLayer.IgnoreOptionalColumns["APP_CBDOCUMENTATIONPOLICY"] = false ;

    }
    #endregion //constructors

#region GetProperties, GetValue, Indexer & Sort

    #region GetProperties()

    /// <summary>
    /// Gets the list of properties
    /// </summary>
    /// <returns>The properties.</returns>

    public object GetProperties ( DataLayerPropertiesEnum index )
    {
      // Answers the four class-specific property requests here and leaves every other request to
      // GetPropertiesBase.
      switch ( index )
      {
        case DataLayerPropertiesEnum.eColumnList :
          return cmsColumnList ;
        #region count_handling
        case DataLayerPropertiesEnum.ItemTypeCount :
          return cmlColumnDBTableCount ;
        case DataLayerPropertiesEnum.DbColumnCount :
          return cmlColumnDBReadCount ;
        #endregion // count_handling
        // DataTag is always reported as an empty string for this table.
        case DataLayerPropertiesEnum.DataTag :
          return string.Empty ;
       }
      return GetPropertiesBase ( index : index ) ;
    }
    #endregion //GetProperties()

    /// <summary>
    /// Casts the int to the field enum without a range check, so 3 becomes eNumberOfLabels and an
    /// out-of-range value is passed on unchanged.
    /// </summary>
    public object GetValue
    ( int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eASField
    , string additionalClause = "", object defaultValue = null )
     => GetValue ( ( AppCbdocumentationpolicyClassEnum ) fieldIndex, valueOption
                 , additionalClause, defaultValue ) ;

    public object
    GetValue ( AppCbdocumentationpolicyClassEnum fieldIndex
             , DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eASField, string additionalClause = ""
             , object defaultValue = null )
    {
      // Routes on the option: reading options go to the database helper with the field as an int,
      // and the two average options go to GetValueClassMod, which receives only defaultValue.
      switch ( valueOption )
      {
        #region DataLayerReadingOptions
        case DataLayerGetValueEnum.eDefaultValue :
        case DataLayerGetValueEnum.eAll :
        case DataLayerGetValueEnum.eASField :
        case DataLayerGetValueEnum.eRowsInTable :
        case DataLayerGetValueEnum.eNextASField :
        case DataLayerGetValueEnum.ePreviousASField :
        case DataLayerGetValueEnum.eMinimum :
        case DataLayerGetValueEnum.eMaximum :
          return GetValueFromDataBase
            ( (int) fieldIndex, valueOption, additionalClause, defaultValue ) ;
        #endregion // DataLayerReadingOptions
        #region DataLayerClassModificationOptions
        case DataLayerGetValueEnum.eAverage :
        case DataLayerGetValueEnum.eIndexAverage :
          // The field index and additionalClause are not passed on for the average options.
          return GetValueClassMod ( defaultValue ) ;
        #endregion // DataLayerClassModificationOptions
      }
      // Any option not listed, including values added to the enum later, yields null instead of an
      // exception.
      return null ;
    }

#region Indexer

    /// <summary>
    /// Indexer for index access
    /// </summary>
    public tt this [ object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eDefault ]
      =>(tt ) GetItem ( vIndex, lAccess ) ;

    #endregion // Indexer

    #region SortQuickSort

    /// <summary>
    /// Quick sort function
    /// if resultArray is null the internal index will be sorted
    /// else nothing is done
    /// </summary>
    /// <param name="resultArray">null for sorting the internal index</param>
    /// <param name="fieldIndex">sort field</param>
    /// <returns></returns>
    public int SortQuickSort ( object resultArray, AppCbdocumentationpolicyClassEnum fieldIndex )
    {
      // Sorting happens only when resultArray is null; it then passes mv by reference to the list
      // overload, so mv can be replaced by the sorted list. A non-null argument returns 0 and
      // sorts nothing.
      if ( resultArray == null )
        return SortQuickSort ( ref mv, fieldIndex ) ;
      return 0 ;
    }

    public int SortQuickSort( ref List <int> resultArray, AppCbdocumentationpolicyClassEnum fieldIndex )
    {
      // SUID is the only sortable field; every other field returns 0 and leaves resultArray
      // untouched.
      switch ( fieldIndex )
      {
        case AppCbdocumentationpolicyClassEnum.eSUID_AppCbdocumentationpolicyClass :
          return SortQuickSortSUID ( resultArray : ref resultArray ) ;
      }

      return 0 ;
    }

    /// <summary>
    /// Rebuilds the whole primary-key index from scratch on each call; nothing already in it is
    /// reused.
    /// </summary>
    protected int SortQuickSortSUID(ref List<int> resultArray)
    {
      // sorting for PK's only if really needed
      IndexPk.StringIndexPK.Clear ( ) ;
      // The loop starts at 1, so the item at position 0 of cItems is never indexed; with
      // cItems.Count of 4, items 1, 2 and 3 are added, each paired with its position.
      for ( var i = 1 ; i < cItems.Count ; i++ )
      {
        IndexPk.StringIndexPK.Add
          ( new ItemTypeString ( ( ( DALItemBase )cItems[i])
              .SUID, i ) ) ;
      }

      // The order of the index is whatever ComparerForSort defines; the lookups in
      // ExistsArrayIndexedField_PKAccess search the index in this order.
      IndexPk.StringIndexPK.Sort ( ComparerForSort ) ;

      if ( resultArray != null )
      {
        // ConvertAll builds a new list of item positions in sorted order and assigns it through
        // the ref parameter, so the caller's variable points to a new list and the old list is not
        // modified.
        resultArray = IndexPk.StringIndexPK.ConvertAll ( GetIndexForSort ) ;
        return resultArray.Count ;
      }

      // Without an output list, the method still leaves the sorted index in IndexPk and reports
      // its size.
      return IndexPk.StringIndexPK.Count ;
    }

    #endregion // SortQuickSort

#endregion // GetProperties, GetValue, Indexer & Sort

    #region DbProviderSpecifics
    /// <summary>
    /// Adds replacement paramerter of a statement
    /// </summary>
    /// <param name="command">Command for which parameter should be added</param>
    public override void AddParametersToInsertCommand(DbCommand command)
    {
      // Insert binds all 15 columns; these names must match the names ApplyValuesToCommand sets.
      // Keys and text are strings, counts and flags Int32, dates Double.
      MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_CBDocumentationSUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_PolicySUID", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_NumberOfLabels", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_PolicyComment", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
      MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
      MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
      MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
    }
    /// <summary>
    /// Adds replacement paramerter of a statement
    /// </summary>
    /// <param name="command">Command for which parameter should be added</param>
    public override void AddParametersToUpdateCommand(DbCommand command)
    {
    // Update binds 12 parameters; the three CREATE columns are left out, so an update carries no
    // creation values, and SUID is added last, after the changed columns.
    MDataAccesLayer.AddParameterToStatement(command, "P_CBDocumentationSUID", DbType.String);
    MDataAccesLayer.AddParameterToStatement(command, "P_PolicySUID", DbType.String);
    MDataAccesLayer.AddParameterToStatement(command, "P_NumberOfLabels", DbType.Int32);
    MDataAccesLayer.AddParameterToStatement(command, "P_PolicyComment", DbType.String);
    MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
    MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
    MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
    MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
    MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
    MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
    MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
    MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
    }
    /// <summary>
    /// apply values from the DataEntity to the command
    /// </summary>
    /// <param name="command">command which has to setup the values</param>
    public override void ApplyValuesToCommand ( DbCommand command, tt entity )
    {
      // The cast lets the method read the item properties through the non-generic base type.
      var lEntity = ( AppCbdocumentationPolicyItemBase ) entity ;
      MDataAccesLayer.SetParameterValue ( command, name : "P_SUID", value : lEntity.SUID ) ; 
      MDataAccesLayer.SetParameterValue ( command, name : "P_CBDocumentationSUID", value : lEntity.CBDocumentationSUID ) ; 
      MDataAccesLayer.SetParameterValue ( command, name : "P_PolicySUID", value : lEntity.PolicySUID ) ; 
      MDataAccesLayer.SetParameterValue ( command, name : "P_NumberOfLabels", value : lEntity.NumberOfLabels ) ; 
      MDataAccesLayer.SetParameterValue ( command, name : "P_PolicyComment", value : lEntity.PolicyComment ) ; 
      MDataAccesLayer.SetParameterValue ( command, name : "P_Description", value : lEntity.Description ) ; 
      MDataAccesLayer.SetParameterValue ( command, name : "P_ISDELETED", value : lEntity.ISDELETED ) ; 
      MDataAccesLayer.SetParameterValue ( command, name : "P_Flags", value : lEntity.Flags ) ; 
      MDataAccesLayer.SetParameterValue ( command, name : "P_DataTag", value : lEntity.DataTag ) ; 
      // USERCODE comes from the data layer, not from the entity, so any value set on the entity is
      // overwritten in the statement.
      MDataAccesLayer.SetParameterValue
        ( command, name : "P_USERCODE", value : MDataAccesLayer.DAL_GetUserCode ( ) ) ; 
      // The assignment inside the argument stores the new timestamp on the entity too, so after
      // the write the entity holds the same USERDATE that was sent.
      MDataAccesLayer.SetParameterValue
        ( command, name : "P_USERDATE", value : lEntity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble ( ) ) ; 
      MDataAccesLayer.SetParameterValue
        ( command
        , name : "P_UserServer", value : MDataAccesLayer.DAL_GetUserServer ( DataSource ) ) ; 
      // The CREATE values are computed by separate calls, so CREATEDATE can differ slightly from
      // USERDATE written in the same call.
      MDataAccesLayer.SetParameterValue
        ( command, name : "P_CREATECODE", value : MDataAccesLayer.DAL_GetUserCode ( ) ) ; 
      MDataAccesLayer.SetParameterValue
        ( command, name : "P_CREATEDATE", value : MDataAccesLayer.DAL_GetUserDateAsDouble ( ) ) ; 
      MDataAccesLayer.SetParameterValue
        ( command
        , name : "P_CREATESERVER", value : MDataAccesLayer.DAL_GetUserServer ( DataSource ) ) ; 
    }
    #endregion // DbProviderSpecifics
    /// <summary>
    /// Adds an instance of an entity to the internal storage
    /// </summary>
    /// <param name="dataEntity">entity which should be added</param>
    protected override void AddEntityToInternalStorage ( tt dataEntity )
    {
      // Registers this layer as the item's parent before adding it to the result, so the item is
      // linked to this layer by the time it is stored.
      dataEntity.RegisterParent ( this ) ;
      AddItemToResult ( dataEntity ) ;
    }
    /// <summary>
    /// Converts a column index to its name
    /// </summary>
    /// <param name="fieldIndex"></param>
    /// <returns></returns>
    protected override string GetDbColumnName ( int fieldIndex )
    {
      // Maps an enum position to its bare column name, without the t. alias used in cmsColumnList.
      switch ( ( AppCbdocumentationpolicyClassEnum ) fieldIndex )
      {
        case AppCbdocumentationpolicyClassEnum.eSUID_AppCbdocumentationpolicyClass :
          return "SUID";
        case AppCbdocumentationpolicyClassEnum.eCBDocumentationSUID_AppCbdocumentationpolicyClass :
          return "CBDocumentationSUID";
        case AppCbdocumentationpolicyClassEnum.ePolicySUID_AppCbdocumentationpolicyClass :
          return "PolicySUID";
        case AppCbdocumentationpolicyClassEnum.eNumberOfLabels_AppCbdocumentationpolicyClass :
          return "NumberOfLabels";
        case AppCbdocumentationpolicyClassEnum.ePolicyComment_AppCbdocumentationpolicyClass :
          return "PolicyComment";
        case AppCbdocumentationpolicyClassEnum.eDescription_AppCbdocumentationpolicyClass :
          return "Description";
        case AppCbdocumentationpolicyClassEnum.eISDELETED_AppCbdocumentationpolicyClass :
          return "ISDELETED";
        case AppCbdocumentationpolicyClassEnum.eFlags_AppCbdocumentationpolicyClass :
          return "Flags";
        case AppCbdocumentationpolicyClassEnum.eDataTag_AppCbdocumentationpolicyClass :
          return "DataTag";
        case AppCbdocumentationpolicyClassEnum.eUSERCODE_AppCbdocumentationpolicyClass :
          return "USERCODE";
        case AppCbdocumentationpolicyClassEnum.eUSERDATE_AppCbdocumentationpolicyClass :
          return "USERDATE";
        case AppCbdocumentationpolicyClassEnum.eUserServer_AppCbdocumentationpolicyClass :
          return "UserServer";
        case AppCbdocumentationpolicyClassEnum.eCREATECODE_AppCbdocumentationpolicyClass :
          return "CREATECODE";
        case AppCbdocumentationpolicyClassEnum.eCREATEDATE_AppCbdocumentationpolicyClass :
          return "CREATEDATE";
        case AppCbdocumentationpolicyClassEnum.eCreateServer_AppCbdocumentationpolicyClass :
          return "CREATESERVER";
      }
      // Any unmatched index, including eNotDefined, yields the literal "1" instead of a column
      // name.
      return "1" ;
    }
    /// <summary>
    /// Returns whether an indexed field exists
    /// </summary>
    /// <param name="index">indexed field for which the check should be done</param>
    /// <param name="lAccess">defines the detail for the check</param>
    /// <returns>whether the corresponding field</returns>
    protected override int ExistsArrayIndexedField_PKAccess
      ( object index,  DataLayerAccessEnum lAccess )
    {
      // Rebuilds the key index first when it is empty but items exist, when the data does not
      // report equal to the database state, or when its size differs from GetCount, so a search
      // never runs on a stale index.
      if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
        SortQuickSort(null, AppCbdocumentationpolicyClassEnum.eSUID_AppCbdocumentationpolicyClass);
      else if ((TriState) GetProperties(DataLayerPropertiesEnum.EqualsToDbState) != TriState.True)
        SortQuickSort(null, AppCbdocumentationpolicyClassEnum.eSUID_AppCbdocumentationpolicyClass);
      else if ((IndexPk.StringIndexPK.Count != GetCount()))
      {
        SortQuickSort(null, AppCbdocumentationpolicyClassEnum.eSUID_AppCbdocumentationpolicyClass);
      }
      // Each access mode picks a different TriState for the sorted search: eEqual passes True,
      // eLower False and eGreater UseDefault. The key is compared as its ToString text, so a null
      // key throws before the search.
      if ( lAccess == DataLayerAccessEnum.eEqual )
        return MDataAccesLayer.IndexedFindSortedString
          ( IndexPk.StringIndexPK, index.ToString ( ), TriState.True ) ;
      if ( lAccess == DataLayerAccessEnum.eLower )
        return MDataAccesLayer.IndexedFindSortedString
          ( IndexPk.StringIndexPK, index.ToString ( ), TriState.False ) ;
      if ( lAccess == DataLayerAccessEnum.eGreater )
        return MDataAccesLayer.IndexedFindSortedString
          ( IndexPk.StringIndexPK, index.ToString ( ), TriState.UseDefault ) ;
      // Any other access mode returns 0 without searching.
      return 0 ;
    }
    /// <summary>
    /// adds or removes the optional columns due to the ignore option
    /// </summary>
    private static void UpdateColumns()
    {
      try
      {
        // Except removes the optional names from each static array and also drops duplicate names;
        // the arrays are shared by all instances, and running this twice leaves them unchanged.
        AppCbdocumentationPolicyItemBase.ColumnNames = AppCbdocumentationPolicyItemBase.ColumnNames
          .Except (AppCbdocumentationPolicyItemBase.OptionalColumnNames).ToArray();
        AppCbdocumentationPolicyItemBase.ReadColumnNames = AppCbdocumentationPolicyItemBase.ReadColumnNames
          .Except (AppCbdocumentationPolicyItemBase.OptionalColumnNames).ToArray();
        AppCbdocumentationPolicyItemBase.UpdateColumnNames = AppCbdocumentationPolicyItemBase.UpdateColumnNames
          .Except (AppCbdocumentationPolicyItemBase.OptionalColumnNames).ToArray();
        AppCbdocumentationPolicyItemBase.InsertColumnNames = AppCbdocumentationPolicyItemBase.InsertColumnNames
          .Except (AppCbdocumentationPolicyItemBase.OptionalColumnNames).ToArray();
      }
      catch ( Exception ex )
      {
        // A failure is only logged as a warning; arrays already reassigned before the exception
        // stay trimmed, and the rest keep their optional columns.
        Log.Warn ( ex ) ;
      }
    }
    /// <summary>
    /// requerys all data from the source (for e.g filter changes)
    /// </summary>
    /// <param name="recordCount">total rows according filter, only needed for paging os server side</param>
    /// <param name="readOption">defines the source of the data, only used for getting new data, rebuild defaults to eLocalData</param>
    /// <returns>returns the row count (zero based)</returns>
    public int RequeryAll( int recordCount = 0 , DataLayerReadEnum readOption = DataLayerReadEnum.eLocalData)
    {
      // Reads again with an empty clause, and only readOption is passed on; the return value is
      // whatever ReadInternal reports.
      return ReadInternal ( string.Empty, readOption ) ;
    }
    #region internal helper
    /// <summary>
    /// Counts the elements due to the filter criteria
    /// </summary>
    /// <param name="countOption">defines the source of the data, only used for getting new data, rebuild defaults to eLocalData</param>
    /// <returns></returns>
    internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eLocalData)
    {
      // Delegates to GetCount with the same option, so local or source counting is decided there.
      return GetCount ( countOption ) ;
    }
    #endregion // internal helper
  }
}
