/*
 * Describes the APP_CALBOMLABEL table to the generic DALBase machinery. One fixed column order is
 * shared by the select list, the field enums, the column-name switch and the command parameters,
 * and the record type tt is bound to AppCalbomlabelItemBase. Writing takes two steps:
 * AddParametersToInsertCommand or AddParametersToUpdateCommand declares typed parameters, then
 * ApplyValuesToCommand fills them from one record and stamps the session's user, time and server.
 * Value reads and counts go to base-class methods by field ordinal. Key lookups use the
 * IndexPk.StringIndexPK list, which SortQuickSortSUID rebuilds from the loaded items whenever
 * ExistsArrayIndexedField_PKAccess finds it out of date, before that method searches it by SUID.
 */
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Generic over the item type tt, which must derive from AppCalbomlabelItemBase and have a
    /// parameterless constructor, so every record handled here can be cast to that base and read
    /// through its properties.
    /// </summary>
    [TableName("APP_CALBOMLABEL", 3)]
    public class AppCalbomlabelBase<tt> : DALBase<tt>, IDisposable where tt : AppCalbomlabelItemBase, new()
    {
        public const long FILE_VERSION = 636355504444274412L;

        /// <summary>
        /// Select list of all 40 columns, each qualified with the alias t, in exactly the order of
        /// AppCalbomlabelClassEnum: position 0 is SUID and position 39 is CREATESERVER. Adding or
        /// moving a column means changing this string, both enums, both counts, GetDbColumnName and
        /// the three parameter methods together, or ordinals and names stop lining up.
        /// </summary>
        const string cmsColumnList = "t.SUID,t.LabelSUID,t.CalBomSectorSUID,t.ProliferationType,t.RegulatoryImpactID,t.SafetyImpactID,t.RTCLink,t.ProliferationCode,t.ValidationCode,t.GenericNote,t.CrNo,t.SSLEValue,t.SSLEDefaultValue,t.RelatedCalibration,t.Subsystem,t.SSLEDiscussionNotes,t.PerformanceDefaultValue,t.AllowableMinEnggValue,t.AllowableMaxEnggValue,t.AllowableMinHexValue,t.AllowableMaxHexValue,t.ReferAnotherCalGuide,t.CalBomFlags,t.Area,t.VirtualDevice,t.Sequencer,t.SoftwareDefaultValue,t.Comments,t.SupplierAliasNames,t.ISDELETED,t.DataTag,t.Flags,t.SyncTag,t.SyncFlags,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";

        /// <summary>
        /// Field indexes used across the class: each ordinal from 0 to 39 is the position of its
        /// column in cmsColumnList and the case GetDbColumnName maps to a column name. eNotDefined
        /// (-1) names no column and falls to GetDbColumnName's default branch.
        /// </summary>
        public enum AppCalbomlabelClassEnum
        {
            eNotDefined = -1,
            eSUID_AppCalbomlabelClass = 0,
            eLabelSUID_AppCalbomlabelClass = 1,
            eCalBomSectorSUID_AppCalbomlabelClass = 2,
            eProliferationType_AppCalbomlabelClass = 3,
            eRegulatoryImpactID_AppCalbomlabelClass = 4,
            eSafetyImpactID_AppCalbomlabelClass = 5,
            eRTCLink_AppCalbomlabelClass = 6,
            eProliferationCode_AppCalbomlabelClass = 7,
            eValidationCode_AppCalbomlabelClass = 8,
            eGenericNote_AppCalbomlabelClass = 9,
            eCrNo_AppCalbomlabelClass = 10,
            eSSLEValue_AppCalbomlabelClass = 11,
            eSSLEDefaultValue_AppCalbomlabelClass = 12,
            eRelatedCalibration_AppCalbomlabelClass = 13,
            eSubsystem_AppCalbomlabelClass = 14,
            eSSLEDiscussionNotes_AppCalbomlabelClass = 15,
            ePerformanceDefaultValue_AppCalbomlabelClass = 16,
            eAllowableMinEnggValue_AppCalbomlabelClass = 17,
            eAllowableMaxEnggValue_AppCalbomlabelClass = 18,
            eAllowableMinHexValue_AppCalbomlabelClass = 19,
            eAllowableMaxHexValue_AppCalbomlabelClass = 20,
            eReferAnotherCalGuide_AppCalbomlabelClass = 21,
            eCalBomFlags_AppCalbomlabelClass = 22,
            eArea_AppCalbomlabelClass = 23,
            eVirtualDevice_AppCalbomlabelClass = 24,
            eSequencer_AppCalbomlabelClass = 25,
            eSoftwareDefaultValue_AppCalbomlabelClass = 26,
            eComments_AppCalbomlabelClass = 27,
            eSupplierAliasNames_AppCalbomlabelClass = 28,
            eISDELETED_AppCalbomlabelClass = 29,
            eDataTag_AppCalbomlabelClass = 30,
            eFlags_AppCalbomlabelClass = 31,
            eSyncTag_AppCalbomlabelClass = 32,
            eSyncFlags_AppCalbomlabelClass = 33,
            eUSERCODE_AppCalbomlabelClass = 34,
            eUSERDATE_AppCalbomlabelClass = 35,
            eUSERSERVER_AppCalbomlabelClass = 36,
            eCREATECODE_AppCalbomlabelClass = 37,
            eCREATEDATE_AppCalbomlabelClass = 38,
            eCREATESERVER_AppCalbomlabelClass = 39
        }

        /// <summary>
        /// Both counts equal the 40 entries in cmsColumnList and the enum, so every table column is
        /// also read back; GetProperties returns them for eTableColumnCount and
        /// eTableColumnReadCount.
        /// </summary>
        const int cmlColumnDBTableCount = 40;
        const int cmlColumnDBReadCount = 40;

        /// <summary>
        /// Returns the item class's static ColumnNames array as it stands at the moment of the
        /// call, which is the trimmed array once UpdateColumns has removed the optional columns.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get
            {
                return AppCalbomlabelItemBase.ColumnNames;
            }
        }

        AppCalbomlabelClassEnum lastFilterField;

        /// <summary>
        /// Mirrors AppCalbomlabelClassEnum name for name and value for value, so an ordinal means
        /// the same column in either enum and a cast between them keeps the column.
        /// </summary>
        public enum AppCalbomlabelReadClassEnum
        {
            eNotDefined = -1,
            eSUID_AppCalbomlabelClass = 0,
            eLabelSUID_AppCalbomlabelClass = 1,
            eCalBomSectorSUID_AppCalbomlabelClass = 2,
            eProliferationType_AppCalbomlabelClass = 3,
            eRegulatoryImpactID_AppCalbomlabelClass = 4,
            eSafetyImpactID_AppCalbomlabelClass = 5,
            eRTCLink_AppCalbomlabelClass = 6,
            eProliferationCode_AppCalbomlabelClass = 7,
            eValidationCode_AppCalbomlabelClass = 8,
            eGenericNote_AppCalbomlabelClass = 9,
            eCrNo_AppCalbomlabelClass = 10,
            eSSLEValue_AppCalbomlabelClass = 11,
            eSSLEDefaultValue_AppCalbomlabelClass = 12,
            eRelatedCalibration_AppCalbomlabelClass = 13,
            eSubsystem_AppCalbomlabelClass = 14,
            eSSLEDiscussionNotes_AppCalbomlabelClass = 15,
            ePerformanceDefaultValue_AppCalbomlabelClass = 16,
            eAllowableMinEnggValue_AppCalbomlabelClass = 17,
            eAllowableMaxEnggValue_AppCalbomlabelClass = 18,
            eAllowableMinHexValue_AppCalbomlabelClass = 19,
            eAllowableMaxHexValue_AppCalbomlabelClass = 20,
            eReferAnotherCalGuide_AppCalbomlabelClass = 21,
            eCalBomFlags_AppCalbomlabelClass = 22,
            eArea_AppCalbomlabelClass = 23,
            eVirtualDevice_AppCalbomlabelClass = 24,
            eSequencer_AppCalbomlabelClass = 25,
            eSoftwareDefaultValue_AppCalbomlabelClass = 26,
            eComments_AppCalbomlabelClass = 27,
            eSupplierAliasNames_AppCalbomlabelClass = 28,
            eISDELETED_AppCalbomlabelClass = 29,
            eDataTag_AppCalbomlabelClass = 30,
            eFlags_AppCalbomlabelClass = 31,
            eSyncTag_AppCalbomlabelClass = 32,
            eSyncFlags_AppCalbomlabelClass = 33,
            eUSERCODE_AppCalbomlabelClass = 34,
            eUSERDATE_AppCalbomlabelClass = 35,
            eUSERSERVER_AppCalbomlabelClass = 36,
            eCREATECODE_AppCalbomlabelClass = 37,
            eCREATEDATE_AppCalbomlabelClass = 38,
            eCREATESERVER_AppCalbomlabelClass = 39,
        }

        /// <summary>
        /// Adds a false entry for this table to IgnoreOptionalColumns only when the table has no
        /// entry yet, so a value already stored there, such as true, is kept when another instance
        /// is constructed.
        /// </summary>
        public AppCalbomlabelBase()
        {
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_CALBOMLABEL")) MDataAccesLayer.IgnoreOptionalColumns["APP_CALBOMLABEL"] = false;
        }

        /// <summary>
        /// Answers the table-specific properties from the constants above and returns an empty
        /// string for the display string. Every other option, such as the eDataClassKeyCountMax
        /// query made by ExistsArrayIndexedField_PKAccess, is answered by GetPropertiesBase.
        /// </summary>
        public object GetProperties(SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.eTableColumnList:
                    return cmsColumnList;
                case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.eTableColumnCount:
                    return cmlColumnDBTableCount;
                case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.eTableColumnReadCount:
                    return cmlColumnDBReadCount;
                case SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.eDataClassDispStr:
                    return "";
                default:
                    return base.GetPropertiesBase(index);
            }
        }

        public object GetValue(int fieldIndex, SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum valueOption = SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eByIndex, string additionalClause = "", Object defaultValue = null)
        {
            // Casts the integer straight to the enum without a range check; a value such as 55
            // becomes an unnamed enum value and reaches GetValueFromDataBase as 55 again.
            return this.GetValue((AppCalbomlabelClassEnum)(fieldIndex), valueOption, additionalClause, defaultValue);
        }

        public object GetValue(AppCalbomlabelClassEnum fieldIndex, SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum valueOption = SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eByIndex, string additionalClause = "", Object defaultValue = null)
        {
            // Positional, navigation and aggregate options all query the database through
            // GetValueFromDataBase, with the enum cast back to its int ordinal so the base class
            // works purely by column position.
            switch (valueOption)
            {
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eByIndex:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eNextValue:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.ePreviousValue:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetMax:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetMin:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetSum:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetCount:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eGetPivot:
                    return base.GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                // The two cached options read through GetValueClassMod, which receives only the
                // default value, so fieldIndex and additionalClause play no part in these cases.
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eFromLastFound:
                case SELRIREN.CRETA.Utils.Enums.DataLayerGetValueEnum.eFromLastAccess:
                    return base.GetValueClassMod(defaultValue);
                default:
                    break;
            }
            // Options not listed above land here and give null, not defaultValue.
            return null;
        }
        /// <summary>
        /// Read-only indexer that passes vIndex and lAccess to GetItem unchanged; there is no
        /// setter, so items cannot be replaced through it.
        /// </summary>
        public tt this[object vIndex, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess = SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.eByIndex]
        {
            get
            {
                return base.GetItem(vIndex, lAccess);
            }
        }

        /// <summary>
        /// Only a null resultArray leads to a sort: the instance's own mv list is then passed by
        /// reference so SortQuickSortSUID can replace it. Any non-null argument returns 0 without
        /// sorting. ExistsArrayIndexedField_PKAccess calls this form with null to rebuild the key
        /// index.
        /// </summary>
        public int SortQuickSort(object resultArray, AppCalbomlabelClassEnum fieldIndex)
        {
            if (resultArray == null)
                return SortQuickSort(ref this.mv, fieldIndex);
            //Calling the derived sort method with List<int> indexList. 
            //appropiate for subset to develop sorted indexes
            return 0;

        }

        /// <summary>
        /// Only SUID is sortable; for every other field the method returns 0 and leaves both
        /// resultArray and the shared index untouched.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppCalbomlabelClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                case AppCalbomlabelClassEnum.eSUID_AppCalbomlabelClass:
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }

        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Clears the shared index before refilling it, so each call rebuilds it from the
            // current cItems and entries from an earlier load never linger.
            IndexPk.StringIndexPK.Clear();
	        // The loop starts at 1, so cItems[0] never enters the index; each entry pairs an
	        // item's SUID with its position i in cItems. With a Count of 4 and SUIDs "C", "A", "B"
	        // at positions 1 to 3, the index holds (C,1), (A,2), (B,3) before sorting and 3 is
	        // returned. With a Count of 0 or 1 the index stays empty and 0 is returned. Every slot
	        // from 1 on must hold an AppCalbomlabelItemBase, since the result of the as-cast is
	        // dereferenced.
	        for (int i = 1; i < this.cItems.Count ; i++)  {
                IndexPk.StringIndexPK.Add(new SELRIREN.CRETA.Utils.CommonUtils.ItemTypeString((cItems[i] as AppCalbomlabelItemBase).SUID, i));
	        }
            // Sorts the shared list in place with ComparerForSort; this is the list that
            // ExistsArrayIndexedField_PKAccess later searches through IndexedFindSortedString.
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            // When a list is supplied it is replaced, through ref, by a new list that
            // GetIndexForSort builds from the sorted entries, and its length is returned. With
            // null only the index is rebuilt and its entry count is returned.
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }
            else
                return IndexPk.StringIndexPK.Count;
        }

        /// <summary>
        /// Declares all 40 parameters in the order of cmsColumnList, each named after its column
        /// with a P_ prefix. The impact IDs, the flag columns and ISDELETED are Int32, the two date
        /// columns are Double and the rest are strings; ApplyValuesToCommand later fills them by
        /// these same names.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CalBomSectorSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProliferationType", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RegulatoryImpactID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SafetyImpactID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_RTCLink", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProliferationCode", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValidationCode", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_GenericNote", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CrNo", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SSLEValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SSLEDefaultValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RelatedCalibration", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Subsystem", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SSLEDiscussionNotes", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PerformanceDefaultValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AllowableMinEnggValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AllowableMaxEnggValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AllowableMinHexValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AllowableMaxHexValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ReferAnotherCalGuide", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CalBomFlags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_Area", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VirtualDevice", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Sequencer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareDefaultValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Comments", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SupplierAliasNames", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncFlags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
        }

        /// <summary>
        /// Declares 37 parameters. The three CREATE columns are left out, so an update command
        /// carries no creation stamp, and SUID is added after all value columns instead of first.
        /// The remaining names and types match the insert command.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_LabelSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CalBomSectorSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProliferationType", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RegulatoryImpactID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SafetyImpactID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_RTCLink", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProliferationCode", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValidationCode", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_GenericNote", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CrNo", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SSLEValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SSLEDefaultValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RelatedCalibration", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Subsystem", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SSLEDiscussionNotes", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_PerformanceDefaultValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AllowableMinEnggValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AllowableMaxEnggValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AllowableMinHexValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AllowableMaxHexValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ReferAnotherCalGuide", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CalBomFlags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_Area", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VirtualDevice", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Sequencer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareDefaultValue", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Comments", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SupplierAliasNames", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SyncFlags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            
            // SUID, the column the primary-key index is built on, is bound last, after USERSERVER.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// Copies every field of the record into the command's parameters by name, then overwrites
        /// the audit columns with the current session values, ignoring whatever the record held for
        /// them. It sets all 40 names, including the CREATE ones that the update command does not
        /// declare.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // The as-cast cannot fail for a non-null entity because tt derives from
            // AppCalbomlabelItemBase; a null entity leads to a NullReferenceException on the next
            // line.
            AppCalbomlabelItemBase appCalbomlabelItem = entity as AppCalbomlabelItemBase;
            
            MDataAccesLayer.SetParameterValue(command, "P_SUID", appCalbomlabelItem.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_LabelSUID", appCalbomlabelItem.LabelSUID);
            MDataAccesLayer.SetParameterValue(command, "P_CalBomSectorSUID", appCalbomlabelItem.CalBomSectorSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ProliferationType", appCalbomlabelItem.ProliferationType);
            MDataAccesLayer.SetParameterValue(command, "P_RegulatoryImpactID", appCalbomlabelItem.RegulatoryImpactID);
            MDataAccesLayer.SetParameterValue(command, "P_SafetyImpactID", appCalbomlabelItem.SafetyImpactID);
            MDataAccesLayer.SetParameterValue(command, "P_RTCLink", appCalbomlabelItem.RTCLink);
            MDataAccesLayer.SetParameterValue(command, "P_ProliferationCode", appCalbomlabelItem.ProliferationCode);
            MDataAccesLayer.SetParameterValue(command, "P_ValidationCode", appCalbomlabelItem.ValidationCode);
            MDataAccesLayer.SetParameterValue(command, "P_GenericNote", appCalbomlabelItem.GenericNote);
            MDataAccesLayer.SetParameterValue(command, "P_CrNo", appCalbomlabelItem.CrNo);
            MDataAccesLayer.SetParameterValue(command, "P_SSLEValue", appCalbomlabelItem.SSLEValue);
            MDataAccesLayer.SetParameterValue(command, "P_SSLEDefaultValue", appCalbomlabelItem.SSLEDefaultValue);
            MDataAccesLayer.SetParameterValue(command, "P_RelatedCalibration", appCalbomlabelItem.RelatedCalibration);
            MDataAccesLayer.SetParameterValue(command, "P_Subsystem", appCalbomlabelItem.Subsystem);
            MDataAccesLayer.SetParameterValue(command, "P_SSLEDiscussionNotes", appCalbomlabelItem.SSLEDiscussionNotes);
            MDataAccesLayer.SetParameterValue(command, "P_PerformanceDefaultValue", appCalbomlabelItem.PerformanceDefaultValue);
            MDataAccesLayer.SetParameterValue(command, "P_AllowableMinEnggValue", appCalbomlabelItem.AllowableMinEnggValue);
            MDataAccesLayer.SetParameterValue(command, "P_AllowableMaxEnggValue", appCalbomlabelItem.AllowableMaxEnggValue);
            MDataAccesLayer.SetParameterValue(command, "P_AllowableMinHexValue", appCalbomlabelItem.AllowableMinHexValue);
            MDataAccesLayer.SetParameterValue(command, "P_AllowableMaxHexValue", appCalbomlabelItem.AllowableMaxHexValue);
            MDataAccesLayer.SetParameterValue(command, "P_ReferAnotherCalGuide", appCalbomlabelItem.ReferAnotherCalGuide);
            MDataAccesLayer.SetParameterValue(command, "P_CalBomFlags", appCalbomlabelItem.CalBomFlags);
            MDataAccesLayer.SetParameterValue(command, "P_Area", appCalbomlabelItem.Area);
            MDataAccesLayer.SetParameterValue(command, "P_VirtualDevice", appCalbomlabelItem.VirtualDevice);
            MDataAccesLayer.SetParameterValue(command, "P_Sequencer", appCalbomlabelItem.Sequencer);
            MDataAccesLayer.SetParameterValue(command, "P_SoftwareDefaultValue", appCalbomlabelItem.SoftwareDefaultValue);
            MDataAccesLayer.SetParameterValue(command, "P_Comments", appCalbomlabelItem.Comments);
            MDataAccesLayer.SetParameterValue(command, "P_SupplierAliasNames", appCalbomlabelItem.SupplierAliasNames);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", appCalbomlabelItem.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", appCalbomlabelItem.DataTag);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", appCalbomlabelItem.Flags);
            MDataAccesLayer.SetParameterValue(command, "P_SyncTag", appCalbomlabelItem.SyncTag);
            MDataAccesLayer.SetParameterValue(command, "P_SyncFlags", appCalbomlabelItem.SyncFlags);
            // The user code and server come from MDataAccesLayer, with the server chosen by this
            // instance's DataSource, not from the record.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment inside the call writes the new timestamp back onto the record before
            // binding it, so the item in memory carries the same USERDATE that is saved.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", appCalbomlabelItem.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            // Creation stamps are taken fresh on every call as well, with CREATEDATE coming from
            // its own call to DAL_GetUserDateAsDouble; the record's own CREATE fields are neither
            // read nor updated.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }

        /// <summary>
        /// Registers this collection as the item's parent before handing the item to
        /// AddItemToResult, so the item is already linked when it appears in the result.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            dataEntity.RegisterParent(this);
            base.AddItemToResult(dataEntity);
        }

        /// <summary>
        /// Turns a field ordinal into the bare column name, without the t. alias used in
        /// cmsColumnList.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            switch (fieldIndex)
            {
                case (int)AppCalbomlabelClassEnum.eSUID_AppCalbomlabelClass :
                    return "SUID";
                case (int)AppCalbomlabelClassEnum.eLabelSUID_AppCalbomlabelClass :
                    return "LabelSUID";
                case (int)AppCalbomlabelClassEnum.eCalBomSectorSUID_AppCalbomlabelClass :
                    return "CalBomSectorSUID";
                case (int)AppCalbomlabelClassEnum.eProliferationType_AppCalbomlabelClass :
                    return "ProliferationType";
                case (int)AppCalbomlabelClassEnum.eRegulatoryImpactID_AppCalbomlabelClass :
                    return "RegulatoryImpactID";
                case (int)AppCalbomlabelClassEnum.eSafetyImpactID_AppCalbomlabelClass :
                    return "SafetyImpactID";
                case (int)AppCalbomlabelClassEnum.eRTCLink_AppCalbomlabelClass :
                    return "RTCLink";
                case (int)AppCalbomlabelClassEnum.eProliferationCode_AppCalbomlabelClass :
                    return "ProliferationCode";
                case (int)AppCalbomlabelClassEnum.eValidationCode_AppCalbomlabelClass :
                    return "ValidationCode";
                case (int)AppCalbomlabelClassEnum.eGenericNote_AppCalbomlabelClass :
                    return "GenericNote";
                case (int)AppCalbomlabelClassEnum.eCrNo_AppCalbomlabelClass :
                    return "CrNo";
                case (int)AppCalbomlabelClassEnum.eSSLEValue_AppCalbomlabelClass :
                    return "SSLEValue";
                case (int)AppCalbomlabelClassEnum.eSSLEDefaultValue_AppCalbomlabelClass :
                    return "SSLEDefaultValue";
                case (int)AppCalbomlabelClassEnum.eRelatedCalibration_AppCalbomlabelClass :
                    return "RelatedCalibration";
                case (int)AppCalbomlabelClassEnum.eSubsystem_AppCalbomlabelClass :
                    return "Subsystem";
                case (int)AppCalbomlabelClassEnum.eSSLEDiscussionNotes_AppCalbomlabelClass :
                    return "SSLEDiscussionNotes";
                case (int)AppCalbomlabelClassEnum.ePerformanceDefaultValue_AppCalbomlabelClass :
                    return "PerformanceDefaultValue";
                case (int)AppCalbomlabelClassEnum.eAllowableMinEnggValue_AppCalbomlabelClass :
                    return "AllowableMinEnggValue";
                case (int)AppCalbomlabelClassEnum.eAllowableMaxEnggValue_AppCalbomlabelClass :
                    return "AllowableMaxEnggValue";
                case (int)AppCalbomlabelClassEnum.eAllowableMinHexValue_AppCalbomlabelClass :
                    return "AllowableMinHexValue";
                case (int)AppCalbomlabelClassEnum.eAllowableMaxHexValue_AppCalbomlabelClass :
                    return "AllowableMaxHexValue";
                case (int)AppCalbomlabelClassEnum.eReferAnotherCalGuide_AppCalbomlabelClass :
                    return "ReferAnotherCalGuide";
                case (int)AppCalbomlabelClassEnum.eCalBomFlags_AppCalbomlabelClass :
                    return "CalBomFlags";
                case (int)AppCalbomlabelClassEnum.eArea_AppCalbomlabelClass :
                    return "Area";
                case (int)AppCalbomlabelClassEnum.eVirtualDevice_AppCalbomlabelClass :
                    return "VirtualDevice";
                case (int)AppCalbomlabelClassEnum.eSequencer_AppCalbomlabelClass :
                    return "Sequencer";
                case (int)AppCalbomlabelClassEnum.eSoftwareDefaultValue_AppCalbomlabelClass :
                    return "SoftwareDefaultValue";
                case (int)AppCalbomlabelClassEnum.eComments_AppCalbomlabelClass :
                    return "Comments";
                case (int)AppCalbomlabelClassEnum.eSupplierAliasNames_AppCalbomlabelClass :
                    return "SupplierAliasNames";
                case (int)AppCalbomlabelClassEnum.eISDELETED_AppCalbomlabelClass :
                    return "ISDELETED";
                case (int)AppCalbomlabelClassEnum.eDataTag_AppCalbomlabelClass :
                    return "DataTag";
                case (int)AppCalbomlabelClassEnum.eFlags_AppCalbomlabelClass :
                    return "Flags";
                case (int)AppCalbomlabelClassEnum.eSyncTag_AppCalbomlabelClass :
                    return "SyncTag";
                case (int)AppCalbomlabelClassEnum.eSyncFlags_AppCalbomlabelClass :
                    return "SyncFlags";
                case (int)AppCalbomlabelClassEnum.eUSERCODE_AppCalbomlabelClass :
                    return "USERCODE";
                case (int)AppCalbomlabelClassEnum.eUSERDATE_AppCalbomlabelClass :
                    return "USERDATE";
                case (int)AppCalbomlabelClassEnum.eUSERSERVER_AppCalbomlabelClass :
                    return "USERSERVER";
                case (int)AppCalbomlabelClassEnum.eCREATECODE_AppCalbomlabelClass :
                    return "CREATECODE";
                case (int)AppCalbomlabelClassEnum.eCREATEDATE_AppCalbomlabelClass :
                    return "CREATEDATE";
                case (int)AppCalbomlabelClassEnum.eCREATESERVER_AppCalbomlabelClass :
                    return "CREATESERVER";
                // Any index outside 0 to 39, including eNotDefined, returns the literal string "1"
                // rather than throwing.
                default:
                    return "1";
            }
        }

        /// <summary>
        /// Makes sure the SUID index is current, then looks the key up in it. The index is rebuilt
        /// when it is empty while items are loaded, when the base property eDataClassKeyCountMax is
        /// not TriState.True, or when its entry count differs from GetCount().
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum lAccess)
        {

            // The three tests are exclusive branches, so at most one rebuild happens per call;
            // with no items and an empty index the first test fails and the later two decide.
            if (IndexPk.StringIndexPK.Count == 0 && this.cItems.Count > 0)
                SortQuickSort(null, AppCalbomlabelClassEnum.eSUID_AppCalbomlabelClass);
            else if ((SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState)GetProperties(SELRIREN.CRETA.Utils.Enums.DataLayerPropertiesEnum.eDataClassKeyCountMax) != SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True)
                SortQuickSort(null, AppCalbomlabelClassEnum.eSUID_AppCalbomlabelClass);
            else if (IndexPk.StringIndexPK.Count != this.GetCount())
            {
                SortQuickSort(null, AppCalbomlabelClassEnum.eSUID_AppCalbomlabelClass);
            }
            // The key is turned into text with ToString and searched case-sensitively for
            // ePrimaryKey, without case for ePrimaryKeyNoCase, and with TriState.UseDefault for
            // ePrimaryKeyWildCard. Any other access mode returns 0 without a search, and a null
            // index throws in the three searching modes.
            if (lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.ePrimaryKey)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.True);
            else if (lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.ePrimaryKeyNoCase)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.False);
            else if (lAccess == SELRIREN.CRETA.Utils.Enums.DataLayerAccessEnum.ePrimaryKeyWildCard)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), SELRIREN.CRETA.Utils.CommonUtils.VisualBasic.TriState.UseDefault);
            else
                return 0;
        }


        
        /// <summary>
        /// Removes OptionalColumnNames from the item class's four static column arrays. Except also
        /// drops repeated names and keeps the first-seen order of the rest. Each array is replaced
        /// in turn, so an exception partway leaves the earlier arrays already trimmed; the
        /// exception is logged as a warning through the item accessor's logger and not rethrown.
        /// </summary>
        static void UpdateColumns()
        {
            try
            {
                AppCalbomlabelItemBase.ColumnNames = AppCalbomlabelItemBase.ColumnNames.Except(AppCalbomlabelItemBase.OptionalColumnNames).ToArray();
                AppCalbomlabelItemBase.ReadColumnNames = AppCalbomlabelItemBase.ReadColumnNames.Except(AppCalbomlabelItemBase.OptionalColumnNames).ToArray();
                AppCalbomlabelItemBase.UpdateColumnNames = AppCalbomlabelItemBase.UpdateColumnNames.Except(AppCalbomlabelItemBase.OptionalColumnNames).ToArray();
                AppCalbomlabelItemBase.InsertColumnNames = AppCalbomlabelItemBase.InsertColumnNames.Except(AppCalbomlabelItemBase.OptionalColumnNames).ToArray();
            }
            catch(Exception ex)
            {
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }

        internal int RequeryAll(int recordCount = 0, SELRIREN.CRETA.Utils.Enums.DataLayerReadEnum readOption = SELRIREN.CRETA.Utils.Enums.DataLayerReadEnum.eDefault)
        {
            // Reads the table again, passing an empty clause and the given read option to
            // ReadInternal, and returns its result.
            return ReadInternal(string.Empty, readOption);
        }

        internal int CountSub(SELRIREN.CRETA.Utils.Enums.DataLayerCountEnum countOption = SELRIREN.CRETA.Utils.Enums.DataLayerCountEnum.eCountAll)
        {
            // Forwards to GetCount with the chosen count option, which is eCountAll unless the
            // caller passes another.
            return GetCount(countOption);
        }

        #region IDisposable Members

  
        /// <summary>
        /// The explicit interface method forwards to the Dispose method reachable on this instance.
        /// An explicit implementation cannot be called as this.Dispose(), so the call does not loop
        /// back here.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.Dispose();
        }
        #endregion
    }
}
