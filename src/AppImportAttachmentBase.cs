/*
 * Holds a typed collection of APP_IMPORTATTACHMENT items and supplies the table-specific pieces a
 * DALBase collection needs. These are the column list and counts, column names by field index, the
 * parameter lists for insert and update commands, and the values that fill them. Field indexes
 * come from AppImportattachmentClassEnum, whose numbers follow the column order in cmsColumnList.
 * Key lookups go through ExistsArrayIndexedField_PKAccess, which rebuilds the sorted SUID index in
 * IndexPk with SortQuickSortSUID whenever that index looks stale, then searches it. Items stored
 * by AddEntityToInternalStorage are first registered with this collection as their parent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// This class implements all methods and properties of  a cAppImportAttachment
    /// </summary>
    [TableName("APP_IMPORTATTACHMENT", 4)]
    public class AppImportAttachmentBase<tt> : DALBase<tt>, IDisposable where tt : AppImportAttachmentItemBase, new()
    {
        #region | Class Members |


        /// <summary>
        /// Columns of cAppImportAttachment
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.ImportCalibrationSUID,t.AttachmentSUID,t.AttachmentLink";


        /// <summary>
        /// Number of columns in cAppImportAttachment
        /// </summary>
        private const int cmlColumnDBTableCount = 4;


        /// <summary>
        /// Number of columns read from cAppImportAttachment
        /// </summary>
        private const int cmlColumnDBReadCount = 4;



        /// <summary>
        /// Returns all columns of the type contained in the collection
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppImportAttachmentItemBase.ColumnNames;


        #endregion


        #region | Constructors |

        /// <summary>
        /// Constructor of AppImportAttachmentBase.
        /// Registers APP_IMPORTATTACHMENT in the optional column settings
        /// </summary>
        public AppImportAttachmentBase()
        {
            // Adds the table with false only when no entry exists yet, so a setting already stored
            // for APP_IMPORTATTACHMENT, true or false, is kept when later instances are created.
            if (MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_IMPORTATTACHMENT") == false)
                MDataAccesLayer.IgnoreOptionalColumns["APP_IMPORTATTACHMENT"] = false;
        }


        #endregion

        /// <summary>
        /// Each value is the position of its column in cmsColumnList; for example,
        /// eAttachmentSUID_AppImportattachmentClass, 2, stands for t.AttachmentSUID. eNotDefined,
        /// -1, has no column, and GetDbColumnName turns it into "1".
        /// </summary>
        public enum AppImportattachmentClassEnum
            : int
        {
            eNotDefined = -1,
            eSUID_AppImportattachmentClass = 0,
            eImportCalibrationSUID_AppImportattachmentClass = 1,
			eAttachmentSUID_AppImportattachmentClass = 2,
			eAttachmentLink_AppImportattachmentClass = 3,
		}


        /// <summary>
        /// Same names and numbers as AppImportattachmentClassEnum, but for the read column
        /// positions. With four read columns and four table columns, the two enums line up one to
        /// one.
        /// </summary>
        public enum AppImportattachmentReadClassEnum
            : int
        {
            eNotDefined = -1,
            eSUID_AppImportattachmentClass = 0,
            eImportCalibrationSUID_AppImportattachmentClass = 1,
			eAttachmentSUID_AppImportattachmentClass = 2,
			eAttachmentLink_AppImportattachmentClass = 3,
		}

        #region | Methods       |


        /// <summary>
        /// Get property from cAppImportAttachment
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // Answers four properties here: the column list, both column counts of 4, and an empty
            // filter clause. Every other property, including eIsColumnIndexSorted used by the key
            // lookup, comes from GetPropertiesBase.
            switch (index)
            {
                case DataLayerPropertiesEnum.eSQLColumnList:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.eNCountDBTable:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.eReadCols:
                    return cmlColumnDBReadCount;
				case DataLayerPropertiesEnum.eFilterClause:
					return "";
			}

            return GetPropertiesBase(index);
        }


        /// <summary>
        /// Return a field from the database given the field index "Fieldindex"
        /// Version for overloading
        /// </summary>
        /// <param name="fieldIndex">Enum index (of generic type int) for column</param>
        /// <param name="valueOption"></param>
        /// <param name="additionalClause"></param>
        /// <param name="defaultValue"></param>
        /// <returns>Value of database field</returns>
        public object GetValue(int fieldIndex,
            DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.NonCachedValue, string additionalClause = "",
            object defaultValue = null)
        {
            // Any int converts to the enum, so an index such as 7 reaches the enum overload and is
            // passed on to the database read as 7.
            return
                GetValue((AppImportattachmentClassEnum) fieldIndex, valueOption, additionalClause, defaultValue);
        }


        /// <summary>
        /// Getter function for all fields of the type "AppImportattachmentClass"
        /// Version for overloading
        /// </summary>
        /// <param name="fieldIndex">The requested database field</param>
        /// <param name="valueOption"></param>
        /// <param name="additionalClause"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public object GetValue(AppImportattachmentClassEnum fieldIndex,
            DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.NonCachedValue, string additionalClause = "",
            object defaultValue = null)
        {
            // Eight options read from the database through GetValueFromDataBase, with the field
            // index passed back as an int. ChangeValueOnly and ClassValueOnly ignore the field
            // index and return GetValueClassMod of the default value. Any other option returns
            // null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.NonCachedValue:
                case DataLayerGetValueEnum.ClassValue:
                case DataLayerGetValueEnum.LastValueChange:
                case DataLayerGetValueEnum.DbUserDate:
                case DataLayerGetValueEnum.AsDouble:
                case DataLayerGetValueEnum.AsInt:
                case DataLayerGetValueEnum.AsSUID:
                case DataLayerGetValueEnum.AsString:
                    return GetValueFromDataBase((int) fieldIndex, valueOption, additionalClause, defaultValue);

                case DataLayerGetValueEnum.ChangeValueOnly:
                case DataLayerGetValueEnum.ClassValueOnly:
                    return GetValueClassMod(defaultValue);


                default:
                    return null;
            }
        }


        /// <summary>
        /// Sort a field based on the argument "fieldIndex" of report Result and return in  resultArray
        /// Version for overloading
        /// </summary>
        /// <param name="resultArray">Result. A sorted field. Only the reference of the object is copied. Type is also generic to prevent cast type conversions at call time. The object itself has to be of type System.Collections.Generic.List(of Int32)</param>
        /// <param name="fieldIndex">index of a field in DB defined in a fieldIndex enum. Index is converted to an int and type AppImportattachmentClass to prevent cast type conversions.</param>
        /// <returns>Number of sorted fields</returns>
        /// <exclude/>
        public int SortQuickSort(object resultArray, AppImportattachmentClassEnum fieldIndex)
        {
            // A null resultArray sends the sort to the ref overload with the field mv, and
            // ExistsArrayIndexedField_PKAccess uses this form to rebuild the index. A non-null
            // argument returns 0.
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);
            return 0;
        }


        /// <summary>
        /// Sort a field based on the argument "fieldIndex" of report Result and return in  resultArray
        /// Version for overloading
        /// </summary>
        /// <param name="resultArray">Result. A sorted field</param>
        /// <param name="fieldIndex">index of a field in DB defined in a fieldIndex enum. Index is converted to type AppImportattachmentClass to prevent cast type conversions.</param>
        /// <returns>Number of sorted fields</returns>
        /// <exclude/>
        public int SortQuickSort(ref List<int> resultArray, AppImportattachmentClassEnum fieldIndex)
        {
            // Only the SUID field has a sort. Any other field index returns 0 and leaves both
            // resultArray and the index untouched.
            switch (fieldIndex)
            {
                case AppImportattachmentClassEnum.eSUID_AppImportattachmentClass:
                    return SortQuickSortSUID(ref resultArray);
            }

            return 0;
        }


        /// <summary>
        /// This function does the sorting for FieldSUID 
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // The index is rebuilt from scratch on each call, so removed or changed items leave no
            // stale entries.
            IndexPk.StringIndexPK.Clear();
            // Positions 1 through cItems.Count - 1 are indexed, each paired with its SUID. With
            // Count 4, items 1, 2 and 3 are added and position 0 is not.
            for (var i1 = 1; i1 <= cItems.Count - 1; i1++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i1].SUID, i1));
            }

            // ComparerForSort orders the pairs so the lookup can search them as a sorted list.
            IndexPk.StringIndexPK.Sort(ComparerForSort);


            // When the caller supplies a list, it is replaced by one int per index entry, in
            // sorted order, taken by GetIndexForSort, and its length is returned. Otherwise only
            // the index is kept and its size is returned.
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                return resultArray.Count;
            }

            return IndexPk.StringIndexPK.Count;
        }


        /// <summary>
        /// add parameter to sql statement for passing sql insert statements 
        /// </summary>
        /// <param name="command"></param>
        /// <returns>void</returns>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Parameter order follows the column order in cmsColumnList. Values are filled by name
            // later, in ApplyValuesToCommand.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ImportCalibrationSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AttachmentSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AttachmentLink", DbType.String);
        }


        /// <summary>
        /// add parameter to sql statement for passing sql update statements
        /// </summary>
        /// <returns>void</returns>
        /// <remarks>
        /// In sqlite sql update parameter name should be in same sequence as column name in sql update statement.
        /// </remarks>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // P_SUID is added last here, after the three data columns, unlike in the insert order,
            // so keep this list in step with the update statement text.
            MDataAccesLayer.AddParameterToStatement(command, "P_ImportCalibrationSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AttachmentSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_AttachmentLink", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// apply properties value to sql insert command
        /// </summary>
        /// <param name="command"></param>
        /// <param name="entity"></param>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // Values are set by parameter name, so this one method fills both the insert and the
            // update command, whatever order their parameters were added in.

            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_ImportCalibrationSUID", entity.ImportCalibrationSUID);
            MDataAccesLayer.SetParameterValue(command, "P_AttachmentSUID", entity.AttachmentSUID);
            MDataAccesLayer.SetParameterValue(command, "P_AttachmentLink", entity.AttachmentLink);
        }


        /// <summary>
        /// Adds an Item to the collection during Init
        /// </summary>
        /// <param name="dataEntity"></param>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item gets this collection as its parent before it is added, so it is already
            // linked when it appears in the result.
            dataEntity.RegisterParent(this);

            AddItemToResult(dataEntity);
        }


        /// <summary>
        /// get the database column name for specific fieldIndex
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <returns></returns>
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Maps a field index to its column name; for example, 3 gives AttachmentLink.
            switch ((AppImportattachmentClassEnum) fieldIndex)
            {
                case AppImportattachmentClassEnum.eSUID_AppImportattachmentClass:
                    return "SUID";

                case AppImportattachmentClassEnum.eImportCalibrationSUID_AppImportattachmentClass:
                    return "ImportCalibrationSUID";

                case AppImportattachmentClassEnum.eAttachmentSUID_AppImportattachmentClass:
                    return "AttachmentSUID";

                case AppImportattachmentClassEnum.eAttachmentLink_AppImportattachmentClass:
                    return "AttachmentLink";
            }

            // Any index outside the four columns, including eNotDefined, yields the literal "1".
            return "1";
        }


        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The SUID index is rebuilt when it is empty while items exist, when the sorted flag
            // from GetProperties is not True, or when its size differs from GetCount. The single &
            // evaluates both sides, which here only reads two counts.
            if (IndexPk.StringIndexPK.Count == 0 & cItems.Count > 0)
                SortQuickSort(null, AppImportattachmentClassEnum.eSUID_AppImportattachmentClass);
            else if (((TriState) GetProperties(DataLayerPropertiesEnum.eIsColumnIndexSorted)) != TriState.True)
                SortQuickSort(null, AppImportattachmentClassEnum.eSUID_AppImportattachmentClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                SortQuickSort(null, AppImportattachmentClassEnum.eSUID_AppImportattachmentClass);
            }

            // The three search modes differ only in the TriState passed to
            // IndexedFindSortedString, and any other access mode returns 0.
            switch (lAccess)
            {
                case DataLayerAccessEnum.eLBoundAccessBinarySearch:
                    // The key is compared in its ToString form, so a null index throws before the
                    // search runs.
                    return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);

                case DataLayerAccessEnum.eLBoundAccessLinear:
                    return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(),
                        TriState.False);

                case DataLayerAccessEnum.eLBoundIgnoreCase:
                    return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(),
                        TriState.UseDefault);

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Except removes every optional column name from each of the four static lists and also
        /// drops duplicates, keeping the order of first appearance. A failure is logged as a
        /// warning, and lists not yet reassigned keep their old contents.
        /// </summary>
        private static void UpdateColumns()
        {
            try
            {
                AppImportAttachmentItemBase.ColumnNames = AppImportAttachmentItemBase.ColumnNames
                    .Except(AppImportAttachmentItemBase.OptionalColumnNames).ToArray();
                AppImportAttachmentItemBase.ReadColumnNames = AppImportAttachmentItemBase.ReadColumnNames
                    .Except(AppImportAttachmentItemBase.OptionalColumnNames).ToArray();
                AppImportAttachmentItemBase.UpdateColumnNames = AppImportAttachmentItemBase.UpdateColumnNames
                    .Except(AppImportAttachmentItemBase.OptionalColumnNames).ToArray();
                AppImportAttachmentItemBase.InsertColumnNames = AppImportAttachmentItemBase.InsertColumnNames
                    .Except(AppImportAttachmentItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception e)
            {
                Log.Warn(e);
            }
        }


        /// <summary>
        /// The explicit interface member forwards to the public Dispose, so disposing through
        /// IDisposable runs the same cleanup.
        /// </summary>
        void IDisposable.Dispose() => Dispose();


        #endregion
    }
}
