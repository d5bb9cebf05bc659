/*
 * Maps records of the APP_LABELPROPERTY table between database commands and in-memory entities of
 * type tt, on top of DALBase. Insert and update commands first get named parameters from
 * AddParametersToInsertCommand or AddParametersToUpdateCommand. ApplyValuesToCommand then fills
 * those parameters from one entity plus the current user, date and server values. Read entities
 * are attached through AddEntityToInternalStorage. Key lookups go through
 * ExistsArrayIndexedField_PKAccess, which rebuilds a sorted SUID index through SortQuickSortSUID
 * when needed, while GetValue and GetDbColumnName share the same enum numbers for field access and
 * column names.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.Common;
using System.Data;
using System.Linq;

using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Utils.CommonUtils;
using log4net;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Class implements all primary functions for all accesses to the DB.
    /// The InternalStorage consists of a list of AppLabelpropertyItem entities.
    /// </summary>
    [TableName("APP_LABELPROPERTY", 3)]
    public class AppLabelpropertyBase<tt> : DALBase<tt>, IDisposable where tt : AppLabelpropertyItemBase, new()
    {
        public const long FILE_VERSION = 636355504454614412;
        /// <summary>
        /// Enumeration for all fields.
        /// E.g. to be used as index to
        /// /// native SQL field: eSUID_DbClass = 0,
        /// /// native SQL field: eLabelSUID_DbClass = 1,
        /// /// native SQL field: eSoftwareVersionNr_DbClass = 2,
        /// /// native SQL field: eProliferationType_DbClass = 3,
        /// /// native SQL field: eRegulatoryImpactID_DbClass = 4,
        /// /// native SQL field: eSafetyImpactID_DbClass = 5,
        /// /// native SQL field: eRTCLink_DbClass = 6,
        /// /// native SQL field: eISDELETED_DbClass = 7,
        /// /// native SQL field: eDataTag_DbClass = 8,
        /// /// native SQL field: eFlags_DbClass = 9,
        /// /// native SQL field: eUSERCODE_DbClass = 10,
        /// /// native SQL field: eUSERDATE_DbClass = 11,
        /// /// native SQL field: eUSERSERVER_DbClass = 12,
        /// /// native SQL field: eCREATECODE_DbClass = 13,
        /// /// native SQL field: eCREATEDATE_DbClass = 14,
        /// /// native SQL field: eCREATESERVER_DbClass = 15,
        /// /// native SQL field: eProliferationCode_DbClass = 16,
        /// /// native SQL field: eValidationCode_DbClass = 17
        /// </summary>
        /// 
        public enum AppLabelpropertyClassEnum
        {
            /// <summary>
            /// Sentinel below the first real column; GetDbColumnName has no case for it, so it maps
            /// to the fallback string "1" there.
            /// </summary>
            eNotDefined = -1,
            /// <summary>
            /// native SQL field: eSUID_AppLabelpropertyClass = 0,
            /// </summary>
            eSUID_AppLabelpropertyClass = 0,
            /// <summary>
            /// native SQL field: eLabelSUID_AppLabelpropertyClass = 1,
            /// </summary>
            eLabelSUID_AppLabelpropertyClass = 1,
            /// <summary>
            /// native SQL field: eSoftwareVersionNr_AppLabelpropertyClass = 2,
            /// </summary>
            eSoftwareVersionNr_AppLabelpropertyClass = 2,
            /// <summary>
            /// native SQL field: eProliferationType_AppLabelpropertyClass = 3,
            /// </summary>
            eProliferationType_AppLabelpropertyClass = 3,
            /// <summary>
            /// native SQL field: eRegulatoryImpactID_AppLabelpropertyClass = 4,
            /// </summary>
            eRegulatoryImpactID_AppLabelpropertyClass = 4,
            /// <summary>
            /// native SQL field: eSafetyImpactID_AppLabelpropertyClass = 5,
            /// </summary>
            eSafetyImpactID_AppLabelpropertyClass = 5,
            /// <summary>
            /// native SQL field: eRTCLink_AppLabelpropertyClass = 6,
            /// </summary>
            eRTCLink_AppLabelpropertyClass = 6,
            /// <summary>
            /// native SQL field: eISDELETED_AppLabelpropertyClass = 7,
            /// </summary>
            eISDELETED_AppLabelpropertyClass = 7,
            /// <summary>
            /// native SQL field: eDataTag_AppLabelpropertyClass = 8,
            /// </summary>
            eDataTag_AppLabelpropertyClass = 8,
            /// <summary>
            /// native SQL field: eFlags_AppLabelpropertyClass = 9,
            /// </summary>
            eFlags_AppLabelpropertyClass = 9,
            /// <summary>
            /// native SQL field: eUSERCODE_AppLabelpropertyClass = 10,
            /// </summary>
            eUSERCODE_AppLabelpropertyClass = 10,
            /// <summary>
            /// native SQL field: eUSERDATE_AppLabelpropertyClass = 11,
            /// </summary>
            eUSERDATE_AppLabelpropertyClass = 11,
            /// <summary>
            /// native SQL field: eUSERSERVER_AppLabelpropertyClass = 12,
            /// </summary>
            eUSERSERVER_AppLabelpropertyClass = 12,
            /// <summary>
            /// native SQL field: eCREATECODE_AppLabelpropertyClass = 13,
            /// </summary>
            eCREATECODE_AppLabelpropertyClass = 13,
            /// <summary>
            /// native SQL field: eCREATEDATE_AppLabelpropertyClass = 14,
            /// </summary>
            eCREATEDATE_AppLabelpropertyClass = 14,
            /// <summary>
            /// native SQL field: eCREATESERVER_AppLabelpropertyClass = 15,
            /// </summary>
            eCREATESERVER_AppLabelpropertyClass = 15,
            /// <summary>
            /// native SQL field: eProliferationCode_AppLabelpropertyClass = 16,
            /// </summary>
            eProliferationCode_AppLabelpropertyClass = 16,
            /// <summary>
            /// native SQL field: eValidationCode_AppLabelpropertyClass = 17,
            /// </summary>
            eValidationCode_AppLabelpropertyClass = 17
        }

        /// <summary>
        /// Enumeration for read fields.
        /// E.g. to be used as index to
        /// /// native SQL field: eSUID_DbClass = 0,
        /// /// native SQL field: eLabelSUID_DbClass = 1,
        /// /// native SQL field: eSoftwareVersionNr_DbClass = 2,
        /// /// native SQL field: eProliferationType_DbClass = 3,
        /// /// native SQL field: eRegulatoryImpactID_DbClass = 4,
        /// /// native SQL field: eSafetyImpactID_DbClass = 5,
        /// /// native SQL field: eRTCLink_DbClass = 6,
        /// /// native SQL field: eISDELETED_DbClass = 7,
        /// /// native SQL field: eDataTag_DbClass = 8,
        /// /// native SQL field: eFlags_DbClass = 9,
        /// /// native SQL field: eProliferationCode_DbClass = 10,
        /// /// native SQL field: eValidationCode_DbClass = 11
        /// </summary>
        /// 
        public enum AppLabelpropertyReadClassEnum
        {
            /// <summary>
            /// Numbers 0 to 9 match AppLabelpropertyClassEnum, but the six USER and CREATE audit
            /// columns are absent here, so ProliferationCode and ValidationCode are 10 and 11
            /// instead of 16 and 17; an index from one enum must not be used with the other.
            /// </summary>
            eNotDefined = -1,
            /// <summary>
            /// native SQL field: eSUID_AppLabelpropertyClass = 0,
            /// </summary>
            eSUID_AppLabelpropertyClass = 0,
            /// <summary>
            /// native SQL field: eLabelSUID_AppLabelpropertyClass = 1,
            /// </summary>
            eLabelSUID_AppLabelpropertyClass = 1,
            /// <summary>
            /// native SQL field: eSoftwareVersionNr_AppLabelpropertyClass = 2,
            /// </summary>
            eSoftwareVersionNr_AppLabelpropertyClass = 2,
            /// <summary>
            /// native SQL field: eProliferationType_AppLabelpropertyClass = 3,
            /// </summary>
            eProliferationType_AppLabelpropertyClass = 3,
            /// <summary>
            /// native SQL field: eRegulatoryImpactID_AppLabelpropertyClass = 4,
            /// </summary>
            eRegulatoryImpactID_AppLabelpropertyClass = 4,
            /// <summary>
            /// native SQL field: eSafetyImpactID_AppLabelpropertyClass = 5,
            /// </summary>
            eSafetyImpactID_AppLabelpropertyClass = 5,
            /// <summary>
            /// native SQL field: eRTCLink_AppLabelpropertyClass = 6,
            /// </summary>
            eRTCLink_AppLabelpropertyClass = 6,
            /// <summary>
            /// native SQL field: eISDELETED_AppLabelpropertyClass = 7,
            /// </summary>
            eISDELETED_AppLabelpropertyClass = 7,
            /// <summary>
            /// native SQL field: eDataTag_AppLabelpropertyClass = 8,
            /// </summary>
            eDataTag_AppLabelpropertyClass = 8,
            /// <summary>
            /// native SQL field: eFlags_AppLabelpropertyClass = 9,
            /// </summary>
            eFlags_AppLabelpropertyClass = 9,
            /// <summary>
            /// native SQL field: eProliferationCode_AppLabelpropertyClass = 10,
            /// </summary>
            eProliferationCode_AppLabelpropertyClass = 10,
            /// <summary>
            /// native SQL field: eValidationCode_AppLabelpropertyClass = 11,
            /// </summary>
            eValidationCode_AppLabelpropertyClass = 11
        }

        /// <summary>
        /// Returns whatever AppLabelpropertyItemBase.ColumnNames holds at the moment of the call,
        /// so it already reflects any optional columns removed by UpdateColumns.
        /// </summary>
        static internal string[] ColumnsOfItemClass
        {
            get { return AppLabelpropertyItemBase.ColumnNames; }
        }

        /// <summary>
        /// Eighteen columns with table alias t, in the same order as AppLabelpropertyClassEnum 0 to
        /// 17 and as the insert parameters; a new column has to be added consistently here, in the
        /// enum, in both parameter methods, in ApplyValuesToCommand and in GetDbColumnName.
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.LabelSUID,t.SoftwareVersionNr,t.ProliferationType,t.RegulatoryImpactID,t.SafetyImpactID,t.RTCLink,t.ISDELETED,t.DataTag,t.Flags,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.ProliferationCode,t.ValidationCode";

        /// <summary>
        /// These two constants are what GetProperties returns, boxed, for ColumnCountDB and
        /// ColumnCountRead respectively.
        /// </summary>
        const int cmlColumnDBTableCount = 12;
        const int cmlColumnDBReadCount = 12;

        private AppLabelpropertyClassEnum lastFilterField;

        // no further customer settings
        /// <summary>
        /// Standard constructor - leads to the construction of an AppLabelpropertyBase-class instance
        /// </summary>

        public AppLabelpropertyBase()
        {
            // in einigen Konstellationen wird der Wert noch nicht gesetzt, daher sicherheitshalber vorher setzen
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LABELPROPERTY"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_LABELPROPERTY"] = false;
        }

        /// <summary>
        /// This is a standard method which is implemented in all Bases (loom class without parameters)
        /// The values or data structures can be set and used without parameters it provides the access to these value
        /// </summary>
        /// <param name="index">The index is implementing the access to the property</param>
        /// <returns>Returns an object that is to be cast to the respective expected type</returns>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // Only four properties are answered locally; every other request, KeyOrderAssured
            // included, is handed to GetPropertiesBase, so its value comes from the base class.
            switch (index)
            {
                // Delivers the aliased column list from cmsColumnList as one comma-separated
                // string.
                case DataLayerPropertiesEnum.ColumnsToRead:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.ColumnCountDB:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.ColumnCountRead:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.TableName:
                    return "";
                default:
                    return GetPropertiesBase(index);
            }
        }

        /// <summary>
        /// This method is implemented in all Class Bases and delivers values of any single item entity field.
        /// For instance testVar = theB.GetValue(theB.AppLabelpropertyClassEnum.eField1AppLabelpropertyClass)
        /// </summary>
        /// <param name="fieldIndex">fieldIndex defines the field which is accessed</param>
        /// <param name="valueOption">determines if an inner join with additional tables is applied</param>
        /// <param name="additionalClause">possible to be applied as additional filter WHERE (valid for valueOption ...DataBase...)</param>
        /// <param name="defaultValue">specify this value if no element was found as fallbackValue</param>
        /// <returns>An object which must be cast to the class value definition</returns>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetFromBaseClass, string additionalClause = "", object defaultValue = null)
        {
                // The int is cast to the enum without a range check, and the enum overload casts
                // it back to int for the database path, so a value such as 17 reaches
                // GetValueFromDataBase unchanged as 17, even a number that no enum member has.
                return GetValue((AppLabelpropertyClassEnum)(fieldIndex), valueOption, additionalClause, defaultValue);
        }


        /// <summary>
        /// This method is implemented in all Class Bases and delivers values of any single item entity field.
        /// For instance testVar = theB.GetValue(theB.AppLabelpropertyClassEnum.eField1AppLabelpropertyClass)
        /// </summary>
        /// <param name="fieldIndex">fieldIndex defines the field which is accessed</param>
        /// <param name="valueOption">determines if an inner join with additional tables is applied</param>
        /// <param name="additionalClause">possible to be applied as additional filter WHERE (valid for valueOption ...DataBase...)</param>
        /// <param name="defaultValue">specify this value if no element was found as fallbackValue</param>
        /// <returns>An object which must be cast to the class value definition</returns>
        public object GetValue(AppLabelpropertyClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetFromBaseClass, string additionalClause = "", object defaultValue = null)
        {
            switch (valueOption)
            {
                // All eight options, eGetFromBaseClass included, take the same call here; any
                // difference between them is left to GetValueFromDataBase, which receives
                // valueOption along with the field number, clause and default.
                case DataLayerGetValueEnum.eGetAllDistinct:
                case DataLayerGetValueEnum.eGetDistinct:
                case DataLayerGetValueEnum.eGetFromBaseClass:
                case DataLayerGetValueEnum.eGetFromDataBase:
                case DataLayerGetValueEnum.eGetFromDataBaseDistinct:
                case DataLayerGetValueEnum.eGetFromDataBaseDistinctSum:
                case DataLayerGetValueEnum.eGetFromDataBaseFirst:
                case DataLayerGetValueEnum.eGetFromDataBaseSum:
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                // Both class-modified options ignore fieldIndex and additionalClause; only
                // defaultValue is passed on to GetValueClassMod.
                case DataLayerGetValueEnum.eGetFromClassModified:
                case DataLayerGetValueEnum.eGetFromClassModifiedRecursive:
                    return this.GetValueClassMod(defaultValue);
                // An option not listed above returns null, not the caller's defaultValue.
                default:
                    {
                        return null;
                    }
            }
        }


        /// <summary>
        /// delivers an entity defined by the primary key aEntity[vIndex]
        /// </summary>
        /// <param name="vIndex">may be the SQL condition to all primary keys or
        /// may be a value of 1 to quote the first item key in ascending sort order and
        /// 0 to qoute the first item key in descending sort order</param>
        /// <param name="lAccess">read access from DB or class access to existing entities</param>
        /// <returns>An AppLabelpropertyItem entity is returned</returns>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eDefaultAccess]
        {
            // Read-only indexer; the key and access mode go unchanged to GetItem, with
            // eDefaultAccess when no mode is given.
            get
            {
                return GetItem(vIndex, lAccess);
            }
        }  // end of item()-method and delivering data entities

        // one or many sorting methods are provided for the individual needs of 
        // the DataClass and always correspond to the use-cases in application
        /// <summary>
        /// param aResult delivers records as they were selected
        /// param fieldIndex field sorted by
        /// return count of resultset
        /// </summary>
        /// <returns>number of elements in resulting set - target data is only the index and pk</returns>
        public int SortQuickSort(Object resultArray, AppLabelpropertyClassEnum fieldIndex)
        {
            // Only a null first argument leads to a sort: it calls the list overload on the SUID
            // field, passing mv by reference.
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);

            // Any non-null argument is ignored and 0 is returned without sorting anything.
            return 0;   // this signals no support of call
        }  // SortQuickSort

        /// <summary>
        /// delivers a collection of index numbers pointing to
        /// support quicker access of e.g. sum with support of list implementation
        /// we assume only enumenumber of members of class so the class defining fields start with 1
        /// </summary>
        /// <returns>number of elements in resulting set - target data is only the index</returns>
        public int SortQuickSort(ref System.Collections.Generic.List<int> resultArray, AppLabelpropertyClassEnum fieldIndex)
        {
            // SUID is the only sortable field; every other field falls through to return 0 and
            // leaves resultArray as it was.
            switch (fieldIndex)
            {
                case AppLabelpropertyClassEnum.eSUID_AppLabelpropertyClass:
                    {
                        // Builds the sorted SUID index and passes resultArray on by reference, so
                        // a caller's list can be replaced by the sorted positions.
                        return SortQuickSortSUID(ref resultArray);
                    }
                default:
                    {
                        break;
                    }
            }
            return 0;// this signals no support of call
        } // end of SortQuickSort


        /// <summary>
        /// sort operation with keys externalized 
        /// </summary>
        /// <param name="resultArray">existing array with items added or resutly list if item=null</param>
        /// <returns>count of resultset</returns>
        protected int SortQuickSortSUID(ref System.Collections.Generic.List<int> resultArray)
        {
            // The index is cleared and rebuilt on every call, so entries from an earlier sort
            // cannot remain after items change.
            IndexPk.StringIndexPK.Clear();
            // The loop starts at position 1, so position 0 of cItems is not put into the index;
            // each entry pairs an item's SUID with its position in cItems.
            for (int i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new SELRIREN.CRETA.Utils.CommonUtils.ItemTypeString(cItems[i].SUID, i));
            }
            // IndexPK.StringIndexPK is now populated and must be sorted
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            // With a null list only the index is rebuilt and its count returned; the positions are
            // handed back only when a list was given.
            if (resultArray != null)
            {
                // ConvertAll builds a new List<int> from the sorted entries through
                // GetIndexForSort and the ref parameter is pointed at it, so the caller's earlier
                // list object is replaced, not filled.
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }

            // Count of indexed entries; for five items in cItems this is 4, because position 0 is
            // skipped by the loop.
            return IndexPk.StringIndexPK.Count;
        }  // end of SortQuickSortSUID


        /// <summary>
        /// adding of parameters to a respectively prepared command, here the complete set of columns is applied by purpose!
        /// </summary>
        /// <param name="command">a fully prepared command with SQL-Statement already set</param>
        public override void AddParametersToInsertCommand(System.Data.Common.DbCommand command)
        {
            // Declares all eighteen parameters in cmsColumnList order, with the two dates typed
            // Double and RegulatoryImpactID, SafetyImpactID, ISDELETED and Flags typed Int32;
            // values are supplied afterwards by ApplyValuesToCommand.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareVersionNr", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProliferationType", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RegulatoryImpactID", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SafetyImpactID", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_RTCLink", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProliferationCode", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValidationCode", System.Data.DbType.String);
        }

        /// <summary>
        /// adding of parameters to a respectively prepared update command, here the complete set of columns is applied by purpose!
        /// </summary>
        /// <param name="command">a fully prepared command with SQL-Statement already set</param>
        public override void AddParametersToUpdateCommand(System.Data.Common.DbCommand command)
        {
            // The three CREATE parameters are left out, so an update built on this command carries
            // no creation values, and P_SUID comes last, after the columns being set; if the
            // provider binds parameters by position, this order has to match the placeholders in
            // the statement text.
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelSUID", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareVersionNr", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProliferationType", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RegulatoryImpactID", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SafetyImpactID", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_RTCLink", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", System.Data.DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProliferationCode", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValidationCode", System.Data.DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
        }

        /// <summary>
        /// Values are set by parameter name, the same way for insert and update commands; the USER
        /// and CREATE values do not come from the entity but are fetched fresh from MDataAccesLayer
        /// on each call.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // A null entity makes the first property read below throw NullReferenceException.
            // P_SUID is set from the entity key, which is the first parameter of the insert
            // command and the last one of the update command.
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_LabelSUID", entity.LabelSUID);
            MDataAccesLayer.SetParameterValue(command, "P_SoftwareVersionNr", entity.SoftwareVersionNr);
            MDataAccesLayer.SetParameterValue(command, "P_ProliferationType", entity.ProliferationType);
            MDataAccesLayer.SetParameterValue(command, "P_RegulatoryImpactID", entity.RegulatoryImpactID);
            MDataAccesLayer.SetParameterValue(command, "P_SafetyImpactID", entity.SafetyImpactID);
            MDataAccesLayer.SetParameterValue(command, "P_RTCLink", entity.RTCLink);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment expression stores the new date on the entity and passes that same
            // value to the parameter, so the in-memory item carries the date that is written.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            // CREATECODE, CREATEDATE and CREATESERVER are taken from the current user, date and
            // server on every call, not from the entity, and CREATEDATE comes from its own call to
            // DAL_GetUserDateAsDouble instead of reusing the value stored into USERDATE.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_ProliferationCode", entity.ProliferationCode);
            MDataAccesLayer.SetParameterValue(command, "P_ValidationCode", entity.ValidationCode);
        }

        /// <summary>
        /// Registers this collection as the entity's parent before AddItemToResult appends it, so
        /// the entity already has its parent when it becomes part of the result.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        /// <summary>
        /// A DB column name provided with an enum definition
        /// </summary>
        /// <param name="fieldIndex">the parameter has no type which means it can be arbitrary list of previous enum types</param>
        /// <returns>name of the column as string</returns>
        protected override string GetDbColumnName(int fieldIndex)
        {
            // The caller's int is cast straight to the enum, so each number from 0 to 17 maps to
            // the column of the same position in cmsColumnList.
            switch ((AppLabelpropertyClassEnum)fieldIndex)
            {
                case AppLabelpropertyClassEnum.eSUID_AppLabelpropertyClass: return "SUID";
                case AppLabelpropertyClassEnum.eLabelSUID_AppLabelpropertyClass: return "LabelSUID";
                case AppLabelpropertyClassEnum.eSoftwareVersionNr_AppLabelpropertyClass: return "SoftwareVersionNr";
                case AppLabelpropertyClassEnum.eProliferationType_AppLabelpropertyClass: return "ProliferationType";
                case AppLabelpropertyClassEnum.eRegulatoryImpactID_AppLabelpropertyClass: return "RegulatoryImpactID";
                case AppLabelpropertyClassEnum.eSafetyImpactID_AppLabelpropertyClass: return "SafetyImpactID";
                case AppLabelpropertyClassEnum.eRTCLink_AppLabelpropertyClass: return "RTCLink";
                case AppLabelpropertyClassEnum.eISDELETED_AppLabelpropertyClass: return "ISDELETED";
                case AppLabelpropertyClassEnum.eDataTag_AppLabelpropertyClass: return "DataTag";
                case AppLabelpropertyClassEnum.eFlags_AppLabelpropertyClass: return "Flags";
                case AppLabelpropertyClassEnum.eUSERCODE_AppLabelpropertyClass: return "USERCODE";
                case AppLabelpropertyClassEnum.eUSERDATE_AppLabelpropertyClass: return "USERDATE";
                case AppLabelpropertyClassEnum.eUSERSERVER_AppLabelpropertyClass: return "USERSERVER";
                case AppLabelpropertyClassEnum.eCREATECODE_AppLabelpropertyClass: return "CREATECODE";
                case AppLabelpropertyClassEnum.eCREATEDATE_AppLabelpropertyClass: return "CREATEDATE";
                case AppLabelpropertyClassEnum.eCREATESERVER_AppLabelpropertyClass: return "CREATESERVER";
                case AppLabelpropertyClassEnum.eProliferationCode_AppLabelpropertyClass: return "ProliferationCode";
                case AppLabelpropertyClassEnum.eValidationCode_AppLabelpropertyClass: return "ValidationCode";
                // Any other number, eNotDefined (-1) or 18 and above, yields the string "1" in
                // place of a column name.
                default: return "1";
            }
        }  // end of GetDbColumnName(int fieldIndex)


        /// <summary>
        /// check existance of index element in entity storage with primary key index method
        /// include first the required primary key element with sort and index fields
        /// </summary>
        /// <param name="index">either array entitiy reference or PK in String</param>
        /// <param name="lAccess">use specification char to access reduced base record sets or Database</param>
        /// <returns>result of the indexed search, 0 if the access option is not supported</returns>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The SUID index is rebuilt before a lookup when it is empty while items exist, when
            // KeyOrderAssured, unboxed to TriState, is not eTrue, or when its count differs from
            // GetCount; being else-if branches, at most one rebuild happens, and with no items and
            // an empty index the first test fails and the later ones decide.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
                SortQuickSort(null, AppLabelpropertyBase<tt>.AppLabelpropertyClassEnum.eSUID_AppLabelpropertyClass);
            else if ((SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState)GetProperties(DataLayerPropertiesEnum.KeyOrderAssured) != SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.eTrue)
                SortQuickSort(null, AppLabelpropertyClassEnum.eSUID_AppLabelpropertyClass);
            else if(IndexPk.StringIndexPK.Count != GetCount())
            {   // ensure consistency of index
                SortQuickSort(null, AppLabelpropertyClassEnum.eSUID_AppLabelpropertyClass);
            }

            // The mode picks the search variant: eBaseAccess uses the plain call,
            // eBaseAccessFirstKey passes TriState.eFalse, eBaseAccessApproximately passes
            // TriState.eUseDefault, and any other mode, eDefaultAccess included, returns 0 without
            // searching even after a rebuild; in the three searching modes a null index throws
            // NullReferenceException at ToString.
            if (lAccess == DataLayerAccessEnum.eBaseAccess)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString() , SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.eTrue);
            else
                if (lAccess == DataLayerAccessEnum.eBaseAccessFirstKey)
                    return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString() , SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.eFalse);
                else
                    if (lAccess == DataLayerAccessEnum.eBaseAccessApproximately)
                        return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString() , SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.eUseDefault);
                    else
                        return 0;
        }

        #region inner-helper methods

        /// <summary>
        /// Removes every name in OptionalColumnNames from the four static column arrays of
        /// AppLabelpropertyItemBase; the arrays are static, so the change applies to every instance
        /// and to ColumnsOfItemClass.
        /// </summary>
        static void UpdateColumns()
        {
            try
            {
                // Except also drops duplicate names and keeps the order of first occurrence, so
                // {SUID, RTCLink, SUID} minus {RTCLink} becomes {SUID}; running the method again
                // removes nothing more.
                AppLabelpropertyItemBase.ColumnNames = AppLabelpropertyItemBase.ColumnNames.Except(AppLabelpropertyItemBase.OptionalColumnNames).ToArray();
                AppLabelpropertyItemBase.ReadColumnNames = AppLabelpropertyItemBase.ReadColumnNames.Except(AppLabelpropertyItemBase.OptionalColumnNames).ToArray();
                AppLabelpropertyItemBase.UpdateColumnNames = AppLabelpropertyItemBase.UpdateColumnNames.Except(AppLabelpropertyItemBase.OptionalColumnNames).ToArray();
                AppLabelpropertyItemBase.InsertColumnNames = AppLabelpropertyItemBase.InsertColumnNames.Except(AppLabelpropertyItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e)
            {
                // A failure is logged as a warning and swallowed; arrays already reassigned before
                // the failing line keep their reduced form, so the four arrays can differ
                // afterwards, and Except throws ArgumentNullException when either array is null.
                Log.Warn(e);
            }
        }

        /// <summary>
        /// delivers further complex class modification overwrite standard if needed
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        override protected object GetValueClassMod(Object defaultValue = null)
        {
            // With no loaded entities the fixed string "0|0" is returned whatever defaultValue is;
            // otherwise defaultValue comes back unchanged, null when omitted.
            if (cItems.Count == 0)
                return "0|0";
            return defaultValue;
        }
        #endregion

        /// <summary>
        /// Preprocessor enum will not be processed
        /// Method invokes refilling of internal class data structures from database
        /// </summary>
        /// <param name="recordCount"></param>
        /// <param name="readOption"></param>
        /// <returns>result of the read operation</returns>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eReadFullTable)
        {
            // recordCount is not used; only readOption is forwarded, with String.Empty as the
            // first argument of ReadInternal.
            return ReadInternal(String.Empty, readOption);
        }

        /// <summary>
        /// Method delivers the number of entities
        /// </summary>
        /// <param name="countOption"></param>
        /// <returns>number of entities found in internal record set</returns>
        ///
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountAll)
        {
            // Thin wrapper over the inherited GetCount with the same option, eCountAll when none
            // is given.
            return GetCount(countOption);
        }


        #region Cleanup
        /// <summary>
        /// Explicit IDisposable implementation that forwards to the Dispose method reachable from
        /// this class, so a using block ends in that same cleanup.
        /// </summary>
        void IDisposable.Dispose() { Dispose(); }
        #endregion


    }   // end of AppLabelpropertyBase<> generic class

} // end of namespace XDAL
