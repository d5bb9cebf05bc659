/*
 * Provides data access for the APP_LOV_COSTCENTER table on top of DALBase<tt>, with tt limited to
 * AppLovCostCenterItemBase types. Reads select a fixed list of twelve "t."-prefixed columns, and
 * enum column positions are mapped to database column names, so single-value requests can be
 * passed on to base-class reads. Lookup by SUID uses a string index in IndexPk.StringIndexPK,
 * which SortQuickSortSUID rebuilds before a sorted search whenever it looks stale; lookup by name
 * is a linear scan of cItems. For writes, the insert or update parameters are declared first, then
 * ApplyValuesToCommand fills them from the item's entity and from the current user, time and
 * server.
 */
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.Common;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	///<summary>Lookup of the cost center names</summary>
	[TableName("APP_LOV_COSTCENTER", 1)]
	public class AppLovCostCenterBase<tt> : SELRIREN.CRETA.Database.XDAL.DAL.Base.DALBase<tt>, IDisposable
		where tt : AppLovCostCenterItemBase, new()
	{
		#region Defines: FILE_VERSION
		public const long FILE_VERSION = 636355504460014412L;
		#endregion

		#region Defines: cmsColumnList
		private const string cmsColumnList = "t." + "DATATAG" + "," +
			"t." + "DESCRIPTION" + "," +
			"t." + "FLAGS" + "," +
			"t." + "ISDELETED" + "," +
			"t." + "NAME" + "," +
			"t." + "SUID" + "," +
			"t." + "CREATECODE" + "," +
			"t." + "CREATEDATE" + "," +
			"t." + "CREATESERVER" + "," +
			"t." + "USERCODE" + "," +
			"t." + "USERDATE" + "," +
			"t." + "USERSERVER";
		#endregion

		#region ctor
		public AppLovCostCenterBase() : base()
		{
			// The dictionary is static and shared by every instance, and the table entry is
			// written only when absent. An existing value, such as true, is therefore kept, and
			// only the first construction sets the default of false.
			if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_COSTCENTER"))
				MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_COSTCENTER"] = false;
		}
		#endregion

		#region Defines: ColumnsOfItemClass
		internal static string[] ColumnsOfItemClass
		{
			// Reads the item class's static array on each call, so callers see any shortened array
			// that UpdateColumns has assigned instead of a copy taken earlier.
			get { return AppLovCostCenterItemBase.ColumnNames; }
		}
		#endregion

		#region ENUM: AppLovCostCenterClassEnum: Defines table column positions
		///<summary>
		///Identifies the columns
		///</summary>
		public enum AppLovCostCenterClassEnum
		{
			/// <summary>
			/// The real columns take positions 0 to 11 in the same order as cmsColumnList and the
			/// insert parameters. GetValue and GetDbColumnName cast plain ints to this enum, so
			/// reordering members would silently change which column an int selects.
			/// </summary>
			eNotDefined = -1,
			eDATATAG_AppLovCostCenterClass,
			eDESCRIPTION_AppLovCostCenterClass,
			eFLAGS_AppLovCostCenterClass,
			eISDELETED_AppLovCostCenterClass,
			eNAME_AppLovCostCenterClass,
			eSUID_AppLovCostCenterClass,
			eCREATECODE_AppLovCostCenterClass,
			eCREATEDATE_AppLovCostCenterClass,
			eCREATESERVER_AppLovCostCenterClass,
			eUSERCODE_AppLovCostCenterClass,
			eUSERDATE_AppLovCostCenterClass,
			eUSERSERVER_AppLovCostCenterClass,
		} // Identifies the columns
		#endregion

		#region ENUM: AppLovCostCenterReadClassEnum: Defines table column positions
		///<summary>
		///Identifies the columns
		///</summary>
		public enum AppLovCostCenterReadClassEnum
		{
			/// <summary>
			/// This enum leaves out CREATESERVER and USERSERVER, so values from 8 upward differ
			/// from AppLovCostCenterClassEnum. For example, eUSERCODE is 8 here but 9 there, and
			/// the two must not be cast into each other.
			/// </summary>
			eNotDefined = -1,
			eDATATAG_AppLovCostCenterClass,
			eDESCRIPTION_AppLovCostCenterClass,
			eFLAGS_AppLovCostCenterClass,
			eISDELETED_AppLovCostCenterClass,
			eNAME_AppLovCostCenterClass,
			eSUID_AppLovCostCenterClass,
			eCREATECODE_AppLovCostCenterClass,
			eCREATEDATE_AppLovCostCenterClass,
			eUSERCODE_AppLovCostCenterClass,
			eUSERDATE_AppLovCostCenterClass,
		} // Identifies the columns
		#endregion

		#region Defines: cmlColumnDBTableCount
		///<summary>Identifies the number of columns of the APP_LOV_COSTCENTER</summary>
		private const int cmlColumnDBTableCount = 10;
		#endregion

		#region Defines: cmlColumnDBReadCount
		///<summary>Identifies the number of columns of the APP_LOV_COSTCENTER</summary>
		private const int cmlColumnDBReadCount = 10;
		#endregion

		#region Defines: _rLastFilterField
		private AppLovCostCenterClassEnum lastFilterField;
		#endregion

		#region GetProperties
		///<summary>Return the properties of the master</summary>
		public object GetProperties(DataLayerPropertiesEnum index)
		{
			// Answers the column list and counts here and hands every other property key to
			// GetPropertiesBase. Both count keys return cmlColumnDBReadCount, and FloatColumns
			// returns an empty string.
			switch (index)
			{
				case DataLayerPropertiesEnum.AllColumns_Properties:
					return cmsColumnList;

				case DataLayerPropertiesEnum.ColumnCount_Properties:
					return cmlColumnDBReadCount;

				case DataLayerPropertiesEnum.ReadColumnCount_Properties:
					return cmlColumnDBReadCount;

				case DataLayerPropertiesEnum.FloatColumns_Properties:
					return "";

				default:
					return GetPropertiesBase(index);
			}
		}
		#endregion

		#region GetValue
		///<summary>
		///
		///   Gets a value of an item by the index number of the item fields
		///
		///</summary>
		///
		///<param name="fieldIndex">
		///The index of the field value to retrieve
		///</param>
		///
		///<param name="valueOption">
		///Option to retrieve the values
		///</param>
		///
		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.GetValueCollectionFirst, string additionalClause = "", object defaultValue = null)
		{
			// The int is cast without a range check. For example, 5 becomes eSUID, while a value
			// outside -1 to 11 still reaches the database read, where GetDbColumnName maps it to
			// "1".
			return GetValue((AppLovCostCenterClassEnum)(fieldIndex),
							valueOption,
							additionalClause,
							defaultValue);
		}

		///<summary>
		///
		///   Gets a value of an item by the Field Name(enum) of the item fields
		///
		///</summary>
		///
		///<param name="fieldIndex">
		///The index of the field value to retrieve
		///</param>
		///
		///<param name="valueOption">
		///Option to retrieve the values
		///</param>
		///
		public object GetValue(AppLovCostCenterClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.GetValueCollectionFirst, string additionalClause = "", object defaultValue = null)
		{
			// The collection navigation options and the single or join field options all go to
			// GetValueFromDataBase with the numeric column position. The two mod options ignore
			// the field and return GetValueClassMod(defaultValue), and any other option returns
			// null rather than defaultValue.
			switch (valueOption)
			{
				case DataLayerGetValueEnum.GetValueCollectionFirst:
				case DataLayerGetValueEnum.GetValueCollectionLast:
				case DataLayerGetValueEnum.GetValueCollectionPrevious:
				case DataLayerGetValueEnum.GetValueCollectionNext:
				case DataLayerGetValueEnum.GetValueCollectionFind:
				case DataLayerGetValueEnum.GetValueCollectionItem:
				case DataLayerGetValueEnum.GetValueFromSingleTableField:
				case DataLayerGetValueEnum.GetValueFromJoinTableField:
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);

				case DataLayerGetValueEnum.GetValueMod:
				case DataLayerGetValueEnum.GetValueClassMod:
					return GetValueClassMod(defaultValue);

				default:
					return null;
			}
		}
		#endregion

		#region this
		///<summary>
		///Returns the item class with the given index
		///</summary>
		public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.AccessCollectionUntested] { get { return GetItem(vIndex, lAccess); } }
		#endregion

		#region SortQuickSort
		///<summary>
		///
		///       Sorts the Entities into an aRray.
		///
		///</summary>
		///
		///<param name="resultArray">
		///The array to be sorted. If null, the class internal Indexes are used.
		///</param>
		public int SortQuickSort(object resultArray, AppLovCostCenterClassEnum fieldIndex)
		{
			// With null, the class's own position list mv is sorted and replaced by reference. A
			// non-null argument returns 0 without sorting anything.
			if (resultArray is null)
				return SortQuickSort(ref mv, fieldIndex);
			else
				return (0);
		}

		public int SortQuickSort(ref List<int> resultArray, AppLovCostCenterClassEnum fieldIndex)
		{
			// Only SUID has a sort. Any other field returns 0 and leaves resultArray and the index
			// unchanged.
			switch (fieldIndex)
			{

				case AppLovCostCenterClassEnum.eSUID_AppLovCostCenterClass:
					return SortQuickSortSUID(ref resultArray);

				default:
					break;
			}
			return (0);
		}

		protected int SortQuickSortSUID(ref List<int> resultArray)
		{
			// The index is cleared and rebuilt from scratch on each sort. The loop starts at 1, so
			// slot 0 of cItems is never indexed, and positions stored in the index are cItems
			// positions.
			IndexPk.StringIndexPK.Clear();
			// Get the SortFields into the _collection Indexes
			for (int i = 1; i < cItems.Count; i++)
			{
				// Each entry pairs an item's SUID string with its position in cItems, so a match
				// found in the sorted index leads straight back to the item.
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
			}
			// And sort the collection
			IndexPk.StringIndexPK.Sort(ComparerForSort);

			// A non-null caller list is replaced, not appended to, by the positions taken from the
			// sorted index through GetIndexForSort. With three items in slots 1 to 3, either path
			// returns 3.
			if (!(resultArray is null))
			{
				// Convert the ASCEDES&DESCEDES collection into a list
				resultArray = (IndexPk.StringIndexPK.ConvertAll(GetIndexForSort));
				// The count equals the number of indexed items, which is cItems.Count minus one
				// when cItems is not empty.
				return resultArray.Count;
			}
			else // We just return the pointers
				return (IndexPk.StringIndexPK.Count);
		}

		#endregion

		#region AddParametersToInsertCommand
		///<summary
		///>This routine adds the Insert Parameters to Insert a list</summary>
		public override void AddParametersToInsertCommand(DbCommand command)
		{
			// Declares all twelve parameters in the column list order. The names must match those
			// that ApplyValuesToCommand sets. Both dates are Double, and FLAGS and ISDELETED are
			// Int32.
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", System.Data.DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
		} // Sub AddParameters
		#endregion

		#region AddParametersToUpdateCommand
		///<summary
		///>This routine adds the Update Parameters to Update a list</summary>
		public override void AddParametersToUpdateCommand(DbCommand command)
		{
			// The update declares only nine parameters, so the CREATE columns are never part of it
			// and the original creation stamp is kept. SUID is declared last, after the values
			// being changed; keep this order in step with the statement's placeholders.
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", System.Data.DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", System.Data.DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", System.Data.DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", System.Data.DbType.String);
		} // Sub AddParameters
		#endregion

		#region ApplyValuesToCommand
		public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
			// Each field is read by casting entity.Entity to a separate interface. An entity that
			// lacks one of them throws InvalidCastException before the command runs.
			MDataAccesLayer.SetParameterValue(command, "P_DATATAG", ((IDataTag)entity.Entity).DATATAG);
			MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", ((IDescription)entity.Entity).DESCRIPTION);
			MDataAccesLayer.SetParameterValue(command, "P_FLAGS", ((IFlags)entity.Entity).FLAGSInt);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", ((IIsDeleted)entity.Entity).ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_NAME", ((IName)entity.Entity).Name);
			MDataAccesLayer.SetParameterValue(command, "P_SUID", ((ISuid)entity.Entity).SUID);
			// The create and user fields get the same current user code and server. Each date is
			// fetched by its own call, so CREATEDATE and USERDATE can differ slightly on insert.
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// The assignment also writes the new stamp back into item.USERDATE, so the item in
			// memory carries the value that was sent to the database.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
		}
		#endregion

		#region AddEntityToInternalStorage
		///<summary>
		///
		///   AddEntityToInternalStorage
		///   --------------------------
		///
		///   This function registers this data layer as parent of the data entity
		///   and adds the entity to the result via AddItemToResult()
		/// 
		///   Parameters:
		///
		///   dataEntity     - a dataentity to add to the collection
		///
		///</summary>
		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// The item is given this layer as its parent before it is added to the result, so it
			// is already linked to its layer once it is stored.
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}
		#endregion

		#region GetDbColumnName
		///<summary>
		///
		///   Overridden Method
		///   -----------------
		///
		///   This function maps the Col Value to the DataBase Name
		///
		///</summary>
		protected override string GetDbColumnName(int fieldIndex)
		{
			// Maps positions to names in the same order as AppLovCostCenterClassEnum. Keep the two
			// in step when a column is added.
			switch ((AppLovCostCenterClassEnum)fieldIndex)
			{
				case AppLovCostCenterClassEnum.eDATATAG_AppLovCostCenterClass:
					return "DATATAG";

				case AppLovCostCenterClassEnum.eDESCRIPTION_AppLovCostCenterClass:
					return "DESCRIPTION";

				case AppLovCostCenterClassEnum.eFLAGS_AppLovCostCenterClass:
					return "FLAGS";

				case AppLovCostCenterClassEnum.eISDELETED_AppLovCostCenterClass:
					return "ISDELETED";

				case AppLovCostCenterClassEnum.eNAME_AppLovCostCenterClass:
					return "NAME";

				case AppLovCostCenterClassEnum.eSUID_AppLovCostCenterClass:
					return "SUID";

				case AppLovCostCenterClassEnum.eCREATECODE_AppLovCostCenterClass:
					return "CREATECODE";

				case AppLovCostCenterClassEnum.eCREATEDATE_AppLovCostCenterClass:
					return "CREATEDATE";

				case AppLovCostCenterClassEnum.eCREATESERVER_AppLovCostCenterClass:
					return "CREATESERVER";

				case AppLovCostCenterClassEnum.eUSERCODE_AppLovCostCenterClass:
					return "USERCODE";

				case AppLovCostCenterClassEnum.eUSERDATE_AppLovCostCenterClass:
					return "USERDATE";

				case AppLovCostCenterClassEnum.eUSERSERVER_AppLovCostCenterClass:
					return "USERSERVER";

				default:
					// This also covers eNotDefined (-1) and any out-of-range int cast into the
					// enum. Such values return "1" instead of a column name.
					return "1";// Statement where column does not come from a single table
			}
		}
		#endregion

		#region ExistsArrayIndexedField_PKAccess
		///<summary>
		///
		///   This function is calls the ExistsSortedName() for the StringIndexPK array.
		///
		///</summary>
		///
		///<param name="index">
		///The Name to search for. Must be the same type as in SortIndexPK
		///</param>
		///
		///<param name="lAccess">
		///AccessEnumeration: eAccessUnchanged = 0 , NoMakeClassItemAccess = 41, eMakeNewClassItem = 42 ,
		///InternalAccess = 43
		///</param>
		///
		///<returns>
		///      Returns the index of the Array that was found.
		///      
		///      Remark: this function is zero-based, not the collection
		///</returns>
		///
		protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
		{
			// If we have not initialised the index. Then we do the sorting now
			if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
				SortQuickSort(null, AppLovCostCenterClassEnum.eSUID_AppLovCostCenterClass);
			else if ((TriState)GetProperties(DataLayerPropertiesEnum.IsIndexPKSorted_Properties) != TriState.True)
				SortQuickSort(null, AppLovCostCenterClassEnum.eSUID_AppLovCostCenterClass);
			// If the user provides an outside index, and
			// makes this assignment unreliable, a resort takes place
			else if (IndexPk.StringIndexPK.Count != GetCount())
			{
				// The index is rebuilt in three cases: it is empty while items exist, the sorted
				// property is not True, or its size differs from GetCount(). For example, if an
				// item was added after the last sort, the index holds 3 entries while GetCount()
				// reports 4, so it is rebuilt before searching.
				SortQuickSort(null, AppLovCostCenterClassEnum.eSUID_AppLovCostCenterClass);
			}
			// The access mode only chooses the third argument of IndexedFindSortedString: True for
			// NoMakeClassItemAccess, False for MakeNewClassItem and UseDefault for InternalAccess.
			// Any other mode returns 0 without a search, and the key is always compared as its
			// ToString() text.
			if (lAccess == DataLayerAccessEnum.NoMakeClassItemAccess)
				return (MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True));
			else if (lAccess == DataLayerAccessEnum.MakeNewClassItem)
				return (MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False));
			else if (lAccess == DataLayerAccessEnum.InternalAccess)
				return (MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault));
			else
				return (0);
		}
		#endregion

		#region Shared: UpdateColumns
		///<summary>
		///
		///   Updates Optional Columns
		///   =======================
		///
		///   If an optional column is included into the database table after an Update
		///   this function is called to select the appropriate Columns.
		///</summary>
		private static void UpdateColumns()
		{
			try
			{
				// Except removes the optional column names and also drops duplicate entries,
				// keeping the first occurrence in source order. These arrays are static, so the
				// change applies to all instances and to later ColumnsOfItemClass reads.
				AppLovCostCenterItemBase.ColumnNames = AppLovCostCenterItemBase.ColumnNames.Except(AppLovCostCenterItemBase.OptionalColumnNames).ToArray();
				AppLovCostCenterItemBase.ReadColumnNames = AppLovCostCenterItemBase.ReadColumnNames.Except(AppLovCostCenterItemBase.OptionalColumnNames).ToArray();
				AppLovCostCenterItemBase.UpdateColumnNames = AppLovCostCenterItemBase.UpdateColumnNames.Except(AppLovCostCenterItemBase.OptionalColumnNames).ToArray();
				AppLovCostCenterItemBase.InsertColumnNames = AppLovCostCenterItemBase.InsertColumnNames.Except(AppLovCostCenterItemBase.OptionalColumnNames).ToArray();
			}
			catch (Exception Ex)
			{
				// A failure is only logged. Arrays reassigned before the exception stay shortened
				// while the rest keep their optional columns.
				DALBaseItemAccessors<tt>.Log.Warn(Ex);
			}

		} // Function UpdateColumns
		#endregion

		#region RequeryAll
		internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.ReadNoOption)
		{
			// Rereads the whole table by passing string.Empty and readOption to ReadInternal, then
			// returns ReadInternal's result.
			return ReadInternal(string.Empty, readOption);
		}
		#endregion

		#region CountSub
		internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.CountOverPk)
		{
			// Passes the option to GetCount, which by default counts over the primary key.
			return GetCount(countOption);
		}
		#endregion

		#region IndexFindSortedName
		///<summary>
		///Performs a simple find on the Fields with the given value
		///</summary>
		///
		///<param name="NameValue">
		///Fieldvalue to search</param>
		///
		///<returns>
		///The index column fo the found FIND. Column with Zero and Above are valid
		///</returns>
		///
		///<remarks>
		///Could be slow when doing a sequential search the array has many values
		///</remarks>
		public int IndexFindSortedName(string NameValue)
		{
			int result = 0;
			// The scan starts at position 1, so slot 0 is skipped, and == compares names by exact
			// ordinal match. With duplicate names, the first match wins.
			result = cItems.Count > 0 ? cItems.FindIndex(1, (itm => itm.Name == NameValue)) : -1;
			// FindIndex returns -1 when nothing matches, and that becomes 0. Because slot 0 is
			// never searched, 0 means not found. For example, with "A" at 1 and "B" at 2, "B"
			// gives 2 and "Z" gives 0.
			if (result < 0)
				result = 0;
			return result;
		} // Function Find Name
		#endregion

		#region IDisposable
		void IDisposable.Dispose()
		{
			// The explicit interface member forwards to the class's Dispose(), so callers holding
			// the object as IDisposable run the same cleanup.
			Dispose();
		}
		#endregion
	}
}
