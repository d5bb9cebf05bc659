/*
 * Provides the data access class for the APP_CBDOCUMENTATIONIMPACT table, which reads, looks up
 * and writes rows of item type tt through the shared DALBase storage. A fixed 15-column list and
 * the two column-index enums share one column order, and that order is also used for column names,
 * insert parameters and value binding. Key lookups go through a sorted SUID string index,
 * IndexPk.StringIndexPK, which is rebuilt from the in-memory items before each search when needed.
 * On every write, ApplyValuesToCommand copies the entity fields into parameters that
 * AddParametersToInsertCommand or AddParametersToUpdateCommand must have created first. The user,
 * date and server values come from the data layer's own helpers rather than from the entity.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Security.Utils;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using static SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer;
using TriState = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Binds the generic DALBase storage to this table; tt must derive from
    /// AppCbdocumentationImpactItemBase and have a parameterless constructor so the base can create
    /// rows itself.
    /// </summary>
    [TableName("APP_CBDOCUMENTATIONIMPACT", 5)]
    public class AppCbdocumentationImpactBase<tt> : DALBase<tt>, IDisposable
       where tt : AppCbdocumentationImpactItemBase, new()
    {
        #region CONSTANTS

        public const long FILE_VERSION = 636486676306075977L;
        #endregion

        #region pre generated SQL
        //below is the variable portion of Sql

        private const string cmsColumnList = "t.SUID,t.CBDocumentationSUID,t.ImpactSUID,t.ImpactValue,t.ImpactDocumentation,t.Description,t.ISDELETED,t.Flags,t.DataTag,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";

        /// <summary>
        /// Both counts equal the 15 entries in cmsColumnList, and a change to the column list needs
        /// both counts and both enums to change with it.
        /// </summary>
        private const Int32 cmlColumnDBTableCount = 15;
        private const Int32 cmlColumnDBReadCount = 15;

        private AppCbdocumentationimpactClassEnum lastFilterField;

        //Below is the code behind SQL stuff
        /// <summary>
        /// the string collection of all default columns within the database
        /// </summary>
        internal static String[] ColumnsOfItemClass
        {
            get
            {
                    // Reads the item class's static array on every call, so it reflects any
                    // columns later removed by UpdateColumns.
                    return AppCbdocumentationImpactItemBase.ColumnNames;
            }
        }

        #endregion

        

        #region Class properties and functions
        /// <summary>
        /// constructor for <see cref="AppCbdocumentationImpactBase{tt}"/> class
        /// </summary>
        public AppCbdocumentationImpactBase()
        {
            // Only adds a default of false when the table has no entry yet, so a value set earlier
            // for this table, by any instance or caller, is kept.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_CBDOCUMENTATIONIMPACT")) MDataAccesLayer.IgnoreOptionalColumns["APP_CBDOCUMENTATIONIMPACT"] = false;

        }//end of constructor for <see cref="AppCbdocumentationImpactBase&lt;tt&gt;"/> class


        /// <summary>
        /// Function for accessing data layer properties for special purposes
        /// </summary>
        public Object GetProperties(DataLayerPropertiesEnum index)
        {
            // Only the column list, the two counts and the filtered flag are answered here;
            // cGenClassFiltered yields an empty string, and every other key, including
            // cGenClassFilteredDefault, falls through to GetPropertiesBase.
            switch (index)
            {
                case DataLayerPropertiesEnum.cGenColumnList:
                    return cmsColumnList;

                case DataLayerPropertiesEnum.cGenColumnDBTableCount:
                    return cmlColumnDBTableCount;

                case DataLayerPropertiesEnum.cGenColumnDBReadCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.cGenClassFiltered:
                    return "";
                default:
                    //give it by base function
                    return GetPropertiesBase(index);
            }
        }//end of GetProperties
        /// <summary>
        /// default get value function coming from older class versions
        /// </summary>
        public Object GetValue(Int32 fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eActual, string additionalClause = "", object defaultValue = null)
        {
            // Casts the integer to the column enum without a range check, so for example 3 arrives
            // as eImpactValue_AppCbdocumentationimpactClass and is then cast back to 3 for the
            // database lookup.
            return GetValue((AppCbdocumentationimpactClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }//end default get value function

        /// <summary>
        /// Function with <see cref="TableItemClass.AppCbdocumentationimpact"/> as a parameter for accessing values of all dataBase columns of <see cref="TableItemClass.AppCbdocumentationimpact"/>
        /// </summary>
        public Object GetValue(AppCbdocumentationimpactClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eActual, string additionalClause = "", object defaultValue = null)
        {
            // Eight options read through GetValueFromDataBase with the column position as an
            // integer, two return GetValueClassMod of the default value, and any other option
            // yields null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eActual:
                case DataLayerGetValueEnum.eDescribedValue:
                case DataLayerGetValueEnum.eIntended:
                case DataLayerGetValueEnum.eFlaggedValue:
                case DataLayerGetValueEnum.eClassModifier:
                case DataLayerGetValueEnum.eOriginal:
                case DataLayerGetValueEnum.eDataBaseValue:
                case DataLayerGetValueEnum.eNextValueDataBase:
                    return GetValueFromDataBase((Int32)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eNextDataBaseColumnAlias:
                case DataLayerGetValueEnum.eNextValueFromDataBase:
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }
        }//end of default GetValue function


        //we have to redeclare default operators

        /// <summary>
        /// indexer for <see cref="tt"/> type items default is for access on the main internal data array <see cref="cMainItems"/>
        /// </summary>
        /// <param name="vIndex">The index can be a system of <see cref="Int32"/>, a <see cref="String"/> for <see cref="cStringIndexPK"/> as well as a <see cref="object"/> for <see cref="cTagedItems"/>     /// </param>
        /// <param name="lAccess">type of collection to access to, default is <see cref="DataLayerAccessEnum.eCurrent"/> for <see cref="cMainItems"/></param>
        /// <returns></returns>
        public tt this[Object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eCurrent]
        {
            get
            {
                // vIndex and lAccess are passed unchanged to GetItem, so eCurrent is the
                // collection searched unless the caller names another.
                return GetItem(vIndex, lAccess);
            }
        }//end of indexer GetByIndex

        /// <summary>
        /// function for sorting the given results list for class <see cref="AppCbdocumentationImpactBase{tt}"/> 
        /// <para>this method calls the proper SortQuickSort function depending on the type of the parameter <paramref name="resultArray"/></para>
        /// for the primary key combinations that support <see cref="DataLayerAccessEnum.eResult"/> as value for <paramref name="lAccess"/> parameter
        /// </summary>
        /// <param name="resultArray"></param>
        /// <param name="fieldIndex"></param>
        /// <returns></returns>

        public Int32 SortQuickSort(Object resultArray, AppCbdocumentationimpactClassEnum fieldIndex)
        {
            // With a null argument the sort runs on the base list mv, passed by reference so it
            // can be replaced; any non-null object returns 0 and nothing is sorted.
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);
            else
                return 0;
        }//end of SortQuickSort

        /// <summary>
        /// sorts the internal index by the given field.
        /// </summary>
        /// <param name="resultArray">List containing the resulting Indexes</param>
        /// <param name="fieldIndex">Indexing column</param>
        /// <returns></returns>
        public Int32 SortQuickSort(ref List<Int32> resultArray, AppCbdocumentationimpactClassEnum fieldIndex)
        {
            // SUID is the only field with a sort; every other field returns 0 and leaves
            // resultArray and the index untouched.
            switch (fieldIndex)
            {
                case AppCbdocumentationimpactClassEnum.eSUID_AppCbdocumentationimpactClass:
                    return SortQuickSortSUID(ref resultArray);
                default:
                    break;
            }

            return 0;
        } //end of SortQuickSort;

        /// <summary>
        /// function for quick sorting the given field on the main index by field <see cref="AppCbdocumentationimpactClassEnum.eSUID_AppCbdocumentationimpactClass"/> 
        /// <para>For class <see cref="AppCbdocumentationImpactBase{tt}"/></para>
        /// </summary>
        protected Int32 SortQuickSortSUID(ref List<Int32> resultArray)
        {
            // Rebuilds the whole index from scratch, so stale entries from removed items cannot
            // survive a sort.
            IndexPk.StringIndexPK.Clear();

            // Each entry pairs an item's SUID with its position in cItems, starting at position 1,
            // and the position is what lookups later return.
            for (Int32 I = 1; I < cItems.Count; I++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[I].SUID, I));
            }

            // The index must be sorted before IndexedFindSortedString can search it.
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            // A null list only refreshes the index and returns its size; a non-null list is
            // replaced through the ref parameter with the positions in sorted order.
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;
        }//end of SortQuickSortSUID;

        /// <summary>
        /// fills the command parameters for an insert statement.
        /// </summary>
        /// <param name="command">DB command to fill</param>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Adds all 15 columns in the same order as cmsColumnList; the parameters are only
            // created here, and ApplyValuesToCommand fills them.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CBDocumentationSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ImpactSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ImpactValue", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ImpactDocumentation", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);

        }//end of AddParametersToInsertCommand

        /// <summary>
        /// fills the command parameters for an update statement.
        /// </summary>
        /// <param name="command">DB command to fill</param>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // SUID is bound last, after the eleven changing columns, and the three CREATE columns
            // are not bound for updates.
            MDataAccesLayer.AddParameterToStatement(command, "P_CBDocumentationSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ImpactSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ImpactValue", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ImpactDocumentation", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
        }//end of AddParametersToUpdateCommand

        /// <summary>
        /// fills the command parameters based on the item
        /// </summary>
        /// <param name="command">db command to fill</param>
        /// <param name="entity">dataitem to take the data from</param>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // A null entity fails on the first property read below.

            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_CBDocumentationSUID", entity.CBDocumentationSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ImpactSUID", entity.ImpactSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ImpactValue", entity.ImpactValue);
            MDataAccesLayer.SetParameterValue(command, "P_ImpactDocumentation", entity.ImpactDocumentation);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            // The audit values come from the data layer helpers rather than from the entity, so
            // whatever the entity holds in USERCODE or the CREATE fields is not written.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", DAL_GetUserCode());
            // The assignment also stores the new timestamp in the entity, so the in-memory row
            // carries the same USERDATE that was sent to the database.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", DAL_GetUserServer(DataSource));
        }//end of ApplyValuesToCommand

        /// <summary>
        /// this function adds the item to the internal main result storage
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item is told its owning collection before it is placed in the result storage.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }//end of function AddEntityToInternalStorage


        /// <summary>
        /// gets the name of a db column from the field index
        /// </summary>
        /// <param name="fieldIndex">index of the field</param>
        /// <returns>name of the db column</returns>
        protected override string GetDbColumnName(Int32 fieldIndex)
        {
            // Maps each enum position to its database column name, for example 14 gives
            // CREATESERVER, the spelling used in cmsColumnList.
            switch ((AppCbdocumentationimpactClassEnum)fieldIndex)
            {
                case AppCbdocumentationimpactClassEnum.eSUID_AppCbdocumentationimpactClass:
                    return "SUID";
                case AppCbdocumentationimpactClassEnum.eCBDocumentationSUID_AppCbdocumentationimpactClass:
                    return "CBDocumentationSUID";
                case AppCbdocumentationimpactClassEnum.eImpactSUID_AppCbdocumentationimpactClass:
                    return "ImpactSUID";
                case AppCbdocumentationimpactClassEnum.eImpactValue_AppCbdocumentationimpactClass:
                    return "ImpactValue";
                case AppCbdocumentationimpactClassEnum.eImpactDocumentation_AppCbdocumentationimpactClass:
                    return "ImpactDocumentation";
                case AppCbdocumentationimpactClassEnum.eDescription_AppCbdocumentationimpactClass:
                    return "Description";
                case AppCbdocumentationimpactClassEnum.eISDELETED_AppCbdocumentationimpactClass:
                    return "ISDELETED";
                case AppCbdocumentationimpactClassEnum.eFlags_AppCbdocumentationimpactClass:
                    return "Flags";
                case AppCbdocumentationimpactClassEnum.eDataTag_AppCbdocumentationimpactClass:
                    return "DataTag";
                case AppCbdocumentationimpactClassEnum.eUSERCODE_AppCbdocumentationimpactClass:
                    return "USERCODE";
                case AppCbdocumentationimpactClassEnum.eUSERDATE_AppCbdocumentationimpactClass:
                    return "USERDATE";
                case AppCbdocumentationimpactClassEnum.eUserServer_AppCbdocumentationimpactClass:
                    return "UserServer";
                case AppCbdocumentationimpactClassEnum.eCREATECODE_AppCbdocumentationimpactClass:
                    return "CREATECODE";
                case AppCbdocumentationimpactClassEnum.eCREATEDATE_AppCbdocumentationimpactClass:
                    return "CREATEDATE";
                case AppCbdocumentationimpactClassEnum.eCreateServer_AppCbdocumentationimpactClass:
                    return "CREATESERVER";
                default:
                    // Any index outside 0 to 14, eNotDefined included, yields the text 1 instead
                    // of a column name.
                    return "1";
            }//end of switch
        }//end of GetDbColumnName

        /// <summary>
        /// checks a given index for <see cref="string"/> type on the field <see cref="AppCbdocumentationimpactClassEnum.eSUID_AppCbdocumentationimpactClass"/>  within the file on <see cref="IndexPk.StringIndexPK"/> 
        /// </summary>
        /// <param name="Index">index to check</param>
        /// <param name="lAccess">type result found index or index for adding a new entry</param>
        /// <returns>index if exists</returns>
        protected override Int32 ExistsArrayIndexedField_PKAccess(Object index, DataLayerAccessEnum lAccess)
        {
            // An empty index with items present is always built. The index is also rebuilt on
            // every call while cGenClassFilteredDefault is anything but True. Otherwise it is
            // rebuilt only when its size differs from GetCount, for example 4 index entries
            // against 5 items.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppCbdocumentationimpactClassEnum.eSUID_AppCbdocumentationimpactClass);
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.cGenClassFilteredDefault) != TriState.True)
                //reset the stringindexes when this is a filtered class
                SortQuickSort(null, AppCbdocumentationimpactClassEnum.eSUID_AppCbdocumentationimpactClass);
            //then recheck if the ntries are still equal
            else if (IndexPk.StringIndexPK.Count != (Int32)GetCount())
            {
                SortQuickSort(null, AppCbdocumentationimpactClassEnum.eSUID_AppCbdocumentationimpactClass);
            }

            // eDeleted, eResult and eCurrent search with TriState True, False and UseDefault
            // respectively, and any other access kind returns 0 without searching. index must not
            // be null, because it is turned into text with ToString.
            if (lAccess == DataLayerAccessEnum.eDeleted)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            else if (lAccess == DataLayerAccessEnum.eResult)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            else if (lAccess == DataLayerAccessEnum.eCurrent)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            else
                return 0;
        }//end ExistsArrayIndexedField_PKAccess

        /// <summary>
        /// tries to remove the optional columns from db access
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                // Except removes the optional names and also drops duplicate names while keeping
                // first-seen order. The four arrays are static, so the change affects every
                // instance of every tt.
                AppCbdocumentationImpactItemBase.ColumnNames = AppCbdocumentationImpactItemBase.ColumnNames.Except(AppCbdocumentationImpactItemBase.OptionalColumnNames).ToArray();
                AppCbdocumentationImpactItemBase.ReadColumnNames = AppCbdocumentationImpactItemBase.ReadColumnNames.Except(AppCbdocumentationImpactItemBase.OptionalColumnNames).ToArray();
                AppCbdocumentationImpactItemBase.UpdateColumnNames = AppCbdocumentationImpactItemBase.UpdateColumnNames.Except(AppCbdocumentationImpactItemBase.OptionalColumnNames).ToArray();
                AppCbdocumentationImpactItemBase.InsertColumnNames = AppCbdocumentationImpactItemBase.InsertColumnNames.Except(AppCbdocumentationImpactItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e1)
            {
                // Errors are only logged, so any array assigned before the failure stays reduced
                // while the later ones keep their optional columns.
                DALBaseItemAccessors<tt>.Log.Warn(e1);
            }
        }

        #endregion


        #region USER functionalities

        /// <summary>
        /// get me all data on internal storage
        /// </summary>
        /// <param name="recordCount"></param>
        /// <param name="readOption"></param>
        /// <returns></returns>
        public Int32 RequeryAll(Int32 recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eFull)
        {
            // An empty filter clause passed to ReadInternal asks for the table without
            // restriction, read in the mode given by readOption.
            return ReadInternal(String.Empty, readOption);
        }//end of function RequestAll

        /// <summary>
        /// get me item count from internal storage, 0 = deleted, 1 = actual, 3 = result
        /// </summary>
        /// <returns></returns>
        internal Int32 CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eActual)
        {
            // Returns the base count for the chosen collection, by default the actual one.
            return GetCount(countOption);
        }//end of functioon CountSub

        #endregion

        #region Enums

        /// <summary>
        /// column indexes of the table
        /// </summary>
        public enum AppCbdocumentationimpactClassEnum : int
        {
            /// <summary>
            /// Values 0 to 14 follow the column order of cmsColumnList and are used as integer
            /// field indexes throughout the class. eNotDefined lies outside that range and
            /// GetDbColumnName turns it into the text 1.
            /// </summary>
            eNotDefined = -1,
            eSUID_AppCbdocumentationimpactClass = 0,
            eCBDocumentationSUID_AppCbdocumentationimpactClass = 1,
            eImpactSUID_AppCbdocumentationimpactClass = 2,
            eImpactValue_AppCbdocumentationimpactClass = 3,
            eImpactDocumentation_AppCbdocumentationimpactClass = 4,
            eDescription_AppCbdocumentationimpactClass = 5,
            eISDELETED_AppCbdocumentationimpactClass = 6,
            eFlags_AppCbdocumentationimpactClass = 7,
            eDataTag_AppCbdocumentationimpactClass = 8,
            eUSERCODE_AppCbdocumentationimpactClass = 9,
            eUSERDATE_AppCbdocumentationimpactClass = 10,
            eUserServer_AppCbdocumentationimpactClass = 11,
            eCREATECODE_AppCbdocumentationimpactClass = 12,
            eCREATEDATE_AppCbdocumentationimpactClass = 13,
            eCreateServer_AppCbdocumentationimpactClass = 14,
        }

        /// <summary>
        /// column indexes of the read columns of the table
        /// </summary>
        public enum AppCbdocumentationimpactReadClassEnum : int
        {
            /// <summary>
            /// Same positions as the table enum because all 15 columns are read; the two enums must
            /// stay in step if the read list ever differs.
            /// </summary>
            eNotDefined = -1,
            eSUID_AppCbdocumentationimpactClass = 0,
            eCBDocumentationSUID_AppCbdocumentationimpactClass = 1,
            eImpactSUID_AppCbdocumentationimpactClass = 2,
            eImpactValue_AppCbdocumentationimpactClass = 3,
            eImpactDocumentation_AppCbdocumentationimpactClass = 4,
            eDescription_AppCbdocumentationimpactClass = 5,
            eISDELETED_AppCbdocumentationimpactClass = 6,
            eFlags_AppCbdocumentationimpactClass = 7,
            eDataTag_AppCbdocumentationimpactClass = 8,
            eUSERCODE_AppCbdocumentationimpactClass = 9,
            eUSERDATE_AppCbdocumentationimpactClass = 10,
            eUserServer_AppCbdocumentationimpactClass = 11,
            eCREATECODE_AppCbdocumentationimpactClass = 12,
            eCREATEDATE_AppCbdocumentationimpactClass = 13,
            eCreateServer_AppCbdocumentationimpactClass = 14,
        }

        #endregion

    }//end of class AppCbdocumentationImpactBase

}//end of namespace
