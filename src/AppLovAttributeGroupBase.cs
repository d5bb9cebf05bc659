/*
 * Maps the APP_LOV_ATTRIBUTEGROUP table onto a typed collection of attribute-group items and
 * supplies the table-specific parts of the shared data-access base: column names, parameter
 * binding, value reads and keyed lookup. To save an item, a command first gets its named
 * parameters from the insert or update builder, then ApplyValuesToCommand fills them from the item
 * and stamps the current user, date and server. Loaded rows enter the inherited cItems list,
 * registered with this collection as parent. Keyed reads by SUID go through a sorted string index
 * in IndexPk, which is rebuilt on demand whenever it looks stale. Position 0 of cItems is never
 * indexed, searched or treated as a hit, so real items start at position 1.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{

    #region AppLovAttributeGroup Base class

    /// <summary>
    /// generated database collection object. 
    /// 
    /// Do not implement logic here! - This is an non dynamic part.
    /// All enhancements made in partial AppLovAttributeGroup will not be overridden by code generation
    /// </summary>
    /// 
    [TableName("APP_LOV_ATTRIBUTEGROUP",1)]
    public class AppLovAttributeGroupBase<tt>: DALBase<tt>, IDisposable where tt : AppLovAttributeGroupItemBase, new()
    {

        /// <summary>
        /// public class member that contains the file version of the genarted class.
        /// used for controlled query of possible database changes that are not compatible to this 
        /// version of generated code. 
        /// </summary>
        public new const Int64 FILE_VERSION = 636355504456544412L;
        #region fieldIndex enumerator class definition

        /// <summary> This enumerator defines all fields of entity AppLovAttributeGroup
        /// for property access of entity and zero relative indexed array access 
        /// </summary>
        public enum AppLovAttributeGroupClassEnum
        {
        	/// <summary> Constant definition of value -1 "Not Defined" </summary>
        	eNotDefined = -1,
            /// <summary>
        	/// Constant definition of value 0 "DATATAG" for class relative indexed access </summary>
        	eDATATAG_AppLovAttributeGroupClass = 0, 
        	/// <summary>
        	/// Constant definition of value 1 "DESCRIPTION" for class relative indexed access </summary>
        	eDESCRIPTION_AppLovAttributeGroupClass = 1, 
        	/// <summary>
        	/// Constant definition of value 2 "EDITLEVEL" for class relative indexed access </summary>
        	eEDITLEVEL_AppLovAttributeGroupClass = 2, 
        	/// <summary>
        	/// Constant definition of value 3 "FLAGS" for class relative indexed access </summary>
        	eFLAGS_AppLovAttributeGroupClass = 3, 
        	/// <summary>
        	/// Constant definition of value 4 "ISDELETED" for class relative indexed access </summary>
        	eISDELETED_AppLovAttributeGroupClass = 4, 
        	/// <summary>
        	/// Constant definition of value 5 "NAME" for class relative indexed access </summary>
        	eNAME_AppLovAttributeGroupClass = 5, 
        	/// <summary>
        	/// Constant definition of value 6 "NODETYPESUID" for class relative indexed access </summary>
        	eNODETYPESUID_AppLovAttributeGroupClass = 6, 
        	/// <summary>
        	/// Constant definition of value 7 "SORTORDER" for class relative indexed access </summary>
        	eSORTORDER_AppLovAttributeGroupClass = 7, 
        	/// <summary>
        	/// Constant definition of value 8 "SUID" for class relative indexed access </summary>
        	eSUID_AppLovAttributeGroupClass = 8, 
        	/// <summary>
        	/// Constant definition of value 9 "CREATECODE" for class relative indexed access </summary>
        	eCREATECODE_AppLovAttributeGroupClass = 9, 
        	/// <summary>
        	/// Constant definition of value 10 "CREATEDATE" for class relative indexed access </summary>
        	eCREATEDATE_AppLovAttributeGroupClass = 10, 
        	/// <summary>
        	/// Constant definition of value 11 "CREATESERVER" for class relative indexed access </summary>
        	eCREATESERVER_AppLovAttributeGroupClass = 11, 
        	/// <summary>
        	/// Constant definition of value 12 "USERCODE" for class relative indexed access </summary>
        	eUSERCODE_AppLovAttributeGroupClass = 12, 
        	/// <summary>
        	/// Constant definition of value 13 "USERDATE" for class relative indexed access </summary>
        	eUSERDATE_AppLovAttributeGroupClass = 13, 
        	/// <summary>
        	/// Constant definition of value 14 "USERSERVER" for class relative indexed access </summary>
        	eUSERSERVER_AppLovAttributeGroupClass = 14 
        } // end of enum AppLovAttributeGroupClassEnum
        #endregion
        #region fieldIndex enumerator class for reading data definition

        /// <summary> This enumerator defines all readbale fields of entity AppLovAttributeGroup
        /// for property access of entity and zero relative indexed array access 
        /// </summary>
        public enum AppLovAttributeGroupReadClassEnum
        {
        	/// <summary> Constant definition of value -1 "Not Defined" </summary>
        	eNotDefined = -1,
            /// <summary>
        	/// Constant definition of value 0 "DATATAG" for class relative indexed access </summary>
        	eDATATAG_AppLovAttributeGroupClass = 0, 
        	/// <summary>
        	/// Constant definition of value 1 "DESCRIPTION" for class relative indexed access </summary>
        	eDESCRIPTION_AppLovAttributeGroupClass = 1, 
        	/// <summary>
        	/// Constant definition of value 2 "EDITLEVEL" for class relative indexed access </summary>
        	eEDITLEVEL_AppLovAttributeGroupClass = 2, 
        	/// <summary>
        	/// Constant definition of value 3 "FLAGS" for class relative indexed access </summary>
        	eFLAGS_AppLovAttributeGroupClass = 3, 
        	/// <summary>
        	/// Constant definition of value 4 "ISDELETED" for class relative indexed access </summary>
        	eISDELETED_AppLovAttributeGroupClass = 4, 
        	/// <summary>
        	/// Constant definition of value 5 "NAME" for class relative indexed access </summary>
        	eNAME_AppLovAttributeGroupClass = 5, 
        	/// <summary>
        	/// Constant definition of value 6 "NODETYPESUID" for class relative indexed access </summary>
        	eNODETYPESUID_AppLovAttributeGroupClass = 6, 
        	/// <summary>
        	/// Constant definition of value 7 "SORTORDER" for class relative indexed access </summary>
        	eSORTORDER_AppLovAttributeGroupClass = 7, 
        	/// <summary>
        	/// Constant definition of value 8 "SUID" for class relative indexed access </summary>
        	eSUID_AppLovAttributeGroupClass = 8, 
        	/// <summary>
        	/// Constant definition of value 9 "CREATECODE" for class relative indexed access </summary>
        	eCREATECODE_AppLovAttributeGroupClass = 9, 
        	/// <summary>
        	/// Constant definition of value 10 "CREATEDATE" for class relative indexed access </summary>
        	eCREATEDATE_AppLovAttributeGroupClass = 10, 
        	/// <summary>
        	/// Constant definition of value 11 "USERCODE" for class relative indexed access </summary>
        	eUSERCODE_AppLovAttributeGroupClass = 11, 
        	/// <summary>
        	/// Constant definition of value 12 "USERDATE" for class relative indexed access </summary>
        	eUSERDATE_AppLovAttributeGroupClass = 12 
        } // end of enum AppLovAttributeGroupReadClassEnum
        #endregion

        #region private members

        /// <summary>private const that defines the columns (resoluted names) of a selection statement</summary>
        private const string cmsColumnList = "t.DATATAG,t.DESCRIPTION,t.EDITLEVEL,t.FLAGS,t.ISDELETED,t.NAME,t.NODETYPESUID,t.SORTORDER,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";

        /// <summary>private const that defines the initial columns count of a selection statement</summary>
        private const int cmlColumnDBTableCount = 13;
        /// <summary>private const that defines the initial columns count of a selection statement</summary>
        private const int cmlColumnDBReadCount = 13;
        /// <summary>private member to control one time only compute indexed array </summary>
        private AppLovAttributeGroupClassEnum lastFilterField; 

        /// <summary>symmetric to tt class definition</summary>
        internal static string[] ColumnsOfItemClass => AppLovAttributeGroupItemBase.ColumnNames;
        #endregion
        #region Constructors
        /// <summary>Public constructor without parameters
        ///</summary>
        public AppLovAttributeGroupBase()
        {
            // Registers this table in the process-wide IgnoreOptionalColumns map with false, but
            // only when no entry exists yet. A value already set elsewhere survives, so building a
            // second collection never resets the table's setting.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_ATTRIBUTEGROUP")) MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_ATTRIBUTEGROUP"] = false;
        }
        #endregion

        #region Override IndexDAL base methods

        /// <summary>Properties() implements the interface to access dynamic data layer parameter for indexed derived IndexDAL class</summary>
        /// <param name="index">the property member to access</param>
        public new object GetProperties(DataLayerPropertiesEnum index)
        {
            // Answers the table-specific layout queries itself: the full column list comes from
            // cmsColumnList, and both the database column count and the internal buffer count come
            // from cmlColumnDBReadCount, which is 13. Every other property request falls through
            // to GetPropertiesBase, so only these four keys are overridden here.
            switch (index)
            {
                case DataLayerPropertiesEnum.eFullFieldList_DataLayerProperties: { return AppLovAttributeGroupBase<tt>.cmsColumnList; }
                case DataLayerPropertiesEnum.eColumnsInDBCount_DataLayerProperties: { return cmlColumnDBReadCount; }
                case DataLayerPropertiesEnum.eColumnsInInternalBuffer_DataLayerProperties: { return cmlColumnDBReadCount; }
                case DataLayerPropertiesEnum.eColumnPrefix_DataLayerPropertiesEnum: { return ""; }
                default: { return GetPropertiesBase(index); }
            } // end of switch
        } // end of Properties()

        #region GetValue() overloads implementation
        /// <summary>GetValue() overload method implements the indexed access for read using the external columnIndex:</summary>
        /// <param name="fieldIndex">external columnIndex of the wished column</param>
        public new object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption=DataLayerGetValueEnum.eValueReadAny, string additionalClause="", object defaultValue=null)
        {
            // Casting an int to the enum never throws in C#, so an out-of-range number such as 20
            // reaches the enum overload unchanged and is handled there as an undefined field.
            return this.GetValue((AppLovAttributeGroupClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);   
        }
        /// <summary>GetValue() overload method implements the indexed access for read using the internal enum columnList:</summary>
        /// <param name="fieldIndex">external columnIndex of the wished column</param>
        public object GetValue(AppLovAttributeGroupClassEnum fieldIndex, DataLayerGetValueEnum valueOption=DataLayerGetValueEnum.eValueReadAny, string additionalClause="", object defaultValue=null)
        {
            // Each of the eight read options, from plain reads to the direct reads with lock or
            // check variants, goes to GetValueFromDataBase with the field index as an int.
            // eValueClassModified and eValueClassDefault call GetValueClassMod with only
            // defaultValue, so the field index plays no part for them. Any other option returns
            // null without touching the database.
            switch (valueOption)
            {
                case  DataLayerGetValueEnum.eValueReadAny:
                case  DataLayerGetValueEnum.eValueRead:
                case  DataLayerGetValueEnum.eValueReadLatest:
                case  DataLayerGetValueEnum.eValueReadDirect:
                case  DataLayerGetValueEnum.eValueReadDirectLockupdateinBackground:
                case  DataLayerGetValueEnum.eValueReadDirectLockupdatehard:
                case  DataLayerGetValueEnum.eValueReadDirectCheckInbackground:
                case  DataLayerGetValueEnum.eValueReadDirectCheckInhard: { return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);}
                case  DataLayerGetValueEnum.eValueClassModified:
                case  DataLayerGetValueEnum.eValueClassDefault: { return GetValueClassMod(defaultValue); }
                default : { return null; }
            }
        } // end of GetValue()
        #endregion
        #region IndexDAL access this[] methods with access type

        /// <summary>public indexed access property member as this[index, access-style]
        /// </summary>
        /// <param name="vIndex">Index of searched item as abbreviated</param>
        /// <param name="lAccess">Defines the access style , see also <see cref="DataLayerAccessEnum"/></param>
        public new tt this[object vIndex, DataLayerAccessEnum lAccess=DataLayerAccessEnum.eDataLayerAccessRead] => GetItem(vIndex, lAccess);
        #endregion
        #region ItemName() to get a human text related to this entity

        /// <summary>predefine implementation for virtual in CommonBase
        /// </summary>
        /// <param name="Index">Index data to access the Item in collection</param>
        public string ItemName(object Index)
        {
            try
            {
                // GetItemIndexByIdentifier gives the item's position, and the name is read only
                // when that position is above 0. Position 0 therefore counts as no match, in line
                // with the other methods here that skip slot 0. Any exception during the lookup
                // also yields null rather than propagating.
                Int32 cnt = GetItemIndexByIdentifier(Index);
                if (cnt > 0) return (cItems[cnt].Name);
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        } // end of ItemName()
        #endregion

        #region SortQuickSort() overload implementations to sort indexed array
        /// <summary>Attache index to sorted array by ref </summary>
        /// <param name="resultArray"> List of int variable carrying the sorted Array definition as result</param>
        /// <param name="fieldIndex"> defines by enum, which field will be the base for sorting the array</param>
        ///<returns> the number of sorted positions attached to the resultArray</returns>
        public Int32 SortQuickSort(object resultArray, AppLovAttributeGroupClassEnum fieldIndex) {
            // Only a null argument triggers a sort, and then mv is passed by reference in place of
            // the result list. Any non-null object returns 0 and sorts nothing, because the object
            // cannot be bound to the ref List parameter of the other overload.
            if (resultArray == null) return SortQuickSort(ref mv, fieldIndex);
            return 0;
        } // end of SortQuickSort(list,enum)
        ///<summary>Attache index to sorted array by ref </summary>
        /// <param name="resultArray"> List of int variable carrying the sorted Array definition as result</param>
        /// <param name="fieldIndex"> defines by enum, which field will be the base for sorting the array</param>
        ///<returns> the number of sorted positions attached to the resultArray</returns>
        public Int32 SortQuickSort(ref List<int> resultArray, AppLovAttributeGroupClassEnum fieldIndex) {
            // SUID is the only field with a sort. Any other enum value, including eNotDefined,
            // returns 0 and leaves the PK index as it was.
            switch(fieldIndex)
            {
                case AppLovAttributeGroupClassEnum.eSUID_AppLovAttributeGroupClass : { return this.SortQuickSortSUID(ref resultArray); }
            }
            return 0;
        } // end of SortQuickSort(ref list,enum)

        ///<summary>Attache index to sorted array by ref 
        /// use Quicksort to sort the index table  </summary>
        /// <param name="resultArray"> List of int variable carrying the sorted Array definition as result</param>
        ///<returns> the number of sorted positions attached to the resultArray</returns>
        protected Int32 SortQuickSortSUID(ref List<int> resultArray) {
           
            // The index is cleared first so that repeated calls rebuild it instead of appending
            // duplicates. The loop starts at 1, so slot 0 of cItems is never indexed. For example,
            // cItems with positions 0 to 3 yields three entries, each pairing an item's SUID with
            // its position.
            IndexPk.StringIndexPK.Clear();
            for(int i = 1; i < cItems.Count; i++) { 
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i)); 
            }
            // Sorting by ComparerForSort puts the entries into the order that the binary-style
            // lookup in ExistsArrayIndexedField_PKAccess searches.
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            // When the caller passes a list, the ref parameter is replaced by a new list built
            // from the sorted entries through GetIndexForSort, so the caller's variable ends up
            // pointing at that new list. Either way, the return value is the number of indexed
            // items: cItems.Count minus one.
            if (resultArray != null) 
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll((x) => { return GetIndexForSort(x); });
                return resultArray.Count; 
            } 
            else return IndexPk.StringIndexPK.Count;
        } // end of SortQuickSortSUID(ref list,enum)
        #endregion
        #endregion

        #region implementation of abstract DALBase methods for CRUD operations on databases
                                                        
        /// <summary>AddParametersToInsertCommand() adds the parameter of this class to the 
        /// command object, that will be used on SqlDbCommand in persistence methods.
        /// An entry is an concatenation of prefix,ValueMemberName, and parameter size values.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command) {
            // Declares the 15 insert parameters in the same column order as cmsColumnList, audit
            // columns included. String columns use DbType.String, the level, flag, deleted and
            // sort columns use Int32, and the two date stamps use Double. ApplyValuesToCommand
            // later fills these parameters by the same names.
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EDITLEVEL", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODETYPESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SORTORDER", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
        } // end of AddParametersToInsertCommand()
                                                        
        /// <summary>AddParametersToUpdateCommand() adds the parameter of this class to the 
        /// command object, that will be used on SqlDbCommand in persistence methods.
        /// An entry is an concatenation of prefix,ValueMemberName, and parameter size values.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command) {
            // The update set leaves out the three CREATE parameters, so updating a row never
            // rewrites its creation stamp. P_SUID is added last, after all value parameters, which
            // is a different order from the insert list.
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_EDITLEVEL", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NODETYPESUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SORTORDER", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
        } // end of AddParametersToUpdateCommand()
                                                        
        /// <summary>ApplyValuesToCommand() actualized the variable parameter values of the command object, that will be  
        ///  used on SqlDbCommand for persistence methods. 
        /// </summary>
        /// <param name="command">SqlDbCommand object to use for database operation</param>
        /// <param name="entity">tt object to use for database operation</param>
        public override void ApplyValuesToCommand(DbCommand command, tt entity) {
        	// Flags are bound as FLAGSInt, and the remaining values are copied straight from the
        	// item's properties.
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            MDataAccesLayer.SetParameterValue(command, "P_EDITLEVEL", entity.EDITLEVEL);
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_NODETYPESUID", entity.NodeTypeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SORTORDER", entity.SortOrder);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            // The CREATE and USER stamps are both taken from the current user code, the current
            // date as a double, and the server for DataSource. They are not taken from the item,
            // so the same values are written on every call regardless of the item's earlier
            // stamps.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The fresh date is also written back into item.USERDATE, so the item in memory
            // carries the same modification date that is sent to the database. The creation date
            // is not written back to the item.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        } // end of ApplyValuesToCommand()
                                                        
        /// <summary>AddEntityToInternalStorage stores the loaded entity to the internal storage
         /// derived classes may overwrite it to maintain an other arrangements of items 
         /// Note: derived calls mdtUserRights could omit the registration of the parent (loaded)
         /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity) {
        	// The item is linked to this collection before it is added to the result list. This
        	// way, anything that looks at the item while it is being added can already reach its
        	// parent.
        	dataEntity.RegisterParent(this);
           	this.AddItemToResult(dataEntity);
		} // end of AddEntityToInternalStorage()
                                                        
        /// <summary>GetDbColumnName() implements the database specific column name for
        /// any database entity derived by  IndexDAL public functions
        /// (i.e. in GetItem(...) -family)
        /// </summary>
        /// <param name="fieldIndex">index of wished column</param>
        protected override string GetDbColumnName(int fieldIndex) {
            // Converts an enum field index into the bare column name used in generated statements,
            // without the "t." alias that cmsColumnList uses. Any index outside the 15 defined
            // fields, including eNotDefined, returns the literal "1" in place of a column name.
            switch ((AppLovAttributeGroupClassEnum)fieldIndex)
            {
                case AppLovAttributeGroupClassEnum.eDATATAG_AppLovAttributeGroupClass: { return "DATATAG"; }
                case AppLovAttributeGroupClassEnum.eDESCRIPTION_AppLovAttributeGroupClass: { return "DESCRIPTION"; }
                case AppLovAttributeGroupClassEnum.eEDITLEVEL_AppLovAttributeGroupClass: { return "EDITLEVEL"; }
                case AppLovAttributeGroupClassEnum.eFLAGS_AppLovAttributeGroupClass: { return "FLAGS"; }
                case AppLovAttributeGroupClassEnum.eISDELETED_AppLovAttributeGroupClass: { return "ISDELETED"; }
                case AppLovAttributeGroupClassEnum.eNAME_AppLovAttributeGroupClass: { return "NAME"; }
                case AppLovAttributeGroupClassEnum.eNODETYPESUID_AppLovAttributeGroupClass: { return "NODETYPESUID"; }
                case AppLovAttributeGroupClassEnum.eSORTORDER_AppLovAttributeGroupClass: { return "SORTORDER"; }
                case AppLovAttributeGroupClassEnum.eSUID_AppLovAttributeGroupClass: { return "SUID"; }
                case AppLovAttributeGroupClassEnum.eCREATECODE_AppLovAttributeGroupClass: { return "CREATECODE"; }
                case AppLovAttributeGroupClassEnum.eCREATEDATE_AppLovAttributeGroupClass: { return "CREATEDATE"; }
                case AppLovAttributeGroupClassEnum.eCREATESERVER_AppLovAttributeGroupClass: { return "CREATESERVER"; }
                case AppLovAttributeGroupClassEnum.eUSERCODE_AppLovAttributeGroupClass: { return "USERCODE"; }
                case AppLovAttributeGroupClassEnum.eUSERDATE_AppLovAttributeGroupClass: { return "USERDATE"; }
                case AppLovAttributeGroupClassEnum.eUSERSERVER_AppLovAttributeGroupClass: { return "USERSERVER"; }
                default: { return "1"; }
            } // end of switch
        } // end of GetDbColumnName()
           
        ///<summary>ExistsArrayIndexedField_PKAccess() checks and sorts the internal indexed sorted array</summary>                                             
        protected override Int32 ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess) {
            // Rebuilds the SUID index in any of three cases: when it is empty while items exist,
            // when the base reports eHasArrayIndexPk as anything other than True, or when the
            // index size differs from GetCount(). In every other case the existing sorted index is
            // reused, so repeated lookups skip the sort.
            if ((IndexPk.StringIndexPK.Count == 0) && (cItems.Count > 0))
                SortQuickSort(null, AppLovAttributeGroupClassEnum.eSUID_AppLovAttributeGroupClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.eHasArrayIndexPk_DataLayerProperties) != SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True)
                SortQuickSort(null, AppLovAttributeGroupClassEnum.eSUID_AppLovAttributeGroupClass);
            else if (IndexPk.StringIndexPK.Count != GetCount()) {
                SortQuickSort(null, AppLovAttributeGroupClassEnum.eSUID_AppLovAttributeGroupClass);
            } // else no sort since already sorted

			// The lookup mode becomes a TriState flag: IndexedRead passes True, IndexedReadFirst
			// passes False and IndexedReadLast passes UseDefault. Any other access mode returns 0.
			// The key is compared as index.ToString(), so index must be non-null; a numeric key
			// such as 42 is searched as the text "42".
			if (lAccess == DataLayerAccessEnum.eDataLayerAccessIndexedRead) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
			else if (lAccess == DataLayerAccessEnum.eDataLayerAccessIndexedReadFirst) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
			else if (lAccess == DataLayerAccessEnum.eDataLayerAccessIndexedReadLast) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
 			else return 0;
		} // end of ExistsArrayIndexedField_PKAccess()
        
		#endregion

        /// <summary>
        /// 	Removes the optional columns from the items column arrays.
        /// </summary>
        static void UpdateColumns()
        {
            try
            {
              // Removes every optional column name from the item class's four static column
              // arrays. This changes shared static state for every collection of this type. Except
              // also drops duplicate names, while keeping each remaining name in the order of its
              // first appearance.
              AppLovAttributeGroupItemBase.ColumnNames     = AppLovAttributeGroupItemBase.ColumnNames.Except(AppLovAttributeGroupItemBase.OptionalColumnNames).ToArray();
              AppLovAttributeGroupItemBase.ReadColumnNames = AppLovAttributeGroupItemBase.ReadColumnNames.Except(AppLovAttributeGroupItemBase.OptionalColumnNames).ToArray();
              AppLovAttributeGroupItemBase.UpdateColumnNames = AppLovAttributeGroupItemBase.UpdateColumnNames.Except(AppLovAttributeGroupItemBase.OptionalColumnNames).ToArray();
              AppLovAttributeGroupItemBase.InsertColumnNames = AppLovAttributeGroupItemBase.InsertColumnNames.Except(AppLovAttributeGroupItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // A failure is logged as a warning and swallowed. Because each array is reassigned
                // on its own line, arrays handled before the failing line stay trimmed while the
                // later ones keep their optional columns.
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }
        #region user defined extensions to the generated base class
        /// <summary>RequeryAll() implements the interface to reaccess the database to reselect the same elements 
        /// as already selected before and to fill the internal arrays by actual data
        /// </summary>
        internal Int32 RequeryAll(Int32 recordCount=0, DataLayerReadEnum readOption=DataLayerReadEnum.eDataLayerReadStandard) {
        // Reloads through ReadInternal using the given readOption. The recordCount argument does
        // not affect the call.
        return(ReadInternal(string.Empty, readOption));
	    } //end of RequeryAll() overload(3) function implementation
        /// <summary>CountSub() implements the interface CountSub() to count depending  
        /// object members by using an sql data function like count()
        /// </summary>
        internal Int32 CountSub(DataLayerCountEnum countOption=DataLayerCountEnum.eCountDatabaseFilter) {
        	// Forwards the count option to GetCount unchanged, so the default counts by database
        	// filter.
        	return this.GetCount(countOption);
        } // end of CountSub() implementation

        /// <summary>Find items be given text value in index PK field 
        /// Name of selected item on Index/row Name</summary>
        /// <param name="NameValue">text to search in Index/row Name</param>
        public int IndexFindSortedName(string NameValue) {
            // Searches cItems linearly from position 1 with exact, case-sensitive string equality
            // and returns the first match; the sorted index is not used. A miss returns 0 rather
            // than -1, which matches the reserved slot 0. The list must already hold that slot,
            // because a start index of 1 is out of range for an empty list.
            int index = 0;
            index = cItems.Count > 0 ? cItems.FindIndex(1, (itm) => itm.Name == NameValue) : -1;
            if (index < 0) index = 0;
            return index;
        } // end of IndexFindSortedName()
        /// <summary>
        /// The explicit IDisposable implementation forwards to the collection's own Dispose. This
        /// gives a using block the same cleanup as a direct Dispose call.
        /// </summary>
        void IDisposable.Dispose() => this.Dispose() ;

        #endregion
    }
    #endregion
}//end of namespace XDAL
