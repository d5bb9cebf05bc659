/*
 * Gives a generic data-access list for the APP_NODEEXPRESSIONROW table, whose row type tt must
 * derive from AppNodeExpressionRowItemBase. Writes take two steps in order:
 * AddParametersToInsertCommand or AddParametersToUpdateCommand declares named parameters, then
 * ApplyValuesToCommand fills them from one entity and stamps user code, date and server. Loaded
 * rows sit in the inherited cItems list from position 1 onward, and IndexPk.StringIndexPK holds a
 * SUID-sorted index of them. SortQuickSortSUID builds that index, and
 * ExistsArrayIndexedField_PKAccess refreshes it before each key lookup. GetValue sends most value
 * options to a database read and the class-mod options to GetValueClassMod, while GetDbColumnName
 * supplies column names to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Common;

using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.DbEnums.DAL;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	/// <summary>
	/// Binds the class to the APP_NODEEXPRESSIONROW table; the constraint on tt lets the code below
	/// cast any entity to AppNodeExpressionRowItemBase and read its fields directly.
	/// </summary>
	[TableName("APP_NODEEXPRESSIONROW", 3)] 
	public class AppNodeExpressionRowBase<tt>: DALBase<tt>, IDisposable where tt: AppNodeExpressionRowItemBase, new()
	{   
        #region Constants
        public const long FILE_VERSION = 636355504477904412;   
        /// <summary>
        /// Select list with every column prefixed by the alias t, so a query built from it must
        /// alias the table as t; it is handed out through GetProperties with ColumnList.
        /// </summary>
        private const string cmsColumnList = "t.SUID,t.Name,t.Description,t.ExpressionFileSUID,t.ExcelRow,t.SoftwareExpr1,t.SoftwareExpr2,t.VariantExpr1,t.VariantExpr2,t.RevisionExpr1,t.RevisionExpr2,t.ValueX,t.ValueY,t.ValueZ,t.ScoreID,t.StatusSUID,t.Comment1,t.Comment2,t.NumberDeliveredLastRun,t.NumberDeliveredTotal,t.NumberParseErrorLastRun,t.NumberParseErrorTotal,t.NumberExecutedLastRun,t.NumberExecutedTotal,t.LastExecuted,t.ISDELETED,t.DATATAG,t.FLAGS,t.USERCODE,t.USERDATE,t.USERSERVER,t.CREATECODE,t.CREATEDATE,t.CREATESERVER";
        /// <summary>
        /// Table and read column counts reported by GetProperties; they are fixed numbers, not
        /// computed from cmsColumnList or the item column arrays, so a column change must update
        /// them by hand.
        /// </summary>
        private const int cmlColumnDBTableCount = 41;
        private const int cmlColumnDBReadCount = 41;
        /// <summary>
        /// Returns the item class's static ColumnNames array as it stands at call time, so after
        /// UpdateColumns has run it no longer lists the optional columns.
        /// </summary>
        internal static  string[] ColumnsOfItemClass { get { return AppNodeExpressionRowItemBase.ColumnNames; } }
        private AppNodeExpressionRowClassEnum lastFilterField;
        #endregion

        #region 1 Base Management
        public AppNodeExpressionRowBase(): base() 
        { 
            // Registers the table in the shared IgnoreOptionalColumns map with false only when no
            // entry exists, so a value set earlier, by another instance or elsewhere, is not reset
            // when a new list is created.
            if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_NODEEXPRESSIONROW")) { MDataAccesLayer.IgnoreOptionalColumns["APP_NODEEXPRESSIONROW"] = false; }
        }        

        /// <summary>
        /// Answers the three column properties from the constants above and an empty string for
        /// Source; every other property, including the SortClassState read by the key lookup, comes
        /// from GetPropertiesBase.
        /// </summary>
        public object GetProperties(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.ColumnList: return cmsColumnList;
                case DataLayerPropertiesEnum.ColumnDBTableCount: return cmlColumnDBTableCount;
                case DataLayerPropertiesEnum.ColumnDBReadCount: return cmlColumnDBReadCount;
                case DataLayerPropertiesEnum.Source: return "";
                default: return GetPropertiesBase(index);
            }
        }

		// -------------------------------
		// 4.1) Item-Interface / Object-Access 
        public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueFirst, string additionalClause = "", object defaultValue = null)
        {
            // Lets callers pass a raw field number; the cast does not check the range, so an
            // undefined number reaches the enum overload and the database read unchanged.
            return GetValue((AppNodeExpressionRowClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
        }

        /// <summary>
        /// Aggregate and single-value options read the given column from the database, filtered by
        /// additionalClause; the class-mod options ignore fieldIndex and additionalClause and pass
        /// only defaultValue to GetValueClassMod; any other option gives null.
        /// </summary>
        public object GetValue(AppNodeExpressionRowClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.ValueFirst, string additionalClause = "", object defaultValue = null)
        {

            switch (valueOption)
            {
                case DataLayerGetValueEnum.Value: 
                case DataLayerGetValueEnum.ValueDistinct: 
                case DataLayerGetValueEnum.ValueFirst:
                case DataLayerGetValueEnum.ValueLast:
                case DataLayerGetValueEnum.ValueMax: 
                case DataLayerGetValueEnum.ValueMinOne: 
                case DataLayerGetValueEnum.ValueClassMod_All:
                case DataLayerGetValueEnum.ValueSum:
                   return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
                // ValueClassMod_All, with mixed case in the group above, is read from the
                // database, while ValueClassMod_ALL here goes to GetValueClassMod, so the spelling
                // of the option decides the path.
                case DataLayerGetValueEnum.ValueClassMod:
                case DataLayerGetValueEnum.ValueClassMod_ALL:
                    return GetValueClassMod(defaultValue);
                default: 
                    return null;
            }

        }

        /// <summary>
        /// Read-only indexer over the loaded rows; without a second argument the lookup uses
        /// ByIndex_ClassMod, and how vIndex is read depends on the access mode passed on to
        /// GetItem.
        /// </summary>
        public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.ByIndex_ClassMod]
        {
            get { return GetItem(vIndex, lAccess); }
        }

        #endregion

		// -------------------------------
		// 3.5) Sorting Helper 
        public Int32 SortQuickSort(Object resultArray, AppNodeExpressionRowClassEnum fieldIndex)
        {
            // Sorts only when resultArray is null, passing the inherited mv by reference so
            // SortQuickSortSUID can replace it when it is non-null; any non-null object returns 0
            // at once and sorts nothing. ExistsArrayIndexedField_PKAccess calls it this way to
            // rebuild the key index.
            if (resultArray == null) return SortQuickSort(ref mv, fieldIndex);
            return 0;
        }
        
        public Int32 SortQuickSort(ref List<int> resultArray, AppNodeExpressionRowClassEnum fieldIndex)
        {
            // Only the SUID field has a sort; any other field returns 0 and leaves both the index
            // and resultArray as they were.
            switch (fieldIndex)
            {                
                case AppNodeExpressionRowClassEnum.clSUID: return SortQuickSortSUID(ref resultArray);                
                default: return 0;
            }
        }

        /// <summary>
        /// Rebuilds IndexPk.StringIndexPK from scratch, pairing each item's SUID with its position
        /// in cItems, then sorts the pairs with ComparerForSort.
        /// </summary>
        protected Int32 SortQuickSortSUID(ref List<int> resultArray)
        {
            // Clearing first keeps entries from an earlier sort out of the index when rows were
            // added or removed since then.
            IndexPk.StringIndexPK.Clear();
            // Positions start at 1, so cItems[0] is never indexed; with cItems.Count 4 the index
            // holds positions 1, 2 and 3 and the method returns 3. The same 1-based layout lets
            // lookups use 0 to mean not found.
            for (Int32 i = 1; i < cItems.Count; i++)
            {
                IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
	        }

            IndexPk.StringIndexPK.Sort(ComparerForSort);

            // A non-null list is replaced by a new list of positions in sorted order, built with
            // GetIndexForSort; a null list stays null and only the count is returned.
            if (resultArray != null)
            {
                resultArray = IndexPk.StringIndexPK.ConvertAll<int>((p) => GetIndexForSort(p));
                return resultArray.Count;
            } 
            else
            {
                return IndexPk.StringIndexPK.Count;
            }
        }

        /// <summary>
        /// Declares the insert parameters with their DbTypes but no values; ApplyValuesToCommand
        /// fills them afterwards by the same names, so a parameter added here needs a matching
        /// SetParameterValue call there.
        /// </summary>
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ExpressionFileSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ExcelRow", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareExpr1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareExpr2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VariantExpr1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_VariantExpr2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RevisionExpr1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_RevisionExpr2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueX", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueY", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ScoreID", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_StatusSUID", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Comment1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_Comment2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberDeliveredLastRun", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberDeliveredTotal", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberParseErrorLastRun", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberParseErrorTotal", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberExecutedLastRun", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_NumberExecutedTotal", DbType.Int32);
            // LastExecuted and the USERDATE and CREATEDATE stamps travel as Double rather than
            // DateTime; DAL_GetUserDateAsDouble supplies the stamp values in that form.
            MDataAccesLayer.AddParameterToStatement(command, "P_LastExecuted", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
            MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ1", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ2", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ3", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ4", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ5", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ6", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ7", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ8", DbType.String);
            MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ9", DbType.String);
        }

        /// <summary>
        /// Declares the update parameters: the same data fields as the insert set, but with no
        /// CREATECODE, CREATEDATE or CREATESERVER, and with P_SUID placed after the user stamp
        /// fields instead of first.
        /// </summary>
        public override void AddParametersToUpdateCommand(DbCommand command)
        {
                MDataAccesLayer.AddParameterToStatement(command, "P_Name", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_Description", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ExpressionFileSUID", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ExcelRow", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareExpr1", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_SoftwareExpr2", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_VariantExpr1", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_VariantExpr2", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_RevisionExpr1", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_RevisionExpr2", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueX", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueY", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ScoreID", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_StatusSUID", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_Comment1", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_Comment2", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_NumberDeliveredLastRun", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_NumberDeliveredTotal", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_NumberParseErrorLastRun", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_NumberParseErrorTotal", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_NumberExecutedLastRun", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_NumberExecutedTotal", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_LastExecuted", DbType.Double);
                MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
                MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
                MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
                // P_SUID is still declared, so the update statement receives the row's SUID,
                // filled from the entity by ApplyValuesToCommand.
                MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ1", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ2", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ3", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ4", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ5", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ6", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ7", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ8", DbType.String);
                MDataAccesLayer.AddParameterToStatement(command, "P_ValueZ9", DbType.String);
        }

        /// <summary>
        /// Fills the parameters declared above from one entity; it serves both insert and update
        /// and sets the CREATE parameters in both cases, whichever set the command declared.
        /// </summary>
        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            // A null entity fails on the first property read.

            MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
            MDataAccesLayer.SetParameterValue(command, "P_Name", entity.Name);
            MDataAccesLayer.SetParameterValue(command, "P_Description", entity.Description);
            MDataAccesLayer.SetParameterValue(command, "P_ExpressionFileSUID", entity.ExpressionFileSUID);
            MDataAccesLayer.SetParameterValue(command, "P_ExcelRow", entity.ExcelRow);
            MDataAccesLayer.SetParameterValue(command, "P_SoftwareExpr1", entity.SoftwareExpr1);
            MDataAccesLayer.SetParameterValue(command, "P_SoftwareExpr2", entity.SoftwareExpr2);
            MDataAccesLayer.SetParameterValue(command, "P_VariantExpr1", entity.VariantExpr1);
            MDataAccesLayer.SetParameterValue(command, "P_VariantExpr2", entity.VariantExpr2);
            MDataAccesLayer.SetParameterValue(command, "P_RevisionExpr1", entity.RevisionExpr1);
            MDataAccesLayer.SetParameterValue(command, "P_RevisionExpr2", entity.RevisionExpr2);
            MDataAccesLayer.SetParameterValue(command, "P_ValueX", entity.ValueX);
            MDataAccesLayer.SetParameterValue(command, "P_ValueY", entity.ValueY);
            MDataAccesLayer.SetParameterValue(command, "P_ValueZ", entity.ValueZ);
            MDataAccesLayer.SetParameterValue(command, "P_ScoreID", entity.ScoreID);
            MDataAccesLayer.SetParameterValue(command, "P_StatusSUID", entity.StatusSUID);
            MDataAccesLayer.SetParameterValue(command, "P_Comment1", entity.Comment1);
            MDataAccesLayer.SetParameterValue(command, "P_Comment2", entity.Comment2);
            MDataAccesLayer.SetParameterValue(command, "P_NumberDeliveredLastRun", entity.NumberDeliveredLastRun);
            MDataAccesLayer.SetParameterValue(command, "P_NumberDeliveredTotal", entity.NumberDeliveredTotal);
            MDataAccesLayer.SetParameterValue(command, "P_NumberParseErrorLastRun", entity.NumberParseErrorLastRun);
            MDataAccesLayer.SetParameterValue(command, "P_NumberParseErrorTotal", entity.NumberParseErrorTotal);
            MDataAccesLayer.SetParameterValue(command, "P_NumberExecutedLastRun", entity.NumberExecutedLastRun);
            MDataAccesLayer.SetParameterValue(command, "P_NumberExecutedTotal", entity.NumberExecutedTotal);
            MDataAccesLayer.SetParameterValue(command, "P_LastExecuted", entity.LastExecuted);
            MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
            MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
            // FLAGS is bound from the integer form FLAGSInt, matching the Int32 type declared for
            // P_FLAGS.
            MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
            // User code and server come from the data layer at call time, not from the entity, so
            // whatever the entity holds in USERCODE and USERSERVER is not written.
            MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
            // The assignment inside the call writes the new date stamp back into the entity, so
            // the in-memory row carries the same USERDATE value that is sent to the database.
            MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
            // Creation stamps are also taken fresh on every call; the entity's CREATE fields are
            // never read, and CREATEDATE comes from a second DAL_GetUserDateAsDouble call rather
            // than reusing the USERDATE value.
            MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
            MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
            MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(this.DataSource));
            MDataAccesLayer.SetParameterValue(command, "P_ValueZ1", entity.ValueZ1);
            MDataAccesLayer.SetParameterValue(command, "P_ValueZ2", entity.ValueZ2);
            MDataAccesLayer.SetParameterValue(command, "P_ValueZ3", entity.ValueZ3);
            MDataAccesLayer.SetParameterValue(command, "P_ValueZ4", entity.ValueZ4);
            MDataAccesLayer.SetParameterValue(command, "P_ValueZ5", entity.ValueZ5);
            MDataAccesLayer.SetParameterValue(command, "P_ValueZ6", entity.ValueZ6);
            MDataAccesLayer.SetParameterValue(command, "P_ValueZ7", entity.ValueZ7);
            MDataAccesLayer.SetParameterValue(command, "P_ValueZ8", entity.ValueZ8);
            MDataAccesLayer.SetParameterValue(command, "P_ValueZ9", entity.ValueZ9);
        }



        // ------------------------------- 
        #region 4.10) AddItem

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            // The row is linked to this list before it is added to the results, so it already
            // knows its parent when it enters storage.
            dataEntity.RegisterParent(this);
            AddItemToResult(dataEntity);
        }

        #endregion

        #region 4.20) internal Generics 

        /// <summary>
        /// Maps a field number to its database column name for the base class; the names match
        /// cmsColumnList without the t. prefix.
        /// </summary>
        protected override String GetDbColumnName(Int32 fieldIndex)
        {
            switch (fieldIndex)
            {
                case (int)AppNodeExpressionRowClassEnum.clSUID: return "SUID";
                case (int)AppNodeExpressionRowClassEnum.clName : return "Name";
                case (int)AppNodeExpressionRowClassEnum.clDescription : return "Description";
                case (int)AppNodeExpressionRowClassEnum.clExpressionFileSUID : return "ExpressionFileSUID";
                case (int)AppNodeExpressionRowClassEnum.clExcelRow : return "ExcelRow";
                case (int)AppNodeExpressionRowClassEnum.clSoftwareExpr1 : return "SoftwareExpr1";
                case (int)AppNodeExpressionRowClassEnum.clSoftwareExpr2 : return "SoftwareExpr2";
                case (int)AppNodeExpressionRowClassEnum.clVariantExpr1 : return "VariantExpr1";
                case (int)AppNodeExpressionRowClassEnum.clVariantExpr2 : return "VariantExpr2";
                case (int)AppNodeExpressionRowClassEnum.clRevisionExpr1 : return "RevisionExpr1";
                case (int)AppNodeExpressionRowClassEnum.clRevisionExpr2 : return "RevisionExpr2";
                case (int)AppNodeExpressionRowClassEnum.clValueX : return "ValueX";
                case (int)AppNodeExpressionRowClassEnum.clValueY : return "ValueY";
                case (int)AppNodeExpressionRowClassEnum.clValueZ : return "ValueZ";
                case (int)AppNodeExpressionRowClassEnum.clScoreID : return "ScoreID";
                case (int)AppNodeExpressionRowClassEnum.clStatusSUID : return "StatusSUID";
                case (int)AppNodeExpressionRowClassEnum.clComment1 : return "Comment1";
                case (int)AppNodeExpressionRowClassEnum.clComment2 : return "Comment2";
                case (int)AppNodeExpressionRowClassEnum.clNumberDeliveredLastRun : return "NumberDeliveredLastRun";
                case (int)AppNodeExpressionRowClassEnum.clNumberDeliveredTotal : return "NumberDeliveredTotal";
                case (int)AppNodeExpressionRowClassEnum.clNumberParseErrorLastRun : return "NumberParseErrorLastRun";
                case (int)AppNodeExpressionRowClassEnum.clNumberParseErrorTotal : return "NumberParseErrorTotal";
                case (int)AppNodeExpressionRowClassEnum.clNumberExecutedLastRun : return "NumberExecutedLastRun";
                case (int)AppNodeExpressionRowClassEnum.clNumberExecutedTotal : return "NumberExecutedTotal";
                case (int)AppNodeExpressionRowClassEnum.clLastExecuted : return "LastExecuted";
                case (int)AppNodeExpressionRowClassEnum.clISDELETED : return "ISDELETED";
                case (int)AppNodeExpressionRowClassEnum.clDATATAG : return "DATATAG";
                case (int)AppNodeExpressionRowClassEnum.clFLAGS : return "FLAGS";
                case (int)AppNodeExpressionRowClassEnum.clUSERCODE : return "USERCODE";
                case (int)AppNodeExpressionRowClassEnum.clUSERDATE : return "USERDATE";
                case (int)AppNodeExpressionRowClassEnum.clUSERSERVER : return "USERSERVER";
                case (int)AppNodeExpressionRowClassEnum.clCREATECODE : return "CREATECODE";
                case (int)AppNodeExpressionRowClassEnum.clCREATEDATE : return "CREATEDATE";
                case (int)AppNodeExpressionRowClassEnum.clCREATESERVER : return "CREATESERVER";
                // Any number without a case, such as an out-of-range cast, yields the literal "1"
                // instead of throwing.
                default: return "1";
            }
        }

        /// <summary>
        /// Finds a row by SUID key after making sure the sorted key index is current, then searches
        /// it according to the access mode.
        /// </summary>
        protected override Int32 ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
             // The index is rebuilt when it is empty though rows exist, when the class sort state
             // is not True, or when its size differs from GetCount(); the branches are chained
             // with else, so at most one rebuild runs.
             if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0) SortQuickSort(null, AppNodeExpressionRowClassEnum.clSUID);
             else if ((TriState)GetProperties(DataLayerPropertiesEnum.SortClassState) != TriState.True) SortQuickSort(null, AppNodeExpressionRowClassEnum.clSUID);
             else if (IndexPk.StringIndexPK.Count != GetCount()) { SortQuickSort(null, AppNodeExpressionRowClassEnum.clSUID); }
                
             // index.ToString() means a null key throws NullReferenceException. The three
             // where-clause modes differ only in the TriState option passed to
             // IndexedFindSortedString: WHERE_WILDCARD, False and ASC_INSENSITIVE.
             if (lAccess == DataLayerAccessEnum.WhereClauseWildcard) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.WHERE_WILDCARD);
             else if (lAccess == DataLayerAccessEnum.WhereClause) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
             else if (lAccess == DataLayerAccessEnum.WhereClauseLowerCase) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.ASC_INSENSITIVE);
             // Any other access mode returns 0, the same value the 1-based layout uses for no row.
             return 0;
        }

        /// <summary>
        /// Strips OptionalColumnNames from all four static column arrays of the item class; the
        /// change is global and affects every instance, including what ColumnsOfItemClass returns.
        /// </summary>
        static void UpdateColumns()
        {
            try
            {
                // Except also drops duplicate names within an array; running it again changes
                // nothing more, because the removed names are no longer present.
                AppNodeExpressionRowItemBase.ColumnNames = AppNodeExpressionRowItemBase.ColumnNames.Except(AppNodeExpressionRowItemBase.OptionalColumnNames).ToArray();
                AppNodeExpressionRowItemBase.ReadColumnNames = AppNodeExpressionRowItemBase.ReadColumnNames.Except(AppNodeExpressionRowItemBase.OptionalColumnNames).ToArray();
                AppNodeExpressionRowItemBase.UpdateColumnNames = AppNodeExpressionRowItemBase.UpdateColumnNames.Except(AppNodeExpressionRowItemBase.OptionalColumnNames).ToArray();
                AppNodeExpressionRowItemBase.InsertColumnNames = AppNodeExpressionRowItemBase.InsertColumnNames.Except(AppNodeExpressionRowItemBase.OptionalColumnNames).ToArray();
            }
            catch (Exception ex)
            {
                // Failures are only logged as warnings; arrays reassigned before the exception
                // stay trimmed, while later ones keep their optional columns.
                DALBaseItemAccessors<tt>.Log.Warn(ex);
            }
        }
        
        #endregion

		// 4.30) Administrative

        internal int RequeryAll(Int32 recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.All)
        {
            // Reloads with an empty where clause, so the rows read depend only on readOption; the
            // method returns ReadInternal's result.
            return this.ReadInternal(String.Empty, readOption);
        }

        internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.QuickCount)
        {
            // Forwards to the base GetCount; QuickCount is used when no option is given.
            return this.GetCount(countOption);
        }

        /// <summary>
        /// Despite its name, scans cItems linearly from position 1 and needs no prior sort; the
        /// comparison is exact and case-sensitive, and the first of duplicate names wins.
        /// </summary>
        public Int32 IndexFindSortedName(String NameValue)
        {
            Int32 retVal = 0;

            retVal = cItems.Count > 0 ? cItems.FindIndex(1, (tt itm) => itm.Name == NameValue) : -1;

            // FindIndex gives -1 when nothing matches, which becomes 0, the same not-found value
            // as the key lookup. Example: with "A" at position 1 and "B" at 2, searching "B"
            // returns 2 and searching "b" returns 0.
            if (retVal < 0) retVal = 0;
            
            return retVal;
        }

        #region IDisposable Members

        /// <summary>
        /// Explicit IDisposable implementation that forwards to the Dispose method reachable on
        /// this instance, so a using block and a direct call share one cleanup path.
        /// </summary>
        void IDisposable.Dispose() { this.Dispose(); }
        #endregion
    }
}
