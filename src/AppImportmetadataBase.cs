/*
 * Maps the APP_IMPORTMETADATA table for the data-access base class: it holds the column list and
 * counts, turns field enum values into column names, declares insert and update parameters, and
 * fills them from one entity. Loaded items live in the inherited cItems list from position 1
 * onward. Lookups by SUID or FileSUID go through the sorted string indexes IndexPk and IndexSk.
 * These are rebuilt lazily: when empty, when their size no longer matches GetCount(), or, for
 * SUID, when the record order property is not TriState.True. Parameters must be added to a command
 * before ApplyValuesToCommand sets their values.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using SELRIREN.CRETA.Database.XDAL.DAL.Base;

using log4net;
using Oracle.ManagedDataAccess.Client;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
#region~ Selection Types

/// <summary>
/// Generic over the item type so the base class can create tt entities with new(); tt must derive
/// from AppImportmetadataItemBase, which is what lets ApplyValuesToCommand read the typed
/// properties.
/// </summary>
[TableName("APP_IMPORTMETADATA", 3) ]
public class AppImportmetadataBase<tt> : DALBase<tt>, IDisposable where tt :AppImportmetadataItemBase, new()
{

   #region~ Constants, DataMembers, Constructor

    // file-version
    public const Int64 FILE_VERSION      = 636355504453564412;


    /// <summary>
    /// Reads the static array on the item class each time, so it reflects any optional columns that
    /// UpdateColumns has already stripped.
    /// </summary>
    internal static String[] ColumnsOfItemClass
    {
        get { return AppImportmetadataItemBase.ColumnNames; }
    }

    //Enums -----------------------------

    public enum AppImportmetadataClassEnum
    { 
        /// <summary>
        /// Values 0 to 21 follow the order of cmsColumnList, so each value is also the column's
        /// position in the SELECT list, and the 22 entries match cmlColumnDBTableCount; eNotDefined
        /// falls to the default branch of GetDbColumnName.
        /// </summary>
        eNotDefined = -1,
        eSUID_AppImportmetadataClass = 0,
        eFileSUID_AppImportmetadataClass = 1,
        eName_AppImportmetadataClass = 2,
        eDescription_AppImportmetadataClass = 3,
        eQueueStatusSUID_AppImportmetadataClass = 4,
        eUserStatusID_AppImportmetadataClass = 5,
        eForceStatus_AppImportmetadataClass = 6,
        eScoreComboBox_AppImportmetadataClass = 7,
        eScoreText_AppImportmetadataClass = 8,
        eComment1_AppImportmetadataClass = 9,
        eComment2_AppImportmetadataClass = 10,
        eEmployeeSUID_AppImportmetadataClass = 11,
        eFilterModeID_AppImportmetadataClass = 12,
        eParseFileType_AppImportmetadataClass = 13,
        eFlags_AppImportmetadataClass = 14,
        eDataTag_AppImportmetadataClass = 15,
        eUSERCODE_AppImportmetadataClass = 16,
        eUSERDATE_AppImportmetadataClass = 17,
        eUserServer_AppImportmetadataClass = 18,
        eCREATECODE_AppImportmetadataClass = 19,
        eCREATEDATE_AppImportmetadataClass = 20,
        eCreateServer_AppImportmetadataClass = 21
	 }

    /// <summary>
    /// Mirrors AppImportmetadataClassEnum value for value, so a read position and a table position
    /// name the same column; both enums must change together with cmsColumnList.
    /// </summary>
    public enum AppImportmetadataReadClassEnum
    { 
        eNotDefined = -1,
        eSUID_AppImportmetadataClass = 0,
        eFileSUID_AppImportmetadataClass = 1,
        eName_AppImportmetadataClass = 2,
        eDescription_AppImportmetadataClass = 3,
        eQueueStatusSUID_AppImportmetadataClass = 4,
        eUserStatusID_AppImportmetadataClass = 5,
        eForceStatus_AppImportmetadataClass = 6,
        eScoreComboBox_AppImportmetadataClass = 7,
        eScoreText_AppImportmetadataClass = 8,
        eComment1_AppImportmetadataClass = 9,
        eComment2_AppImportmetadataClass = 10,
        eEmployeeSUID_AppImportmetadataClass = 11,
        eFilterModeID_AppImportmetadataClass = 12,
        eParseFileType_AppImportmetadataClass = 13,
        eFlags_AppImportmetadataClass = 14,
        eDataTag_AppImportmetadataClass = 15,
        eUSERCODE_AppImportmetadataClass = 16,
        eUSERDATE_AppImportmetadataClass = 17,
        eUserServer_AppImportmetadataClass = 18,
        eCREATECODE_AppImportmetadataClass = 19,
        eCREATEDATE_AppImportmetadataClass = 20,
        eCreateServer_AppImportmetadataClass = 21
	 }



  	#endregion ~ Constants DataMembers, Constructor

   #region~ Methods of DataLayer Properties

    // >>> object GetProperties(enum[index]) -----------------------
    const int cmlColumnDBTableCount      = 22;
    /// <summary>
    /// Both counts equal the 22 entries in cmsColumnList, since every table column is also read.
    /// </summary>
    const int cmlColumnDBReadCount       = 22;

    // >>> SELECT columns in Properties ------
    const String cmsSecondaryKeyColumnName        = "FileSUID";

    /// <summary>
    /// Every column carries the alias t, and the order here is the order the enum values index;
    /// adding or moving a column means updating the enums, the counts and GetDbColumnName as well.
    /// </summary>
    const String cmsColumnList = "t.SUID,t.FileSUID,t.Name,t.Description,t.QueueStatusSUID,t.UserStatusID,t.ForceStatus,t.ScoreComboBox,t.ScoreText,t.Comment1,t.Comment2,t.EmployeeSUID,t.FilterModeID,t.ParseFileType,t.Flags,t.DataTag,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";

    
    /// <summary>
    /// Registers this table in the shared IgnoreOptionalColumns map only when it is absent, so a
    /// setting made earlier for the table is kept across new instances.
    /// </summary>
    public AppImportmetadataBase()
    {
        if(!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_IMPORTMETADATA"))
           MDataAccesLayer.IgnoreOptionalColumns["APP_IMPORTMETADATA"] = false;

        // IndexSk is the FileSUID index filled by SortQuickSortFileSUID and searched by
        // ExistsArrayIndexedField_SKAccess.
        IndexSk = new DalIndexSK();
    }
//------ read -------------------------------------------------     

    private AppImportmetadataClassEnum lastFilterField;

	/// <summary>
	/// Answers the column list, the two counts and the secondary key name from this class; every
	/// other property, including eRecordOrder used by the SUID lookup, comes from
	/// GetPropertiesBase.
	/// </summary>
	public object GetProperties(DataLayerPropertiesEnum index)
	{
		switch (index)
		{

        	//* Datalayer ----------------------------------------------------------------------------------
			
            case DataLayerPropertiesEnum.eSelectColumnList:      return cmsColumnList;
            case DataLayerPropertiesEnum.eColumnDBReadCount:     return cmlColumnDBReadCount;
            case DataLayerPropertiesEnum.eColumnDBTableCount:    return cmlColumnDBTableCount;
            case DataLayerPropertiesEnum.eSecondaryKeyColumnName: return cmsSecondaryKeyColumnName;
           
			default:											 return GetPropertiesBase(index);
		}
	}



    // >>> object GetValue(enum[index],), GetValue(enum[index], DataLayerGetValueEnum, int, String) -

    public object GetValue(Int32 fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetValueFromBase, String additionalClause="", object defaultValue =null)
    {
        // The int is cast with no range check, so a value outside 0 to 21 reaches
        // GetValueFromDataBase unchanged.
        return GetValue((AppImportmetadataClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
    }


    public object GetValue(AppImportmetadataClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetValueFromBase, String additionalClause="", object defaultValue =null)
    {
    	// Database read modes pass the field index on as an int; the class-mod and set modes
    	// ignore the field and the clause and use only defaultValue; any other option yields null.
    	switch(valueOption)
    	{
            case DataLayerGetValueEnum.eGetValueClassModFromFile:
            case DataLayerGetValueEnum.eGetValueClassModFromRAW:
            case DataLayerGetValueEnum.eGetValueClassModFromRowID:
            case DataLayerGetValueEnum.eGetValueClassModFromSequenceNum:
            case DataLayerGetValueEnum.eGetValueFromBase:
            case DataLayerGetValueEnum.eGetValueFromBaseAdo3:
            case DataLayerGetValueEnum.eGetValueFromBaseLinq:
            case DataLayerGetValueEnum.eGetValueSelectIndexFieldReadOnly: 
            case DataLayerGetValueEnum.eGetValueSelectIndexFieldWithLockCR:

             return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

            case DataLayerGetValueEnum.eGetValueClassMod: 
            case DataLayerGetValueEnum.eGetValueSetMode: 
                return GetValueClassMod(defaultValue);

            default:															
            return null;
    	}
    }

#endregion

//------ overloads ------------------------------------------------------------------------------
    
    public tt this[object vIndex,
            DataLayerAccessEnum lAccess = DataLayerAccessEnum.eDALReadComplete]
	{
		// Read-only indexer that delegates to GetItem, with a complete read as the default access
		// mode.
		get
		{   return GetItem(vIndex, lAccess);}
	}



	/// <summary>
	/// Sorts only when resultArray is null, and then works on the inherited mv list by reference; a
	/// non-null argument returns 0 and sorts nothing. The lookup methods below call it with null to
	/// rebuild an index.
	/// </summary>
	public Int32 SortQuickSort(object resultArray, AppImportmetadataClassEnum fieldIndex)
	{	if (resultArray == null) return SortQuickSort(ref mv, fieldIndex);
        else                     return 0;
    }
    /// <summary>
    /// Only SUID and FileSUID have indexes; any other field returns 0 and leaves both indexes as
    /// they are.
    /// </summary>
    public Int32 SortQuickSort(ref List<int> resultArray, AppImportmetadataClassEnum fieldIndex)
    {   switch (fieldIndex)
        {
            case AppImportmetadataClassEnum.eSUID_AppImportmetadataClass:           return SortQuickSortSUID(ref resultArray);
            case AppImportmetadataClassEnum.eFileSUID_AppImportmetadataClass:            return SortQuickSortFileSUID(ref resultArray);
        }
        return 0;
    }

    protected Int32 SortQuickSortSUID(ref List<int> resultArray)
    {
		// The index is rebuilt from scratch on each call, so stale entries from removed items
		// cannot survive.
		IndexPk.StringIndexPK.Clear();

		// Starts at 1 because position 0 of cItems is not a record, so each entry pairs a key with
		// its real position, e.g. cItems.Count 4 gives three entries at positions 1, 2 and 3.
		for(Int32 a = 1;a < cItems.Count;a++)
	    {
			IndexPk.StringIndexPK.Add(new ItemTypeString((cItems[a]).SUID, a));
        }

		IndexPk.StringIndexPK.Sort(ComparerForSort);

        // When a list is supplied it is replaced by the item positions in sorted key order, and
        // the count returned equals cItems.Count minus 1 in both branches.
        if( resultArray != null )
        {
    	  resultArray = IndexPk.StringIndexPK.ConvertAll<Int32>(GetIndexForSort);
         return resultArray.Count;
        }
        else
            return IndexPk.StringIndexPK.Count;
    }

    protected Int32 SortQuickSortFileSUID(ref List<int> resultArray)
    {
		// Same rebuild as for SUID, but keyed on FileSUID and stored in IndexSk, so the two
		// indexes are independent and may be stale at different times.
		IndexSk.StringIndexSK.Clear();

		for(Int32 a = 1;a < cItems.Count;a++)
	    {
            IndexSk.StringIndexSK.Add(new ItemTypeString(cItems[a].FileSUID, a));
		}

		IndexSk.StringIndexSK.Sort(ComparerForSort);

        // Returns the entry count either way; e.g. with four slots in cItems the result is 3.
        if( resultArray != null )
        {   
          resultArray = IndexSk.StringIndexSK.ConvertAll<Int32>(GetIndexForSort);
          return resultArray.Count;
        }
        else
          return IndexSk.StringIndexSK.Count;

    }

#region~ Command access methods - for automated sql command excecution run
//------------------------------------------------------------------------------------

    //---------------------------------------------------------
    public override void AddParametersToInsertCommand(DbCommand command)
	 {
	   // Adds all 22 parameters in column order; the two date columns travel as Double, matching
	   // the values ApplyValuesToCommand produces for them.
	   MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_FileSUID", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_QueueStatusSUID", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_UserStatusID", DbType.Int32);
	   MDataAccesLayer.AddParameterToStatement(command, "P_ForceStatus", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_ScoreComboBox", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_ScoreText", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_Comment1", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_Comment2", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_EmployeeSUID", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_FilterModeID", DbType.Int32);
	   MDataAccesLayer.AddParameterToStatement(command, "P_ParseFileType", DbType.Int32);
	   MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
	   MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
	   MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
	   MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
    }

    //---------------------------------------------------------
    public override void AddParametersToUpdateCommand(DbCommand command)
	{
	   // Update parameters leave out the three CREATE columns and add SUID last, after the value
	   // columns.
	   MDataAccesLayer.AddParameterToStatement(command, "P_FileSUID", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_QueueStatusSUID", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_UserStatusID", DbType.Int32);
	   MDataAccesLayer.AddParameterToStatement(command, "P_ForceStatus", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_ScoreComboBox", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_ScoreText", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_Comment1", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_Comment2", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_EmployeeSUID", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_FilterModeID", DbType.Int32);
	   MDataAccesLayer.AddParameterToStatement(command, "P_ParseFileType", DbType.Int32);
	   MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
	   MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
	   MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
	   MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
    }

    //---------------------------------------------------------
    public override void ApplyValuesToCommand(DbCommand command, tt entity)
    {
        // The cast always succeeds for a non-null tt because of the type constraint; a null entity
        // fails at the first property read.
        var dataEntity = entity as AppImportmetadataItemBase;
        MDataAccesLayer.SetParameterValue(command, "P_SUID", dataEntity.SUID);
	   MDataAccesLayer.SetParameterValue(command, "P_FileSUID", dataEntity.FileSUID);
	   MDataAccesLayer.SetParameterValue(command, "P_Name", dataEntity.Name);
	   MDataAccesLayer.SetParameterValue(command, "P_Description", dataEntity.Description);
	   MDataAccesLayer.SetParameterValue(command, "P_QueueStatusSUID", dataEntity.QueueStatusSUID);
	   MDataAccesLayer.SetParameterValue(command, "P_UserStatusID", dataEntity.UserStatusID);
	   MDataAccesLayer.SetParameterValue(command, "P_ForceStatus", dataEntity.ForceStatus);
	   MDataAccesLayer.SetParameterValue(command, "P_ScoreComboBox", dataEntity.ScoreComboBox);
	   MDataAccesLayer.SetParameterValue(command, "P_ScoreText", dataEntity.ScoreText);
	   MDataAccesLayer.SetParameterValue(command, "P_Comment1", dataEntity.Comment1);
	   MDataAccesLayer.SetParameterValue(command, "P_Comment2", dataEntity.Comment2);
	   MDataAccesLayer.SetParameterValue(command, "P_EmployeeSUID", dataEntity.EmployeeSUID);
	   MDataAccesLayer.SetParameterValue(command, "P_FilterModeID", dataEntity.FilterModeID);
	   MDataAccesLayer.SetParameterValue(command, "P_ParseFileType", dataEntity.ParseFileType);
	   MDataAccesLayer.SetParameterValue(command, "P_Flags", dataEntity.Flags);
	   MDataAccesLayer.SetParameterValue(command, "P_DataTag", dataEntity.DataTag);
	   // The USER and CREATE audit values come from the current user, time and server at call
	   // time, not from the entity.
	   MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
	   // The new user date is also written back into the entity, so the in-memory item holds the
	   // same timestamp as the command.
	   MDataAccesLayer.SetParameterValue(command, "P_USERDATE", dataEntity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
	   MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
	   // ApplyValuesToCommand is shared by inserts and updates and also sets the three CREATE
	   // names, which AddParametersToUpdateCommand does not add.
	   MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
	   MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
	   MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
    }
    
    /// <summary>
    /// The parent is registered before the item is stored, so the item can already reach this
    /// collection when AddItemToResult handles it.
    /// </summary>
    protected override void AddEntityToInternalStorage(tt dataEntity)
    {
        dataEntity.RegisterParent(this);
        AddItemToResult(dataEntity);
    }

#endregion  // command access methods

    /// <summary>
    /// Rewrites the four static column arrays shared by every instance of the item class. Except
    /// also drops duplicate names, and a second call changes nothing more. If one step throws, the
    /// arrays already rewritten stay changed and only a warning is logged.
    /// </summary>
    static void UpdateColumns()
    {
        try
        {
            AppImportmetadataItemBase.ColumnNames = AppImportmetadataItemBase.ColumnNames.Except(AppImportmetadataItemBase.OptionalColumnNames).ToArray();
            AppImportmetadataItemBase.ReadColumnNames = AppImportmetadataItemBase.ReadColumnNames.Except(AppImportmetadataItemBase.OptionalColumnNames).ToArray();
            AppImportmetadataItemBase.UpdateColumnNames = AppImportmetadataItemBase.UpdateColumnNames.Except(AppImportmetadataItemBase.OptionalColumnNames).ToArray();
            AppImportmetadataItemBase.InsertColumnNames = AppImportmetadataItemBase.InsertColumnNames.Except(AppImportmetadataItemBase.OptionalColumnNames).ToArray();
        }
        catch(Exception exc)
        {
            Log.Warn(exc);
        }
    }

#region~ DALBase helper methods

	/* Map DataLayer index to database column name */

    protected override string GetDbColumnName(int fieldIndex)
    {
        // The FileSUID case returns the secondary key constant, so renaming that column means
        // changing cmsSecondaryKeyColumnName; unknown values, eNotDefined included, give "1".
        switch ((AppImportmetadataClassEnum)fieldIndex)
        {
            case AppImportmetadataClassEnum.eSUID_AppImportmetadataClass: return "SUID";
            case AppImportmetadataClassEnum.eFileSUID_AppImportmetadataClass: return cmsSecondaryKeyColumnName;
            case AppImportmetadataClassEnum.eName_AppImportmetadataClass: return "Name";
            case AppImportmetadataClassEnum.eDescription_AppImportmetadataClass: return "Description";
            case AppImportmetadataClassEnum.eQueueStatusSUID_AppImportmetadataClass: return "QueueStatusSUID";
            case AppImportmetadataClassEnum.eUserStatusID_AppImportmetadataClass: return "UserStatusID";
            case AppImportmetadataClassEnum.eForceStatus_AppImportmetadataClass: return "ForceStatus";
            case AppImportmetadataClassEnum.eScoreComboBox_AppImportmetadataClass: return "ScoreComboBox";
            case AppImportmetadataClassEnum.eScoreText_AppImportmetadataClass: return "ScoreText";
            case AppImportmetadataClassEnum.eComment1_AppImportmetadataClass: return "Comment1";
            case AppImportmetadataClassEnum.eComment2_AppImportmetadataClass: return "Comment2";
            case AppImportmetadataClassEnum.eEmployeeSUID_AppImportmetadataClass: return "EmployeeSUID";
            case AppImportmetadataClassEnum.eFilterModeID_AppImportmetadataClass: return "FilterModeID";
            case AppImportmetadataClassEnum.eParseFileType_AppImportmetadataClass: return "ParseFileType";
            case AppImportmetadataClassEnum.eFlags_AppImportmetadataClass: return "Flags";
            case AppImportmetadataClassEnum.eDataTag_AppImportmetadataClass: return "DataTag";
            case AppImportmetadataClassEnum.eUSERCODE_AppImportmetadataClass: return "USERCODE";
            case AppImportmetadataClassEnum.eUSERDATE_AppImportmetadataClass: return "USERDATE";
            case AppImportmetadataClassEnum.eUserServer_AppImportmetadataClass: return "UserServer";
            case AppImportmetadataClassEnum.eCREATECODE_AppImportmetadataClass: return "CREATECODE";
            case AppImportmetadataClassEnum.eCREATEDATE_AppImportmetadataClass: return "CREATEDATE";
            case AppImportmetadataClassEnum.eCreateServer_AppImportmetadataClass: return "CREATESERVER";
            default:                       return "1";
        }
    }

   //------------------------------------------------------------------

    protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
    {
        // The SUID index is rebuilt when it is empty but items exist, on every call while the
        // record order property is not TriState.True, or when its size differs from GetCount();
        // e.g. 3 entries against a count of 4 after an item was added triggers a rebuild.
        if(IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)  SortQuickSort(null, AppImportmetadataClassEnum.eSUID_AppImportmetadataClass);
        else
        if((TriState)GetProperties(DataLayerPropertiesEnum.eRecordOrder) != TriState.True)  SortQuickSort(null, AppImportmetadataClassEnum.eSUID_AppImportmetadataClass);
        else
        if (IndexPk.StringIndexPK.Count != GetCount())
        {   SortQuickSort(null, AppImportmetadataClassEnum.eSUID_AppImportmetadataClass);}
        
        // The three sorted-find access modes map to TriState True, False and UseDefault for
        // IndexedFindSortedString; any other access mode returns 0.
        if(lAccess == DataLayerAccessEnum.eDALFindSortedNext)    return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
        else
        if(lAccess == DataLayerAccessEnum.eDALFindSortedNormal) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
        else
        if(lAccess == DataLayerAccessEnum.eDALFindSortedLast)    return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
        else
        return 0;
    }

    /// <summary>
    /// Unlike the SUID lookup this does not check the record order, so the FileSUID index is
    /// rebuilt only when it is empty with items present or its size differs from GetCount().
    /// </summary>
    protected override int ExistsArrayIndexedField_SKAccess(object index, DataLayerAccessEnum lAccess)
    {
        if(IndexSk.StringIndexSK.Count == 0 && cItems.Count > 0)  SortQuickSort(null, AppImportmetadataClassEnum.eFileSUID_AppImportmetadataClass);
        else
        if(IndexSk.StringIndexSK.Count != GetCount())
        {   SortQuickSort(null, AppImportmetadataClassEnum.eFileSUID_AppImportmetadataClass);}
        
        // Start, equals and end map to TriState True, False and UseDefault in the same way as the
        // SUID search; other access modes return 0.
        if(lAccess == DataLayerAccessEnum.eDALRead_PK_FFND_SecondaryKeyStart)    return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.True);
        else
        if(lAccess == DataLayerAccessEnum.eDALRead_PK_FFND_SecondaryKeyEquals) return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.False);
        else
        if(lAccess == DataLayerAccessEnum.eDALRead_PK_FFND_SecondaryKeyEnd)    return MDataAccesLayer.IndexedFindSortedString(IndexSk.StringIndexSK, index.ToString(), TriState.UseDefault);
        else
        return 0;
    }

