/*
 * Adapts the generic data-access base to the APP_LOV_FILECATEGORY table, with items of type tt
 * held in the inherited cItems list. Column positions are given as two enums, and GetDbColumnName
 * turns a position back into its column name for the base class queries. Key lookups go through a
 * sorted list of SUID strings in IndexPk.StringIndexPK, which ExistsArrayIndexedField_PKAccess
 * rebuilds on demand before it searches, while name lookups scan cItems directly. For writes, the
 * insert or update parameter set must be added to a command first, and then ApplyValuesToCommand
 * fills it from one item plus fresh audit stamps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
	/// DAL class for table: AppLovFileCategory (Table AppLovFileCategory; List of Values)
    /// </summary>
    [TableName("APP_LOV_FILECATEGORY", 1)]
	public class AppLovFileCategoryBase<tt> : DALBase<tt>, IDisposable
	where tt : AppLovFileCategoryItemBase, new()
    {
      #region Enumerations
      #region Column Enumeration with Zero Based Index   	
	   /// <summary>
	   /// Enumeration of columns
	   /// </summary>
	   public enum AppLovFileCategoryClassEnum : int
       {
          /// <summary>
          /// Invalid or not set value
          /// </summary>
          eNotDefined = -1,

		  ///<summary>
		  /// Column DESCRIPTION of Table  (Index: 0)
		  ///<summary>
		  eDESCRIPTION_AppLovFileCategoryClass = 0,

		  ///<summary>
		  /// Column FILEEXTENSION of Table  (Index: 1)
		  ///<summary>
		  eFILEEXTENSION_AppLovFileCategoryClass = 1,

		  ///<summary>
		  /// Column FORMATBACKCOLOR of Table  (Index: 2)
		  ///<summary>
		  eFORMATBACKCOLOR_AppLovFileCategoryClass = 2,

		  ///<summary>
		  /// Column FORMATFORECOLOR of Table  (Index: 3)
		  ///<summary>
		  eFORMATFORECOLOR_AppLovFileCategoryClass = 3,

		  ///<summary>
		  /// Column ISDELETED of Table  (Index: 4)
		  ///<summary>
		  eISDELETED_AppLovFileCategoryClass = 4,

		  ///<summary>
		  /// Column NAME of Table  (Index: 5)
		  ///<summary>
		  eNAME_AppLovFileCategoryClass = 5,

		  ///<summary>
		  /// Column NODETYPESUIDS of Table  (Index: 6)
		  ///<summary>
		  eNODETYPESUIDS_AppLovFileCategoryClass = 6,

		  ///<summary>
		  /// Column SUID of Table  (Index: 7)
		  ///<summary>
		  eSUID_AppLovFileCategoryClass = 7,

		  ///<summary>
		  /// Column CREATECODE of Table   (Index: 8)
		  ///<summary>
		  eCREATECODE_AppLovFileCategoryClass = 8,

		  ///<summary>
		  /// Column CREATEDATE of Table   (Index: 9)
		  ///<summary>
		  eCREATEDATE_AppLovFileCategoryClass = 9,

		  ///<summary>
		  /// Column CREATESERVER of Table   (Index: 10)
		  ///<summary>
		  eCREATESERVER_AppLovFileCategoryClass = 10,

		  ///<summary>
		  /// Column USERCODE of Table   (Index: 11)
		  ///<summary>
		  eUSERCODE_AppLovFileCategoryClass = 11,

		  ///<summary>
		  /// Column USERDATE of Table   (Index: 12)
		  ///<summary>
		  eUSERDATE_AppLovFileCategoryClass = 12,

		  ///<summary>
		  /// Column USERSERVER of Table   (Index: 13)
		  ///<summary>
		  eUSERSERVER_AppLovFileCategoryClass = 13,

        } //public enum AppLovFileCategoryClassEnum
      #endregion Column Enumeration with Zero Based Index	

	  #region Read Columns of entity from database
      /// <summary>
      /// Column enumeration to read data from database.
      /// </summary>
	  public enum AppLovFileCategoryReadClassEnum : int
      {
         /// <summary>
         /// Invalid or not set value
         /// </summary>
         eNotDefined = -1,

		/// <summary>
		/// Column DESCRIPTION of Table (Index: 0)
		/// </summary>
		eDESCRIPTION_AppLovFileCategoryClass = 0,

		/// <summary>
		/// Column FILEEXTENSION of Table (Index: 1)
		/// </summary>
		eFILEEXTENSION_AppLovFileCategoryClass = 1,

		/// <summary>
		/// Column FORMATBACKCOLOR of Table (Index: 2)
		/// </summary>
		eFORMATBACKCOLOR_AppLovFileCategoryClass = 2,

		/// <summary>
		/// Column FORMATFORECOLOR of Table (Index: 3)
		/// </summary>
		eFORMATFORECOLOR_AppLovFileCategoryClass = 3,

		/// <summary>
		/// Column ISDELETED of Table (Index: 4)
		/// </summary>
		eISDELETED_AppLovFileCategoryClass = 4,

		/// <summary>
		/// Column NAME of Table (Index: 5)
		/// </summary>
		eNAME_AppLovFileCategoryClass = 5,

		/// <summary>
		/// Column NODETYPESUIDS of Table (Index: 6)
		/// </summary>
		eNODETYPESUIDS_AppLovFileCategoryClass = 6,

		/// <summary>
		/// Column SUID of Table (Index: 7)
		/// </summary>
		eSUID_AppLovFileCategoryClass = 7,

		/// <summary>
		/// Column CREATECODE of Table (Index: 8)
		/// </summary>
		eCREATECODE_AppLovFileCategoryClass = 8,

		/// <summary>
		/// Column CREATEDATE of Table (Index: 9)
		/// </summary>
		eCREATEDATE_AppLovFileCategoryClass = 9,

		/// <summary>
		/// Column USERCODE of Table (Index: 10)
		/// </summary>
		eUSERCODE_AppLovFileCategoryClass = 10,

		/// <summary>
		/// Column USERDATE of Table (Index: 11)
		/// </summary>
		eUSERDATE_AppLovFileCategoryClass = 11,
     } //public enum AppLovFileCategoryReadClassEnum
	 #endregion Read Columns
      #endregion Enumerations
      #region Constants
      /// <summary>
      /// Counter to detect updated Sourcecode files
      /// </summary>
      public const long FILE_VERSION = 636355504462514412;

      private const string cmsColumnList = "t.DESCRIPTION,t.FILEEXTENSION,t.FORMATBACKCOLOR,t.FORMATFORECOLOR,t.ISDELETED,t.NAME,t.NODETYPESUIDS,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
      private const int cmlColumnDBTableCount = 12;
      private const int cmlColumnDBReadCount = 12;
      #endregion Constants

      private AppLovFileCategoryClassEnum lastFilterField;

      #region Static Members

      #region Optional Properties

      internal static string[] ColumnsOfItemClass
      {
	     // Reads the static array on every access instead of keeping a copy, so once UpdateColumns
	     // replaces AppLovFileCategoryItemBase.ColumnNames, callers see the reduced array.
	     get
	     {
		    return AppLovFileCategoryItemBase.ColumnNames;
	     }
      }
      #endregion Optional Properties
      #endregion

      #region Constructors
      public AppLovFileCategoryBase()
      {
         // Registers the table in the shared IgnoreOptionalColumns map only when the key is
         // absent, so a value already stored there, such as true, survives every later
         // construction; only the first instance stores false.
         if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_FILECATEGORY"))
            MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_FILECATEGORY"] = false;
      }
      #endregion Constructors

      #region DataLayerHandler
      /// <summary>
      /// get properties of table adapter
      /// </summary>
      /// <param name="index">enum DataLayerPropertiesEnum</param>
      /// <returns>property value</returns>
      public object GetProperties(DataLayerPropertiesEnum index)
      {
         // Only these four properties are answered for this table; every other property is passed
         // to GetPropertiesBase.
         switch (index)
         {
            case DataLayerPropertiesEnum.eColumnList:
               // Each column in the list carries the alias t, so any SELECT built from it must
               // name the table as t.
               return cmsColumnList;
            case DataLayerPropertiesEnum.eCountSelectDbColumns:
               // The table count and the read count are both returned as boxed int values, 12
               // each.
               return cmlColumnDBTableCount;
            case DataLayerPropertiesEnum.eCountSelectReadColumns:
               return cmlColumnDBReadCount;
            case DataLayerPropertiesEnum.eQueryType:
               // The query type is answered here with an empty string rather than being delegated
               // to the base.
               return string.Empty;
            default:
               return GetPropertiesBase(index);
         }
      } //GetProperties

      /// <summary>
      /// Get Value from specified column. Column is specified by index using generel enum DataLayerGetValueEnum.
      /// Value can be read directly from database or class value, or from database if class value is not set.
      /// </summary>
      /// <param name="fieldIndex">Index of column. Column is specified by index using generel enum value from DataLayerGetValueEnum </param>
      /// <param name="valueOption">Column is specified by index using generel enum value from DataLayerGetValueEnum</param>
      /// <param name="additionalClause">If valueOption is eValueDbToSTaticClassQuery</param>
      /// <param name="defaultValue">if Value is invalid, database null value, then this value is taken</param>
      /// <returns>Specific column value as object</returns>
      public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eValueFromDatabase, string additionalClause = "", object defaultValue = null)
      {
         // The integer is cast straight to the column enum without a range check, so 5 becomes the
         // NAME column and 99 passes on as a value with no named member.
         return GetValue((AppLovFileCategoryClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
      } //GetValue


      /// <summary>
      /// Get Value from specified column. Column is specified by enum fieldIndex.
      /// Value can be read directly from database or class value, or from database if class value is not set.
      /// </summary>
      /// <param name="fieldIndex">Enum to specify column </param>
      /// <param name="valueOption">Column is specified by index using generel enum value from DataLayerGetValueEnum</param>
      /// <param name="additionalClause">If valueOption is eValueDbToSTaticClassQuery</param>
      /// <param name="defaultValue">if Value is invalid, database null value, then this value is taken</param>
      /// <returns>Specific column value as object</returns>
      public  object GetValue(AppLovFileCategoryBase<tt>.AppLovFileCategoryClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eValueFromDatabase, string additionalClause = "", object defaultValue = null)
      {
         AppLovFileCategoryClassEnum pPropertyIndex = (AppLovFileCategoryClassEnum) fieldIndex;
          
         // Chooses between two paths: every database or dataset option goes to
         // GetValueFromDataBase with the column position, the two class-property options go to
         // GetValueClassMod, and any other option yields null.
         switch (valueOption)
         {
            case DataLayerGetValueEnum.eValueFromDatabase:
            case DataLayerGetValueEnum.eValueClassFirstThanDatabase:
            case DataLayerGetValueEnum.eValueClassOnlyNoDatabase:
            case DataLayerGetValueEnum.eValueFromDatasetFirstThanDatabase:
            case DataLayerGetValueEnum.eValueFromDatabaseByPK:
            case DataLayerGetValueEnum.eValueFromDatasetOnlyNoDatabase:
            case DataLayerGetValueEnum.eValueFromDatabaseByClause:
            case DataLayerGetValueEnum.eValueDbToSTaticClassQuery:
               return GetValueFromDataBase((int)pPropertyIndex, valueOption, additionalClause, defaultValue);

            case DataLayerGetValueEnum.eValueByClassRefPropertyEnum:
            case DataLayerGetValueEnum.eValueByClassStringEnumPropertyEnum:
               // The column is not passed on here; only defaultValue reaches GetValueClassMod.
               return GetValueClassMod(defaultValue);
			default:
				return null;

         } //switch
      } //GetValue
      #endregion DataLayerHandler

      #region Specific DAL Functions
      /// <summary>
      /// Indexer to find an item by adapter key
      /// </summary>
      /// <param name="vIndex">Index value</param>
      /// <param name="lAccess">enum: [ byKeys, byPk, byClause, byArrayIndex, byClass ] </param>
      /// <returns>Item with specific index. If not found returns null.</returns>
	  public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eArrayIndex]
	  {
		 get
         {
			// Delegates to the inherited GetItem with the chosen access mode; without a second
			// argument the mode is eArrayIndex.
			return GetItem(vIndex, lAccess );
         } //get
	  }

      /// <summary>
      /// Call a quick sort
      /// </summary>
      /// <param name="resultArray">sort values by key only returned</param>
      /// <param name="fieldIndex">Specify the column by enum AppLovFileCategoryClassEnum</param>
      /// <returns>Number of values that are sorted because they are different</returns>
      public int SortQuickSort(object resultArray, AppLovFileCategoryClassEnum fieldIndex)
      {
         // Only a null argument triggers a sort, which goes through the List<int> overload with mv
         // passed by reference; any non-null object skips sorting and returns 0.
         // ExistsArrayIndexedField_PKAccess uses this null form to refresh the key index.
         if (resultArray == null)
           return SortQuickSort(ref mv, fieldIndex);
         else
           return 0;
      } //SortQuickSort

     /// <summary>
     /// Call a quick sort
     /// </summary>
      /// <param name="resultArray">sort values by key only returned</param>
     /// <param name="fieldIndex">Specify the column by enum AppLovFileCategoryClassEnum</param>
     /// <returns>Number of values that are sorted because they are different</returns>
      public int SortQuickSort(ref List<int> resultArray, AppLovFileCategoryClassEnum fieldIndex)
      {
         // Only the SUID column has a sort; any other column leaves resultArray and the index
         // untouched and returns 0.
         switch (fieldIndex)
         {
           case AppLovFileCategoryClassEnum.eSUID_AppLovFileCategoryClass:
              return SortQuickSortSUID(ref resultArray);
        } //switch
        
        return 0;
      } //SortQuickSort

      protected int SortQuickSortSUID(ref List<int> resultArray)
      {
         // The index is cleared first, so each rebuild reflects only the current items and entries
         // for removed items do not linger.
         IndexPk.StringIndexPK.Clear();

         // Starts at position 1, so the item at position 0 never enters the index; with four items
         // the index gets entries for positions 1, 2 and 3 and the method returns 3.
         for (int i = 1; i < cItems.Count; i++)
         {
             // Each entry pairs the SUID string with the item's position in cItems, so a match on
             // SUID leads back to the item.
             IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
         }

         // Ordering is whatever ComparerForSort defines; ExistsArrayIndexedField_PKAccess searches
         // the list only after this step has run.
         IndexPk.StringIndexPK.Sort(ComparerForSort);
         if (resultArray != null)
         {
            // When a list is passed, it is replaced by a new list of positions in sorted SUID
            // order, produced by GetIndexForSort, and ref rebinds the caller's variable to it.
            resultArray  = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
            return resultArray.Count;
          }
          else
             return IndexPk.StringIndexPK.Count;
      } //SortQSortSUID

      #endregion Specific DAL Functions

      #region Manage Parameter for database access

	  /// <summary>
      /// Add Parameters for INSERT statement
      /// </summary>
      /// <param name="command">DbCommand with INSERT statement</param>
      public override void AddParametersToInsertCommand(DbCommand command)
      {
         // Declares fourteen parameters in the same order as AppLovFileCategoryClassEnum,
         // including the three creation stamps; ApplyValuesToCommand fills them afterwards.
         MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_FILEEXTENSION", DbType.String);
         // The two colors and the deleted flag are bound as 32-bit integers.
         MDataAccesLayer.AddParameterToStatement(command, "P_FORMATBACKCOLOR", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_FORMATFORECOLOR", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_NODETYPESUIDS", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
         // Dates are bound as doubles, matching the values from DAL_GetUserDateAsDouble in
         // ApplyValuesToCommand.
         MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
         MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
      } //AddParametersToInsertCommand

      /// <summary>
      /// Add Parameters for UPDATE statement
      /// </summary>
      /// <param name="command">DbCommand with UPDATE statement</param>
      public override void AddParametersToUpdateCommand(DbCommand command)
      {
         // Declares eleven parameters; CREATECODE, CREATEDATE and CREATESERVER have no parameter
         // in the update set.
         MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_FILEEXTENSION", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_FORMATBACKCOLOR", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_FORMATFORECOLOR", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_NODETYPESUIDS", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
         // SUID is added after all changing columns and the user stamps, not at its enum position.
         MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
      } //AddParametersToUpdateCommand

      /// <summary>
      /// Apply values of the entity class to the parameter list of the command for INSERT or UPDATE
      /// </summary>
      /// <param name="command">DbCommand</param>
      /// <param name="entity">Entity class with values</param>
      public  override void ApplyValuesToCommand(DbCommand command, tt entity)
      {
          // The class constraint on tt guarantees this cast succeeds; it gives direct access to
          // the column properties.
          AppLovFileCategoryItemBase lentity = (AppLovFileCategoryItemBase) entity;
          
			  // Column values come from the item as they stand; the item's Name property supplies
			  // P_NAME.
			  MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", lentity.DESCRIPTION);

			  MDataAccesLayer.SetParameterValue(command, "P_FILEEXTENSION", lentity.FILEEXTENSION);

			  MDataAccesLayer.SetParameterValue(command, "P_FORMATBACKCOLOR", lentity.FORMATBACKCOLOR);

			  MDataAccesLayer.SetParameterValue(command, "P_FORMATFORECOLOR", lentity.FORMATFORECOLOR);

			  MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", lentity.ISDELETED);

			  MDataAccesLayer.SetParameterValue(command, "P_NAME", lentity.Name);

			  MDataAccesLayer.SetParameterValue(command, "P_NODETYPESUIDS", lentity.NODETYPESUIDS);

			  MDataAccesLayer.SetParameterValue(command, "P_SUID", lentity.SUID);

			  // Audit stamps do not come from the item: the user code, the current time as a
			  // double and the server for this adapter are fetched fresh on each call.
			  MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			  // CREATEDATE is fetched by its own call, separate from the USERDATE call below.
			  MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			  // The server is resolved from base.DataSource, so the stamp depends on the data
			  // source this adapter uses.
			  MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(base.DataSource));
			  MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			  // The assignment inside the argument writes the new USERDATE back onto the item, so
			  // the row in memory carries the same value that is sent to the database; USERCODE
			  // and USERSERVER are not written back.
			  MDataAccesLayer.SetParameterValue(command, "P_USERDATE", lentity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			  MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(base.DataSource));
	  } //ApplyValuesToCommand

      /// <summary>
      /// Add Entity to internal storage storage class cItems corresponding to the data adapter.
      /// Internal Data Storage is a generic list
      /// </summary>
      /// <param name="dataEntity">Data entity to insert</param>
      protected override void AddEntityToInternalStorage(tt dataEntity)
      {
         // The parent is registered before the item joins the result, so the item already refers
         // to this adapter when it appears in the list.
         dataEntity.RegisterParent(this);
         AddItemToResult(dataEntity);
      } //AddEntityToInternalStorage
      #endregion Manage Parameter for database access
      #region Change Column Names
      /// <summary>
      /// Get database column name by index to enum AppLovFileCategoryClassEnum
      /// </summary>
      /// <param name="fieldIndex">Integer index. </param>
      /// <returns></returns>
      protected override string GetDbColumnName(int fieldIndex)
      {
         // Turns a column position into its database name using AppLovFileCategoryClassEnum, where
         // position 10 is CREATESERVER, not the read enum, where position 10 is USERCODE.
         switch ((AppLovFileCategoryClassEnum)fieldIndex)
         {
			 case AppLovFileCategoryClassEnum.eDESCRIPTION_AppLovFileCategoryClass:
				return "DESCRIPTION";

			 case AppLovFileCategoryClassEnum.eFILEEXTENSION_AppLovFileCategoryClass:
				return "FILEEXTENSION";

			 case AppLovFileCategoryClassEnum.eFORMATBACKCOLOR_AppLovFileCategoryClass:
				return "FORMATBACKCOLOR";

			 case AppLovFileCategoryClassEnum.eFORMATFORECOLOR_AppLovFileCategoryClass:
				return "FORMATFORECOLOR";

			 case AppLovFileCategoryClassEnum.eISDELETED_AppLovFileCategoryClass:
				return "ISDELETED";

			 case AppLovFileCategoryClassEnum.eNAME_AppLovFileCategoryClass:
				return "NAME";

			 case AppLovFileCategoryClassEnum.eNODETYPESUIDS_AppLovFileCategoryClass:
				return "NODETYPESUIDS";

			 case AppLovFileCategoryClassEnum.eSUID_AppLovFileCategoryClass:
				return "SUID";

			 case AppLovFileCategoryClassEnum.eCREATECODE_AppLovFileCategoryClass:
				return "CREATECODE";

			 case AppLovFileCategoryClassEnum.eCREATEDATE_AppLovFileCategoryClass:
				return "CREATEDATE";

			 case AppLovFileCategoryClassEnum.eCREATESERVER_AppLovFileCategoryClass:
				return "CREATESERVER";

			 case AppLovFileCategoryClassEnum.eUSERCODE_AppLovFileCategoryClass:
				return "USERCODE";

			 case AppLovFileCategoryClassEnum.eUSERDATE_AppLovFileCategoryClass:
				return "USERDATE";

			 case AppLovFileCategoryClassEnum.eUSERSERVER_AppLovFileCategoryClass:
				return "USERSERVER";

          default:
             // Any position outside 0 to 13, including eNotDefined (-1), yields the literal string
             // 1 instead of a column name.
             return "1";
         } //switch
      } //GetDbColumnName
      #endregion			
      #region Special Functions for basic Actions
      /// <summary>
      /// The index for substitution the primary key values to data index
      /// </summary>
      /// <param name="index">index is found by primary key</param>
      /// <param name="lAccess">Specifies which key is used</param>
      /// <returns>index of entity or -1</returns>
      protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
      {
         // Rebuilds the SUID index before searching in three cases: the index is empty while items
         // exist, the table is not marked as read (eTableDataIsRead is not TriTrue), or the index
         // size differs from GetCount().
         if ((IndexPk.StringIndexPK.Count == 0)  &&  (cItems.Count > 0))
            SortQuickSort((object) null, AppLovFileCategoryClassEnum.eSUID_AppLovFileCategoryClass);
		 else if ((int) (TriState) GetProperties(DataLayerPropertiesEnum.eTableDataIsRead) != (int) TriState.TriTrue)
			 SortQuickSort((object) null, AppLovFileCategoryClassEnum.eSUID_AppLovFileCategoryClass);
         else if (IndexPk.StringIndexPK.Count != GetCount())
         {
             // Should GetCount report 5 while the index holds 4 entries, the index is rebuilt here
             // before the search.
             SortQuickSort((object) null, AppLovFileCategoryClassEnum.eSUID_AppLovFileCategoryClass);
         }

         // The access mode picks the third argument to IndexedFindSortedString: eFirstKey passes
         // TriTrue, eLoopupKey passes TriFalse and eLastKey passes TriUseDefault. The index
         // argument must not be null, since ToString is called on it.
         if (lAccess == DataLayerAccessEnum.eFirstKey)
            return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.TriTrue);
         else if (lAccess == DataLayerAccessEnum.eLoopupKey)
            return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.TriFalse);
         else if (lAccess == DataLayerAccessEnum.eLastKey)
            return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.TriUseDefault);

         // Any other access mode returns 0 without searching.
         return 0;
      } //ExistsArrayIndexedField_PKAccess
      #endregion Special Functions for basic Actions

      #region Class Utilities

      /// <summary>
      /// Update columns if new or optional
      /// </summary>
      private static void UpdateColumns()
      {
         // Removes every optional column name from the four static name arrays of the item class;
         // because these arrays are static, the change holds for all adapters of this item type in
         // the process.
         try
         {
            // Except also drops duplicate names, and each array is replaced by a new one, so
            // references taken earlier keep the old contents.
            AppLovFileCategoryItemBase.ColumnNames = AppLovFileCategoryItemBase.ColumnNames.Except(AppLovFileCategoryItemBase.OptionalColumnNames).ToArray();
            AppLovFileCategoryItemBase.ReadColumnNames = AppLovFileCategoryItemBase.ReadColumnNames.Except(AppLovFileCategoryItemBase.OptionalColumnNames).ToArray();
            AppLovFileCategoryItemBase.UpdateColumnNames = AppLovFileCategoryItemBase.UpdateColumnNames.Except(AppLovFileCategoryItemBase.OptionalColumnNames).ToArray();
            AppLovFileCategoryItemBase.InsertColumnNames = AppLovFileCategoryItemBase.InsertColumnNames.Except(AppLovFileCategoryItemBase.OptionalColumnNames).ToArray();
         }
         catch (Exception ex)
         {
            // A failure is only logged as a warning and not rethrown; arrays already replaced
            // before the failure stay replaced.
            DALBaseItemAccessors<tt>.Log.Warn(ex);
         }
      }
      #endregion Class Utilities

      #region Optional Property Changes and old versions
      /// <summary>
      /// Read data from source, but if data is already read return old data
      /// </summary>
      /// <param name="recordCount">if greater 0 reset record count value</param>
      /// <param name="readOption">read option</param>
      /// <returns>Number of values read</returns>
      internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eReadRecords)
      {
         // Reads with an empty clause, so no extra condition is passed, and returns the result of
         // ReadInternal.
         return ReadInternal(string.Empty, readOption);
      } //RequeryAll

      /// <summary>
      /// Calculate the numbers of items in adapter class
      /// </summary>
      /// <param name="countOption">Option to get the count options by DataLayerCountEnum</param>
      /// <returns>count of items</returns>

      internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountNumberOfRecords)
      {
          // Forwards to the inherited GetCount with the chosen option.
          return GetCount(countOption);
      } //CountSub

      /// <summary>
      /// Find Item in list by IndexFindSortedName
      /// </summary>
      /// <param name="NameValue">IndexFindSortedName to find</param>
      /// <returns>index of item</returns>
      public int IndexFindSortedName(string NameValue)
      {
          int lReturn = 0;

          // Searches cItems linearly from position 1 using case-sensitive ordinal string equality;
          // the sorted SUID index is not used.
          lReturn = cItems.Count > 0 ? cItems.FindIndex(1, cItem => cItem.Name == NameValue) : -1;
          // A miss gives 0 rather than -1, so 0 is the not-found value; with names Alpha, Beta and
          // Gamma at positions 1 to 3, Beta returns 2 and Delta returns 0.
          if (lReturn < 0) lReturn = 0;

          return lReturn;
      } //IndexFindSortedName

      void IDisposable.Dispose() => this.Dispose();
      #endregion Optional Property Changes
    } //Class AppLovFileCategoryBase
}
