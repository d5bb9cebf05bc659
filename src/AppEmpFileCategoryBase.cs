/*
 * Maps the APP_EMPFILECATEGORY table onto a generic data-access list whose items are
 * AppEmpFileCategoryItemBase or a subclass of it. Each column has a fixed ordinal in the class
 * enum. GetDbColumnName turns that ordinal into a column name, and GetValue sends a read either to
 * the database or to the item's modified value. Writes first create named parameters with
 * AddParametersToInsertCommand or AddParametersToUpdateCommand, and ApplyValuesToCommand then
 * fills them, adding audit code, date and server taken at call time. Key lookups rebuild a
 * SUID-sorted index of positions in cItems when it is stale and then search that index.
 */
using System;using System.Collections;using System.Collections.Generic;using System.Linq;using System.Text;using System.IO;using System.Data;using System.Data.Common;using System.Data.SQLite;using System.Data.SqlClient;using System.Diagnostics;using System.Diagnostics.CodeAnalysis;using System.Reflection;using System.ComponentModel;using System.Configuration;using System.Text.RegularExpressions;using log4net;using SELRIREN.CRETA.Utils.Enums;using SELRIREN.CRETA.Utils.CommonUtils;using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;using SELRIREN.CRETA.Database.XDAL.DAL.Base;using SELRIREN.CRETA.Database.DbEntity.BaseClasses;namespace SELRIREN.CRETA.Database.XDAL{namespace DAL{
///<item><term>APP_EMPFILECATEGORY
///</term><description></description></item>
[SELRIREN.CRETA.Database.XDAL.DAL.Base.TableName("APP_EMPFILECATEGORY", 3)]
public class AppEmpFileCategoryBase<tt> : SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBase<tt>, IDisposable 
                                    where tt:AppEmpFileCategoryItemBase , new() 
           
{

#region Constats and Enumerations
/// <summary>
/// Ordinals follow the order of cmsColumnList and the switch in GetDbColumnName. GetValue(int)
/// casts a raw integer straight to this enum, so reordering members changes which column every
/// integer caller addresses.
/// </summary>
public enum AppEmpFileCategoryClassEnum : int
{
    /// <summary>
    /// GetDbColumnName has no case for this member, so asking for its column name yields the
    /// fallback "1".
    /// </summary>
    eNotDefined = -1,
    eCATEGORYSUID_AppEmpFileCategoryClass = 0,     //CATEGORYSUID, String, minSize:1, maxSize:40

    eEMPSUID_AppEmpFileCategoryClass = 1,     //EMPSUID, String, minSize:1, maxSize:40

    eISDELETED_AppEmpFileCategoryClass = 2,     //ISDELETED, Int16, minSize:2, maxSize:2

    ePERMISSION_AppEmpFileCategoryClass = 3,     //PERMISSION, Int16, minSize:2, maxSize:2

    ePROJECTSUID_AppEmpFileCategoryClass = 4,     //PROJECTSUID, String, minSize:1, maxSize:40

    eSUID_AppEmpFileCategoryClass = 5,     //SUID, String, minSize:1, maxSize:40

    eCREATECODE_AppEmpFileCategoryClass = 6,     //CREATECODE, String, minSize:1, maxSize:3

    eCREATEDATE_AppEmpFileCategoryClass = 7,     //CREATEDATE, Double, minSize:8, maxSize:8

    eCREATESERVER_AppEmpFileCategoryClass = 8,     //CREATESERVER, String, minSize:1, maxSize:30

    eUSERCODE_AppEmpFileCategoryClass = 9,     //USERCODE, String, minSize:1, maxSize:3

    eUSERDATE_AppEmpFileCategoryClass = 10,     //USERDATE, Double, minSize:8, maxSize:8

    eUSERSERVER_AppEmpFileCategoryClass = 11,     //USERSERVER, String, minSize:1, maxSize:30

}

/// <summary>
/// Mirrors AppEmpFileCategoryClassEnum member for member, with the same names and the same ordinals
/// 0 to 11.
/// </summary>
public enum AppEmpFileCategoryReadClassEnum : int
{
    eNotDefined = -1,
    eCATEGORYSUID_AppEmpFileCategoryClass = 0,     //CATEGORYSUID, String, minSize:1, maxSize:40

    eEMPSUID_AppEmpFileCategoryClass = 1,     //EMPSUID, String, minSize:1, maxSize:40

    eISDELETED_AppEmpFileCategoryClass = 2,     //ISDELETED, Int16, minSize:2, maxSize:2

    ePERMISSION_AppEmpFileCategoryClass = 3,     //PERMISSION, Int16, minSize:2, maxSize:2

    ePROJECTSUID_AppEmpFileCategoryClass = 4,     //PROJECTSUID, String, minSize:1, maxSize:40

    eSUID_AppEmpFileCategoryClass = 5,     //SUID, String, minSize:1, maxSize:40

    eCREATECODE_AppEmpFileCategoryClass = 6,     //CREATECODE, String, minSize:1, maxSize:3

    eCREATEDATE_AppEmpFileCategoryClass = 7,     //CREATEDATE, Double, minSize:8, maxSize:8

    eCREATESERVER_AppEmpFileCategoryClass = 8,     //CREATESERVER, String, minSize:1, maxSize:30

    eUSERCODE_AppEmpFileCategoryClass = 9,     //USERCODE, String, minSize:1, maxSize:3

    eUSERDATE_AppEmpFileCategoryClass = 10,     //USERDATE, Double, minSize:8, maxSize:8

    eUSERSERVER_AppEmpFileCategoryClass = 11,     //USERSERVER, String, minSize:1, maxSize:30

}

public const long FILE_VERSION = 636355504448974412;

/// <summary>
/// Every column carries the alias t, so a query built from this list must alias the table as t. The
/// order matches the enum ordinals, from CATEGORYSUID at 0 to USERSERVER at 11.
/// </summary>
private const string cmsColumnList = "t.CATEGORYSUID,t.EMPSUID,t.ISDELETED,t.PERMISSION,t.PROJECTSUID,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
private const int cmlColumnDBTableCount = 12;
private const int cmlColumnDBReadCount = 12;

private AppEmpFileCategoryClassEnum lastFilterField;

/// <summary>
/// Reads the item class's static ColumnNames on every access, so once UpdateColumns has removed the
/// optional columns, this returns the reduced array.
/// </summary>
internal static string[] ColumnsOfItemClass { get { return AppEmpFileCategoryItemBase.ColumnNames; } }


#endregion

#region Constructors

public AppEmpFileCategoryBase()
{
    // Writes false for this table into the shared IgnoreOptionalColumns map only when no entry
    // exists yet, so a value set earlier by another instance or by other code is kept.
    if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_EMPFILECATEGORY"))
        MDataAccesLayer.IgnoreOptionalColumns["APP_EMPFILECATEGORY"] = false;
}

#endregion // Constructors

#region Properties
/// <summary>
/// Answers the four properties this table defines locally and hands every other property, such as
/// IndexSortedAscending, to GetPropertiesBase.
/// </summary>
public object GetProperties(DataLayerPropertiesEnum index)
{
    switch (index)
    {
        case DataLayerPropertiesEnum.ColumnList:
            return cmsColumnList;
        
        case DataLayerPropertiesEnum.ColumnCount:
            return cmlColumnDBTableCount;
        
        case DataLayerPropertiesEnum.ReadColumnCount:
            return cmlColumnDBReadCount;
        
        case DataLayerPropertiesEnum.IndexName:
            // An empty string is returned rather than null, so callers get a string for this
            // property.
            return ""; // no index name defined
        
    }

    // all remaining not overwritten enums will be mapped to the base class implementation
    return base.GetPropertiesBase(index);

}
#endregion



#region GetValue function
public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eCurrentValue,
                      string additionalClause = "", object defaultValue = null)
{
    // C# does not check enum casts, so an integer outside 0 to 11 reaches the switch unchanged.
    return GetValue((AppEmpFileCategoryClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
}

public object GetValue(AppEmpFileCategoryClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eCurrentValue,
                      string additionalClause = "", object defaultValue = null)
{
	// Class Values or values from Classes
	switch (valueOption)
	{
        // value from database
		case DataLayerGetValueEnum.eCurrentValue:
		case DataLayerGetValueEnum.eCurrentValueWithFallBackToDefault:
        case DataLayerGetValueEnum.ePreviousValue:
        case DataLayerGetValueEnum.eFirstValue:
        case DataLayerGetValueEnum.eFirstValueWithFallBackToDefault:
        case DataLayerGetValueEnum.eLastValue:
        case DataLayerGetValueEnum.eMaxValue:
		case DataLayerGetValueEnum.eMinValue:
			// All eight database options share one call that receives the ordinal and the option,
			// so the choice between current, previous, first, last, minimum and maximum values is
			// made inside GetValueFromDataBase.
			return GetValueFromDataBase((int)fieldIndex, valueOption,
                                        additionalClause, defaultValue);
    
        // Class Values
        case DataLayerGetValueEnum.eCurrentValue_Modified_WithFallBack:
        case DataLayerGetValueEnum.eCurrentValue_AsReferenced_WithFallBack:
            // Both class-value options ignore fieldIndex and additionalClause and pass only
            // defaultValue on.
            return GetValueClassMod(defaultValue);

		default:
			// Any other option returns null, not defaultValue.
			return null;
	}

}

#region Default Accessor Item




///<value>
///Returns all members of the internal list.
///cAllString may used to extract all entries into the field,
///cCurrentEntryString (default) used only field of the current entry will be returned in the result
///cCurrentChar used only field of the current entry will be returned in the result
///</value>
public tt this [object vIndex, DataLayerAccessEnum lAccess=DataLayerAccessEnum.eCurrentEntrySUID] {
	get { return GetItem(vIndex, lAccess); }
}

#endregion // default item

#endregion //_GetValue()






#region QuickSort Indexer


/// <summary>
/// With a null argument it sorts into the shared field mv. With any other object it returns 0
/// without sorting. ExistsArrayIndexedField_PKAccess calls it with null to rebuild the index.
/// </summary>
public int SortQuickSort(object resultArray, AppEmpFileCategoryClassEnum fieldIndex)
{
    if (resultArray == null)
        return SortQuickSort(ref mv, fieldIndex);
    else
        return 0;
}

public int SortQuickSort(ref List<int> resultArray, AppEmpFileCategoryClassEnum fieldIndex)
{
    // Only the SUID field has a sort. Every other field returns 0 and leaves both resultArray and
    // the index untouched.
    switch(fieldIndex)
    {
        case AppEmpFileCategoryClassEnum.eSUID_AppEmpFileCategoryClass:
            return SortQuickSortSUID(ref resultArray);
    }
                
    return 0;
}


/// <summary>
/// Rebuilds IndexPk.StringIndexPK from scratch, one (SUID, position) pair per item, and sorts it
/// with ComparerForSort, so earlier index contents are discarded each time.
/// </summary>
protected int SortQuickSortSUID(ref List<int> resultArray)
{
    // Fill all values from internal list to sortArray
	// cItems starts at 1 (The first element at [0] is a dummy element) 
	
    IndexPk.StringIndexPK.Clear();
	for (int cii = 1; cii < cItems.Count; cii++) 
	{
        // Each entry keeps its slot cii, so the sorted index maps SUID order back to positions in
        // cItems. For example, if slots 1 to 3 hold SUIDs C, A and B, an ascending sort gives
        // positions 2, 3 and 1.
        IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[cii].SUID, cii));
	}
        
	// Sort it
	IndexPk.StringIndexPK.Sort(ComparerForSort);
	// Create resultArray
    if (resultArray != null)
    {
        // Projects each sorted entry through GetIndexForSort into a new list that replaces the
        // caller's reference. With a null resultArray, only the count is returned, and the sorted
        // pairs stay available in IndexPk.
        resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
        return resultArray.Count;
    }
    else
        return IndexPk.StringIndexPK.Count;
}
#endregion

#region parameter for sql - queries

public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command)
{
    // Creates one named parameter per column, twelve in all, in the same order as cmsColumnList.
    MDataAccesLayer.AddParameterToStatement(command,"P_CATEGORYSUID" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_EMPSUID" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_ISDELETED" , DbType.Int32);
    MDataAccesLayer.AddParameterToStatement(command,"P_PERMISSION" , DbType.Int32);
    MDataAccesLayer.AddParameterToStatement(command,"P_PROJECTSUID" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_SUID" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_CREATECODE" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_CREATEDATE" , DbType.Double);
    MDataAccesLayer.AddParameterToStatement(command,"P_CREATESERVER" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_USERCODE" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_USERDATE" , DbType.Double);
    MDataAccesLayer.AddParameterToStatement(command,"P_USERSERVER" , DbType.String);
}

public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
{
    // Nine parameters are created here. The three CREATE parameters are not added, and P_SUID
    // comes last, after the value parameters.
    MDataAccesLayer.AddParameterToStatement(command,"P_CATEGORYSUID" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_EMPSUID" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_ISDELETED" , DbType.Int32);
    MDataAccesLayer.AddParameterToStatement(command,"P_PERMISSION" , DbType.Int32);
    MDataAccesLayer.AddParameterToStatement(command,"P_PROJECTSUID" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_USERCODE" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_USERDATE" , DbType.Double);
    MDataAccesLayer.AddParameterToStatement(command,"P_USERSERVER" , DbType.String);
    MDataAccesLayer.AddParameterToStatement(command,"P_SUID" , DbType.String);
}

public override void ApplyValuesToCommand(DbCommand command, tt entity)
{
    // Parameters are set by name, so the order here differs from both Add methods without
    // affecting which value lands where.
    MDataAccesLayer.SetParameterValue(command, "P_CATEGORYSUID", entity.CATEGORYSUID);
    MDataAccesLayer.SetParameterValue(command, "P_EMPSUID", entity.EmpSUID);
    MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
    MDataAccesLayer.SetParameterValue(command, "P_PERMISSION", entity.PERMISSION);
    MDataAccesLayer.SetParameterValue(command, "P_PROJECTSUID", entity.PROJECTSUID);
    MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
    // The audit code, date and server come from MDataAccesLayer at the moment of the call, not
    // from the item.
    MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
    MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
    MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
    MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
    // The assignment also stores the new user date on the item, so after the write the item holds
    // the same USERDATE as the parameter. USERCODE and USERSERVER are not copied back to the item.
    MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
    MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        
}

#endregion


protected override void AddEntityToInternalStorage(tt dataEntity)
{
    // The item is given this list as its parent before AddItemToResult receives it.
    dataEntity.RegisterParent(this);
    AddItemToResult(dataEntity);
}




protected override string GetDbColumnName(int fieldIndex)
{
	switch((AppEmpFileCategoryClassEnum)fieldIndex)
	{
		case AppEmpFileCategoryClassEnum.eCATEGORYSUID_AppEmpFileCategoryClass:
			return "CATEGORYSUID";
		case AppEmpFileCategoryClassEnum.eEMPSUID_AppEmpFileCategoryClass:
			return "EMPSUID";
		case AppEmpFileCategoryClassEnum.eISDELETED_AppEmpFileCategoryClass:
			return "ISDELETED";
		case AppEmpFileCategoryClassEnum.ePERMISSION_AppEmpFileCategoryClass:
			return "PERMISSION";
		case AppEmpFileCategoryClassEnum.ePROJECTSUID_AppEmpFileCategoryClass:
			return "PROJECTSUID";
		case AppEmpFileCategoryClassEnum.eSUID_AppEmpFileCategoryClass:
			return "SUID";
		case AppEmpFileCategoryClassEnum.eCREATECODE_AppEmpFileCategoryClass:
			return "CREATECODE";
		case AppEmpFileCategoryClassEnum.eCREATEDATE_AppEmpFileCategoryClass:
			return "CREATEDATE";
		case AppEmpFileCategoryClassEnum.eCREATESERVER_AppEmpFileCategoryClass:
			return "CREATESERVER";
		case AppEmpFileCategoryClassEnum.eUSERCODE_AppEmpFileCategoryClass:
			return "USERCODE";
		case AppEmpFileCategoryClassEnum.eUSERDATE_AppEmpFileCategoryClass:
			return "USERDATE";
		case AppEmpFileCategoryClassEnum.eUSERSERVER_AppEmpFileCategoryClass:
			return "USERSERVER";
	}
	// Any ordinal outside the enum, including eNotDefined, yields "1" instead of a column name.
	return "1";
}

protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
{
    // The index is rebuilt in three cases: when it is empty while items exist, when the base does
    // not report it sorted ascending, or when its size differs from GetCount(). Each rebuild goes
    // through SortQuickSort(null, ...), which refills IndexPk.
    if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
        SortQuickSort(null, AppEmpFileCategoryClassEnum.eSUID_AppEmpFileCategoryClass);	  
    else if ((TriState)GetProperties(DataLayerPropertiesEnum.IndexSortedAscending) != TriState.True)
        SortQuickSort(null, AppEmpFileCategoryClassEnum.eSUID_AppEmpFileCategoryClass);
    else if(IndexPk.StringIndexPK.Count != GetCount())
    {
        SortQuickSort(null, AppEmpFileCategoryClassEnum.eSUID_AppEmpFileCategoryClass);
    }
    
    // The three access modes map to TriState.True, False and UseDefault, which are passed to
    // IndexedFindSortedString along with index.ToString(). A null index throws at ToString. Any
    // other mode returns 0 without searching.
    if (lAccess == DataLayerAccessEnum.eAccessSingle) 
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
    else if (lAccess == DataLayerAccessEnum.eAccessSingleBelow) 
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);        
    else if (lAccess == DataLayerAccessEnum.eAccessSingleAbove) 
        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            
    return 0;
}


static void UpdateColumns()
{
    try
    {
        // Removes OptionalColumnNames from all four static column arrays of the item class.
        // Because LINQ Except returns a distinct set, each array also loses any duplicate names.
        // If an exception occurs, it is logged as a warning, and arrays already reassigned before
        // the failure stay changed.
        AppEmpFileCategoryItemBase.ColumnNames = AppEmpFileCategoryItemBase.ColumnNames.Except(
            AppEmpFileCategoryItemBase.OptionalColumnNames).ToArray();
        AppEmpFileCategoryItemBase.ReadColumnNames = AppEmpFileCategoryItemBase.ReadColumnNames.Except(
            AppEmpFileCategoryItemBase.OptionalColumnNames).ToArray();
        AppEmpFileCategoryItemBase.UpdateColumnNames = AppEmpFileCategoryItemBase.UpdateColumnNames.Except(
            AppEmpFileCategoryItemBase.OptionalColumnNames).ToArray();
        AppEmpFileCategoryItemBase.InsertColumnNames = AppEmpFileCategoryItemBase.InsertColumnNames.Except(
            AppEmpFileCategoryItemBase.OptionalColumnNames).ToArray();
        
    }
    catch(Exception ex)
    {
        DALBaseItemAccessors<tt>.Log.Warn(ex);
    }
    
}



#region Requery von XDALLib
///<summary>
/// Requery statement.
///<param name = "recordCount">Max number of records of the resultset</param>
//////</summary>				
internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption=DataLayerReadEnum.eDefault)
{
	return ReadInternal(String.Empty, readOption);
}


///<summary>
/// Count to use if RowNumbers are used , especially for GetPrevious and such (Left and Right)
///</summary>	
internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eASAvailable)
{
    return GetCount(countOption);
}
#endregion // Get RequeryAll and CountSub

/// <summary>
/// This explicit interface implementation forwards to the class's public Dispose. Disposing through
/// an IDisposable reference, as a using block does, therefore reaches the same cleanup.
/// </summary>
void IDisposable.Dispose() 
{
    Dispose();
}


} // end of class AppEmpFileCategoryBase<tt> 

} // end of namespace DAL 

} // end of namespace SELRIREN.CRETA.Database.XDAL 