#endregion //--- DALBase methods

#region~ Public QueryDB methods for specfic Read and Size queries

    /// <summary>
    /// Explicit interface implementation that forwards to the class's own Dispose, so a using block
    /// releases the same resources.
    /// </summary>
    void System.IDisposable.Dispose() { Dispose(); }

	#region~ Public property/methods recoded from BaseClass

    /// <summary>
    /// recordCount is not used; the read always runs with an empty clause and the given read
    /// option.
    /// </summary>
    internal Int32 RequeryAll(Int32 recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eDALReadComplete)
    {
        return ReadInternal(String.Empty, readOption);
    }

    internal Int32 CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eDALCountComplete)
	{   
        // Thin wrapper that exposes the base count to callers in the same assembly.
        return GetCount(countOption);
    }

    /// <summary>
    /// Despite its name this is a linear scan, not a sorted search; it does not use either index.
    /// </summary>
    public Int32 IndexFindSortedName(string NameValue) 
	{	
        Int32 b = 0;

        // Starts at position 1 and returns the first exact, case-sensitive match; e.g. names "a"
        // at 1 and "b" at 2 give 2 for "b".
        b = cItems.Count > 0 ? cItems.FindIndex(1, (itm) => itm.Name == NameValue) : -1;
        // FindIndex reports a miss as -1, which becomes 0; since position 0 holds no record, 0
        // means not found.
        if(b < 0)
            b = 0;

        return b;
	}

	#endregion

#endregion

}

#endregion //t

}
