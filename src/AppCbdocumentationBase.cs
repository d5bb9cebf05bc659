/*
 * Maps the documentation table's columns to entity fields for a generic data layer whose entity
 * type comes from the type parameter. Insert and update commands are built in two steps: the
 * AddParameters methods declare named, typed parameters, then ApplyValuesToCommand fills them from
 * an entity and replaces the user and creation stamps with the current user code, time and server.
 * Rows held in cItems are indexed by SUID in IndexPk.StringIndexPK. That index is rebuilt when
 * needed before each key lookup and then searched as a sorted list. Column positions are shared by
 * the two enums, the column list string and GetDbColumnName, so a column change has to be made in
 * all of them together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using Oracle.ManagedDataAccess.Client;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// class for accessing table 'APP_CBDOCUMENTATION'
    /// derived from class DALBase
    /// </summary>
    [TableName("APP_CBDOCUMENTATION", 4)]
    public class AppCbdocumentationBase<tt> : DALBase<tt>, IDisposable where tt : AppCbdocumentationItemBase, new()
    {
        #region class definitions

        /// <summary>
        /// Column positions used by GetValue, GetDbColumnName and the sort methods. Each value
        /// matches the column's place in cmsColumnList: eName_AppCbdocumentationClass is 3, so it
        /// is the fourth entry, t.Name. eNotDefined (-1) matches no column, and GetDbColumnName
        /// turns it into "1".
        /// </summary>
        public enum AppCbdocumentationClassEnum
        {
            /// <summary>
            /// constant value if not defined
            /// </summary>
            eNotDefined = -1,
            /// <summary>
            /// ordinal value for the column SUID
            /// </summary>
            eSUID_AppCbdocumentationClass = 0,
            /// <summary>
            /// ordinal value for the column CRC
            /// </summary>
            eCRC_AppCbdocumentationClass = 1,
            /// <summary>
            /// ordinal value for the column FileSUID
            /// </summary>
            eFileSUID_AppCbdocumentationClass = 2,
            /// <summary>
            /// ordinal value for the column Name
            /// </summary>
            eName_AppCbdocumentationClass = 3,
            /// <summary>
            /// ordinal value for the column NodeTypeSUID
            /// </summary>
            eNodeTypeSUID_AppCbdocumentationClass = 4,
            /// <summary>
            /// ordinal value for the column Description
            /// </summary>
            eDescription_AppCbdocumentationClass = 5,
            /// <summary>
            /// ordinal value for the column TextShort_1
            /// </summary>
            eTextShort_1_AppCbdocumentationClass = 6,
            /// <summary>
            /// ordinal value for the column TextShort_2
            /// </summary>
            eTextShort_2_AppCbdocumentationClass = 7,
            /// <summary>
            /// ordinal value for the column TextShort_3
            /// </summary>
            eTextShort_3_AppCbdocumentationClass = 8,
            /// <summary>
            /// ordinal value for the column TextShort_4
            /// </summary>
            eTextShort_4_AppCbdocumentationClass = 9,
            /// <summary>
            /// ordinal value for the column TextShort_5
            /// </summary>
            eTextShort_5_AppCbdocumentationClass = 10,
            /// <summary>
            /// ordinal value for the column TextShort_6
            /// </summary>
            eTextShort_6_AppCbdocumentationClass = 11,
            /// <summary>
            /// ordinal value for the column TextShort_7
            /// </summary>
            eTextShort_7_AppCbdocumentationClass = 12,
            /// <summary>
            /// ordinal value for the column TextShort_8
            /// </summary>
            eTextShort_8_AppCbdocumentationClass = 13,
            /// <summary>
            /// ordinal value for the column TextShort_9
            /// </summary>
            eTextShort_9_AppCbdocumentationClass = 14,
            /// <summary>
            /// ordinal value for the column TextLong_1
            /// </summary>
            eTextLong_1_AppCbdocumentationClass = 15,
            /// <summary>
            /// ordinal value for the column TextLong_2
            /// </summary>
            eTextLong_2_AppCbdocumentationClass = 16,
            /// <summary>
            /// ordinal value for the column TextLong_3
            /// </summary>
            eTextLong_3_AppCbdocumentationClass = 17,
            /// <summary>
            /// ordinal value for the column TextLong_4
            /// </summary>
            eTextLong_4_AppCbdocumentationClass = 18,
            /// <summary>
            /// ordinal value for the column TextLong_5
            /// </summary>
            eTextLong_5_AppCbdocumentationClass = 19,
            /// <summary>
            /// ordinal value for the column TextLong_6
            /// </summary>
            eTextLong_6_AppCbdocumentationClass = 20,
            /// <summary>
            /// ordinal value for the column ValDouble_1
            /// </summary>
            eValDouble_1_AppCbdocumentationClass = 21,
            /// <summary>
            /// ordinal value for the column ValDouble_2
            /// </summary>
            eValDouble_2_AppCbdocumentationClass = 22,
            /// <summary>
            /// ordinal value for the column ValDouble_3
            /// </summary>
            eValDouble_3_AppCbdocumentationClass = 23,
            /// <summary>
            /// ordinal value for the column ValDouble_4
            /// </summary>
            eValDouble_4_AppCbdocumentationClass = 24,
            /// <summary>
            /// ordinal value for the column ValDouble_5
            /// </summary>
            eValDouble_5_AppCbdocumentationClass = 25,
            /// <summary>
            /// ordinal value for the column ValInteger_1
            /// </summary>
            eValInteger_1_AppCbdocumentationClass = 26,
            /// <summary>
            /// ordinal value for the column ValInteger_2
            /// </summary>
            eValInteger_2_AppCbdocumentationClass = 27,
            /// <summary>
            /// ordinal value for the column ValInteger_3
            /// </summary>
            eValInteger_3_AppCbdocumentationClass = 28,
            /// <summary>
            /// ordinal value for the column ValInteger_4
            /// </summary>
            eValInteger_4_AppCbdocumentationClass = 29,
            /// <summary>
            /// ordinal value for the column ValInteger_5
            /// </summary>
            eValInteger_5_AppCbdocumentationClass = 30,
            /// <summary>
            /// ordinal value for the column BitBoolean
            /// </summary>
            eBitBoolean_AppCbdocumentationClass = 31,
            /// <summary>
            /// ordinal value for the column ISDELETED
            /// </summary>
            eISDELETED_AppCbdocumentationClass = 32,
            /// <summary>
            /// ordinal value for the column DataTag
            /// </summary>
            eDataTag_AppCbdocumentationClass = 33,
            /// <summary>
            /// ordinal value for the column Flags
            /// </summary>
            eFlags_AppCbdocumentationClass = 34,
            /// <summary>
            /// ordinal value for the column USERCODE
            /// </summary>
            eUSERCODE_AppCbdocumentationClass = 35,
            /// <summary>
            /// ordinal value for the column USERDATE
            /// </summary>
            eUSERDATE_AppCbdocumentationClass = 36,
            /// <summary>
            /// ordinal value for the column USERSERVER
            /// </summary>
            eUSERSERVER_AppCbdocumentationClass = 37,
            /// <summary>
            /// ordinal value for the column CREATECODE
            /// </summary>
            eCREATECODE_AppCbdocumentationClass = 38,
            /// <summary>
            /// ordinal value for the column CREATEDATE
            /// </summary>
            eCREATEDATE_AppCbdocumentationClass = 39,
            /// <summary>
            /// ordinal value for the column CREATESERVER
            /// </summary>
            eCREATESERVER_AppCbdocumentationClass = 40,
            /// <summary>
            /// ordinal value for the column ProjectSUID
            /// </summary>
            eProjectSUID_AppCbdocumentationClass = 41,
        }

        /// <summary>
        /// Carries the same names and the same values as AppCbdocumentationClassEnum, one for one.
        /// Casting a value from one enum to the other therefore keeps the column it names, so a
        /// change to either enum must be repeated in the other.
        /// </summary>
        public enum AppCbdocumentationReadClassEnum
        {
            /// <summary>
            /// constant value if not defined
            /// </summary>
            eNotDefined = -1,
            /// <summary>
            /// ordinal value for the column SUID
            /// </summary>
            eSUID_AppCbdocumentationClass = 0,
            /// <summary>
            /// ordinal value for the column CRC
            /// </summary>
            eCRC_AppCbdocumentationClass = 1,
            /// <summary>
            /// ordinal value for the column FileSUID
            /// </summary>
            eFileSUID_AppCbdocumentationClass = 2,
            /// <summary>
            /// ordinal value for the column Name
            /// </summary>
            eName_AppCbdocumentationClass = 3,
            /// <summary>
            /// ordinal value for the column NodeTypeSUID
            /// </summary>
            eNodeTypeSUID_AppCbdocumentationClass = 4,
            /// <summary>
            /// ordinal value for the column Description
            /// </summary>
            eDescription_AppCbdocumentationClass = 5,
            /// <summary>
            /// ordinal value for the column TextShort_1
            /// </summary>
            eTextShort_1_AppCbdocumentationClass = 6,
            /// <summary>
            /// ordinal value for the column TextShort_2
            /// </summary>
            eTextShort_2_AppCbdocumentationClass = 7,
            /// <summary>
            /// ordinal value for the column TextShort_3
            /// </summary>
            eTextShort_3_AppCbdocumentationClass = 8,
            /// <summary>
            /// ordinal value for the column TextShort_4
            /// </summary>
            eTextShort_4_AppCbdocumentationClass = 9,
            /// <summary>
            /// ordinal value for the column TextShort_5
            /// </summary>
            eTextShort_5_AppCbdocumentationClass = 10,
            /// <summary>
            /// ordinal value for the column TextShort_6
            /// </summary>
            eTextShort_6_AppCbdocumentationClass = 11,
            /// <summary>
            /// ordinal value for the column TextShort_7
            /// </summary>
            eTextShort_7_AppCbdocumentationClass = 12,
            /// <summary>
            /// ordinal value for the column TextShort_8
            /// </summary>
            eTextShort_8_AppCbdocumentationClass = 13,
            /// <summary>
            /// ordinal value for the column TextShort_9
            /// </summary>
            eTextShort_9_AppCbdocumentationClass = 14,
            /// <summary>
            /// ordinal value for the column TextLong_1
            /// </summary>
            eTextLong_1_AppCbdocumentationClass = 15,
            /// <summary>
            /// ordinal value for the column TextLong_2
            /// </summary>
            eTextLong_2_AppCbdocumentationClass = 16,
            /// <summary>
            /// ordinal value for the column TextLong_3
            /// </summary>
            eTextLong_3_AppCbdocumentationClass = 17,
            /// <summary>
            /// ordinal value for the column TextLong_4
            /// </summary>
            eTextLong_4_AppCbdocumentationClass = 18,
            /// <summary>
            /// ordinal value for the column TextLong_5
            /// </summary>
            eTextLong_5_AppCbdocumentationClass = 19,
            /// <summary>
            /// ordinal value for the column TextLong_6
            /// </summary>
            eTextLong_6_AppCbdocumentationClass = 20,
            /// <summary>
            /// ordinal value for the column ValDouble_1
            /// </summary>
            eValDouble_1_AppCbdocumentationClass = 21,
            /// <summary>
            /// ordinal value for the column ValDouble_2
            /// </summary>
            eValDouble_2_AppCbdocumentationClass = 22,
            /// <summary>
            /// ordinal value for the column ValDouble_3
            /// </summary>
            eValDouble_3_AppCbdocumentationClass = 23,
            /// <summary>
            /// ordinal value for the column ValDouble_4
            /// </summary>
            eValDouble_4_AppCbdocumentationClass = 24,
            /// <summary>
            /// ordinal value for the column ValDouble_5
            /// </summary>
            eValDouble_5_AppCbdocumentationClass = 25,
            /// <summary>
            /// ordinal value for the column ValInteger_1
            /// </summary>
            eValInteger_1_AppCbdocumentationClass = 26,
            /// <summary>
            /// ordinal value for the column ValInteger_2
            /// </summary>
            eValInteger_2_AppCbdocumentationClass = 27,
            /// <summary>
            /// ordinal value for the column ValInteger_3
            /// </summary>
            eValInteger_3_AppCbdocumentationClass = 28,
            /// <summary>
            /// ordinal value for the column ValInteger_4
            /// </summary>
            eValInteger_4_AppCbdocumentationClass = 29,
            /// <summary>
            /// ordinal value for the column ValInteger_5
            /// </summary>
            eValInteger_5_AppCbdocumentationClass = 30,
            /// <summary>
            /// ordinal value for the column BitBoolean
            /// </summary>
            eBitBoolean_AppCbdocumentationClass = 31,
            /// <summary>
            /// ordinal value for the column ISDELETED
            /// </summary>
            eISDELETED_AppCbdocumentationClass = 32,
            /// <summary>
            /// ordinal value for the column DataTag
            /// </summary>
            eDataTag_AppCbdocumentationClass = 33,
            /// <summary>
            /// ordinal value for the column Flags
            /// </summary>
            eFlags_AppCbdocumentationClass = 34,
            /// <summary>
            /// ordinal value for the column USERCODE
            /// </summary>
            eUSERCODE_AppCbdocumentationClass = 35,
            /// <summary>
            /// ordinal value for the column USERDATE
            /// </summary>
            eUSERDATE_AppCbdocumentationClass = 36,
            /// <summary>
            /// ordinal value for the column USERSERVER
            /// </summary>
            eUSERSERVER_AppCbdocumentationClass = 37,
            /// <summary>
            /// ordinal value for the column CREATECODE
            /// </summary>
            eCREATECODE_AppCbdocumentationClass = 38,
            /// <summary>
            /// ordinal value for the column CREATEDATE
            /// </summary>
            eCREATEDATE_AppCbdocumentationClass = 39,
            /// <summary>
            /// ordinal value for the column CREATESERVER
            /// </summary>
            eCREATESERVER_AppCbdocumentationClass = 40,
            /// <summary>
            /// ordinal value for the column ProjectSUID
            /// </summary>
            eProjectSUID_AppCbdocumentationClass = 41,
        }

        #endregion class definitions

        public const long FILE_VERSION = 636355504445734412L;

        /// <summary>
        /// comma separated list of all columns of the table 'APP_CBDOCUMENTATION'
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.CRC,t.FileSUID,t.Name,t.NodeTypeSUID,t.Description,t.TextShort_1,t.TextShort_2,t.TextShort_3,t.TextShort_4,t.TextShort_5,t.TextShort_6,t.TextShort_7,t.TextShort_8,t.TextShort_9,t.TextLong_1,t.TextLong_2,t.TextLong_3,t.TextLong_4,t.TextLong_5,t.TextLong_6,t.ValDouble_1,t.ValDouble_2,t.ValDouble_3,t.ValDouble_4,t.ValDouble_5,t.ValInteger_1,t.ValInteger_2,t.ValInteger_3,t.ValInteger_4,t.ValInteger_5,t.BitBoolean,t.ISDELETED,t.DataTag,t.Flags,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.ProjectSUID";
        private const int cmlColumnDBTableCount = 38;
        private const int cmlColumnDBReadCount = 38;

        private AppCbdocumentationClassEnum lastFilterField;

        /// <summary>
        /// Reads ColumnNames on every access instead of holding its own copy, so callers see the
        /// reduced array once UpdateColumns has replaced it.
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppCbdocumentationItemBase.ColumnNames;

        /// <summary>
        /// default constructor
        /// </summary>
        public AppCbdocumentationBase()
        {
            // The entry is added only when it is missing, so a setting already stored for this
            // table, such as true, survives the creation of further instances; a table seen for
            // the first time starts at false.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_CBDOCUMENTATION"))
            {
                MDataAccesLayer.IgnoreOptionalColumns["APP_CBDOCUMENTATION"] = false;
            }
        }

        /// <summary>
        /// Get properties from t AppCbdocumentation
        /// </summary>
        /// <param name="index">property index</param>
        /// <returns>object from table datalayer property</returns>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // some shortcuts (optimizing)
            switch (index)
            {
                // These four properties are answered from constants of this class without calling
                // the base; every other index falls through to GetPropertiesBase.
                case DataLayerPropertiesEnum.eCms_ColumList:
                    return cmsColumnList;

                case DataLayerPropertiesEnum.eCmlColumnDBTableCount:
                    return cmlColumnDBTableCount;

                case DataLayerPropertiesEnum.eCmlColumnDBReadCount:
                    return cmlColumnDBReadCount;

                case DataLayerPropertiesEnum.ePK_ColumName:
                    return string.Empty;
            }
            // Covers every property not handled above, including eInvoked, which
            // ExistsArrayIndexedField_PKAccess casts to TriState.
            return GetPropertiesBase(index);
        }

        /// <summary>
        /// Get the data value at index position; see also 'GetItem(index)'
        /// </summary>
        /// <param name="fieldIndex">value object</param>
        /// <param name="valueOption">data layer option</param>
        /// <param name="additionalClause">optional where/order clause</param>
        /// <param name="defaultValue">default value to fill in case of an null value</param>
        /// <returns>final value</returns>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFromDataBaseField, string additionalClause = "", object defaultValue = null)
        {
            // The int is cast without a range check, so a number with no enum member, such as 99,
            // passes unchanged into the enum overload and on to whichever source the option
            // selects.
            return GetValue((AppCbdocumentationClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// Get the data value at index position; see also 'GetItem(index)'
        /// </summary>
        /// <param name="fieldIndex">value object</param>
        /// <param name="valueOption">data layer option</param>
        /// <param name="additionalClause">optional where/order clause</param>
        /// <param name="defaultValue">default value to fill in case of an null value</param>
        /// <returns>final value</returns>
        public object GetValue(
                               AppCbdocumentationClassEnum fieldIndex,
                               DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eFromDataBaseField,
                               string additionalClause = "",
                               object defaultValue = null)
        {
            // The option alone picks the source. The eight database options go to the database
            // with the column position, the two entity options read from the entity side, and any
            // other option returns null without touching either.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eFromDataBaseField:
                case DataLayerGetValueEnum.eFromDataBaseFieldNotNull:
                case DataLayerGetValueEnum.eFromDataBaseFieldWithException:
                case DataLayerGetValueEnum.eFromDataBaseSum:
                case DataLayerGetValueEnum.eFromDataBaseValue:
                case DataLayerGetValueEnum.eFromDataBaseMax:
                case DataLayerGetValueEnum.eFromDataBaseMin:
                case DataLayerGetValueEnum.eFromDataBaseCount:
                    // fieldIndex travels on as its int value, so the base method receives the same
                    // position listed in AppCbdocumentationClassEnum, for example 3 for Name,
                    // together with the clause and default unchanged.
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.eFromDataEntityValue:
                case DataLayerGetValueEnum.eFromDataEntityValueWithException:
                    // Only defaultValue reaches GetValueClassMod on this path; fieldIndex and
                    // additionalClause are not passed on.
                    return GetValueClassMod(defaultValue);

                default:
                    // Covers any option not listed above, including values cast from an int with
                    // no enum member.
                    return null;
            }
        }

        /// <summary>
        /// Get one of the data item entries from table 'APP_CBDOCUMENTATION'
        /// table cache or data base entry
        /// </summary>
        /// <param name="vIndex">the index value to access; ( type int) onyly</param>
        /// <param name="lAccess">access enums: GetItemExt</param>
        /// <returns>tt data entity</returns>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eViaPKCache]
        {
            // With no access option given, the lookup uses eViaPKCache; the index object and the
            // option are handed to GetItem unchanged.
            get { return GetItem(vIndex, lAccess); }
        }

        /// <summary>
        /// Sorts only when the argument is null. Passing a list or any other object returns 0 and
        /// nothing is sorted. The null form is the one ExistsArrayIndexedField_PKAccess uses to
        /// rebuild the SUID index.
        /// </summary>
        public int SortQuickSort(object resultArray, AppCbdocumentationClassEnum fieldIndex)
        {
            if (resultArray == (object)null)
            {
                return SortQuickSort(ref mv, fieldIndex);
            }

            return 0;
        }

        /// <summary>
        /// SUID is the only field with a sort. Every other field returns 0 and leaves resultArray
        /// as it was.
        /// </summary>
        public int SortQuickSort(ref List<int> resultArray, AppCbdocumentationClassEnum fieldIndex)
        {
            switch (fieldIndex)
            {
                case AppCbdocumentationClassEnum.eSUID_AppCbdocumentationClass:
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }

        /// <summary>
        /// SortQuickSortSUID
        /// Quick Sort string
        /// The HTL sort function is optimized for Data base tabled; io list must be shorten
        /// if the list is empty take all items else create a sub list
        /// The StringIndexPK field is used as a temporary storage of the data; no additional storage is needed
        /// </summary>
        /// <param name="resultArray">resultArray</param>
        /// <returns>new length of list</returns>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // The index is cleared first so that entries from an earlier build never mix with the
            // current contents of cItems.
            IndexPk.StringIndexPK.Clear();

            // The loop starts at position 1, so the entry at position 0 is never indexed. With
            // four cached items at positions 0 to 3, the index gets three entries, each pairing a
            // SUID with that item's position in cItems. With an empty cItems the loop does not run
            // and the index stays empty.
            for (int itmInx = 1; itmInx < cItems.Count; itmInx++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[itmInx].SUID, itmInx));
            }

            // The order comes from ComparerForSort. The lookups in
            // ExistsArrayIndexedField_PKAccess search this list only after it has been rebuilt and
            // sorted here.
            this.IndexPk.StringIndexPK.Sort(
                new Comparison<ItemTypeString>(ComparerForSort)
            );

            // A supplied list is not filled in place. ConvertAll builds a new list, one value from
            // GetIndexForSort for each sorted entry, and the ref parameter is pointed at it, so
            // the list the caller passed in is left unchanged.
            if (resultArray != null)
            {
                resultArray = this.IndexPk.StringIndexPK.ConvertAll(
                            new Converter<ItemTypeString, int>(GetIndexForSort)
                        );
                // The count equals the number of indexed entries, which is one less than
                // cItems.Count whenever cItems is not empty.
                return resultArray.Count;
            }
            else
            {
                // Without a list, the sorted index itself is the result and only its count is
                // returned.
                return IndexPk.StringIndexPK.Count;
            }
        }

        /// <summary>
        /// add parameters to insert command
        /// </summary>
        /// <param name="command">dbcommand</param>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Names, types and order follow the table's column order, with P_SUID first.
            // ApplyValuesToCommand later sets each value by these exact names, so renaming a
            // parameter here means renaming it there as well.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CRC", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FileSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeTypeSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_3", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_4", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_5", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_6", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_7", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_8", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_9", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_3", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_4", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_5", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_6", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValDouble_1", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValDouble_2", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValDouble_3", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValDouble_4", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValDouble_5", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValInteger_1", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValInteger_2", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValInteger_3", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValInteger_4", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValInteger_5", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_BitBoolean", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            // Dates are declared as Double, not DateTime, to match the value
            // DAL_GetUserDateAsDouble produces in ApplyValuesToCommand.
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            // The three creation parameters are declared only for insert; the update list below
            // leaves them out.
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
        }

        /// <summary>
        /// add parameter to update command
        /// </summary>
        /// <param name="command">dbcommand</param>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // Unlike insert, the update set has no CREATE parameters, so an update command carries
            // no creation stamp and a row keeps the one written when it was inserted.
            MDataAccesLayer.AddParameterToStatement(command, "P_CRC", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_FileSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NodeTypeSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_3", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_4", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_5", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_6", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_7", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_8", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextShort_9", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_3", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_4", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_5", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_TextLong_6", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValDouble_1", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValDouble_2", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValDouble_3", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValDouble_4", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValDouble_5", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValInteger_1", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValInteger_2", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValInteger_3", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValInteger_4", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValInteger_5", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_BitBoolean", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DataTag", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Flags", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ProjectSUID", DbType.String);
            // The key parameter is added last here but first for insert. Wherever the provider
            // binds parameters by position, this order must match the placeholder order of the
            // update statement.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// apply values to command
        /// </summary>
        /// <param name="command">dbcommand</param>
        /// <param name="entity">appCbdocumentationEntity</param>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // One method fills both insert and update commands and sets every parameter by name
            // from the entity.
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_CRC", entity.CRC);
            MDataAccesLayer.SetParameterValue(command, "P_FileSUID", entity.FileSUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_NodeTypeSUID", entity.NodeTypeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_TextShort_1", entity.TextShort_1);
            MDataAccesLayer.SetParameterValue(command, "P_TextShort_2", entity.TextShort_2);
            MDataAccesLayer.SetParameterValue(command, "P_TextShort_3", entity.TextShort_3);
            MDataAccesLayer.SetParameterValue(command, "P_TextShort_4", entity.TextShort_4);
            MDataAccesLayer.SetParameterValue(command, "P_TextShort_5", entity.TextShort_5);
            MDataAccesLayer.SetParameterValue(command, "P_TextShort_6", entity.TextShort_6);
            MDataAccesLayer.SetParameterValue(command, "P_TextShort_7", entity.TextShort_7);
            MDataAccesLayer.SetParameterValue(command, "P_TextShort_8", entity.TextShort_8);
            MDataAccesLayer.SetParameterValue(command, "P_TextShort_9", entity.TextShort_9);
            MDataAccesLayer.SetParameterValue(command, "P_TextLong_1", entity.TextLong_1);
            MDataAccesLayer.SetParameterValue(command, "P_TextLong_2", entity.TextLong_2);
            MDataAccesLayer.SetParameterValue(command, "P_TextLong_3", entity.TextLong_3);
            MDataAccesLayer.SetParameterValue(command, "P_TextLong_4", entity.TextLong_4);
            MDataAccesLayer.SetParameterValue(command, "P_TextLong_5", entity.TextLong_5);
            MDataAccesLayer.SetParameterValue(command, "P_TextLong_6", entity.TextLong_6);
            MDataAccesLayer.SetParameterValue(command, "P_ValDouble_1", entity.ValDouble_1);
            MDataAccesLayer.SetParameterValue(command, "P_ValDouble_2", entity.ValDouble_2);
            MDataAccesLayer.SetParameterValue(command, "P_ValDouble_3", entity.ValDouble_3);
            MDataAccesLayer.SetParameterValue(command, "P_ValDouble_4", entity.ValDouble_4);
            MDataAccesLayer.SetParameterValue(command, "P_ValDouble_5", entity.ValDouble_5);
            MDataAccesLayer.SetParameterValue(command, "P_ValInteger_1", entity.ValInteger_1);
            MDataAccesLayer.SetParameterValue(command, "P_ValInteger_2", entity.ValInteger_2);
            MDataAccesLayer.SetParameterValue(command, "P_ValInteger_3", entity.ValInteger_3);
            MDataAccesLayer.SetParameterValue(command, "P_ValInteger_4", entity.ValInteger_4);
            MDataAccesLayer.SetParameterValue(command, "P_ValInteger_5", entity.ValInteger_5);
            MDataAccesLayer.SetParameterValue(command, "P_BitBoolean", entity.BitBoolean);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DataTag", entity.DataTag);
            MDataAccesLayer.SetParameterValue(command, "P_Flags", entity.Flags);
            // The user code, server and dates below come from the data layer at the moment of the
            // call, not from the entity. Whatever the entity holds in USERCODE, USERSERVER or the
            // CREATE fields is therefore not what gets written.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment inside the call also stamps the entity's USERDATE with the same value
            // sent to the database, so the entity carries the date the row receives.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            // The creation stamps use the same calls as the user stamps, so on insert they name
            // the same user and server. The creation date comes from a second call to
            // DAL_GetUserDateAsDouble and can differ slightly from USERDATE.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            // ProjectSUID is the only column after the stamps, and like the data columns it is
            // taken straight from the entity.
            MDataAccesLayer.SetParameterValue(command, "P_ProjectSUID", entity.ProjectSUID);
        }

        /// <summary>
        /// Add an entry to table cache
        /// </summary>
        /// <param name="dataEntity">AppCbdocumentation dataEntity</param>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The entity is linked to this table object first and only then added to the result
            // storage through AddItemToResult.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        protected override string GetDbColumnName(int fieldIndex)
        {
            // Returns the bare column name without the t. alias used in cmsColumnList; for
            // example, 3 gives "Name". Any other value, including eNotDefined (-1) or an int with
            // no enum member, gives "1".
            var cLExpression = (AppCbdocumentationClassEnum)fieldIndex switch
            {
                AppCbdocumentationClassEnum.eSUID_AppCbdocumentationClass => "SUID",
                AppCbdocumentationClassEnum.eCRC_AppCbdocumentationClass => "CRC",
                AppCbdocumentationClassEnum.eFileSUID_AppCbdocumentationClass => "FileSUID",
                AppCbdocumentationClassEnum.eName_AppCbdocumentationClass => "Name",
                AppCbdocumentationClassEnum.eNodeTypeSUID_AppCbdocumentationClass => "NodeTypeSUID",
                AppCbdocumentationClassEnum.eDescription_AppCbdocumentationClass => "Description",
                AppCbdocumentationClassEnum.eTextShort_1_AppCbdocumentationClass => "TextShort_1",
                AppCbdocumentationClassEnum.eTextShort_2_AppCbdocumentationClass => "TextShort_2",
                AppCbdocumentationClassEnum.eTextShort_3_AppCbdocumentationClass => "TextShort_3",
                AppCbdocumentationClassEnum.eTextShort_4_AppCbdocumentationClass => "TextShort_4",
                AppCbdocumentationClassEnum.eTextShort_5_AppCbdocumentationClass => "TextShort_5",
                AppCbdocumentationClassEnum.eTextShort_6_AppCbdocumentationClass => "TextShort_6",
                AppCbdocumentationClassEnum.eTextShort_7_AppCbdocumentationClass => "TextShort_7",
                AppCbdocumentationClassEnum.eTextShort_8_AppCbdocumentationClass => "TextShort_8",
                AppCbdocumentationClassEnum.eTextShort_9_AppCbdocumentationClass => "TextShort_9",
                AppCbdocumentationClassEnum.eTextLong_1_AppCbdocumentationClass => "TextLong_1",
                AppCbdocumentationClassEnum.eTextLong_2_AppCbdocumentationClass => "TextLong_2",
                AppCbdocumentationClassEnum.eTextLong_3_AppCbdocumentationClass => "TextLong_3",
                AppCbdocumentationClassEnum.eTextLong_4_AppCbdocumentationClass => "TextLong_4",
                AppCbdocumentationClassEnum.eTextLong_5_AppCbdocumentationClass => "TextLong_5",
                AppCbdocumentationClassEnum.eTextLong_6_AppCbdocumentationClass => "TextLong_6",
                AppCbdocumentationClassEnum.eValDouble_1_AppCbdocumentationClass => "ValDouble_1",
                AppCbdocumentationClassEnum.eValDouble_2_AppCbdocumentationClass => "ValDouble_2",
                AppCbdocumentationClassEnum.eValDouble_3_AppCbdocumentationClass => "ValDouble_3",
                AppCbdocumentationClassEnum.eValDouble_4_AppCbdocumentationClass => "ValDouble_4",
                AppCbdocumentationClassEnum.eValDouble_5_AppCbdocumentationClass => "ValDouble_5",
                AppCbdocumentationClassEnum.eValInteger_1_AppCbdocumentationClass => "ValInteger_1",
                AppCbdocumentationClassEnum.eValInteger_2_AppCbdocumentationClass => "ValInteger_2",
                AppCbdocumentationClassEnum.eValInteger_3_AppCbdocumentationClass => "ValInteger_3",
                AppCbdocumentationClassEnum.eValInteger_4_AppCbdocumentationClass => "ValInteger_4",
                AppCbdocumentationClassEnum.eValInteger_5_AppCbdocumentationClass => "ValInteger_5",
                AppCbdocumentationClassEnum.eBitBoolean_AppCbdocumentationClass => "BitBoolean",
                AppCbdocumentationClassEnum.eISDELETED_AppCbdocumentationClass => "ISDELETED",
                AppCbdocumentationClassEnum.eDataTag_AppCbdocumentationClass => "DataTag",
                AppCbdocumentationClassEnum.eFlags_AppCbdocumentationClass => "Flags",
                AppCbdocumentationClassEnum.eUSERCODE_AppCbdocumentationClass => "USERCODE",
                AppCbdocumentationClassEnum.eUSERDATE_AppCbdocumentationClass => "USERDATE",
                AppCbdocumentationClassEnum.eUSERSERVER_AppCbdocumentationClass => "USERSERVER",
                AppCbdocumentationClassEnum.eCREATECODE_AppCbdocumentationClass => "CREATECODE",
                AppCbdocumentationClassEnum.eCREATEDATE_AppCbdocumentationClass => "CREATEDATE",
                AppCbdocumentationClassEnum.eCREATESERVER_AppCbdocumentationClass => "CREATESERVER",
                AppCbdocumentationClassEnum.eProjectSUID_AppCbdocumentationClass => "ProjectSUID",
                _ => "1"
            };
            return cLExpression;
        }

        /// <summary>
        /// Overrrider functions for faster access
        /// </summary>
        /// <param name="index">index range items</param>
        /// <param name="lAccess">partKey Access enum</param>
        /// <returns>count of data items</returns>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // Three cases rebuild the SUID index before the search: the index is empty while items
            // are cached, the eInvoked property is anything but TriTrue, or the index count
            // differs from GetCount. Only the first matching case runs, and each does the same
            // full rebuild.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
            {
                // first time
                SortQuickSort(null, AppCbdocumentationClassEnum.eSUID_AppCbdocumentationClass);
            }
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.eInvoked) != TriState.TriTrue)
            {
                // not all records no order query, in between refresh in cLookUpTable
                SortQuickSort(null, AppCbdocumentationClassEnum.eSUID_AppCbdocumentationClass);
            }
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                // A count mismatch means the index and the cache no longer agree, so the index is
                // rebuilt from the current cItems before it is searched.
                SortQuickSort(null, AppCbdocumentationClassEnum.eSUID_AppCbdocumentationClass);
            }
            // The key is turned into text with ToString, so index must not be null, and a numeric
            // key such as 42 is searched as the string "42".
            if (lAccess == DataLayerAccessEnum.eFindExact)
            {
                // The three access modes differ only in the TriState passed to
                // IndexedFindSortedString: TriTrue for eFindExact, TriFalse for eFindPosition and
                // UseDefault for eNearest.
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.TriTrue);
            }
            else if (lAccess == DataLayerAccessEnum.eFindPosition)
            {
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.TriFalse);
            }
            else if (lAccess == DataLayerAccessEnum.eNearest)
            {
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            }
            else
            {
                // Any other access mode returns 0 without a search, although a rebuild above may
                // already have run.
                return 0;
            }
        }

        #region "statics and initialisation"

        /// <summary>
        /// initialize columns depending on 'IgnoreOptionalColumns'
        /// optional columns are removed from name, read and insert enumeration
        /// </summary>
        private static void UpdateColumns()
        {
            // Each array keeps only the names not listed in OptionalColumnNames. Because Except
            // returns distinct elements, it also collapses any duplicate names inside an array. A
            // second run changes nothing once the optional names are gone.
            try
            {
                // The arrays are reassigned one at a time. If a later step throws, the arrays
                // already replaced stay reduced while the remaining ones keep their optional
                // columns.
                AppCbdocumentationItemBase.ColumnNames = AppCbdocumentationItemBase.ColumnNames.Except(AppCbdocumentationItemBase.OptionalColumnNames).ToArray();
                AppCbdocumentationItemBase.ReadColumnNames = AppCbdocumentationItemBase.ReadColumnNames.Except(AppCbdocumentationItemBase.OptionalColumnNames).ToArray();
                AppCbdocumentationItemBase.UpdateColumnNames = AppCbdocumentationItemBase.UpdateColumnNames.Except(AppCbdocumentationItemBase.OptionalColumnNames).ToArray();
                AppCbdocumentationItemBase.InsertColumnNames = AppCbdocumentationItemBase.InsertColumnNames.Except(AppCbdocumentationItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception exception)
            {
                // The failure is logged as a warning and not rethrown, so a caller cannot tell
                // from the call whether the columns were reduced.
                Log.Warn(exception);
            }
        }

        #endregion "statics and initialisation"

        #region access functions

        #region implicit functions

        /// <summary>
        /// requery items, internal function
        /// use dataAccess option 'RecordCountRequest' as timeCheck
        /// </summary>
        /// <param name='recordCount'>max count of rows to read </param>
        /// <param name='readOption'>options: see 'DataLayerReadEnum'</param>
        /// <returns>data count in internal data storage</returns>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eNone)
        {
            // No filter clause is passed, so no where clause limits the read from here. readOption
            // is passed on unchanged, and ReadInternal returns the count of entities it now holds.
            return ReadInternal(string.Empty, readOption);
        }

        /// <summary>
        /// countSub: get the number of all entities in dependency of the 'CountOption'
        /// </summary>
        /// <param name='countOption'>count enum option: see 'DataLayerCountEnum'</param>
        /// <returns>found count of entities</returns>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eUseCachedValue)
        {
            // The default option is eUseCachedValue; any other option is handed straight to
            // GetCount and its result is returned as is.
            return GetCount(countOption);
        }

        /// <summary>
        /// Find name of parameterset by item list
        /// </summary>
        /// <param name="NameValue">row</param>
        /// <returns>index of item</returns>
        public int IndexFindSortedName(string NameValue)
        {
            // Searches cItems in stored order, not the sorted SUID index, comparing Name with ==,
            // which is an exact, case-sensitive match that returns the first hit.
            int iVal = 0;

            // The search starts at position 1, the same position the SUID index skips. An empty
            // cItems is not searched, because the start index would then be greater than the count.
            iVal = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
            // A miss (-1) becomes 0, so 0 means no match. With "A" at position 1 and "B" at
            // position 2, "B" gives 2 and "C" gives 0.
            if (iVal < 0)
            {
                iVal = 0;
            }
            return iVal;
        }

        #endregion implicit functions

        #endregion access functions

        #region IDispose

        /// <summary>
        /// An explicit interface implementation, reached only through an IDisposable reference such
        /// as a using statement; it forwards to Dispose().
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        #endregion IDispose
    }
}
