/*
 * Provides data access for the APP_LOV_SYSTEMLAYOUT table on top of the generic DALBase, with tt
 * as the item type held in the shared cItems list. The column list and counts reach the base class
 * through GetProperties, and GetValue hands each read option either to the base database read or
 * to the modified-data helper. AddParametersToInsertCommand or AddParametersToUpdateCommand must
 * declare the parameters before ApplyValuesToCommand fills them, and the fill stamps user code,
 * date and server taken from MDataAccesLayer at that moment. Key lookups rebuild the sorted
 * IndexPk.StringIndexPK index from cItems when needed and search it by string. Name lookup is a
 * linear scan of the same list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Generated DAL base for DALBase of (Application) DB Entity class "AppLovSystemlayoutItem" within namespace SELRIREN.CRETA.Database.XDAL.DAL
    /// </summary>
    [TableName("APP_LOV_SYSTEMLAYOUT", 1)]
    public class AppLovSystemlayoutBase<tt>
        : DALBase<tt>
        , IDisposable where tt : AppLovSystemlayoutItemBase, new()
    {

        #region DAL static data

        /// <summary>
        /// Class object file version used for selection and auto update mechanism of the base DAL classes, see SVN log for further info
        /// </summary>
        public const long FILE_VERSION = 636355504474054412;


        /// <summary>
        /// Twelve columns under the alias t, in the same order as AppLovSystemlayoutClassEnum;
        /// GetProperties hands this text out as the column list for selects.
        /// </summary>
        private const string cmsColumnList =
            "t.SUID,t.Name,t.Description,t.ColPossible,t.ColDefault,t.ColWidth,t.USERCODE,t.USERDATE,t.UserServer,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        /// <summary>
        /// GetProperties returns this constant and the next one as they stand for their two count
        /// properties; no other shown code uses them.
        /// </summary>
        private const int cmlColumnDBTableCount = 10;
        private const int cmlColumnDBReadCount = 10;

        private AppLovSystemlayoutClassEnum lastFilterField;
        #endregion



        #region Enums for Column Access/ Data Manipulation from external classes

        /// <summary>
        /// Enumaration of all columns for bulk/ any data access/ manipulation (contains real columns as well as special/ genereric columns)
        /// <para>Enum Items do not have any impact on the column order in resulting recordsets gained by database access, the sequence can be optimized by DAL auto update functionality</para>
        /// <para>Enum Items can be added in arbitraty order except ItemCount, which has to be the last one</para>
        /// </summary>
        public enum AppLovSystemlayoutClassEnum
        {
            /// <summary> Identifier for none set</summary>
            eNotDefined = -1,
            /// <summary> class column Index for eSUID_AppLovSystemlayoutClass</summary>
            eSUID_AppLovSystemlayoutClass = 0,
            /// <summary> class column Index for eName_AppLovSystemlayoutClass</summary>
            eName_AppLovSystemlayoutClass = 1,
            /// <summary> class column Index for eDescription_AppLovSystemlayoutClass</summary>
            eDescription_AppLovSystemlayoutClass = 2,
            /// <summary> class column Index for eColPossible_AppLovSystemlayoutClass</summary>
            eColPossible_AppLovSystemlayoutClass = 3,
            /// <summary> class column Index for eColDefault_AppLovSystemlayoutClass</summary>
            eColDefault_AppLovSystemlayoutClass = 4,
            /// <summary> class column Index for eColWidth_AppLovSystemlayoutClass</summary>
            eColWidth_AppLovSystemlayoutClass = 5,
            /// <summary> class column Index for eUSERCODE_AppLovSystemlayoutClass</summary>
            eUSERCODE_AppLovSystemlayoutClass = 6,
            /// <summary> class column Index for eUSERDATE_AppLovSystemlayoutClass</summary>
            eUSERDATE_AppLovSystemlayoutClass = 7,
            /// <summary> class column Index for eUserServer_AppLovSystemlayoutClass</summary>
            eUserServer_AppLovSystemlayoutClass = 8,
            /// <summary> class column Index for eCREATECODE_AppLovSystemlayoutClass</summary>
            eCREATECODE_AppLovSystemlayoutClass = 9,
            /// <summary> class column Index for eCREATEDATE_AppLovSystemlayoutClass</summary>
            eCREATEDATE_AppLovSystemlayoutClass = 10,
            /// <summary> class column Index for eCreateServer_AppLovSystemlayoutClass</summary>
            eCreateServer_AppLovSystemlayoutClass = 11
        };



        /// <summary>
        /// Enum of columns only for read/ select data access - allows some optimization in data reading from data base, the fieldIndex can be optimized by DAL auto update functionality
        /// </summary>
        public enum AppLovSystemlayoutReadClassEnum
        {
            /// <summary> Identifier for none set</summary>
            eNotDefined = -1,
            /// <summary> class column Index for eSUID_AppLovSystemlayoutClass</summary>
            eSUID_AppLovSystemlayoutClass = 0,
            /// <summary> class column Index for eName_AppLovSystemlayoutClass</summary>
            eName_AppLovSystemlayoutClass = 1,
            /// <summary> class column Index for eDescription_AppLovSystemlayoutClass</summary>
            eDescription_AppLovSystemlayoutClass = 2,
            /// <summary> class column Index for eColPossible_AppLovSystemlayoutClass</summary>
            eColPossible_AppLovSystemlayoutClass = 3,
            /// <summary> class column Index for eColDefault_AppLovSystemlayoutClass</summary>
            eColDefault_AppLovSystemlayoutClass = 4,
            /// <summary> class column Index for eColWidth_AppLovSystemlayoutClass</summary>
            eColWidth_AppLovSystemlayoutClass = 5,
            /// <summary> class column Index for eUSERCODE_AppLovSystemlayoutClass</summary>
            eUSERCODE_AppLovSystemlayoutClass = 6,
            /// <summary> class column Index for eUSERDATE_AppLovSystemlayoutClass</summary>
            eUSERDATE_AppLovSystemlayoutClass = 7,
            /// <summary> class column Index for eCREATECODE_AppLovSystemlayoutClass</summary>
            eCREATECODE_AppLovSystemlayoutClass = 8,
            /// <summary> class column Index for eCREATEDATE_AppLovSystemlayoutClass</summary>
            eCREATEDATE_AppLovSystemlayoutClass = 9
        };



        /// <summary>
        /// Array of real, independent, database columns defining the order of accessor properties and database columns also used in GetItemColumns method
        /// </summary>
        internal static string[] ColumnsOfItemClass => AppLovSystemlayoutItemBase.ColumnNames;

        #endregion


        /// <summary>
        /// default costructor
        /// </summary>
        public AppLovSystemlayoutBase()
        {
            // Adds the table name to the shared IgnoreOptionalColumns dictionary with the value
            // false only when it has no entry, so a value already set there is kept across every
            // later construction.
            if (MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_SYSTEMLAYOUT") == false)
                MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_SYSTEMLAYOUT"] = false;
        }


        #region Properties access driver (generic)

        /// <summary>
        /// generic Properties access driver
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            // Only these four properties are answered from this class; SelectEntityClause always
            // yields an empty string, and every other property falls through to GetPropertiesBase.
            switch (index)
            {
                case DataLayerPropertiesEnum.selectColumnList4Select:
                    return cmsColumnList;
                case DataLayerPropertiesEnum.cmlColumnDBTableCount:
                    return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.cmlColumnDBReadCount:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.SelectEntityClause:
                    return "";
            }
            return GetPropertiesBase(index);
        }

        #endregion


        #region GetValue/ GetItem generic accessor members

        /// <summary>
        /// GetValue/ GetItem generic accessor members
        /// </summary>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetColumnValueFromMainData, string additionalClause = "", object defaultValue = null)
        {
            // The int is cast to the enum without a range check, so an index outside the enum,
            // such as 42, reaches the enum overload unchanged.
            return GetValue((AppLovSystemlayoutClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// GetValue/ GetItem generic accessor members
        /// </summary>
        public object GetValue(AppLovSystemlayoutClassEnum fieldIndex,
                                DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eGetColumnValueFromMainData,
                                string additionalClause = "",
                                object defaultValue = null)
        {
            // Eight options read through GetValueFromDataBase with the column index as an int. The
            // two table-data options go to GetValueClassMod, which receives only defaultValue, so
            // fieldIndex and additionalClause are ignored there. Any other option returns null.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.eGetColumnValueFromCompleteDataBaseAccess:
                case DataLayerGetValueEnum.eGetColumnValueFromMainData:
                case DataLayerGetValueEnum.eGetColumnValueFromSpecialDBAccess:
                case DataLayerGetValueEnum.eGetColumnValueFromAllDataByPk:
                case DataLayerGetValueEnum.eGetColumnValueFromMainDataClassByKey:
                case DataLayerGetValueEnum.eGetColumnValueFromMainDataByPk:
                case DataLayerGetValueEnum.eGetValueFromDBByPk:
                case DataLayerGetValueEnum.eGetColumnMinMaxValueFromDataBaseAccess:
                    // The enum is converted back to int here because the base read works on plain
                    // column indexes.
                    return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                case DataLayerGetValueEnum.eGetColumnValueFromAdditionalTableData:
                case DataLayerGetValueEnum.eGetColumnValueFromModifiedTableData:
                    return GetValueClassMod(defaultValue);
                default:
                    return null;
            }
        }



        /// <summary>
        /// GetValue/ GetItem generic accessor members
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eAccessByPrimaryKey] => GetItem(vIndex, lAccess);

        /// <summary>
        /// generic Quicksort method, controlling access to values in a defined column
        /// <para> Of the parameter (object) resultArray allows additionally set it to null for manipulation of this DAL core data base/ item list to be sorted</para>
        /// </summary>
        public int SortQuickSort(object resultArray, AppLovSystemlayoutClassEnum fieldIndex)
        {
            // A null resultArray sorts by passing the mv field by reference; any non-null object
            // returns 0 and sorts nothing.
            return resultArray == null ? SortQuickSort(ref mv, fieldIndex) : 0;
        }


        /// <summary>
        /// generic Quicksort method, controlling access to values in a defined column
        /// <para> Of the parameter (List of int) resultArray allows additionally set it to null for manipulation of this DAL core data base/ item list to be sorted</para>
        /// </summary>
        public int SortQuickSort(ref System.Collections.Generic.List<int> resultArray, AppLovSystemlayoutClassEnum fieldIndex)
        {
            // Only the SUID column has a sort. Every other column returns 0 and leaves resultArray
            // as it was.
            switch (fieldIndex)
            {
                case AppLovSystemlayoutClassEnum.eSUID_AppLovSystemlayoutClass:
                    return SortQuickSortSUID(ref resultArray);
            }
            return 0;
        }


        #region [private] 1:1 PrimaryKeySort driver from SortQuickSort generic driver, when column SUID is Primary Key

        /// <summary>
        /// Rebuilds the string key index from scratch on every call. Each entry pairs an item's
        /// SUID with its position in cItems, and the entries are then ordered with ComparerForSort.
        /// </summary>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            IndexPk.StringIndexPK.Clear();
            // The loop starts at 1, so cItems[0] is never indexed. With four entries in cItems,
            // the index gets three entries, for positions 1, 2 and 3. With one entry or none, it
            // stays empty.
            for (int i = 1; i < cItems.Count; i++)
            {
                // The item is read through DALItemBase to reach SUID. The stored position is what
                // later lookups return.
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }
            IndexPk.StringIndexPK.Sort(ComparerForSort);
            // A null list means the caller only wants the index rebuilt, and the count of indexed
            // entries is returned.
            if (resultArray == null)
                return IndexPk.StringIndexPK.Count;
            // Replaces the caller's list with the cItems positions in sorted key order, so for
            // keys "B" at 1 and "A" at 2 the result is [2, 1].
            resultArray = IndexPk.StringIndexPK.ConvertAll<int>(GetIndexForSort);
            return resultArray.Count;
        }
        #endregion

        #endregion




        #region DAL generic members


        /// <summary>
        /// Add fields which are to be inserted as DbParameter to specified command object
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // The insert declares all twelve parameters: six data columns first, then the
            // modification and creation audit columns.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ColPossible", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ColDefault", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ColWidth", DbType.String);

            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            // The two date columns are typed Double because their values come from
            // DAL_GetUserDateAsDouble.
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
        }


        /// <summary>
        /// Add fields which are to be updated as DbParameter to specified command object
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // The update declares no CREATE parameters, only the five data columns and the three
            // modification audit columns.
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ColPossible", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ColDefault", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ColWidth", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_UserServer", DbType.String);



            // The key parameter is declared last, after the values. If a provider binds by
            // position, this order must match the placeholders of the update statement.
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }


        /// <summary>
        /// Set the values for the DbParameter objects of a command from a specified entity
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // The six data values are copied from the entity as they are. The same method fills
            // both insert and update commands.
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_ColPossible", entity.ColPossible);
            MDataAccesLayer.SetParameterValue(command, "P_ColDefault", entity.ColDefault);
            MDataAccesLayer.SetParameterValue(command, "P_ColWidth", entity.ColWidth);

            // Audit values are not taken from the item but from MDataAccesLayer at the time of the
            // call.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment inside the call also writes the new date back to the entity, so the
            // in-memory item carries the same USERDATE that is sent. The code and server values
            // are not written back.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_UserServer", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            // Each call to DAL_GetUserDateAsDouble is a separate call, so the creation date and
            // the modification date can differ slightly within one command.
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }


        /// <summary>
        /// Add a items's entity to the sublayer database, raise events if set
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The item is tied to this DAL as its parent before it is added to the result list.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }


        /// <summary>
        /// Returns a column's name from a specified index.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Maps a column index to its database column name. The cases follow
            // AppLovSystemlayoutClassEnum, not the read enum.
            switch ((AppLovSystemlayoutClassEnum)fieldIndex)
            {
                case (AppLovSystemlayoutClassEnum.eSUID_AppLovSystemlayoutClass):
                    return "SUID";
                case (AppLovSystemlayoutClassEnum.eName_AppLovSystemlayoutClass):
                    return "Name";
                case (AppLovSystemlayoutClassEnum.eDescription_AppLovSystemlayoutClass):
                    return "Description";
                case (AppLovSystemlayoutClassEnum.eColPossible_AppLovSystemlayoutClass):
                    return "ColPossible";
                case (AppLovSystemlayoutClassEnum.eColDefault_AppLovSystemlayoutClass):
                    return "ColDefault";
                case (AppLovSystemlayoutClassEnum.eColWidth_AppLovSystemlayoutClass):
                    return "ColWidth";

                case (AppLovSystemlayoutClassEnum.eUSERCODE_AppLovSystemlayoutClass):
                    return "USERCODE";
                case (AppLovSystemlayoutClassEnum.eUSERDATE_AppLovSystemlayoutClass):
                    return "USERDATE";
                case (AppLovSystemlayoutClassEnum.eUserServer_AppLovSystemlayoutClass):
                    return "UserServer";
                case (AppLovSystemlayoutClassEnum.eCREATECODE_AppLovSystemlayoutClass):
                    return "CREATECODE";
                case (AppLovSystemlayoutClassEnum.eCREATEDATE_AppLovSystemlayoutClass):
                    return "CREATEDATE";
                case (AppLovSystemlayoutClassEnum.eCreateServer_AppLovSystemlayoutClass):
                    // The name returned here is upper case, as in the select column list, while
                    // the enum member is named CreateServer.
                    return "CREATESERVER";
            }
            // Any other index, including eNotDefined and every value above 11, yields the literal
            // "1".
            return "1";
        }


        /// <summary>
        /// manage sorting and specific access to items by primary key (method driven by generic access functions)
        /// </summary>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // The key index is rebuilt in three cases: it is empty while items exist, the sort
            // direction mode is anything other than True, or its size differs from GetCount(). So
            // it is only reused when that mode is True and the counts agree.
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
            {
                SortQuickSort(null, AppLovSystemlayoutClassEnum.eSUID_AppLovSystemlayoutClass);
            }
            else if ((TriState)GetProperties(DataLayerPropertiesEnum.SortOrderDirectionMode) != TriState.True)
            {
                SortQuickSort(null, AppLovSystemlayoutClassEnum.eSUID_AppLovSystemlayoutClass);
            }
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                // in this case, we are obviously not sorted correctly, sort again...
                SortQuickSort(null, AppLovSystemlayoutClassEnum.eSUID_AppLovSystemlayoutClass);
            }
            // The key is compared as a string, so a numeric key 42 is searched as "42". Exact,
            // at-least and at-most matches pass True, False and UseDefault to
            // IndexedFindSortedString.
            if (lAccess == DataLayerAccessEnum.eGetByPKEQ)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
            if (lAccess == DataLayerAccessEnum.eGetByPKGEQ)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
            if (lAccess == DataLayerAccessEnum.eGetByPKLEQ)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
            // Any other access mode returns 0. Position 0 is never placed in the index, so 0
            // cannot name an indexed item.
            return 0;
        }

        #endregion



        #region Data Access - updating DataTemplate.cs Automatic Code ...

        /// <summary>
        /// update Columns with values from file internally stored automatic DAL code, indepentent from RAW database data texts, set and store FILE_VERSION diff in newer versions
        /// </summary>
        private static void UpdateColumns()
        {
            // Removes the optional column names from the four static column arrays on
            // AppLovSystemlayoutItemBase. Because the arrays are static, the change applies to
            // every instance. Except also drops duplicate names within each array, and a second
            // call leaves the arrays as they are.
            try
            {
                AppLovSystemlayoutItemBase.ColumnNames = AppLovSystemlayoutItemBase.ColumnNames.Except(AppLovSystemlayoutItemBase.OptionalColumnNames).ToArray();
                AppLovSystemlayoutItemBase.ReadColumnNames = AppLovSystemlayoutItemBase.ReadColumnNames.Except(AppLovSystemlayoutItemBase.OptionalColumnNames).ToArray();
                AppLovSystemlayoutItemBase.UpdateColumnNames = AppLovSystemlayoutItemBase.UpdateColumnNames.Except(AppLovSystemlayoutItemBase.OptionalColumnNames).ToArray();
                AppLovSystemlayoutItemBase.InsertColumnNames = AppLovSystemlayoutItemBase.InsertColumnNames.Except(AppLovSystemlayoutItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception exception)
            {
                // A failure is only logged as a warning. Arrays replaced before the failing step
                // stay filtered, and the later ones stay as they were.
                DALBaseItemAccessors<tt>.Log.Warn(exception);
            }

        }

        #endregion


        #region Data Access - Backward compatible and client utility functions...


        /// <summary>
        /// Read all dataset entries to internal working memory, must be called before requery etc...
        /// </summary>
        internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eAutomaticDataUsage)
        {
            // Passes an empty clause and the chosen read option to ReadInternal and returns its
            // result. recordCount does not take part.
            return ReadInternal(string.Empty, readOption);
        }



        /// <summary>
        /// Forwards to GetCount, counting multiple rows unless the caller picks another option.
        /// </summary>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eMultiRows)
        {
            return GetCount(countOption);
        }

        /// <summary>
        /// FindIndexByName
        /// <para>FindIndexByName</para>
        /// </summary>
        /// <returns>Type Variant</returns>
        public int IndexFindSortedName(string NameValue)
        {
            // Returns the cItems position of the first item whose Name equals NameValue, or 0 when
            // there is none.
            int resultValue = 0;

            // The search starts at position 1, skipping cItems[0] as the key index does. The
            // comparison is an exact, case-sensitive string equality, so on duplicate names the
            // lowest position wins, and a null NameValue matches an item whose Name is null.
            resultValue = cItems.Count > 1 ? cItems.FindIndex(1, (tt item) => item.Name == NameValue) : 0;
            // FindIndex gives -1 when nothing matches. Mapping it to 0 makes the result agree with
            // the other lookups, where 0 is never an indexed item.
            if (resultValue < 0) resultValue = 0;
            return resultValue;
        }

#endregion



        #region IDisposable functions

        /// <summary>
        /// Calls made through the IDisposable interface are passed on to the class's own Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        #endregion


    }

}
