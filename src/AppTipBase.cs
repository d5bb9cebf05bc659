/*
 * Reads and writes rows of the APP_TIP table through the shared DALBase machinery and keeps the
 * loaded items in cItems, where position 0 means "not found" and real items start at 1. Lookups by
 * SUID go through IndexPk.StringIndexPK, a sorted list of (SUID, position) pairs.
 * ExistsArrayIndexedField_PKAccess rebuilds that list through SortQuickSort whenever it looks
 * stale. Writes are done in two steps: the AddParametersTo*Command methods declare the named
 * parameters, then ApplyValuesToCommand fills them from an item plus the current user, date and
 * server. GetValue and GetProperties answer table-specific requests and hand everything else to
 * base-class helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Common;
using System.Linq;

using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{

	/// <summary>
	/// Binds the class to the APP_TIP table; the constructor uses the same table name as its key in
	/// MDataAccesLayer.IgnoreOptionalColumns.
	/// </summary>
	[TableName("APP_TIP", 1)]
	public class AppTipBase<tt> : DALBase<tt>, System.IDisposable where tt : AppTipItemBase, new()
	{
		public const long FILE_VERSION = 636355504482294412;

		/// <summary>
		/// Holds 13 columns under the alias t. Their order matches the AppTipClassEnum values 0 to
		/// 12 and the names returned by GetDbColumnName. GetProperties hands this list out for
		/// selects.
		/// </summary>
		private const string cmsColumnList = "t.DESCRIPTION,t.DIALOGNAMES,t.FORMATICON,t.ISDELETED,t.NAME,t.SORTORDER,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
		/// <summary>
		/// GetProperties returns this one constant for both eColumnCount and eDbTableCount.
		/// </summary>
		private const int cmlColumnDBTableCount = 13;
		private const int cmlColumnDBReadCount = 7;

		private AppTipClassEnum lastFilterField;

		/// <summary>
		/// Each value from 0 to 12 is a column position shared with cmsColumnList and
		/// GetDbColumnName. eNotDefined (-1) reaches the default branch of GetDbColumnName, which
		/// returns "1".
		/// </summary>
		public enum AppTipClassEnum
		{
			eNotDefined = -1,
			eDESCRIPTION_AppTipClass, // Assemble values to select
			eDIALOGNAMES_AppTipClass, // Assemble values to select
			eFORMATICON_AppTipClass, // Assemble values to select
			eISDELETED_AppTipClass, // Assemble values to select
			eNAME_AppTipClass, // Assemble values to select
			eSORTORDER_AppTipClass, // Assemble values to select
			eSUID_AppTipClass, // Assemble values to select
			eCREATECODE_AppTipClass, // Assemble values to select
			eCREATEDATE_AppTipClass, // Assemble values to select
			eCREATESERVER_AppTipClass, // Assemble values to select
			eUSERCODE_AppTipClass, // Assemble values to select
			eUSERDATE_AppTipClass, // Assemble values to select
			eUSERSERVER_AppTipClass // Assemble values to select
		}

		/// <summary>
		/// Lists the same columns in the same order as AppTipClassEnum, so values of the two enums
		/// with the same number name the same column.
		/// </summary>
		public enum AppTipReadClassEnum
		{
			eNotDefined = -1,
			eDESCRIPTION_AppTipClass, // Assemble values to select
			eDIALOGNAMES_AppTipClass, // Assemble values to select
			eFORMATICON_AppTipClass, // Assemble values to select
			eISDELETED_AppTipClass, // Assemble values to select
			eNAME_AppTipClass, // Assemble values to select
			eSORTORDER_AppTipClass, // Assemble values to select
			eSUID_AppTipClass, // Assemble values to select
			eCREATECODE_AppTipClass, // Assemble values to select
			eCREATEDATE_AppTipClass, // Assemble values to select
			eCREATESERVER_AppTipClass, // Assemble values to select
			eUSERCODE_AppTipClass, // Assemble values to select
			eUSERDATE_AppTipClass, // Assemble values to select
			eUSERSERVER_AppTipClass // Assemble values to select
		}

		/// <summary>
		/// Returns the item type's static array. UpdateColumns replaces that array when optional
		/// columns are stripped, and the change is seen by every instance.
		/// </summary>
		internal static string[] ColumnsOfItemClass { get { return AppTipItemBase.ColumnNames; } }

		public AppTipBase()
		{
			// Adds a false entry only when APP_TIP has no entry yet, so a setting already stored
			// in the shared dictionary survives new instances.
			if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_TIP"))
				MDataAccesLayer.IgnoreOptionalColumns["APP_TIP"] = false;
		}

		/// <summary>
		/// Getting the property of the DB Layer.
		/// <para name="index"> Given property which must be read.</para>
		/// </summary>
		public dynamic GetProperties(DataLayerPropertiesEnum index)
		{
			// Answers only the table-specific properties. Every other request, such as eSorted
			// used during SUID lookups, falls through to GetPropertiesBase.
			switch (index)
			{
				case DataLayerPropertiesEnum.eColumnList: // Getting the column-list for selects
					return cmsColumnList;
				case DataLayerPropertiesEnum.eColumnCount: // Number of columns
					return cmlColumnDBTableCount;
				case DataLayerPropertiesEnum.eDbTableCount: // Number of db columns
					return cmlColumnDBTableCount;
				case DataLayerPropertiesEnum.eTablePrefix: // Table prefix
					// The table has no prefix, so the empty string is returned.
					return "";
			} //End Select
			return GetPropertiesBase(index);
		}

		/// <summary>
		/// Getting the value for a specific item given it's property.
		/// <para name="">fieldIndex  - Property of item that should be retrived.</para>
		/// <para name="">valueOption - Item from which the Value should be retrieved.</para>
		/// <para name="">additionalClause - Some filter condition.</para>
		/// <para name="">defaultValue - Default value that has to be returned incase of any issue.</para>
		/// </summary>
		public dynamic GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eDefaultElseStorage, string additionalClause = "", dynamic defaultValue = null)
		{
			// Casts the number straight to the enum without a range check. A value such as 99
			// still reaches the enum overload, where only valueOption decides what happens.
			return GetValue((AppTipClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		}

		/// <summary>
		/// Getting the value for a specific item given it's property.
		/// <para name="">fieldIndex  - Property of item that should be retrived.</para>
		/// <para name="">valueOption - Item from which the Value should be retrieved.</para>
		/// <para name="">additionalClause - Some filter condition.</para>
		/// <para name="">defaultValue - Default value that has to be returned incase of any issue.</para>
		/// </summary>
		public dynamic GetValue(AppTipClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eDefaultElseStorage, string additionalClause = "", dynamic defaultValue = null)
		{
			// Every file, storage, memory and default option goes to GetValueFromDataBase with the
			// numeric field index. The two class-mod options ignore fieldIndex and pass on only
			// defaultValue. eNoValue and unknown options return null, not defaultValue.
			switch (valueOption)
			{
				case DataLayerGetValueEnum.eDefault: // Getting the default data
				case DataLayerGetValueEnum.eFile: // Getting the value from file
				case DataLayerGetValueEnum.eMemoryDefaultElseStorage: // Getting the value from memory-storage
				case DataLayerGetValueEnum.eMemoryDefaultElseFile: // Getting the value from memory-file
				case DataLayerGetValueEnum.eMemoryStorageElseDefault: // Getting the value from memory-storage
				case DataLayerGetValueEnum.eMemoryStorageElseFile: // Getting the value from memory-storage
				case DataLayerGetValueEnum.eDefaultElseFile: // Getting the value from memory-file
				case DataLayerGetValueEnum.eDefaultElseStorage: // Getting the value 
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
				case DataLayerGetValueEnum.eClassModDefault: //  Get the Value from the class and with default
				case DataLayerGetValueEnum.eModifyClass: //  Get the Value from the class and with default
					return GetValueClassMod(defaultValue);
				case DataLayerGetValueEnum.eNoValue: // for safety purposes
				default:
					return null;
			} //End Select
		}

		/// <summary>
		/// Index variable to access the item from the container see db-layer for more description.
		///  <para name="lAccess"> - The variable definition which may be <see cref="DataLayerAccessEnum.eUsePKAsIndexField"/></para> 
		///  <para name="lAccess"> - The variable definition which may be <see cref="DataLayerAccessEnum.ePkIndexElseOrderElseOnDb"/></para> 
		///  <para name="lAccess"> - The variable definition which may be <see cref="DataLayerAccessEnum.ePkIndexedOrderElseOnDb"/></para> 
		///  <para name="lAccess"> - The variable definition which may be <see cref="DataLayerAccessEnum.eQuickOrderElsePKIndex"/></para> 
		///  <para name="lAccess"> - The variable definition which may be <see cref="DataLayerAccessEnum.eQuickOrderElsePKIndexOnDb"/></para> 
		///  <para name="lAccess"> - The variable definition which may be <see cref="DataLayerAccessEnum.eFastItemIndex"/></para> 
		///  <para name="lAccess"> - The variable definition which may be <see cref="DataLayerAccessEnum.eRecordIndex"/></para> 
		///  <para name="lAccess"> - The variable definition which may be <see cref="DataLayerAccessEnum.eClassIndex"/></para>
		/// </summary>
		public tt this[dynamic vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eUsePKAsIndexField]
		{
			get
			{
				// With the default access mode, vIndex is treated as the primary key; GetItem
				// decides how each other mode is resolved.
				return GetItem(vIndex, lAccess);
			}
		}

		/// <summary>
		/// Getting the name of the item for the given primarykey-index.
		///  <para name="vIndex"> - The index-value which may be a number or string or enum</para>
		/// </summary>
		public string ItemName(dynamic Index)
		{
			try
			{
				// A result of 0 or less is treated as a miss, because position 0 is the "not
				// found" slot. Any exception during the lookup also ends in null rather than being
				// passed on.
				int iindex = GetItemIndexByIdentifier(Index);
				if (iindex > 0)
					return cItems[iindex].Name; //----                 
				else
					return null;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// With this function, the data can be sorted fast. When using this function with PK-field, the request shall be eQuickOrderElsePKIndex for an earlier access.
		///  <para name="resultArray!"> OUT - Must be defined as object and shall point to nothing or give back Number of sortable items i.e ([ref] Dim ObjekteRef as [Object] = nothing). The Data physically stay the same</para>
		///  <para name="fieldIndex">Shall be the Name of the Index-Field in the Enumeration</para>
		/// </summary>
		public int SortQuickSort(dynamic resultArray, AppTipClassEnum fieldIndex)
		{

			// Sorting happens only when null is passed. The work is then done by the list overload
			// with mv by reference. Any non-null argument returns 0 and sorts nothing.
			// ExistsArrayIndexedField_PKAccess uses the null form to rebuild the SUID index.
			if (resultArray == null)
				return SortQuickSort(ref mv, fieldIndex);
			else
				return 0;
		}

		/// <summary>
		/// With this function, the data can be sorted fast. When using this function with PK-field, the request shall be eQuickOrderElsePKIndex for an earlier access.
		///  <para name="resultArray!"> OUT - Must be defined as type of list of integers and shall point to nothing or give back Number of sortable items i.e ([ref] Dim ObjekteRef as [Object] = nothing). The Data physically stay the same</para>
		///  <para name="fieldIndex">Shall be the Name of the Index-Field in the Enumeration</para>
		/// </summary>
		public int SortQuickSort(ref List<int> resultArray, AppTipClassEnum fieldIndex)
		{
			// SUID is the only sortable field. Any other field returns 0 and leaves resultArray
			// and the index unchanged.
			switch (fieldIndex) // The Field by which the Sort shall proceed...
			{
				case AppTipClassEnum.eSUID_AppTipClass: // Address-Statement Public..
					return SortQuickSortSUID(ref resultArray);
			}
			return 0;
		}

		/// <summary>
		/// Sorting of the SUID-field possibly set into IndexPK
		///  <para name="resultArray">May be given with 0 if not used, else shall be a array of integer with the proper size.</para>
		/// </summary>
		protected int SortQuickSortSUID(ref List<int> resultArray) // Address-Statement Public..
		{
			// Rebuilds the index from scratch. Each item from position 1 upward adds one (SUID,
			// position) pair, so slot 0 is never indexed. For example, a cItems count of 4 gives 3
			// index entries.
			IndexPk.StringIndexPK.Clear();
			for (int fiter = 1; fiter < cItems.Count; fiter++)
			{
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[fiter].SUID, fiter));
			} //End For
			// Orders the pairs with ComparerForSort. IndexedFindSortedString searches this sorted
			// list, so an unsorted index would break SUID lookups.
			IndexPk.StringIndexPK.Sort(ComparerForSort);
			if (resultArray != null)
			{
				// Replaces the caller's list with the item positions in sorted order, each taken
				// from a pair through GetIndexForSort. The stored items themselves are not moved.
				resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
				return resultArray.Count;
			}
			else
				return IndexPk.StringIndexPK.Count;
		}

		/// <summary>
		/// Adds the parameters of the insert statement.
		/// </summary>
		public override void AddParametersToInsertCommand(DbCommand command)
		{
			// Declares all 13 columns, including the three CREATE* audit fields. The dates go as
			// Double. These names must match the ones set in ApplyValuesToCommand.
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DIALOGNAMES", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FORMATICON", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SORTORDER", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
		}

		/// <summary>
		/// Adds the parameters of the update statement.
		/// </summary>
		public override void AddParametersToUpdateCommand(DbCommand command)
		{
			// Declares the insert set without P_CREATECODE, P_CREATEDATE and P_CREATESERVER.
			// ApplyValuesToCommand still sets those three names on every command, so updates
			// depend on how SetParameterValue handles a name the command lacks.
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DIALOGNAMES", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FORMATICON", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SORTORDER", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);

			// P_SUID is declared after all the changed columns, apart from them.
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
		}

		public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
			MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
			MDataAccesLayer.SetParameterValue(command, "P_DIALOGNAMES", entity.DIALOGNAMES);
			MDataAccesLayer.SetParameterValue(command, "P_FORMATICON", entity.FORMATICON);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
			MDataAccesLayer.SetParameterValue(command, "P_SORTORDER", entity.SortOrder);
			MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);

			// The create audit values come from the current user code, the current date and the
			// server of DataSource, not from the item. They reflect whoever saves the item now.
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));

			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// The assignment expression stores the new USERDATE back into the item, so the
			// in-memory copy matches what is written. The create date is not copied back.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
		}

		/// <summary>
		/// Adding a item to the Tableset...
		/// </summary>
		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// The item gets its parent before it joins the result, so it is already linked to this
			// layer once it is in the collection.
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}

		/// <summary>
		/// The DB fieldname by index...!
		/// <para name="fieldIndex">The fieldnumber as in the enumeration</para>
		/// </summary>
		protected override string GetDbColumnName(int fieldIndex)
		{
			// Returns bare column names without the t. alias used in cmsColumnList. Any index
			// outside 0 to 12, including -1, yields the literal "1".
			switch ((AppTipClassEnum)fieldIndex)
			{
				case AppTipClassEnum.eDESCRIPTION_AppTipClass: return "DESCRIPTION";
				case AppTipClassEnum.eDIALOGNAMES_AppTipClass: return "DIALOGNAMES";
				case AppTipClassEnum.eFORMATICON_AppTipClass: return "FORMATICON";
				case AppTipClassEnum.eISDELETED_AppTipClass: return "ISDELETED";
				case AppTipClassEnum.eNAME_AppTipClass: return "NAME";
				case AppTipClassEnum.eSORTORDER_AppTipClass: return "SORTORDER";
				case AppTipClassEnum.eSUID_AppTipClass: return "SUID";
				case AppTipClassEnum.eCREATECODE_AppTipClass: return "CREATECODE";
				case AppTipClassEnum.eCREATEDATE_AppTipClass: return "CREATEDATE";
				case AppTipClassEnum.eCREATESERVER_AppTipClass: return "CREATESERVER";
				case AppTipClassEnum.eUSERCODE_AppTipClass: return "USERCODE";
				case AppTipClassEnum.eUSERDATE_AppTipClass: return "USERDATE";
				case AppTipClassEnum.eUSERSERVER_AppTipClass: return "USERSERVER";
				default:
					return "1";
			} //End Select
		}

		/// <summary>
		/// Access the Item by it's primary-key..
		/// <para name="index">Which is the primary-key for accessing the Collection.</para>
		/// </summary>
		protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
		{
			// The SUID index is rebuilt in three cases: it is empty while items exist; the eSorted
			// property is not TriState.True; or its size differs from GetCount(). For example, an
			// item added after the last sort makes the counts differ and forces a rebuild.
			if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
				SortQuickSort(null, AppTipClassEnum.eSUID_AppTipClass);
			else if ((TriState)GetProperties(DataLayerPropertiesEnum.eSorted) != TriState.True)
				SortQuickSort(null, AppTipClassEnum.eSUID_AppTipClass);
			else if (IndexPk.StringIndexPK.Count != GetCount())
			{
				SortQuickSort(null, AppTipClassEnum.eSUID_AppTipClass);  // Must be Sorted for connection with the Class..
			}

			// All three PK modes search with index.ToString() and differ only in the TriState
			// passed to IndexedFindSortedString. Any other access mode returns 0, the not-found
			// position.
			if (lAccess == DataLayerAccessEnum.ePkIndexed) // Access by PK with autom. index-calc
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
			else if (lAccess == DataLayerAccessEnum.ePkIndexedFind) // Access by PK with autom. index-calc
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
			else if (lAccess == DataLayerAccessEnum.ePkIndexedExists) // Access by PK with autom. index-calc
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
			else
				return 0;
		}

		/// <summary>
		/// Update the Columns
		/// </summary>
		private static void UpdateColumns()
		{
			try
			{
				// LINQ Except removes the optional names and also drops duplicates within each
				// array. The four arrays are static, so the change applies to the whole type, not
				// just this instance.
				AppTipItemBase.ColumnNames = AppTipItemBase.ColumnNames.Except(AppTipItemBase.OptionalColumnNames).ToArray();
				AppTipItemBase.ReadColumnNames = AppTipItemBase.ReadColumnNames.Except(AppTipItemBase.OptionalColumnNames).ToArray();

				AppTipItemBase.UpdateColumnNames = AppTipItemBase.UpdateColumnNames.Except(AppTipItemBase.OptionalColumnNames).ToArray();
				AppTipItemBase.InsertColumnNames = AppTipItemBase.InsertColumnNames.Except(AppTipItemBase.OptionalColumnNames).ToArray();
			}
			catch (Exception e)
			{
				// The exception is only logged. Arrays reassigned before the failure keep their
				// reduced contents while the later ones do not.
				Log.Warn(e);
			}
		}

		internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eDefault)
		{
			// Passes an empty string as the clause to ReadInternal, together with readOption, and
			// returns ReadInternal's result.
			return ReadInternal(string.Empty, readOption);
		}

		internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eDefaultElseStorage)
		{
			// Forwards to GetCount with the given option, by default eDefaultElseStorage.
			return GetCount(countOption);
		}

		/// <summary>
		/// Return the Item - index on Basis of the Name....
		/// <para name="NameValue">The name as a kind of primary-key string which can be used for access as well</para>
		/// </summary>
		public int IndexFindSortedName(string NameValue)
		{
			int retVal = 0;
			// Searches linearly from position 1 with a case-sensitive string comparison, so with
			// duplicate names the lowest position wins. An empty cItems is not searched, because
			// the start index would be greater than Count.
			retVal = cItems.Count > 0 ? cItems.FindIndex(1, itm => itm.Name == NameValue) : -1;
			// FindIndex returns -1 on a miss, which is mapped to 0, the empty slot that ItemName
			// and the PK lookups also treat as "not found".
			if (retVal < 0) retVal = 0; // Use Empty if not Found...
			return retVal;
		}

		#region IDisposable Support

		/// <summary>
		/// Disposing - Destructor
		/// </summary>
		void IDisposable.Dispose() => Dispose();

		#endregion
	} //End Class-1

}
