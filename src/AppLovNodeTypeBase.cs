/*
 * Maps the APP_LOV_NODETYPE table onto in-memory item objects and back to database commands for a
 * generic item type derived from AppLovNodeTypeItemBase. Loaded items sit in cItems from position
 * 1 onward, and two sorted string indexes are built over them on demand: one over SUID (IndexPk)
 * and one over NAME (IndexSk). Lookups by primary or secondary key rebuild the matching index when
 * it looks stale, then search it with a case-insensitive, exact or default comparison. For writes,
 * the parameter-adding methods declare the named command parameters and ApplyValuesToCommand fills
 * them from an item, stamping the current user, time and server.
 */
#region includes

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums; 
using TriState = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState;


#endregion

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
   /// <summary>
   /// The table name binds this data-access class to APP_LOV_NODETYPE; tt must be an
   /// AppLovNodeTypeItemBase with a parameterless constructor so the base class can create items
   /// while reading.
   /// </summary>
   [TableName("APP_LOV_NODETYPE", 1)]
   public class AppLovNodeTypeBase<tt> : DALBase<tt>, IDisposable where tt : AppLovNodeTypeItemBase, new()
   {
      #region constants

      public const long FILE_VERSION = 636355504468924412;
      /// <summary>
      /// Secondary key column: GetProperties reports it, and GetDbColumnName returns it for the
      /// name field, so both stay in step.
      /// </summary>
      private const string cmsSecondaryKeyColumnName = "NAME";
      /// <summary>
      /// Every column is qualified with the alias t, so any statement built from this list must
      /// give the table that alias.
      /// </summary>
      private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.PERMISSION,t.PERMISSIONCHILD,t.SORTORDER,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
      private const int cmlColumnDBTableCount = 13;
      private const int cmlColumnDBReadCount = 13;

      #endregion

      private AppLovNodeTypeClassEnum lastFilterField;

      #region Columnnames

#pragma warning disable 0067 //disable warning message from compiler containing unused events which are declared here

      /// <summary>
      /// Field offsets in full column-list order, including both server stamps; GetValue and
      /// GetDbColumnName cast integer field indexes through this enum.
      /// </summary>
      public enum AppLovNodeTypeClassEnum
      {  // Insert-type offsets

         eNotDefined = -1, // item wasn't find 

         eDATATAG_AppLovNodeTypeClass = 0,

         eDESCRIPTION_AppLovNodeTypeClass = 1,

         eFLAGS_AppLovNodeTypeClass = 2,

         eISDELETED_AppLovNodeTypeClass = 3,

         eNAME_AppLovNodeTypeClass = 4,

         ePERMISSION_AppLovNodeTypeClass = 5,

         ePERMISSIONCHILD_AppLovNodeTypeClass = 6,

         eSORTORDER_AppLovNodeTypeClass = 7,

         eSUID_AppLovNodeTypeClass = 8,

         eCREATECODE_AppLovNodeTypeClass = 9,

         eCREATEDATE_AppLovNodeTypeClass = 10,

         eCREATESERVER_AppLovNodeTypeClass = 11,

         eUSERCODE_AppLovNodeTypeClass = 12,

         eUSERDATE_AppLovNodeTypeClass = 13,

         eUSERSERVER_AppLovNodeTypeClass = 14,
      }

#pragma warning disable 0067 //disable warning message from compiler containing unused events which are declared here


      /// <summary>
      /// Read offsets leave out CREATESERVER and USERSERVER, so from CREATESERVER on the numbers
      /// differ from the insert enum: USERCODE is 12 there and 11 here.
      /// </summary>
      public enum AppLovNodeTypeReadClassEnum
      {  // Read-type offsets

         eNotDefined = -1, // item wasn't find 

         eDATATAG_AppLovNodeTypeClass = 0,

         eDESCRIPTION_AppLovNodeTypeClass = 1,

         eFLAGS_AppLovNodeTypeClass = 2,

         eISDELETED_AppLovNodeTypeClass = 3,

         eNAME_AppLovNodeTypeClass = 4,

         ePERMISSION_AppLovNodeTypeClass = 5,

         ePERMISSIONCHILD_AppLovNodeTypeClass = 6,

         eSORTORDER_AppLovNodeTypeClass = 7,

         eSUID_AppLovNodeTypeClass = 8,

         eCREATECODE_AppLovNodeTypeClass = 9,

         eCREATEDATE_AppLovNodeTypeClass = 10,

         eUSERCODE_AppLovNodeTypeClass = 11,

         eUSERDATE_AppLovNodeTypeClass = 12,
      }

#pragma warning restore 0067

      #endregion

      #region inherited methods

      /// <summary>
      /// Read on every access, so it reflects any removal of optional columns that UpdateColumns
      /// applies to the shared static array.
      /// </summary>
      static internal string[] ColumnsOfItemClass => AppLovNodeTypeItemBase.ColumnNames;

      public AppLovNodeTypeBase()
      {
         // The ignore-optional-columns flag for this table is registered as false only if no entry
         // exists yet, so a value set earlier is kept for all later instances.
         if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_NODETYPE")) MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_NODETYPE"] = false;
         // Each instance gets its own empty name index; it is filled lazily by SortQuickSortName
         // on the first secondary-key lookup.
         IndexSk = new DalIndexSK();
      }

      #endregion //inherited methods

      #region methods 

      /// <summary>
      /// Answers the column-list, column-count and secondary-key queries from this table's
      /// constants; all other property requests go to the base implementation.
      /// </summary>
      public object GetProperties(DataLayerPropertiesEnum index)
      {
         switch (index)
         {
            case DataLayerPropertiesEnum.eCOLUMNNAMELIST: return cmsColumnList;
            case DataLayerPropertiesEnum.eCOLCOUNT: return cmlColumnDBTableCount;
            case DataLayerPropertiesEnum.eCOLCOUNTREAD: return cmlColumnDBReadCount;
            case DataLayerPropertiesEnum.eSECONDARYCOLUMNNAME: return cmsSecondaryKeyColumnName;
            default: return GetPropertiesBase(index);
         }  //switch index
      }  //function

      /// <summary>
      /// The integer is cast straight to the field enum, so an index outside 0 to 14 still goes
      /// through and reaches whatever the database path does with it.
      /// </summary>
      public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ePK_SELECt, string additionalClause = "", object defaultValue = null)
      {
         return GetValue((AppLovNodeTypeClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
      }

      /// <summary>
      /// Database-select options read the field from the table, the two eGC options build a value
      /// from defaultValue through GetValueClassMod, and any other option, such as eALL_ITEMS,
      /// yields null.
      /// </summary>
      public object GetValue(AppLovNodeTypeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ePK_SELECt, string additionalClause = "", object defaultValue = null)
      {
         switch (valueOption)
         {
            case DataLayerGetValueEnum.ePK_SELECt:
            case DataLayerGetValueEnum.eSK_SELECT:
            case DataLayerGetValueEnum.eMX_SELECT:
            case DataLayerGetValueEnum.eMX_ARRAY_SELECT:
            case DataLayerGetValueEnum.eMX_LIST_SELECT:
            case DataLayerGetValueEnum.eMX_COLLECTION_SELECT:
            case DataLayerGetValueEnum.eMX_CUSTOM_SELECT:
            case DataLayerGetValueEnum.eADDITIONAL_CLAUSE:
               return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
            case DataLayerGetValueEnum.eGC_MODEL_DATA:
            case DataLayerGetValueEnum.eGC_GET_DATA:
               return GetValueClassMod(defaultValue);
            default: //eALL_ITEMS
               return null;
         }  //switch
      }  //function

      /// <summary>
      /// default accessor who choose item from index or PK by type from value
      /// </summary>
      /// <param name="vIndex"></param>
      /// <param name="lAccess"></param>
      /// <returns></returns>
      public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eDefaultAccess]
      {  // Slot puts away item by defined index or primary key -> LATEA
         // Delegates to the base GetItem, which picks primary-key, secondary-key or position
         // access from lAccess and the type of vIndex.
         get { return GetItem(vIndex, lAccess); }
      }

      /// <summary>
      /// Returns the item's name, or null when the identifier resolves to position 0 or below or
      /// the lookup throws; exceptions are swallowed, so callers cannot tell a missing item from a
      /// failed lookup.
      /// </summary>
      public string ItemName(object Index)
      {
         try
         {
            int itemIndex = base.GetItemIndexByIdentifier(Index);
            if (itemIndex > 0) return cItems[itemIndex].Name;
            return null;
         }
         catch (Exception)
         {
            return null;
         }
      }

      /// <summary>
      /// Only a null argument triggers a sort, which is then done into mv; any non-null object is
      /// ignored and 0 is returned without sorting.
      /// </summary>
      public int SortQuickSort(object resultArray, AppLovNodeTypeClassEnum fieldIndex)
      {
         if (resultArray == null)
            return SortQuickSort(ref mv, fieldIndex);
         return 0;
      }
      /// <summary>
      /// Only NAME and SUID have sort routines; any other field returns 0 and leaves resultArray
      /// unchanged.
      /// </summary>
      public int SortQuickSort(ref List<int> resultArray, AppLovNodeTypeClassEnum fieldIndex)
      {  // get array of sorted index values of the items in the table
         switch (fieldIndex)
         {
            case AppLovNodeTypeClassEnum.eNAME_AppLovNodeTypeClass:
               return SortQuickSortName(ref resultArray);
            case AppLovNodeTypeClassEnum.eSUID_AppLovNodeTypeClass:
               return SortQuickSortSUID(ref resultArray);

         }
         return 0;
      }

      /// <summary>
      /// Rebuilds the name index from scratch as name/position pairs for positions 1 to Count-1,
      /// then sorts it with ComparerForSort. If resultArray is non-null it is replaced by the item
      /// positions in sorted order; for example, Beta at 1 and Alpha at 2 give [2, 1] if the
      /// comparer orders the names alphabetically, and the method returns 2.
      /// </summary>
      protected int SortQuickSortName(ref List<int> resultArray)
      {  // return a list of sorted index values or  
         IndexSk.StringIndexSK.Clear();
         for (int i = 1; i < cItems.Count; i++)
         {
            IndexSk.StringIndexSK.Add(new ItemTypeString(cItems[i].Name, i));
         }  // for i

         IndexSk.StringIndexSK.Sort(ComparerForSort);
         if (resultArray != null)
         {
            resultArray = IndexSk.StringIndexSK.ConvertAll(GetIndexForSort);
            return resultArray.Count;
         }
         else
            return IndexSk.StringIndexSK.Count;
      }
      /// <summary>
      /// Same as the name sort but over SUID, read through a cast to DALItemBase, and stored in the
      /// primary-key index that ExistsArrayIndexedField_PKAccess searches.
      /// </summary>
      protected int SortQuickSortSUID(ref List<int> resultArray)
      {  // return a list of sorted index values or  
         IndexPk.StringIndexPK.Clear();
         for (int i = 1; i < cItems.Count; i++)
         {
            IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
         }  // for i

         IndexPk.StringIndexPK.Sort(ComparerForSort);
         if (resultArray != null)
         {
            resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
            return resultArray.Count;
         }
         else
            return IndexPk.StringIndexPK.Count;
      }

      #endregion //methods

      #region protected Methods

      /// <summary>
      /// Declares all fifteen insert parameters, including the create stamps and SUID; values are
      /// filled in later by ApplyValuesToCommand.
      /// </summary>
      public override void AddParametersToInsertCommand(DbCommand command)
      {
         MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSION", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONCHILD", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_SORTORDER", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
         MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
      }

      /// <summary>
      /// The update command omits the three create parameters, so an update never overwrites the
      /// creation stamps; P_SUID is declared last, after the value and user-stamp parameters.
      /// </summary>
      public override void AddParametersToUpdateCommand(DbCommand command)
      {
         MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSION", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_PERMISSIONCHILD", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_SORTORDER", DbType.Int32);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
         MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
         MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
      }

      /// <summary>
      /// Fills parameters by name for both inserts and updates. FLAGS is written from FLAGSInt. The
      /// code, date and server stamps come from the data-access layer at call time, not from the
      /// item.
      /// </summary>
      public override void ApplyValuesToCommand(DbCommand command, tt entity)
      {
         var xitem = entity; // here we the item with the special columns as cast
         MDataAccesLayer.SetParameterValue(command, "P_DATATAG", xitem.DATATAG);
         MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", xitem.DESCRIPTION);
         MDataAccesLayer.SetParameterValue(command, "P_FLAGS", xitem.FLAGSInt);
         MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", xitem.ISDELETED);
         MDataAccesLayer.SetParameterValue(command, "P_NAME", xitem.Name);
         MDataAccesLayer.SetParameterValue(command, "P_PERMISSION", xitem.PERMISSION);
         MDataAccesLayer.SetParameterValue(command, "P_PERMISSIONCHILD", xitem.PERMISSIONCHILD);
         MDataAccesLayer.SetParameterValue(command, "P_SORTORDER", xitem.SortOrder);
         MDataAccesLayer.SetParameterValue(command, "P_SUID", xitem.SUID);
         MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
         MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
         MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
         MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
         // The new USERDATE is also assigned back to the item, so the in-memory copy carries the
         // same timestamp as the written row.
         MDataAccesLayer.SetParameterValue(command, "P_USERDATE", xitem.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
         MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
      }

      #endregion   //protected methods

      #region table-specific

      protected override void AddEntityToInternalStorage(tt dataEntity)
      {
         // The parent is registered before the item is added, so the item already refers to this
         // collection once it is stored.
         dataEntity.RegisterParent(this);
         AddItemToResult(dataEntity);
      }

      /// <summary>
      /// Maps a field offset to its bare column name; an unknown offset, such as eNotDefined (-1),
      /// yields the literal "1".
      /// </summary>
      protected override string GetDbColumnName(int fieldIndex)
      {
         switch ((AppLovNodeTypeClassEnum)fieldIndex)
         {
            case AppLovNodeTypeClassEnum.eDATATAG_AppLovNodeTypeClass: return "DATATAG";
            case AppLovNodeTypeClassEnum.eDESCRIPTION_AppLovNodeTypeClass: return "DESCRIPTION";
            case AppLovNodeTypeClassEnum.eFLAGS_AppLovNodeTypeClass: return "FLAGS";
            case AppLovNodeTypeClassEnum.eISDELETED_AppLovNodeTypeClass: return "ISDELETED";
            case AppLovNodeTypeClassEnum.eNAME_AppLovNodeTypeClass: return cmsSecondaryKeyColumnName;
            case AppLovNodeTypeClassEnum.ePERMISSION_AppLovNodeTypeClass: return "PERMISSION";
            case AppLovNodeTypeClassEnum.ePERMISSIONCHILD_AppLovNodeTypeClass: return "PERMISSIONCHILD";
            case AppLovNodeTypeClassEnum.eSORTORDER_AppLovNodeTypeClass: return "SORTORDER";
            case AppLovNodeTypeClassEnum.eSUID_AppLovNodeTypeClass: return "SUID";
            case AppLovNodeTypeClassEnum.eCREATECODE_AppLovNodeTypeClass: return "CREATECODE";
            case AppLovNodeTypeClassEnum.eCREATEDATE_AppLovNodeTypeClass: return "CREATEDATE";
            case AppLovNodeTypeClassEnum.eCREATESERVER_AppLovNodeTypeClass: return "CREATESERVER";
            case AppLovNodeTypeClassEnum.eUSERCODE_AppLovNodeTypeClass: return "USERCODE";
            case AppLovNodeTypeClassEnum.eUSERDATE_AppLovNodeTypeClass: return "USERDATE";
            case AppLovNodeTypeClassEnum.eUSERSERVER_AppLovNodeTypeClass: return "USERSERVER";
            default: return "1";
         }  //switch
      }  //function

      /// <summary>
      /// Does a linear scan of cItems from position 1 with an exact, case-sensitive string
      /// comparison, so it needs no sorted index. It returns the first matching position, or 0 when
      /// nothing matches.
      /// </summary>
      public int IndexFindSortedName(string NameValue)
      {  // return the index form a special column attention it doesn't work if you query subset
         int vcnt = 0;
         vcnt = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
         if (vcnt < 0) vcnt = 0;
         return vcnt;
      }

      #endregion //table-specific

      #region interface impelementation
      /// <summary>
      /// The explicit interface member forwards to the public Dispose, so disposing through
      /// IDisposable and disposing directly run the same code.
      /// </summary>
      void IDisposable.Dispose()
      {
         Dispose();
      }
      #endregion //interface impelementation

      /// <summary>
      /// Rebuilds the SUID index when it is empty while cItems holds entries, when the eISSORTED
      /// property is not True, or when its size differs from GetCount(). Passing null selects the
      /// object overload, so the rebuild is done into mv.
      /// </summary>
      protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
      {
         if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
            SortQuickSort(null, AppLovNodeTypeClassEnum.eSUID_AppLovNodeTypeClass);
         else if ((TriState)GetProperties(DataLayerPropertiesEnum.eISSORTED) != TriState.True)
            SortQuickSort(null, AppLovNodeTypeClassEnum.eSUID_AppLovNodeTypeClass);
         else if (IndexPk.StringIndexPK.Count != GetCount())
         {  // test in the case something is goringwrong that will be happen not enough index 
            // intrdeucxtin somewhere to force an index count have to check
            SortQuickSort(null, AppLovNodeTypeClassEnum.eSUID_AppLovNodeTypeClass);
         }  // if Count

         // Case access searches ignoring case, exact access compares exactly, and like access uses
         // the default comparison; any other access value returns 0, which callers treat like not
         // found.
         if (lAccess == DataLayerAccessEnum.ePkAccessCase) // IGNORE_CASE 
            return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);

         else if (lAccess == DataLayerAccessEnum.ePkAccessExact) //BINARY compare exact
            return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);

         else if (lAccess == DataLayerAccessEnum.ePkAccessLike)  //  access swift way
            return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);

         return 0;
      }  //function

      /// <summary>
      /// Unlike the primary-key path, the name index is rebuilt only when it is empty or its size
      /// differs from GetCount(), with no check of the eISSORTED property.
      /// </summary>
      protected override int ExistsArrayIndexedField_SKAccess(object index, DataLayerAccessEnum lAccess)
      {
         if (IndexSk.StringIndexSK.Count == 0 && cItems.Count > 0)
            SortQuickSort(null, AppLovNodeTypeClassEnum.eNAME_AppLovNodeTypeClass);
         else if (IndexSk.StringIndexSK.Count != GetCount())
         {  // test in the case something is goringwrong that will be happen not enough index 
            // intrdeucxtin somewhere to force an index count have to check
            SortQuickSort(null, AppLovNodeTypeClassEnum.eNAME_AppLovNodeTypeClass);
         }  // if Count

         // Same dispatch as the primary-key path: case, exact and like access pick TriState True,
         // False and UseDefault for the name search.
         if (lAccess == DataLayerAccessEnum.eSkAccessCase) // IGNORE_CASE 
            return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.True);

         else if (lAccess == DataLayerAccessEnum.eSkAccessExact) //BINARY compare exact
            return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.False);

         else if (lAccess == DataLayerAccessEnum.eSkAccessLike)  //  access swift way
            return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.UseDefault);

         return 0;
      }  //function

      /// <summary>
      /// Removes the optional column names from the four static column arrays shared by all
      /// instances. Except also drops duplicates while keeping first-occurrence order, and running
      /// it again changes nothing. Any exception is only logged as a warning, so the arrays may be
      /// left partly updated.
      /// </summary>
      private static void UpdateColumns()
      {
         try
         {
            AppLovNodeTypeItemBase.ColumnNames = AppLovNodeTypeItemBase.ColumnNames.Except(AppLovNodeTypeItemBase.OptionalColumnNames).ToArray();
            AppLovNodeTypeItemBase.ReadColumnNames = AppLovNodeTypeItemBase.ReadColumnNames.Except(AppLovNodeTypeItemBase.OptionalColumnNames).ToArray();
            AppLovNodeTypeItemBase.UpdateColumnNames = AppLovNodeTypeItemBase.UpdateColumnNames.Except(AppLovNodeTypeItemBase.OptionalColumnNames).ToArray();
            AppLovNodeTypeItemBase.InsertColumnNames = AppLovNodeTypeItemBase.InsertColumnNames.Except(AppLovNodeTypeItemBase.OptionalColumnNames).ToArray();
         }
         catch (Exception ex)
         {
            DALBaseItemAccessors<tt>.Log.Warn(ex);
         }
      }

      /// <summary>
      /// Counts items without position 0; for example, a cItems count of 4 gives 3.
      /// </summary>
      protected int mlItemCounter => cItems.Count - 1;

      /// <summary>
      /// recordCount is not used; the table is re-read with an empty clause and the given read
      /// option.
      /// </summary>
      internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = default(DataLayerReadEnum))
      {
         return ReadInternal(string.Empty, readOption);
      }

      /// <summary>
      /// Thin wrapper that exposes the base GetCount with the chosen count option to code in the
      /// same assembly.
      /// </summary>
      internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountAll)
      {
         return GetCount(countOption);
      }
   }
}
