/*
 * Provides typed data access for the APP_FEATURE table on top of the generic DALBase, with
 * AppFeatureItemBase records as items. The base class does the reading and writing and calls back
 * into the overrides here for the table-specific parts. Those parts are the parameter lists for
 * insert and update statements, the parameter values taken from one item, the column name for each
 * field index, and how a read record enters internal storage. Lookups run either by primary key
 * over the IndexPk long index or by a linear scan of cItems for a name. The two nested enums give
 * each of the 19 columns a fixed position from 0 to 18. The column list, GetDbColumnName and the
 * column counts all follow that order.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using Utils.CommonUtils.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Linq;
    using Utils.CommonUtils;
    using Utils.CommonUtils.VisualBasic;
    using Base;
    using DbEntity.BaseClasses;
    using Utils.Enums;
    using static Utils.Enums.DataLayerAccessEnum;
    using static Utils.Enums.DataLayerCountEnum;
    using static Utils.Enums.DataLayerGetValueEnum;
    using static Utils.Enums.DataLayerReadEnum;

    #region AppFeatureBase
    /// <summary> Data access layer base class for writing and accessing the dynamic data base table file APP_FEATURE </summary>
    /// <seealso cref="DALBase{tt}"/>
    /// <seealso cref="IDisposable"/>
    [TableName(name: "APP_FEATURE", hierarchyOrder: 1)]
    public class AppFeatureBase<tt> : DALBase<tt>, IDisposable where tt : AppFeatureItemBase, new()
    {
        /// <summary>
        ///  Public Accessor for the File Version
        /// </summary>
        public const long FILE_VERSION = 636355504452534412;

        /// <summary>
        ///  ColumnList String fpr GetValue() 
        /// </summary>
        private const string cmsColumnList = "t.FeatureID,t.SUID,t.Name,t.Description," +
                    "t.MinCretaVersion,t.DBRequirement,t.DependentFeatures,t.FeatureTypeID,t.PermissionTypeID,t.ActivationToken," +
                    "t.ISDELETED,t.Flags," +
                    "t.DataTag," + "t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";

        /// <summary> DB Table count for CountColumns and GetValue() </summary>
        /// <remarks> Must match with ColumnNames.Length - 1</remarks>
        private const int cmlColumnDBTableCount = 19;

        /// <summary> DB Table count for CountColumns and GetValue() </summary>
        private const int cmlColumnDBReadCount = 19;

        /// <summary> resolve string to enumeration for "FilterField" </summary>
        private AppFeatureClassEnum lastFilterField;

        #region Class Properties
        /// <summary>
        /// array of Database columns of this table
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get
            {
                // Reads the static array on every call, so once UpdateColumns replaces ColumnNames
                // with a reduced copy, callers see that reduced list with no stale copy kept here.
                return AppFeatureItemBase.ColumnNames;
            }
        }

        /// <summary>
        /// array of Database columns of this table
        /// </summary>
        internal static string PKColumnNameOfItemClass => "FeatureID";
        #endregion Class Properties

        #region Constructors
        /// <summary>
        ///  Constructor initializing only the file name but not opening it
        /// </summary>
        public AppFeatureBase()
        {
            // Adds this table to the shared IgnoreOptionalColumns map with false only when no
            // entry exists yet, so a value already stored for APP_FEATURE is left as it is on each
            // new construction.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_FEATURE")) MDataAccesLayer.IgnoreOptionalColumns["APP_FEATURE"] = false;
        }
        #endregion Constructors

        #region Get Properties & GetValue

        /// <summary>
        ///  Class Properties
        /// </summary>
        /// <param name="index"></param>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // The four table-specific property requests are answered from constants here, and
            // every other DataLayerPropertiesEnum value is passed on to GetPropertiesBase.
            switch (index)
            {
                case DataLayerPropertiesEnum.eFilterColumns:
                    // Returns the 19-column select list with the alias t, in the same order as the
                    // values of AppFeatureClassEnum.
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eDbColumnCount:
                    // Both the table count and the read count are 19, one for each non-negative
                    // member of the field enums.
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eSQLColumnCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.eDBTable:
                    // eDBTable yields an empty string here, not the name given in the TableName
                    // attribute.
                    return "";
            }
            return GetPropertiesBase(index);
        }

        /// <summary>
        ///  Base function backward compatible with string eFilterField
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <param name="valueOption"></param>
        /// <param name="additionalClause"></param>
        /// <param name="defaultValue"></param>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = eNormal, string additionalClause = "", object defaultValue = null)
        {
            // The int is cast to AppFeatureClassEnum without a range check, because C# enum casts
            // do not validate, so 20 would reach the overload below as an undefined enum value.
            return GetValue((AppFeatureClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        ///  Der GetValueOption gibt an, wie der Wert aufzufassen ist
        ///  Wenn DatabseQuery-Option gewählt wurde, wird der Wert direkt aus der Datenbank gelesen, ansonsten aus dem Array
        ///  Die Value-Option zeigt an, wie der gelesene Wert zu interpretieren ist 
        ///  ausgeführtder Default-Wert zeigt den gewünschten Defaultwert an, der verwendet wird, falls kein Daten in der Tabelle gespeichert sind,
        ///  z.B. wenn die Tabelle abgeleitet wurde und der Wert noch nicht gespeichert werden konnte
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <param name="valueOption"></param>
        /// <param name="additionalClause"></param>
        /// <param name="defaultValue"></param>
        public object GetValue(AppFeatureClassEnum fieldIndex, DataLayerGetValueEnum valueOption = eNormal, string additionalClause = "",
                                                                        object defaultValue = null)
        {
            // Eight read-style options share one path through GetValueFromDataBase with the index
            // as int. eClassCode and eModified ignore the field and the clause and pass only the
            // default to GetValueClassMod. Any other option yields null.
            switch (valueOption)
            {
                case eRaw:
                case eNormal:
                case eRead:
                case eCalculated:
                case eQuote:
                case eDbRead:
                case eDisplayValue:
                case DataLayerGetValueEnum.eUserWrittenAccess:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eClassCode:
                case DataLayerGetValueEnum.eModified:
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }
        }
        #endregion Get Properties & GetValue

        #region Item Accessors

        /// <summary> 
        /// Item Accessor
        /// </summary>
        ///<param name="vIndex">Index of the accessed item</param>
        ///<param name="lAccess">Access enum to determine by which access method the item is accesses</param>
        public new tt this[object vIndex, DataLayerAccessEnum lAccess = eReadIndexed]
        {
            get
            {
                // Declared with new so that this class's indexer returns tt. How vIndex is
                // interpreted depends on lAccess, which defaults to eReadIndexed, and is left to
                // GetItem.
                return GetItem(vIndex, lAccess);
            }
        }
        #endregion Item Accessors

        #region IndexedStorage Functions

        #region Sort Function
        /// <summary>
        /// sort ascending.
        /// </summary>
        /// <param name="resultArray">array of indices for sorting. If null, the whole array is sorted</param>
        public int SortQuickSort(object resultArray, AppFeatureClassEnum fieldIndex)
        {
            // Only a null argument leads to sorting: it passes the inherited mv list by reference
            // to the list overload, while any other object returns 0 without being used.
            return resultArray == null ?
                     SortQuickSort(ref mv, fieldIndex) : 0;
        }

        /// <summary>
        /// sort ascending.
        /// </summary>
        /// <param name="resultArray">array of indices for sorting. If null, the whole array is sorted</param>
        public int SortQuickSort(ref List<int> resultArray, AppFeatureClassEnum fieldIndex)
        {
            AppFeatureClassEnum lFieldIndex = fieldIndex;
            return 0;
        }
        #endregion Sort Function
        #endregion IndexedStorage Functions

        #region Select Functions


        #region AddParameterToCommand
        /// <summary> 
        ///  Function to add preinitialized Parameters to the statement Command
        ///    Function is overridden and can be automatically created by Customizing class generator
        /// </summary>
        /// <param name="command"></param> 
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Registers 18 parameters covering every column except FeatureID, so an insert binds
            // no key value from the item. The three CREATE* parameters appear only in this list,
            // and the audit dates are typed Double to match the numeric values from
            // DAL_GetUserDateAsDouble.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_MinCretaVersion", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DBRequirement", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DependentFeatures", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FeatureTypeID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_PermissionTypeID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ActivationToken", DbType.String);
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
        ///  Function to add preinitialized Parameters to the statement Command
        ///    Function is overridden and can be automatically created by Customizing class generator
        /// </summary>
        /// <param name="command"></param> 
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // Registers the same 15 value parameters as the insert list but none of the CREATE*
            // ones, followed by the key parameter.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_MinCretaVersion", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DBRequirement", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DependentFeatures", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FeatureTypeID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_PermissionTypeID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ActivationToken", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            // P_FeatureID is the only parameter in this list that the insert list does not
            // register.
            MDataAccesLayer.AddParameterToStatement(command, "P_FeatureID", DbType.Int32);
        }
        #endregion AddParameterToCommand

        #region ApplyValuesToCommand
        /// <summary> 
        /// Function to set parameterized values to the command.
        /// Function is overridden and can be created by Customizing classes generator
        /// </summary> 
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {

            // One method serves both insert and update, so it sets all 19 parameter names. That
            // includes P_FeatureID, which only the update list registers, and the three CREATE*
            // names, which only the insert list registers.
            MDataAccesLayer.SetParameterValue(command, "P_FeatureID", entity.FeatureID);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_MinCretaVersion", entity.MinCretaVersion);
            MDataAccesLayer.SetParameterValue(command, "P_DBRequirement", entity.DBRequirement);
            MDataAccesLayer.SetParameterValue(command, "P_DependentFeatures", entity.DependentFeatures);
            MDataAccesLayer.SetParameterValue(command, "P_FeatureTypeID", entity.FeatureTypeID);
            MDataAccesLayer.SetParameterValue(command, "P_PermissionTypeID", entity.PermissionTypeID);
            MDataAccesLayer.SetParameterValue(command, "P_ActivationToken", entity.ActivationToken);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            // User and creator audit values come from MDataAccesLayer at the time of writing
            // rather than from the item, so they are refreshed on every call.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment inside the call also writes the new user date back into the item, so
            // the in-memory record carries the same USERDATE that was bound. CREATEDATE below
            // fetches the date again and is not stored on the item.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }
        #endregion ApplyValuesToCommand        

        #region AddEntityToInternalStorage
        /// <summary> 
        ///  Function to add the record of the current reader to the internal Array storage of the BaseClass 
        ///  IndexFind/Sort disabled. <remarks> Must Match with "AppFeatureReadClassEnum"! </remarks>"
        /// IndexFind files use primary and secondary index search and thus need no sorting
        ///  Function is overridden and can be generated by the Class Generator
        /// </summary> 
        /// <param name="dataEntity">The entity to add to the internal storage</param>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The parent link is set before the item is added, so it is already in place once the
            // item can be reached through the result storage.
            dataEntity.RegisterParent(this);

            #region specific AddEntityToInternalStorage
            // set item to insert to at end of array
            AddItemToResult(dataEntity);
            #endregion specific AddEntityToInternalStorage
        }

        #endregion // special AddEntityToInternalStorage

        #region GetDbColumnName

        /// <summary>
        ///  Returns the DB column Name associated to one index of enum eFilterField
        /// </summary>
        /// <remarks> Must match with "AppFeatureClassEnum"! </remarks>
        /// <param name="fieldIndex">Index of the column</param>
        /// <returns></returns>
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Maps each of the 19 field indices to its column name in the same order as
            // cmsColumnList. eCreateServer maps to the upper-case CREATESERVER, as in the column
            // list.
            switch ((AppFeatureClassEnum)fieldIndex)
            {
                //  #GENCOLNAME
                case AppFeatureClassEnum.eFeatureID_AppFeatureClass: return "FeatureID";
                case AppFeatureClassEnum.eSUID_AppFeatureClass: return "SUID";
                case AppFeatureClassEnum.eName_AppFeatureClass: return "Name";
                case AppFeatureClassEnum.eDescription_AppFeatureClass: return "Description";
                case AppFeatureClassEnum.eMinCretaVersion_AppFeatureClass: return "MinCretaVersion";
                case AppFeatureClassEnum.eDBRequirement_AppFeatureClass: return "DBRequirement";
                case AppFeatureClassEnum.eDependentFeatures_AppFeatureClass: return "DependentFeatures";
                case AppFeatureClassEnum.eFeatureTypeID_AppFeatureClass: return "FeatureTypeID";
                case AppFeatureClassEnum.ePermissionTypeID_AppFeatureClass: return "PermissionTypeID";
                case AppFeatureClassEnum.eActivationToken_AppFeatureClass: return "ActivationToken";
                case AppFeatureClassEnum.eISDELETED_AppFeatureClass: return "ISDELETED";
                case AppFeatureClassEnum.eFlags_AppFeatureClass: return "Flags";
                case AppFeatureClassEnum.eDataTag_AppFeatureClass: return "DataTag";
                case AppFeatureClassEnum.eUSERCODE_AppFeatureClass: return "USERCODE";
                case AppFeatureClassEnum.eUSERDATE_AppFeatureClass: return "USERDATE";
                case AppFeatureClassEnum.eUserServer_AppFeatureClass: return "UserServer";

                case AppFeatureClassEnum.eCREATECODE_AppFeatureClass: return "CREATECODE";
                case AppFeatureClassEnum.eCREATEDATE_AppFeatureClass: return "CREATEDATE";
                case AppFeatureClassEnum.eCreateServer_AppFeatureClass: return "CREATESERVER";
            }
            // Any index outside 0 to 18, including eNotDefined as -1, falls through and yields the
            // literal 1 instead of a column name.
            return "1";
        }
        #endregion GetDbColumnName

        /// <summary> 
        /// Index function by LongIndex-enum field 
        /// </summary> 
        /// <param name="index">Index key value in enuerated type</param>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // Before a key lookup, a FeatureID sort is requested in three cases. The first is an
            // empty primary key index while items are loaded. The second is an eRegistered
            // property that, cast to int, is anything but -1. The third is an index count that
            // differs from GetCount(). Example: 5 loaded items and 4 index entries skip the first
            // branch, and if eRegistered is -1 the third branch triggers the sort.
            if (IndexPk.LongIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppFeatureClassEnum.eFeatureID_AppFeatureClass);
            else if ((int)(TriState)GetProperties(DataLayerPropertiesEnum.eRegistered) != -1)
                SortQuickSort(null, AppFeatureClassEnum.eFeatureID_AppFeatureClass);
            else if (IndexPk.LongIndexPK.Count != (int)GetCount())
                SortQuickSort(null, AppFeatureClassEnum.eFeatureID_AppFeatureClass);

            // ToArray copies the index list, because the lookup takes the array by ref; any change
            // it makes to that array does not reach IndexPk.
            ItemTypeLong[] longIndexPK = IndexPk.LongIndexPK.ToArray();
            // The key object is converted with ToInt before the search, so vIndex must be
            // convertible to an integer.
            return MDataAccesLayer.IndexedFindSortedLong(ref longIndexPK, index.ToInt(), TriState.True);
        }

        /// <summary>Function updates the static array ColumnNames and ReadColumnNames for reading and writing the data file
        /// </summary>
        /// <remarks> Was performance optimization. Don' use any more for stability reasons in a non-FIXED data file layout
        /// Function is overridden and can be generated by the Class Generator
        /// </remarks>
        private static void UpdateColumns()
        {
            // Strips every name in OptionalColumnNames from the four static column arrays. Except
            // works as a set difference, so duplicate names within an array also collapse to one,
            // while the order of first occurrence is kept.
            try
            {
                // remove unwanted columns if in legacy mode
                AppFeatureItemBase.ColumnNames = AppFeatureItemBase.ColumnNames.Except(AppFeatureItemBase.OptionalColumnNames).ToArray();
                AppFeatureItemBase.ReadColumnNames = AppFeatureItemBase.ReadColumnNames.Except(AppFeatureItemBase.OptionalColumnNames).ToArray();
                AppFeatureItemBase.UpdateColumnNames = AppFeatureItemBase.UpdateColumnNames.Except(AppFeatureItemBase.OptionalColumnNames).ToArray();
                AppFeatureItemBase.InsertColumnNames = AppFeatureItemBase.InsertColumnNames.Except(AppFeatureItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // A failure is only logged as a warning. Arrays assigned before the failing step
                // stay reduced, and the rest keep their previous contents.
                Log.Warn(ex);
            }
        }

        #endregion Select Functions

        #region Requery & Count Functions
        /// <summary> 
        /// Counts and reselects all records from input database
        /// </summary>
        /// <remarks>
        /// if limiting the count with <paramref name="recordCount"/> use the element count of the internal object array to detemine actual mount read
        /// </remarks>
        public int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eFromDatabase)
        {
            // An empty filter string makes ReadInternal read every record, and its return value is
            // passed straight back.
            return ReadInternal(string.Empty, readOption); // Reads all recordsets 
        }

        /// <summary> 
        /// Returns the count of read records
        /// </summary> 
        internal int CountSub(DataLayerCountEnum countOption = eCountInit)
        {
            // Thin wrapper that lets internal callers count with eCountInit as the default option.
            return GetCount(countOption);
        }
        #endregion Requery & Count Functions

        #region Index Find Functions

        /// <summary> 
        /// Simple index search for Names when loading data items - no sorting is needed for this function
        /// <remarks> Function is overridden and can be generated by the Class Generator </remarks>
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
            int iRetVal = 0;
            // The search starts at position 1, so the item at position 0 is never compared, and ==
            // compares names ordinally and case-sensitively. An empty cItems, where start 1 would exceed
            // the count, is not searched.
            iRetVal = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            // A miss gives -1 from FindIndex, which becomes 0, and since position 0 is never
            // matched, 0 always means that no name matched.
            if (iRetVal < 0) iRetVal = 0;
            return iRetVal;
        }


        #endregion special IndexFind function

        #region Dispose
        /// <summary>
        /// public interface implementation for disposing, prevents double disposing with parent's flag
        /// </summary>
        void IDisposable.Dispose()
        {
            // Explicit implementation, so a caller holding the object as IDisposable, for example
            // in a using block, ends in the same Dispose() method that direct callers reach.
            Dispose();
        }
        #endregion Dispose

        /// <summary> Enumeration of the database fields APP_FEATURE </summary> 
        /// <remarks> Either the DBFeld-Enumeration or the SQLRead enumeration is equal to the enumeration read from the c# classFile
        ///  This enum may have just a subset of the database columns if the UI "select fields" feature was used for a reduced readout.
        ///  Then, this file can mix both enumerations with user and db fields
        /// </remarks>
        public enum AppFeatureClassEnum
        {
            /// <summary>
            /// eNotDefined lies outside 0 to 18 and so maps to no column in GetDbColumnName. Values
            /// 0 to 18 are positions in cmsColumnList and must stay in step with it, with
            /// GetDbColumnName and with the column count of 19.
            /// </summary>
            eNotDefined = -1,
            //  #GENFIELDMAPPING
            eFeatureID_AppFeatureClass = 0,
            eSUID_AppFeatureClass = 1,
            eName_AppFeatureClass = 2,
            eDescription_AppFeatureClass = 3,
            eMinCretaVersion_AppFeatureClass = 4,
            eDBRequirement_AppFeatureClass = 5,
            eDependentFeatures_AppFeatureClass = 6,
            eFeatureTypeID_AppFeatureClass = 7,
            ePermissionTypeID_AppFeatureClass = 8,
            eActivationToken_AppFeatureClass = 9,
            eISDELETED_AppFeatureClass = 10,
            eFlags_AppFeatureClass = 11,
            eDataTag_AppFeatureClass = 12,

            /// <summary>
            /// Audit fields follow the data fields. Positions 13 to 15 are the user fields that
            /// both insert and update register, and 16 to 18 are the creation fields that only the
            /// insert list registers.
            /// </summary>
            eUSERCODE_AppFeatureClass = 13,
            eUSERDATE_AppFeatureClass = 14,
            eUserServer_AppFeatureClass = 15,

            eCREATECODE_AppFeatureClass = 16,
            eCREATEDATE_AppFeatureClass = 17,
            eCreateServer_AppFeatureClass = 18,
        }

        /// <summary> Enumeration of the read columns and fields of the database fileAPP_FEATURE </summary> 
        /// <remarks>
        ///  This enum may have just a subset of the database columns if the UI "select fields" feature was used for a reduced readout. 
        ///  Then, this file can mix both enumerations with user and db fields
        /// </remarks>
        public enum AppFeatureReadClassEnum
        {
            /// <summary>
            /// Has the same names and values as AppFeatureClassEnum, so a read position and a field
            /// index name the same column for this table. Any change to the column order has to be
            /// made in both enums.
            /// </summary>
            eNotDefined = -1,
            //  #GENREADENUM
            eFeatureID_AppFeatureClass = 0,
            eSUID_AppFeatureClass = 1,
            eName_AppFeatureClass = 2,
            eDescription_AppFeatureClass = 3,
            eMinCretaVersion_AppFeatureClass = 4,
            eDBRequirement_AppFeatureClass = 5,
            eDependentFeatures_AppFeatureClass = 6,
            eFeatureTypeID_AppFeatureClass = 7,
            ePermissionTypeID_AppFeatureClass = 8,
            eActivationToken_AppFeatureClass = 9,
            eISDELETED_AppFeatureClass = 10,
            eFlags_AppFeatureClass = 11,
            eDataTag_AppFeatureClass = 12,

            eUSERCODE_AppFeatureClass = 13,
            eUSERDATE_AppFeatureClass = 14,
            eUserServer_AppFeatureClass = 15,

            eCREATECODE_AppFeatureClass = 16,
            eCREATEDATE_AppFeatureClass = 17,
            eCreateServer_AppFeatureClass = 18,
        }
    }
    #endregion classAppFeatureBase

}
