/*
 * Maps the APP_LOV_ATTRIBUTELIST table onto an in-memory list of tt items held in the inherited
 * cItems list. Every loop here starts at slot 1 and skips slot 0, so index 0 doubles as "not
 * found" in the lookups. Column positions come from AppLovAttributeListClassEnum, whose order
 * matches the select list in cmsColumnList and the names returned by GetDbColumnName. Lookups by
 * unique id first rebuild the shared IndexPk.StringIndexPK through SortQuickSortSUID when it looks
 * stale, then search it with IndexedFindSortedString. Writes take two steps:
 * AddParametersToInsertCommand or AddParametersToUpdateCommand declares named parameters, then
 * ApplyValuesToCommand fills them from one entity and stamps the audit columns with the current
 * user, date and server.
 */
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using VisualBasic = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using System.Data.Common;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Utils.Zip;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Common List Treatment
    /// </summary>
    [TableName("APP_LOV_ATTRIBUTELIST", 4)]
    public class AppLovAttributeListBase<tt> : DALBase<tt>, IDisposable where tt : AppLovAttributeListItemBase, new()
    {
        /// <summary>
        /// Very useful for compare with database file version, from external sources (meta data)
        /// </summary>
        public const long FILE_VERSION = 636355504457124412;

        /// <summary>
        /// This designates the columns to read from db.
        /// </summary>
        private const string cmsColumnList = "t.ATTRIBUTESUID,t.DATATAG,t.DESCRIPTION,t.FLAGS,t.ISDELETED,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";

        /// <summary>
        /// This number designates how many columns are held/are in the database. This way you can probe for errors.
        /// </summary>
        private const int cmlColumnDBTableCount = 11;


        /// <summary>
        /// This number designates how many columns are read in every query to database. Mostly coincidental with previous constant.
        /// </summary>
        private const int cmlColumnDBReadCount = 11;

        private AppLovAttributeListClassEnum lastFilterField;

        /// <summary>
        /// This enum holds the ColumnIndices to acccess the single items.
        /// </summary>
        public enum AppLovAttributeListClassEnum
        {
            /// <summary>
            /// -1 lies outside the 0-based column positions, so passing it to GetDbColumnName falls
            /// through to the default branch and yields "1".
            /// </summary>
            eNotDefined = -1, // prevent error
            /// <summary>
            /// Index for AttributeSuid
            /// </summary>
            eATTRIBUTESUID_AppLovAttributeListClass = 0,
            /// <summary>
            /// Index for DataTag
            /// </summary>
            eDATATAG_AppLovAttributeListClass = 1,
            /// <summary>
            /// Index for Description
            /// </summary>
            eDESCRIPTION_AppLovAttributeListClass = 2,
            /// <summary>
            /// Index for Flags
            /// </summary>
            eFLAGS_AppLovAttributeListClass = 3,
            /// <summary>
            /// Index for IsDeleted
            /// </summary>
            eISDELETED_AppLovAttributeListClass = 4,
            /// <summary>
            /// Index for Name
            /// </summary>
            eNAME_AppLovAttributeListClass = 5,
            /// <summary>
            /// Index for Suid
            /// </summary>
            eSUID_AppLovAttributeListClass = 6,
            /// <summary>
            /// Index for CreateCode
            /// </summary>
            eCREATECODE_AppLovAttributeListClass = 7,
            /// <summary>
            /// Index for CreateDate
            /// </summary>
            eCREATEDATE_AppLovAttributeListClass = 8,
            /// <summary>
            /// Index for CreateServer
            /// </summary>
            eCREATESERVER_AppLovAttributeListClass = 9,
            /// <summary>
            /// Index for UserCode
            /// </summary>
            eUSERCODE_AppLovAttributeListClass = 10,
            /// <summary>
            /// Index for UserDate
            /// </summary>
            eUSERDATE_AppLovAttributeListClass = 11,
            /// <summary>
            /// Index for UserServer
            /// </summary>
            eUSERSERVER_AppLovAttributeListClass = 12,
        }





        /// <summary>
        /// Index set for the read layout, which has no CREATESERVER or USERSERVER entries, so from
        /// position 9 onward its values differ from AppLovAttributeListClassEnum (USERCODE is 9
        /// here but 10 there); the two enums must not be cast into each other.
        /// </summary>
        public enum AppLovAttributeListReadClassEnum
        {
            /// <summary>
            /// Same out-of-range marker as in the full column enum.
            /// </summary>
            eNotDefined = -1, // prevent error
            /// <summary>
            /// Index for AttributeSuid
            /// </summary>
            eATTRIBUTESUID_AppLovAttributeListClass = 0,
            /// <summary>
            /// Index for DataTag
            /// </summary>
            eDATATAG_AppLovAttributeListClass = 1,
            /// <summary>
            /// Index for Description
            /// </summary>
            eDESCRIPTION_AppLovAttributeListClass = 2,
            /// <summary>
            /// Index for Flags
            /// </summary>
            eFLAGS_AppLovAttributeListClass = 3,
            /// <summary>
            /// Index for IsDeleted
            /// </summary>
            eISDELETED_AppLovAttributeListClass = 4,
            /// <summary>
            /// Index for Name
            /// </summary>
            eNAME_AppLovAttributeListClass = 5,
            /// <summary>
            /// Index for Suid
            /// </summary>
            eSUID_AppLovAttributeListClass = 6,
            /// <summary>
            /// Index for CreateCode
            /// </summary>
            eCREATECODE_AppLovAttributeListClass = 7,
            /// <summary>
            /// Index for CreateDate
            /// </summary>
            eCREATEDATE_AppLovAttributeListClass = 8,
            /// <summary>
            /// Index for UserCode
            /// </summary>
            eUSERCODE_AppLovAttributeListClass = 9,
            /// <summary>
            /// Index for UserDate
            /// </summary>
            eUSERDATE_AppLovAttributeListClass = 10,
        }
        /// <summary>
        /// Returns the item class's static array itself, so once UpdateColumns has stripped
        /// optional columns this property reports the reduced list for every instance.
        /// </summary>
        internal static string[] ColumnsOfItemClass
        {
            get { return AppLovAttributeListItemBase.ColumnNames; }
        }

        /// <summary>
        /// Standard CTor
        /// </summary>
        public AppLovAttributeListBase()
        {
            // Registers this table with false only when no entry exists yet, so a setting made
            // earlier for the same table, by any instance or caller, is kept rather than reset by
            // each new list.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_ATTRIBUTELIST"))
                MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_ATTRIBUTELIST"] = false;
        }

        /// <summary>
        /// Answers the three column-related keys and the insert-command key locally and hands every
        /// other key to GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.ColumnList:
                    // The select list uses the alias "t.", so the query this is spliced into must
                    // name the table with that alias.
                    return cmsColumnList;
                case DataLayerPropertiesEnum.ColumnNumber:
                // Both the column count and the read count come from the same constant, 11.
                case DataLayerPropertiesEnum.ColumnReadNumber:
                    return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.InsertCommand:
                    // An empty string is returned here instead of asking GetPropertiesBase.
                    return "";
                default:
                    break;
            }
            return GetPropertiesBase(index);
        }
        /// <summary>
        /// This function returns the value of the corresponding position. 
        /// You may convert these values to your desire data-type, e.g.<para> double value:= CType(yourDataView.GetValue(0), double)</para>
        /// </summary>
        /// <param name="fieldIndex">Gaets a value of specified column index</param>
        /// <param name="valueOption">If you have already read all entries into your ram, then no further database action is taken. <para> Note: Record count may change due to commits or removements.</para></param>
        /// <param name="additionalClause">If you've choosen a valueOption which enforces a read function, then this will be your where-clause</param>
        /// <param name="defaultValue">Desired default value, e.g. if you supply an old record structure, you may need a given default value</param>
        /// <returns></returns>
        /// <remarks>This function is intended to be used with databinding.</remarks>
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueFromRam, string additionalClause = "", object defaultValue = null)
        {
            // The int is cast to the enum without a range check, and the enum overload casts it
            // back to int for the database read, so any integer passes through unchanged.
            return GetValue((AppLovAttributeListClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// This function returns the value of the corresponding position. 
        /// You may convert these values to your desire data-type, e.g.<para> double value:= CType(yourDataView.GetValue(0), double)</para>
        /// </summary> 
        /// <param name="fieldIndex">Gets a value of specified column index</param>
        /// <param name="valueOption">If you have already read all entries into your ram, then no further database action is taken. <para> Note: Record count may change due to commits or removements.</para></param>
        /// <param name="additionalClause">If you've choosen a valueOption which enforces a read function, then this will be your where-clause</param>
        /// <param name="defaultValue">Desired default value, e.g. if you supply an old record structure, you may need a given default value</param>
        /// <returns></returns>
        /// <remarks>This function is intended to be used with databinding.</remarks>
        public async Task<dd> GetValueAsync<dd>(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueFromRam, string additionalClause = "", dd defaultValue = default(dd)) where dd : IConvertible
        {
            // Same unchecked cast as the synchronous overload; the value reaches
            // GetValueFromDataBaseAsync as the original integer.
            return await GetValueAsync<dd>((AppLovAttributeListClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// This function returns the value of the corresponding position. 
        /// You may convert these values to your desire data-type, e.g.<para> double value:= yourDataView.GetValue(AppLovAttributeListClassEnum.Euiisolevel) as double</para><para> or preferrably</para><para> double value:= CType(yourDataView.GetValue(0), double)</para>
        /// </summary> 
        /// <param name="fieldIndex">Gets a value by enum of specified column index</param>
        /// <param name="valueOption">If you have already read all entries into your ram, then no further database action is taken. <para> Note: Record count may change due to commits or removements.</para></param>
        /// <param name="additionalClause">If you've choosen a valueOption which enforces a read function, then this will be your where-clause</param>
        /// <param name="defaultValue">Desired default value, e.g. if you supply an old record structure, you may need a given default value</param>
        /// <returns></returns>
        /// <remarks>This function is intended to be used with databinding.</remarks>
        public object GetValue(AppLovAttributeListClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueFromRam, string additionalClause = "", object defaultValue = null)
        {
            // The eight ValueFromRam options go to the inherited reader with the column position,
            // while the two ValueClassMod options ignore fieldIndex entirely and work only from
            // defaultValue.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.ValueFromRam:
                case DataLayerGetValueEnum.ValueFromRam_CheckDb:
                case DataLayerGetValueEnum.ValueFromRam_CheckDb_UpdateRam:
                case DataLayerGetValueEnum.ValueFromRam_UpdateRam:
                case DataLayerGetValueEnum.ValueFromRam_ValueFromDb:
                case DataLayerGetValueEnum.ValueFromRam_ValueFromDb_UpdateRam:
                case DataLayerGetValueEnum.ValueFromRam_ValueFromDb_CheckDb:
                case DataLayerGetValueEnum.ValueFromRam_ValueFromDb_CheckDb_UpdateRam:
                    {
                        // valueOption and additionalClause are forwarded untouched, so any
                        // read-from-database behaviour and where-clause use are decided by
                        // GetValueFromDataBase.
                        return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                    }
                case DataLayerGetValueEnum.ValueClassModFromRam:
                case DataLayerGetValueEnum.ValueClassModFromRam_UpdateRam:
                    {
                        // fieldIndex plays no part on this path; the result depends only on
                        // defaultValue.
                        return GetValueClassMod(defaultValue);
                    }
                default:
                    break;
            }

            // Any option not listed above, for example a future enum member, yields null rather
            // than an exception.
            return null;
        }
        /// <summary>
        /// This function returns the value of the corresponding position. 
        /// You may convert these values to your desire data-type, e.g.<para> double value:= yourDataView.GetValue(AppLovAttributeListClassEnum.Euiisolevel) as double</para><para> or preferrably</para><para> double value:= CType(yourDataView.GetValue(0), double)</para>
        /// </summary> 
        /// <param name="fieldIndex">Gets a value by enum of specified column index</param>
        /// <param name="valueOption">If you have already read all entries into your ram, then no further database action is taken. <para> Note: Record count may change due to commits or removements.</para></param>
        /// <param name="additionalClause">If you've choosen a valueOption which enforces a read function, then this will be your where-clause</param>
        /// <param name="defaultValue">Desired default value, e.g. if you supply an old record structure, you may need a given default value</param>
        /// <returns></returns>
        /// <remarks>This function is intended to be used with databinding.</remarks>
        public async Task<dd> GetValueAsync<dd>(AppLovAttributeListClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueFromRam, string additionalClause = "", dd defaultValue = default(dd)) where dd : IConvertible
        {
            // Routes the options exactly as the synchronous overload does, so both stay in step
            // when a new option is added.
            switch (valueOption)
            {
                case DataLayerGetValueEnum.ValueFromRam:
                case DataLayerGetValueEnum.ValueFromRam_CheckDb:
                case DataLayerGetValueEnum.ValueFromRam_CheckDb_UpdateRam:
                case DataLayerGetValueEnum.ValueFromRam_UpdateRam:
                case DataLayerGetValueEnum.ValueFromRam_ValueFromDb:
                case DataLayerGetValueEnum.ValueFromRam_ValueFromDb_UpdateRam:
                case DataLayerGetValueEnum.ValueFromRam_ValueFromDb_CheckDb:
                case DataLayerGetValueEnum.ValueFromRam_ValueFromDb_CheckDb_UpdateRam:
                    {
                        // The requested type dd is passed on, so the conversion to dd happens
                        // inside GetValueFromDataBaseAsync.
                        return await GetValueFromDataBaseAsync<dd>((int)fieldIndex, valueOption, additionalClause, defaultValue);
                    }
                case DataLayerGetValueEnum.ValueClassModFromRam:
                case DataLayerGetValueEnum.ValueClassModFromRam_UpdateRam:
                    {
                        // Boxes defaultValue for GetValueClassMod and converts its result to dd;
                        // if that result is null and dd is a value type such as int,
                        // Convert.ChangeType throws InvalidCastException.
                        return (dd)Convert.ChangeType(GetValueClassMod((object)defaultValue), typeof(dd));
                    }
                default:
                    break;
            }

            // Unlisted options give default(dd), which for numeric types is 0, so callers cannot
            // tell it apart from a stored zero.
            return default(dd);
        }
        /// <summary>
        /// Get an herbm itm by extenden index
        /// </summary>
        /// <param name="vIndex">Filter for unique Id or sppecial Dbguid</param>
        /// <param name="lAccess">0=> DBGUID 1=>Primary Key</param>
        /// <returns>herbm itm</returns>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.ByPrimaryKey] => GetItem(vIndex, lAccess);

        /// <summary>
        /// ItemName
        /// </summary>
        /// <param name="Index">Represents Primary-Key</param>
        /// <returns>Item Name</returns>
        public string ItemName(object Index)
        {
            // Any exception raised during the lookup is swallowed and turned into null.
            try
            {
                // GetItemIndexByIdentifier supplies the slot in cItems for this key.
                var lRetVal = GetItemIndexByIdentifier(Index);
                // Only positive slots count as hits, which keeps slot 0, never filled by this
                // class's loops, from being returned as a real item.
                if (lRetVal > 0)
                    return cItems[lRetVal].Name;
            }
            catch (Exception)
            {
                return null;
            }
            // Reached when the lookup gave 0 or a negative slot.
            return null;
        }
        /// <summary>
        /// Sort an ArrayList...etc
        /// </summary>
        /// <param name="resultArray">Alle Hauptdatensatzzeilen</param>
        /// <param name="fieldIndex">nach welcher Spalte kriteriell eine sortierung erfolgen soll</param>
        public int SortQuickSort(object resultArray, AppLovAttributeListClassEnum fieldIndex)
        {
            // Sorting runs only when null is passed, and then it works on the field mv by
            // reference; a non-null argument returns 0 and sorts nothing.
            if (resultArray == null)
                return SortQuickSort(ref mv, fieldIndex);
            return 0;

        }


        /// <summary>
        /// Sort the list in particular order. It can also return the sorted subset, so the list itself is not sorted.
        /// </summary>
        /// <param name="resultArray">Alle Hauptdatensatzzeilen</param>
        /// <param name="fieldIndex">nach welcher Spalte kriteriell eine sortierung erfolgen soll</param>
        public int SortQuickSort(ref List<int> resultArray, AppLovAttributeListClassEnum fieldIndex)
        {

            // Only the NAME and SUID columns can be sorted; every other column returns 0 and
            // leaves resultArray unchanged.
            switch (fieldIndex)
            {
                case AppLovAttributeListClassEnum.eNAME_AppLovAttributeListClass:
                    {
                        // Name sorting builds a fresh, temporary list and does not touch IndexPk.
                        return SortQuickSortName(ref resultArray);
                    }
                case AppLovAttributeListClassEnum.eSUID_AppLovAttributeListClass:
                    {
                        // SUID sorting rebuilds the shared IndexPk.StringIndexPK, which the
                        // primary-key lookup later searches.
                        return SortQuickSortSUID(ref resultArray);
                    }
            }

            return 0;

        }
        /// <summary>
        /// Sort sub, which is required for dynamic sorting 
        /// </summary>
        /// <param name="resultArray">Result sorted Array</param>
        /// <returns></returns>
        protected int SortQuickSortName(ref List<int> resultArray)
        {
            // Pairs each item's Name with its slot in cItems so that the slot survives reordering;
            // slot 0 is skipped because the loop starts at 1.
            var sort = new List<KeyValuePair<string, int>>();
            sort.Clear();
            for (var i = 1; i < cItems.Count; i++)
            {
                sort.Add(new KeyValuePair<string, int>(cItems[i].Name, i));
            }

            // Sort using our method
            sort.Sort(ComparerForSort);


            // Fill array with result indices
            if (resultArray != null)
            {
                // get back the indices
                resultArray = sort.ConvertAll(GetIndexForSort);
                // With cItems holding slot 0 plus three items, resultArray is replaced by a new
                // list of the three slots 1 to 3 in ComparerForSort order and the method returns
                // 3.
                return resultArray.Count;
            }
            // or do a complete sorting
            else
                return sort.Count;

        }

        /// <summary>
        /// Sort sub, which is required for dynamic sorting
        /// </summary>
        /// <param name="resultArray">Result sorted Array</param>
        /// <returns></returns>
        protected int SortQuickSortSUID(ref List<int> resultArray)
        {
            // Clearing first keeps entries from an earlier sort, which may point at slots that
            // have since moved, out of the index.
            IndexPk.StringIndexPK.Clear();
            for (var i = 1; i < cItems.Count; i++)
            {
                // Each entry stores an item's SUID and its slot in cItems; the cast to DALItemBase
                // is the route used here to read SUID.
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
            }

            // Sort using our method
            IndexPk.StringIndexPK.Sort(ComparerForSort);

            // Fill array with result indices
            if (resultArray != null)
            {
                // get back the indices
                resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
                // The sorted index stays in IndexPk either way; this branch also hands the caller
                // a separate list of slots in SUID order.
                return resultArray.Count;
            }
            // or do a complete sorting
            else
                return IndexPk.StringIndexPK.Count;

        }


        /// <summary>
        /// Delegated function for Sql type insert operations.
        /// </summary>
        /// <param name="command">Given command by parent, to be modified here</param>
        /// <remarks>Meaning: Here are all required parameters, which will be filled with a later call to ApplyValuesToCommand</remarks>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            // Declares all 13 columns in select-list order; FLAGS and ISDELETED go out as Int32,
            // and both date columns as Double rather than a date type.
            MDataAccesLayer.AddParameterToStatement(command, "P_ATTRIBUTESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
        }

        /// <summary>
        /// Delegated function for Sql type update operations.
        /// </summary>
        /// <param name="command">Given command by parent, to be modified here</param>
        /// <remarks>Meaning: Here are all required parameters, which will be filled with a later call to ApplyValuesToCommand</remarks>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            // The update declares only ten parameters and leaves out the three CREATE audit
            // columns, so the creation values are not part of this command's parameter set; P_SUID
            // is declared last.
            MDataAccesLayer.AddParameterToStatement(command, "P_ATTRIBUTESUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
        }

        /// <summary>
        /// This function gets its parameters, why ever
        /// </summary>
        /// <param name="command"></param>
        /// <param name="entity"></param>
        /// <remarks>Meaning fill in every non modified necessary column for the database</remarks>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // The parameter names here must match those declared by the two AddParametersTo
            // methods, since values are matched by name.
            MDataAccesLayer.SetParameterValue(command, "P_ATTRIBUTESUID", entity.AttributeSUID);
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
            // FLAGS is written through FLAGSInt, in line with the Int32 type declared for P_FLAGS.
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            // The creation audit fields are filled from the current user, time and server on every
            // call, not taken from the entity.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment also stores the new timestamp on the entity, so the in-memory item
            // carries the same USERDATE that is written to the row.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            // The server value is derived from this list's DataSource, the same way as
            // CREATESERVER above.
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
        }
        /// <summary>
        /// Appropriate to the ram position you may store additional data.
        /// </summary>
        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // Links the item back to this list before AddItemToResult places it in the list's
            // storage.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }


        /// <summary>
        /// Note: This can't be oneliner-method as it is required to support an enum to be return of interface method
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <returns></returns>
        protected override string GetDbColumnName(int fieldIndex)
        {
            // Translates a position from AppLovAttributeListClassEnum into the bare column name,
            // without the "t." alias used in cmsColumnList.
            switch ((AppLovAttributeListClassEnum)fieldIndex)
            {
                case AppLovAttributeListClassEnum.eATTRIBUTESUID_AppLovAttributeListClass:
                    return "ATTRIBUTESUID";
                case AppLovAttributeListClassEnum.eDATATAG_AppLovAttributeListClass:
                    return "DATATAG";
                case AppLovAttributeListClassEnum.eDESCRIPTION_AppLovAttributeListClass:
                    return "DESCRIPTION";
                case AppLovAttributeListClassEnum.eFLAGS_AppLovAttributeListClass:
                    return "FLAGS";
                case AppLovAttributeListClassEnum.eISDELETED_AppLovAttributeListClass:
                    return "ISDELETED";
                case AppLovAttributeListClassEnum.eNAME_AppLovAttributeListClass:
                    return "NAME";
                case AppLovAttributeListClassEnum.eSUID_AppLovAttributeListClass:
                    return "SUID";
                case AppLovAttributeListClassEnum.eCREATECODE_AppLovAttributeListClass:
                    return "CREATECODE";
                case AppLovAttributeListClassEnum.eCREATEDATE_AppLovAttributeListClass:
                    return "CREATEDATE";
                case AppLovAttributeListClassEnum.eCREATESERVER_AppLovAttributeListClass:
                    return "CREATESERVER";
                case AppLovAttributeListClassEnum.eUSERCODE_AppLovAttributeListClass:
                    return "USERCODE";
                case AppLovAttributeListClassEnum.eUSERDATE_AppLovAttributeListClass:
                    return "USERDATE";
                case AppLovAttributeListClassEnum.eUSERSERVER_AppLovAttributeListClass:
                    return "USERSERVER";
                default:
                    break;
            }
            // Positions outside 0 to 12, such as eNotDefined, give the literal "1" instead of a
            // column name.
            return "1";
        }


        /// <summary>
        /// This method should be overloaded in case of main table's primary key could be accessible via index
        /// </summary>
        /// <param name="index">PrimaryKey</param>
        /// <param name="lAccess">What type of index, maybe Guid too</param>
        protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            // Accelerator : if we are quite sure that there are allready sorted Ids then we need not do it again
            if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0) // has not been sorted yet
                SortQuickSort(null, AppLovAttributeListClassEnum.eSUID_AppLovAttributeListClass);
            else if ((VisualBasic.TriState)GetProperties(DataLayerPropertiesEnum.ByPkSorted) != VisualBasic.TriState.True)
                SortQuickSort(null, AppLovAttributeListClassEnum.eSUID_AppLovAttributeListClass);
            else if (IndexPk.StringIndexPK.Count != GetCount())
            {
                // Third rebuild trigger: the index has a different number of entries than GetCount
                // reports, so the index is rebuilt before it is searched.
                SortQuickSort(null, AppLovAttributeListClassEnum.eSUID_AppLovAttributeListClass);
            }

            // The access kind picks the TriState mode handed to IndexedFindSortedString: ByPName
            // uses True, IsExactlyEqual uses False and Defaultlevel uses Invalid; index must be
            // non-null because ToString is called on it.
            if (lAccess == DataLayerAccessEnum.ByPName)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.True);
            else if (lAccess == DataLayerAccessEnum.IsExactlyEqual)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.False);
            if (lAccess == DataLayerAccessEnum.Defaultlevel)
                return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.Invalid);
            // 0 is the "not found" slot, matching the convention of ItemName and
            // IndexFindSortedName.
            return 0;
        }
        /// <summary>
        /// Separates insert, read, or update columns, if they are to be stripped of optional columns. Static columns remain untouched.
        /// </summary>
        private static void UpdateColumns()
        {
            // Removes the optional column names from the four static column arrays of the item
            // class, which every instance and ColumnsOfItemClass share.
            try
            {
                // Except also drops duplicate names within an array; calling this method again
                // leaves the arrays as they are.
                AppLovAttributeListItemBase.ColumnNames = AppLovAttributeListItemBase.ColumnNames.Except(AppLovAttributeListItemBase.OptionalColumnNames).ToArray();
                AppLovAttributeListItemBase.ReadColumnNames = AppLovAttributeListItemBase.ReadColumnNames.Except(AppLovAttributeListItemBase.OptionalColumnNames).ToArray();
                AppLovAttributeListItemBase.UpdateColumnNames = AppLovAttributeListItemBase.UpdateColumnNames.Except(AppLovAttributeListItemBase.OptionalColumnNames).ToArray();
                AppLovAttributeListItemBase.InsertColumnNames = AppLovAttributeListItemBase.InsertColumnNames.Except(AppLovAttributeListItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // The four arrays are replaced one after another, so an exception partway through
                // leaves the earlier arrays stripped and the later ones intact; the error is only
                // logged as a warning.
                DALBaseItemAccessors<tt>.Log.Warn(ex); ;
            }
        }

        /// <summary>
        /// Re-reads the table with an empty clause and returns whatever ReadInternal returns;
        /// recordCount does not reach ReadInternal.
        /// </summary>
        public int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.ExecuteAtOnce)
        {
            return ReadInternal(string.Empty, readOption);
        }

        /// <summary>
        /// Provides access to internal list member
        /// </summary> 
        /// <returns>number of records</returns>
        /// <remarks>It is not allowed to enumerate an enumerable class, therefore you need specify the proper enum type for the second parameter</remarks>
        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.ExecuteAlways)
        {
            // Forwards countOption to the inherited GetCount.
            return GetCount(countOption);
        }

        /// <summary>
        /// Scans cItems linearly from slot 1 and does not use any sort order, so it works whether
        /// or not a name sort has run.
        /// </summary>
        public int IndexFindSortedName(string NameValue)
        {
            int lRetVal = 0;
            // The match is an exact, case-sensitive string comparison and returns the first hit,
            // so with duplicate names only the lowest slot is found; an empty cItems is not
            // searched, because start index 1 would exceed the count.
            lRetVal = cItems.Count > 0 ? cItems.FindIndex(1, x => x.Name == NameValue) : -1;
            // FindIndex gives -1 when nothing matches; folding it to 0 keeps the "slot 0 means not
            // found" convention.
            if (lRetVal < 0)
                lRetVal = 0;

            return lRetVal;
        }
        #region IDisposable Support
        /// <summary>
        /// Explicitly execute Dispose method.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Explicit IDisposable implementation that forwards to the Dispose method available on
            // this class, so disposal through the interface and through a direct call take the
            // same path.
            Dispose();
        }
        #endregion

    }

}
