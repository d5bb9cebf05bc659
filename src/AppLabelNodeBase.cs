/*
 * Maps rows of the APP_LABELNODE table, 42 columns from SUID to SafetyImpactID, between database
 * commands and AppLabelNodeItemBase records held in the inherited cItems list. To write a record,
 * a caller first declares typed parameters with AddParametersToInsertCommand or
 * AddParametersToUpdateCommand, then fills them from one record with ApplyValuesToCommand, which
 * takes the audit user code, date and server from MDataAccesLayer rather than from the record.
 * Reads, value lookups and counts go to inherited methods, with GetProperties and GetDbColumnName
 * supplying this table's select list, column counts and column names. Key lookups use
 * IndexPk.StringIndexPK, a list of (SUID, slot) pairs sorted by SUID, which
 * ExistsArrayIndexedField_PKAccess rebuilds through SortQuickSort whenever it looks stale. The
 * SUID sort and the name search both start at slot 1 of cItems, so slot 0 is never indexed and a
 * result of 0 from IndexFindSortedName means no match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using log4net;
using Oracle.ManagedDataAccess.Client;

#pragma warning disable

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    #region CONSTANTS
    // These constants must all be public.  There is no extra protection 
    // given to the meta data of the classes.  They need to exteranl 
    // accessible in order to write generic code which works with more then
    // one class.
    // ALL Identifiers in these meta data classes have to match their 
    // counterparts in the entity classes and database tables.
    // E.g:
    //  - class name
    //  - columne name
    //  - property name
    //  - table name
    //  
    // HOW TO USE META DATA...
    // Don't use these classes directly from the outside.  Use them 
    // in combination with DataAccessLayerClasses to get access your
    // data.  Usage example:
    // 
    //  using (Dal.USERSBase Users = new Dal.USERSBase()) 
    //  {
    //      string ConnStr = myconn.GetConnectionStrings()["myDbConnection"].ToString()
    //      string ElementName = Users.Element(USers.USERSClassEnum.eUSERNAME_USERSClass); 
    //      ... usable only for (Data Binding, UnitTests...)
    //      int MyPk = whatever;
    //      Users.Init(ConnStr, "where " + Users.Element(USers.USERSClassEnum.eUSERID_USERSClass) + " = " + MyPk);
    //      string MyUserName = (string)Users[0].USERNAME;
    //  }
    // 
    //  using (Dal.USERSBase Users = new Dal.USERSBase()) 
    //  {
    //      string ConnStr = myconn.GetConnectionStrings()["myDbConnection"].ToString()
    //      int MyPk = whatever;
    //      Users.Init(ConnStr);
    //      int iIndex = Users.IndexInsert(MyPk);
    //      string MyUserName = (string)Users[iIndex].USERNAME;
    //  }
    // 
    // IMPORTANT:
    //  - ALL constant names are made up from three-four parts:
    //    - First part is always called "c"
    //    - Second part is the tablename, e.g:
    //        USERS
    //        USER_PROPERT
    //    - Third part is always named "NumCols"
    //  - These constants have to have the identical name in all well-behaving 
    //    classes.  This is important for the generic object access.
    //
    #endregion

    #region CONSTANTS : APP_LABELNODE

    [TableName("APP_LABELNODE", 5)]
    public class AppLabelNodeBase<tt>: DALBase<tt>, IDisposable
        where tt : AppLabelNodeItemBase, new()
    {
        #region constants

        // Mark files required for Svn-Clients with FILE_VERSION
        // which is the timestamp of the last known change
        public const long FILE_VERSION = 636355504454124412L;

        /// <summary>
        /// Select list of all 42 columns, each qualified with the table alias t, in the same order
        /// as AppLabelNodeClassEnum (SUID is 0, SafetyImpactID is 41) and the insert parameters.
        /// GetProperties returns it for ePROPERTY_SELECTCOMMAND, so adding or renaming a column
        /// here must be matched in the enum, GetDbColumnName and the parameter methods.
        /// </summary>
        private const string cmsColumnList = 
            "t.SUID,t.Name,t.Description,t.ProjectSUID,t.ProcedureSUID,t.CommonalityTypeSUID,t.AttributeSUIDs,t.ACR," +
            "t.MasterCalFile,t.BooleanBits,t.P13E00,t.P13E10,t.P13E15,t.P13E20,t.P13E25,t.P13E30,t.P13E35,t.P13E40," +
            "t.P13E45,t.P13E50,t.P13E55,t.P13E60,t.P13E65,t.P13E70,t.P13E75,t.P13E80,t.P13E85,t.P13E90,t.P13E95,t.P13E99," +
            "t.ISDELETED,t.DATATAG,t.FLAGS,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER," +
            "t.Feature,t.RegulatoryImpactID,t.SafetyImpactID";
        // SELECT command 
        //
        // DbType names SUID,Name,Description,ProjectSUID,ProcedureSUID,CommonalityTypeSUID,AttributeSUIDs,ACR,MasterCalFile,BooleanBits,P13E00,P13E10,P13E15,P13E20,P13E25,P13E30,P13E35,P13E40,P13E45,P13E50,P13E55,P13E60,P13E65,P13E70,P13E75,P13E80,P13E85,P13E90,P13E95,P13E99,ISDELETED,DATATAG,FLAGS,USERCODE,USERDATE,USERSERVER,CREATECODE,CREATEDATE,CREATESERVER,Feature,RegulatoryImpactID,SafetyImpactID
        // H-Table C# DataType names String,String,String,String,String,String,String,String,String,Int32,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Byte,Int32,String,Int32,String,Double,String,String,Double,String,String,Int32,Int32
        // Input object type numbers 173-176,172,177,167,48-49,172,177,167,160,48-49,160,160,160,160,160,160,160,160,160,160,160,160,160,160,160,160,160,160,160,160,160,48-49,162,48-49,192,197,192,192,197,192,172,172
        // OUTOUT object type numbers 173-176,172,177,167,48-49,172,177,167,160,48-49,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,160-161,48-49,162,48-49,192-193,197-198,192-193,192-193,197-198,192-193,172-173,172-173
        // SELECT Command string
        // t.SUID,t.Name,t.Description,t.ProjectSUID,t.ProcedureSUID,t.CommonalityTypeSUID,t.AttributeSUIDs,t.ACR,t.MasterCalFile,t.BooleanBits,t.P13E00,t.P13E10,t.P13E15,t.P13E20,t.P13E25,t.P13E30,t.P13E35,t.P13E40,t.P13E45,t.P13E50,t.P13E55,t.P13E60,t.P13E65,t.P13E70,t.P13E75,t.P13E80,t.P13E85,t.P13E90,t.P13E95,t.P13E99,t.ISDELETED,t.DATATAG,t.FLAGS,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.Feature,t.RegulatoryImpactID,t.SafetyImpactID
        //
        private const int cmlColumnDBTableCount = 40;
        // count of columns in db table
        // Columnlist:14
        //
        private const int cmlColumnDBReadCount = 40;
        // count of columns to be read
        // Columnlist:13,15
        //
        #endregion

        #region CTOR

        private AppLabelNodeClassEnum lastFilterField;

        /// <summary>
        /// Returns the static ColumnNames array of the item class at the time of the call, so once
        /// UpdateColumns has removed the optional columns, callers see the shortened list.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get { return AppLabelNodeItemBase.ColumnNames; }
        }

        /// <summary>
        /// Registers the table in MDataAccesLayer.IgnoreOptionalColumns with false only when no
        /// entry exists yet, so creating further instances never overwrites a value that was set
        /// earlier.
        /// </summary>
        public AppLabelNodeBase() : base()
        {
            if(!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LABELNODE"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_LABELNODE"] = false;
        }
        #endregion

        #region DataLayerProperties

        /// <summary>
        /// Answers the table-specific property indexes itself and passes every other index to
        /// GetPropertiesBase. ExistsArrayIndexedField_PKAccess reads the sort-order flag through
        /// this method, which reaches the base by way of the default branch.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                // in der Basisklasse sind Property-Indexe im Bereich 0...5
                case DataLayerPropertiesEnum.ePROPERTY_SELECTCOMMAND: // 23
                    return cmsColumnList;
                case DataLayerPropertiesEnum.ePROPERTY_COLUMNCOUNT_DBTABLE: // 24
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.ePROPERTY_COLUMNCOUNT_READ: // 200
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.ePROPERTY_GLOBAL_FILTER_FOR_SELECT: // 43
                    // An empty global filter, so this class adds no condition of its own to the
                    // WHERE clause of a select.
                    return "";
                // set string without Where and without semicolon
                // wird im Where an die Where-Bedingung per And verundet.
                // Column names without Table Specifier
                default:
                    return GetPropertiesBase(index);
            }
        }
        #endregion

        #region GET_VALUE

        /// <summary>
        /// Casts the raw int straight to AppLabelNodeClassEnum and forwards it. C# enum casts do
        /// not check the range, so an int outside 0..41 passes through unchanged to the enum
        /// overload.
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFromClass, string additionalClause = "", object defaultValue = null)
        {
            return GetValue((AppLabelNodeClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
        }


        /// <summary>
        /// Async counterpart of the int overload. It casts the index the same unchecked way and
        /// awaits the enum-typed GetValueAsync.
        /// </summary>
        public async Task<dd> GetValueAsync<dd>(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFromClass, string additionalClause = "",
            dd defaultValue = default(dd))
        where dd : IConvertible
        {
            return await GetValueAsync((AppLabelNodeClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// Sends each of the eight eFromClass/eFromDB read options to GetValueFromDataBase, with
        /// the field index cast back to int. eFilled and eNotFilled ignore fieldIndex and pass only
        /// defaultValue to GetValueClassMod. Any other option yields null.
        /// </summary>
        public object GetValue(AppLabelNodeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFromClass, string additionalClause = "", object defaultValue = null)
        {
            switch (valueOption)
            {
                // Lese aus DB
                case DataLayerGetValueEnum.eFromClass:
                case DataLayerGetValueEnum.eFromDB:
                case DataLayerGetValueEnum.eFromClassNoConvert:
                case DataLayerGetValueEnum.eFromClassTestBrackets:
                case DataLayerGetValueEnum.eFromDBNoConvert:
                case DataLayerGetValueEnum.eFromDBTestBrackets:
                case DataLayerGetValueEnum.eFromClassNoRefill:
                case DataLayerGetValueEnum.eFromDBNoRefill:
                    return GetValueFromDataBase((int) fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eFilled:
                case DataLayerGetValueEnum.eNotFilled:
                    // The field index plays no part on this branch; the result depends only on
                    // defaultValue.
                    return GetValueClassMod(defaultValue);
                default:
                    // Options not listed above return null rather than throwing.
                    return null;
            }
        }

        /// <summary>
        /// Follows the same dispatch as the synchronous GetValue, but returns values typed as dd.
        /// On the database branch the inherited async reader does the conversion; on the
        /// eFilled/eNotFilled branch it is done here.
        /// </summary>
        public async Task<dd> GetValueAsync<dd>(AppLabelNodeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFromClass,
                string additionalClause = "", dd defaultValue = default(dd))
        where dd : IConvertible
        {
            switch (valueOption)
            {
                // Lese aus DB
                case DataLayerGetValueEnum.eFromClass:
                case DataLayerGetValueEnum.eFromDB:
                case DataLayerGetValueEnum.eFromClassNoConvert:
                case DataLayerGetValueEnum.eFromClassTestBrackets:
                case DataLayerGetValueEnum.eFromDBNoConvert:
                case DataLayerGetValueEnum.eFromDBTestBrackets:
                case DataLayerGetValueEnum.eFromClassNoRefill:
                case DataLayerGetValueEnum.eFromDBNoRefill:
                    return await GetValueFromDataBaseAsync<dd>((int) fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eFilled:
                case DataLayerGetValueEnum.eNotFilled:

                    // Convert.ChangeType throws if the value from GetValueClassMod cannot be
                    // converted to dd, for example null when dd is a value type such as int.
                    return (dd) Convert.ChangeType(GetValueClassMod(defaultValue), typeof(dd));
                default:
                    // Unhandled options return default(dd): 0 for numeric types and null for
                    // string.
                    return default(dd);
            }
        }

        #endregion


        #region PUBLIC_ITEM_ACCESS

        /// <summary>
        /// Hides the base indexer with one that returns the typed item tt. The default access mode
        /// treats vIndex as a primary-key value, and GetItem resolves it.
        /// </summary>
        public new tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.ePrimaryKeyAccess]
        {
            get { return GetItem(vIndex, lAccess); }
        }

        #endregion




        #region SortQuickSort functions

        /// <summary>
        /// Sorts only when resultArray is null. It then calls the List overload with the inherited
        /// mv list, and the result list is rebuilt only if mv is not null. A non-null resultArray
        /// returns 0 without sorting, which is why ExistsArrayIndexedField_PKAccess passes null.
        /// </summary>
        public int SortQuickSort(object resultArray, AppLabelNodeClassEnum fieldIndex)
        {
            if(resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);
            return 0;
        } // function definition

        /// <summary>
        /// SUID is the only sortable field. Every other field index returns 0 and leaves both the
        /// index and resultArray unchanged.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppLabelNodeClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                case AppLabelNodeClassEnum.eSUID_AppLabelNodeClass: // eSUID_AppLabelNodeClass]
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        } // function definition

        #endregion

        #region SortQuiksort private helper functions

        /// <summary>
        /// Rebuilds the SUID index from scratch and returns the number of entries. For example,
        /// with cItems holding slots 0..3, slots 1, 2 and 3 are indexed and 3 is returned.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Clearing first keeps entries for records that have since been removed from cItems
            // out of the rebuilt index.
            IndexPk.StringIndexPK.Clear();
            // Starts at 1 because slot 0 of cItems is never indexed; IndexFindSortedName also
            // searches from slot 1.
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            // The binary searches in MDataAccesLayer.IndexedFindSortedString work on this sorted
            // order, so the list must be sorted again after any change.
            IndexPk.StringIndexPK.Sort((Comparison<ItemTypeString>)ComparerForSort);
            // Because resultArray is passed by ref, a non-null caller list is replaced by a new
            // list built with GetIndexForSort, not filled in place.
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            // With no result list requested, the count comes from the index itself.
            return IndexPk.StringIndexPK.Count;
        }


        #endregion


        #region Table access functions
        #region AddParametersToInsertCommand

        /// <summary>
        /// Declares all 42 insert parameters in select-list order, with SUID first. Each name is
        /// "P_" plus the column name, which is the key ApplyValuesToCommand later uses to set the
        /// value. If the provider binds by position, this order must match the placeholders in the
        /// insert statement.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Determine parameter names
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProcedureSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CommonalityTypeSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AttributeSUIDs", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ACR", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_MasterCalFile", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BooleanBits", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E00", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E10", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E15", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E20", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E25", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E30", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E35", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E40", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E45", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E50", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E55", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E60", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E65", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E70", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E75", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E80", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E85", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E90", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E95", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E99", DbType.Byte);
            // ISDELETED and FLAGS are Int32 and the two audit dates are Double, matching the types
            // given in the header comment above the select list.
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Feature", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RegulatoryImpactID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SafetyImpactID", DbType.Int32);
        }

        #endregion
        #region AddParametersToUpdateCommand

        /// <summary>
        /// Declares the update parameters: the same names as for insert minus CREATECODE,
        /// CREATEDATE and CREATESERVER, with SUID moved to the end. Creation audit values are
        /// therefore never bound for an update. If the provider binds by position, this order must
        /// match the update statement.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // Determine parameter names
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProcedureSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CommonalityTypeSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AttributeSUIDs", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ACR", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_MasterCalFile", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_BooleanBits", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E00", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E10", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E15", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E20", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E25", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E30", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E35", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E40", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E45", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E50", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E55", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E60", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E65", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E70", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E75", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E80", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E85", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E90", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E95", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_P13E99", DbType.Byte);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Feature", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RegulatoryImpactID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SafetyImpactID", DbType.Int32);
            // SUID comes after all SET values, so a positional binding puts the key last.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }
        #endregion
        #region ApplyValuesToCommand

        /// <summary>
        /// Sets every parameter name from one record, plus the creation audit names, whichever of
        /// the two commands was prepared. Call it after AddParametersToInsertCommand or
        /// AddParametersToUpdateCommand so that the named parameters exist.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // tt is constrained to AppLabelNodeItemBase, so the cast always succeeds. A null
            // entity throws on the first property read below.
            AppLabelNodeItemBase item = entity as AppLabelNodeItemBase;

            MDataAccesLayer.SetParameterValue(command, "P_SUID", item.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", item.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", item.Description);
            MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID", item.ProjectSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ProcedureSUID", item.ProcedureSUID);
            MDataAccesLayer.SetParameterValue(command, "P_CommonalityTypeSUID", item.CommonalityTypeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_AttributeSUIDs", item.AttributeSUIDs);
            MDataAccesLayer.SetParameterValue(command, "P_ACR", item.ACR);
            MDataAccesLayer.SetParameterValue(command, "P_MasterCalFile", item.MasterCalFile);
            MDataAccesLayer.SetParameterValue(command, "P_BooleanBits", item.BooleanBits);
            MDataAccesLayer.SetParameterValue(command, "P_P13E00", item.P13E00);
            MDataAccesLayer.SetParameterValue(command, "P_P13E10", item.P13E10);
            MDataAccesLayer.SetParameterValue(command, "P_P13E15", item.P13E15);
            MDataAccesLayer.SetParameterValue(command, "P_P13E20", item.P13E20);
            MDataAccesLayer.SetParameterValue(command, "P_P13E25", item.P13E25);
            MDataAccesLayer.SetParameterValue(command, "P_P13E30", item.P13E30);
            MDataAccesLayer.SetParameterValue(command, "P_P13E35", item.P13E35);
            MDataAccesLayer.SetParameterValue(command, "P_P13E40", item.P13E40);
            MDataAccesLayer.SetParameterValue(command, "P_P13E45", item.P13E45);
            MDataAccesLayer.SetParameterValue(command, "P_P13E50", item.P13E50);
            MDataAccesLayer.SetParameterValue(command, "P_P13E55", item.P13E55);
            MDataAccesLayer.SetParameterValue(command, "P_P13E60", item.P13E60);
            MDataAccesLayer.SetParameterValue(command, "P_P13E65", item.P13E65);
            MDataAccesLayer.SetParameterValue(command, "P_P13E70", item.P13E70);
            MDataAccesLayer.SetParameterValue(command, "P_P13E75", item.P13E75);
            MDataAccesLayer.SetParameterValue(command, "P_P13E80", item.P13E80);
            MDataAccesLayer.SetParameterValue(command, "P_P13E85", item.P13E85);
            MDataAccesLayer.SetParameterValue(command, "P_P13E90", item.P13E90);
            MDataAccesLayer.SetParameterValue(command, "P_P13E95", item.P13E95);
            MDataAccesLayer.SetParameterValue(command, "P_P13E99", item.P13E99);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", item.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", item.DATATAG);
            // FLAGS is written from FLAGSInt, the Int32 form that matches the Int32 parameter
            // declared for FLAGS.
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", item.FLAGSInt);
            // The user code comes from MDataAccesLayer and not from the record, so any USERCODE
            // held on the item is ignored when writing.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment also writes the new user date back into the item, so the record in
            // memory carries the same USERDATE that is sent to the database.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", item.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            // The creation code and server come from the same calls as the user fields. CREATEDATE
            // takes its own call and is not copied back into the item.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_Feature", item.Feature);
            MDataAccesLayer.SetParameterValue(command, "P_RegulatoryImpactID", item.RegulatoryImpactID);
            MDataAccesLayer.SetParameterValue(command, "P_SafetyImpactID", item.SafetyImpactID);
        }

        #endregion
        #region Helper functions

        /// <summary>
        /// Calls RegisterParent before AddItemToResult, so the entity is linked to this collection
        /// before it becomes reachable in the result list.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Maps a field index (0..41, as in AppLabelNodeClassEnum) to its bare column name without
        /// the t. alias. For example, 41 gives "SafetyImpactID". Any other value, including
        /// eNotDefined (-1), gives "1".
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch ((AppLabelNodeClassEnum) fieldIndex)
            {
                case AppLabelNodeClassEnum.eSUID_AppLabelNodeClass: return "SUID";
                case AppLabelNodeClassEnum.eName_AppLabelNodeClass: return "Name";
                case AppLabelNodeClassEnum.eDescription_AppLabelNodeClass: return "Description";
                case AppLabelNodeClassEnum.eProjectSUID_AppLabelNodeClass: return "ProjectSUID";
                case AppLabelNodeClassEnum.eProcedureSUID_AppLabelNodeClass: return "ProcedureSUID";
                case AppLabelNodeClassEnum.eCommonalityTypeSUID_AppLabelNodeClass: return "CommonalityTypeSUID";
                case AppLabelNodeClassEnum.eAttributeSUIDs_AppLabelNodeClass: return "AttributeSUIDs";
                case AppLabelNodeClassEnum.eACR_AppLabelNodeClass: return "ACR";
                case AppLabelNodeClassEnum.eMasterCalFile_AppLabelNodeClass: return "MasterCalFile";
                case AppLabelNodeClassEnum.eBooleanBits_AppLabelNodeClass: return "BooleanBits";
                case AppLabelNodeClassEnum.eP13E00_AppLabelNodeClass: return "P13E00";
                case AppLabelNodeClassEnum.eP13E10_AppLabelNodeClass: return "P13E10";
                case AppLabelNodeClassEnum.eP13E15_AppLabelNodeClass: return "P13E15";
                case AppLabelNodeClassEnum.eP13E20_AppLabelNodeClass: return "P13E20";
                case AppLabelNodeClassEnum.eP13E25_AppLabelNodeClass: return "P13E25";
                case AppLabelNodeClassEnum.eP13E30_AppLabelNodeClass: return "P13E30";
                case AppLabelNodeClassEnum.eP13E35_AppLabelNodeClass: return "P13E35";
                case AppLabelNodeClassEnum.eP13E40_AppLabelNodeClass: return "P13E40";
                case AppLabelNodeClassEnum.eP13E45_AppLabelNodeClass: return "P13E45";
                case AppLabelNodeClassEnum.eP13E50_AppLabelNodeClass: return "P13E50";
                case AppLabelNodeClassEnum.eP13E55_AppLabelNodeClass: return "P13E55";
                case AppLabelNodeClassEnum.eP13E60_AppLabelNodeClass: return "P13E60";
                case AppLabelNodeClassEnum.eP13E65_AppLabelNodeClass: return "P13E65";
                case AppLabelNodeClassEnum.eP13E70_AppLabelNodeClass: return "P13E70";
                case AppLabelNodeClassEnum.eP13E75_AppLabelNodeClass: return "P13E75";
                case AppLabelNodeClassEnum.eP13E80_AppLabelNodeClass: return "P13E80";
                case AppLabelNodeClassEnum.eP13E85_AppLabelNodeClass: return "P13E85";
                case AppLabelNodeClassEnum.eP13E90_AppLabelNodeClass: return "P13E90";
                case AppLabelNodeClassEnum.eP13E95_AppLabelNodeClass: return "P13E95";
                case AppLabelNodeClassEnum.eP13E99_AppLabelNodeClass: return "P13E99";
                case AppLabelNodeClassEnum.eISDELETED_AppLabelNodeClass: return "ISDELETED";
                case AppLabelNodeClassEnum.eDATATAG_AppLabelNodeClass: return "DATATAG";
                case AppLabelNodeClassEnum.eFLAGS_AppLabelNodeClass: return "FLAGS";
                case AppLabelNodeClassEnum.eUSERCODE_AppLabelNodeClass: return "USERCODE";
                case AppLabelNodeClassEnum.eUSERDATE_AppLabelNodeClass: return "USERDATE";
                case AppLabelNodeClassEnum.eUSERSERVER_AppLabelNodeClass: return "USERSERVER";
                case AppLabelNodeClassEnum.eCREATECODE_AppLabelNodeClass: return "CREATECODE";
                case AppLabelNodeClassEnum.eCREATEDATE_AppLabelNodeClass: return "CREATEDATE";
                case AppLabelNodeClassEnum.eCREATESERVER_AppLabelNodeClass: return "CREATESERVER";
                case AppLabelNodeClassEnum.eFeature_AppLabelNodeClass: return "Feature";
                case AppLabelNodeClassEnum.eRegulatoryImpactID_AppLabelNodeClass: return "RegulatoryImpactID";
                case AppLabelNodeClassEnum.eSafetyImpactID_AppLabelNodeClass: return "SafetyImpactID";
            }
            // Returning "1" turns an unknown field into a constant expression, so a condition
            // built from it does not name any column.
            return "1"; // gibt immer wahr
        }

        // return -1 if not defined
        // if an error happens during determine the sort order then
        // return -2 if search term is before first element
        // return -3 if search term is after last element

        // Index used: "eSUID_AppLabelNodeClass"
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {

            // Rebuilds the SUID index in any of three cases: it is empty while items are loaded,
            // the sort-order property is not TriState.True, or its length differs from GetCount().
            // Each rebuild passes null, so only the index is refreshed.
            if((IndexPk.StringIndexPK.Count == 0) && (cItems.Count > 0))
                SortQuickSort(null, AppLabelNodeClassEnum.eSUID_AppLabelNodeClass);
            else if((TriState)GetProperties(DataLayerPropertiesEnum.ePROPERTY_SORTORDER_COLUMN_INDEX) != TriState.True)
                SortQuickSort(null, AppLabelNodeClassEnum.eSUID_AppLabelNodeClass);
            else if(IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppLabelNodeClassEnum.eSUID_AppLabelNodeClass);
            }
            // Picks the search mode by access kind: TriState.True for eFindIndexSUID,
            // TriState.False for the exact-only variant and TriState.UseDefault for the extended
            // variant. Any other access kind returns 0 without searching.
            if(lAccess == DataLayerAccessEnum.eFindIndexSUID)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True); // -1 if not valid
            else if(lAccess == DataLayerAccessEnum.eFindIndexSUIDOnlyExact)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False); // -1 if not valid
            else if(lAccess == DataLayerAccessEnum.eFindIndexSUIDWithJavaExtnd)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault); // -1 if not valid
            else return 0; // not a pk
        }
        #endregion
        #endregion

        #region Update table description arrays+++++++++++++++++++++++
        ///--------------------------------------------------------------------------------
        static void UpdateColumns()
        {
            // Removes the optional column names from the four static column arrays of the item
            // class. Enumerable.Except also drops duplicate names and keeps the first-seen order
            // of the rest.
            try
            {
                // The four assignments run one after another, so an exception partway through
                // leaves the earlier arrays already shortened.
                AppLabelNodeItemBase.ColumnNames = AppLabelNodeItemBase.ColumnNames.Except(AppLabelNodeItemBase.OptionalColumnNames).ToArray();
                AppLabelNodeItemBase.ReadColumnNames = AppLabelNodeItemBase.ReadColumnNames.Except(AppLabelNodeItemBase.OptionalColumnNames).ToArray();
                AppLabelNodeItemBase.UpdateColumnNames = AppLabelNodeItemBase.UpdateColumnNames.Except(AppLabelNodeItemBase.OptionalColumnNames).ToArray();
                AppLabelNodeItemBase.InsertColumnNames = AppLabelNodeItemBase.InsertColumnNames.Except(AppLabelNodeItemBase.OptionalColumnNames).ToArray();
    }
            catch (Exception e)
            {
                // Failures are logged as warnings and swallowed, so callers carry on with whatever
                // column arrays are in place.
                DALBaseItemAccessors<tt>.Log.Warn(e);
            }
        }

        #endregion++++++++++++++++++++++++++++++++++++++++++++++++++++

        #region public additional helper functions

        /// <summary>
        /// Reloads by passing an empty clause and the chosen read option to ReadInternal, and
        /// returns its result. recordCount is not passed on.
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eComplete)
        {
            return ReadInternal(string.Empty, readOption);
        }



        /// <summary>
        /// Thin wrapper that exposes the inherited GetCount to internal callers with the same count
        /// option.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.ePureCount)
        {
            return GetCount(countOption);
        }

        #endregion

        #region Special indexing methods

        #region IndexFindSortedName

        /// <summary>
        /// A linear search from slot 1 using ordinal, case-sensitive string equality, not a search
        /// over a sorted index. It returns the first matching slot, or 0 when nothing matches. For
        /// example, if slots 2 and 5 both have the name, 2 is returned.
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
            var iIndex = 0;

            // An empty cItems is not searched, because start index 1 would exceed its count.
            iIndex = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            // Maps "not found" (-1) to 0, which is safe only because slot 0 is never a real match.
            if(iIndex < 0)
                iIndex = 0;

            return iIndex;
        }

        #endregion
        #endregion
        #region Implement dispose pattern for unmanaged resources
        /// <summary>
        /// The explicit IDisposable implementation forwards to the class's own Dispose.
        /// </summary>
        void System.IDisposable.Dispose() => Dispose();
        #endregion
        #region ENUMS

        /// <summary>
        /// Field indexes 0..41 in the same order as the select list and the insert parameters.
        /// GetValue, GetDbColumnName and SortQuickSort all switch on these values, so the numbers
        /// must stay in step with the column order.
        /// </summary>
        public enum AppLabelNodeClassEnum
        {
            eNotDefined = -1,
            eSUID_AppLabelNodeClass = 0,
            eName_AppLabelNodeClass = 1,
            eDescription_AppLabelNodeClass = 2,
            eProjectSUID_AppLabelNodeClass = 3,
            eProcedureSUID_AppLabelNodeClass = 4,
            eCommonalityTypeSUID_AppLabelNodeClass = 5,
            eAttributeSUIDs_AppLabelNodeClass = 6,
            eACR_AppLabelNodeClass = 7,
            eMasterCalFile_AppLabelNodeClass = 8,
            eBooleanBits_AppLabelNodeClass = 9,
            eP13E00_AppLabelNodeClass = 10,
            eP13E10_AppLabelNodeClass = 11,
            eP13E15_AppLabelNodeClass = 12,
            eP13E20_AppLabelNodeClass = 13,
            eP13E25_AppLabelNodeClass = 14,
            eP13E30_AppLabelNodeClass = 15,
            eP13E35_AppLabelNodeClass = 16,
            eP13E40_AppLabelNodeClass = 17,
            eP13E45_AppLabelNodeClass = 18,
            eP13E50_AppLabelNodeClass = 19,
            eP13E55_AppLabelNodeClass = 20,
            eP13E60_AppLabelNodeClass = 21,
            eP13E65_AppLabelNodeClass = 22,
            eP13E70_AppLabelNodeClass = 23,
            eP13E75_AppLabelNodeClass = 24,
            eP13E80_AppLabelNodeClass = 25,
            eP13E85_AppLabelNodeClass = 26,
            eP13E90_AppLabelNodeClass = 27,
            eP13E95_AppLabelNodeClass = 28,
            eP13E99_AppLabelNodeClass = 29,
            eISDELETED_AppLabelNodeClass = 30,
            eDATATAG_AppLabelNodeClass = 31,
            eFLAGS_AppLabelNodeClass = 32,
            eUSERCODE_AppLabelNodeClass = 33,
            eUSERDATE_AppLabelNodeClass = 34,
            eUSERSERVER_AppLabelNodeClass = 35,
            eCREATECODE_AppLabelNodeClass = 36,
            eCREATEDATE_AppLabelNodeClass = 37,
            eCREATESERVER_AppLabelNodeClass = 38,
            eFeature_AppLabelNodeClass = 39,
            eRegulatoryImpactID_AppLabelNodeClass = 40,
            eSafetyImpactID_AppLabelNodeClass = 41,
        }

        /// <summary>
        /// Indexes the 40 columns that are read, which matches cmlColumnDBReadCount. USERSERVER and
        /// CREATESERVER are left out, so every later member shifts down: CREATECODE is 35 here but
        /// 36 in AppLabelNodeClassEnum, and SafetyImpactID is 39 instead of 41.
        /// </summary>
        public enum AppLabelNodeReadClassEnum
        {
            eNotDefined = -1,
            eSUID_AppLabelNodeClass = 0,
            eName_AppLabelNodeClass = 1,
            eDescription_AppLabelNodeClass = 2,
            eProjectSUID_AppLabelNodeClass = 3,
            eProcedureSUID_AppLabelNodeClass = 4,
            eCommonalityTypeSUID_AppLabelNodeClass = 5,
            eAttributeSUIDs_AppLabelNodeClass = 6,
            eACR_AppLabelNodeClass = 7,
            eMasterCalFile_AppLabelNodeClass = 8,
            eBooleanBits_AppLabelNodeClass = 9,
            eP13E00_AppLabelNodeClass = 10,
            eP13E10_AppLabelNodeClass = 11,
            eP13E15_AppLabelNodeClass = 12,
            eP13E20_AppLabelNodeClass = 13,
            eP13E25_AppLabelNodeClass = 14,
            eP13E30_AppLabelNodeClass = 15,
            eP13E35_AppLabelNodeClass = 16,
            eP13E40_AppLabelNodeClass = 17,
            eP13E45_AppLabelNodeClass = 18,
            eP13E50_AppLabelNodeClass = 19,
            eP13E55_AppLabelNodeClass = 20,
            eP13E60_AppLabelNodeClass = 21,
            eP13E65_AppLabelNodeClass = 22,
            eP13E70_AppLabelNodeClass = 23,
            eP13E75_AppLabelNodeClass = 24,
            eP13E80_AppLabelNodeClass = 25,
            eP13E85_AppLabelNodeClass = 26,
            eP13E90_AppLabelNodeClass = 27,
            eP13E95_AppLabelNodeClass = 28,
            eP13E99_AppLabelNodeClass = 29,
            eISDELETED_AppLabelNodeClass = 30,
            eDATATAG_AppLabelNodeClass = 31,
            eFLAGS_AppLabelNodeClass = 32,
            eUSERCODE_AppLabelNodeClass = 33,
            eUSERDATE_AppLabelNodeClass = 34,
            /// <summary>
            /// From here on the numbers no longer line up with AppLabelNodeClassEnum, so never
            /// convert between the two enums by their int values.
            /// </summary>
            eCREATECODE_AppLabelNodeClass = 35,
            eCREATEDATE_AppLabelNodeClass = 36,
            eFeature_AppLabelNodeClass = 37,
            eRegulatoryImpactID_AppLabelNodeClass = 38,
            eSafetyImpactID_AppLabelNodeClass = 39,
        }

        #endregion ENUMS
    } // public class AppLabelNodeBase {DALBase<tt> {IDisposable

    #endregion
} // namespace SELRIREN.CRETA.Database.XDAL.DAL
