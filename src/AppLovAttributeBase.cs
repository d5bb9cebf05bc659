/*
 * Maps the APP_LOV_ATTRIBUTE table onto items of type tt and keeps the loaded items in cItems. The
 * column names and counts come from the constants and GetProperties. The insert and update
 * commands are first given named parameters, and ApplyValuesToCommand then fills them for each
 * entity, stamping audit values as it goes. Primary-key lookups go through
 * ExistsArrayIndexedField_PKAccess, which rebuilds the sorted SUID index in IndexPk.StringIndexPK
 * when it is empty or stale and then searches it. The loops and the name search here start at slot
 * 1 of cItems, so an index of 0 is read as no match.
 */
#pragma warning disable 1591

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;
	using System.Linq;
	using System.Threading.Tasks;
	using global::SELRIREN.CRETA.Database.DbEntity;
	using global::SELRIREN.CRETA.Database.XDAL.DAL.Base;
	using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
	using global::SELRIREN.CRETA.Utils.CommonUtils;
	using global::SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
	using global::SELRIREN.CRETA.Utils.Enums;

	/// <summary>
	/// Binds the class to the APP_LOV_ATTRIBUTE table; the constructor uses the same name as its
	/// key into MDataAccesLayer.IgnoreOptionalColumns.
	/// </summary>
	[TableName("APP_LOV_ATTRIBUTE", 3)]
	public class AppLovAttributeBase<tt> : DALBase<tt>, IDisposable
		where tt : AppLovAttributeItemBase, new()
	{
		public enum AppLovAttributeClassEnum
		{
			/// <summary>
			/// Ordinals 0 to 15 follow the column order of cmsColumnList and the cases of
			/// GetDbColumnName, and integer field indexes are cast straight to this enum, so
			/// reordering members changes which column an index reaches; eNotDefined (-1) maps to
			/// no column.
			/// </summary>
			eNotDefined = -1,
			eATTRIBUTETYPESUID_AppLovAttributeClass,		// loc: index: 0, empty: 
			eDATATAG_AppLovAttributeClass,		// loc: index: 1, empty: 
			eDESCRIPTION_AppLovAttributeClass,		// loc: index: 2, empty: 
			eFLAGS_AppLovAttributeClass,		// loc: index: 3, empty: 0
			eGROUPSUID_AppLovAttributeClass,		// loc: index: 4, empty: 
			eISDELETED_AppLovAttributeClass,		// loc: index: 5, empty: 0
			eNAME_AppLovAttributeClass,		// loc: index: 6, empty: 
			eSORTORDER_AppLovAttributeClass,		// loc: index: 7, empty: 
			eSUID_AppLovAttributeClass,		// loc: index: 8, empty: 
			eUSEDIN_AppLovAttributeClass,		// loc: index: 9, empty: 
			eCREATECODE_AppLovAttributeClass,		// loc: index: 10, empty: System.String
			eCREATEDATE_AppLovAttributeClass,		// loc: index: 11, empty: 0
			eCREATESERVER_AppLovAttributeClass,		// loc: index: 12, empty: System.String
			eUSERCODE_AppLovAttributeClass,		// loc: index: 13, empty: System.String
			eUSERDATE_AppLovAttributeClass,		// loc: index: 14, empty: 0			
			eUSERSERVER_AppLovAttributeClass		// loc: index: 15, empty: System.String
		}

        public enum AppLovAttributeReadClassEnum
        {
            /// <summary>
            /// Omits CREATESERVER and USERSERVER, so from USERCODE on the ordinals differ from
            /// AppLovAttributeClassEnum (USERCODE is 12 here but 13 there); values cannot be cast
            /// between the two enums past CREATEDATE without landing on the wrong column.
            /// </summary>
            eNotDefined = -1,
            eATTRIBUTETYPESUID_AppLovAttributeClass,		// loc: index: 0, empty: 
            eDATATAG_AppLovAttributeClass,		// loc: index: 1, empty: 
            eDESCRIPTION_AppLovAttributeClass,		// loc: index: 2, empty: 
            eFLAGS_AppLovAttributeClass,		// loc: index: 3, empty: 0
            eGROUPSUID_AppLovAttributeClass,		// loc: index: 4, empty: 
            eISDELETED_AppLovAttributeClass,		// loc: index: 5, empty: 0
            eNAME_AppLovAttributeClass,		// loc: index: 6, empty: 
            eSORTORDER_AppLovAttributeClass,		// loc: index: 7, empty: 
            eSUID_AppLovAttributeClass,		// loc: index: 8, empty: 
            eUSEDIN_AppLovAttributeClass,		// loc: index: 9, empty: 
            eCREATECODE_AppLovAttributeClass,		// loc: index: 10, empty: System.String
            eCREATEDATE_AppLovAttributeClass,		// loc: index: 11, empty: 0
            eUSERCODE_AppLovAttributeClass,		// loc: index: 12, empty: System.String
            eUSERDATE_AppLovAttributeClass,		// loc: index: 13, empty: 0
        }

		//	member fields

		AppLovAttributeClassEnum lastFilterField = 0;
		public const long FILE_VERSION = 636355504455924412L;

		/// <summary>
		/// Array of all contained column names
		/// </summary>
		internal static string[] ColumnsOfItemClass
		{
			// Returns the shared static array itself, so once UpdateColumns has run it no longer
			// holds the optional columns.
			get
			{ return AppLovAttributeItemBase.ColumnNames; }
		}

		/// <summary>
		/// All columns of table APP_LOV_ATTRIBUTE
		/// </summary>
		private const string cmsColumnList = "t.ATTRIBUTETYPESUID,t.DATATAG,t.DESCRIPTION,t.FLAGS,t.GROUPSUID,t.ISDELETED,t.NAME,t.SORTORDER,t.SUID,t.USEDIN,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";

		private const int cmlColumnDBTableCount = 14;

		private const int cmlColumnDBReadCount = 14;

		/// <summary>
		/// Constructor
		/// </summary>
		public AppLovAttributeBase()
		{
			// Stores false only when the table has no entry yet, so an instance built later never
			// overwrites a value already set for this table in the shared dictionary.
			if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_LOV_ATTRIBUTE"))
				MDataAccesLayer.IgnoreOptionalColumns["APP_LOV_ATTRIBUTE"] = false;
		}

		/// <summary>
		/// Implements the DALBase.GetProperties function.
		/// </summary>
		public	 object GetProperties(DataLayerPropertiesEnum index)
		{
			// Answers the column keys from this class's constants and passes every other key to
			// GetPropertiesBase; both count keys return cmlColumnDBTableCount, and the
			// parent-column key yields an empty string.
			switch(index)
			{
				case DataLayerPropertiesEnum.epClassColumns  :
					return cmsColumnList;
				case DataLayerPropertiesEnum.epClassColumnCount  :
					return cmlColumnDBTableCount; 
				case DataLayerPropertiesEnum.epClassColumnsActive  :
					return cmlColumnDBTableCount;
				case DataLayerPropertiesEnum.epClassParentColumns:
					return ""; //empty
			}
			return GetPropertiesBase(index);
		} //protected	 object GetProperties

		/// <summary>
		/// Implements the DALBase.GetValue function, Legacy
		/// </summary>
		public	  object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eValueActive, string additionalClause = "", object defaultValue = null)
		{
            // Casts the integer straight to the enum with no range check, e.g. 6 becomes
            // eNAME_AppLovAttributeClass, then uses the enum overload.
            return GetValue((AppLovAttributeClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		} //public	  object GetValue(int  fieldIndex, DataLayerGetValueEnum valueOption, string additionalClause, object defaultValue)

		public async Task<dd> GetValueAsync<dd>(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eValueActive, string additionalClause = "", dd defaultValue = default(dd))
			 where dd : IConvertible
		{
			// Uses the same unchecked cast as the synchronous legacy overload before awaiting the
			// enum version.
			return await GetValueAsync<dd>((AppLovAttributeClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		} //getValueAsync

		/// <summary>
		/// Implements the DALBase.GetValue function.
		/// </summary>
		public	  object GetValue(AppLovAttributeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eValueActive, string additionalClause = "", object defaultValue = null)
		{
			// The eight active, original, stored and before-* options read through
			// GetValueFromDataBase with the field index as an int. eValueClass and eValueIs ignore
			// the field and clause and hand defaultValue to GetValueClassMod. Any other option
			// gives null.
			switch(valueOption)
			{
				case DataLayerGetValueEnum.eValueActive :
				case DataLayerGetValueEnum.eValueOriginal :
				case DataLayerGetValueEnum.eValueBeforeLastCommit :
				case DataLayerGetValueEnum.eValueBeforeLastError :
				case DataLayerGetValueEnum.eValueBeforeLastUpdate :
				case DataLayerGetValueEnum.eValueBeforeStored  :
				case DataLayerGetValueEnum.eValueCurrent :
				case DataLayerGetValueEnum.eValueStored :
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
				case DataLayerGetValueEnum.eValueClass :
				case DataLayerGetValueEnum.eValueIs :
					return GetValueClassMod(defaultValue);
				default:
					break;
			}
			return null;
		} //public	  object GetValue(int  fieldIndex, DataLayerGetValueEnum valueOption, string additionalClause, object defaultValue)

		public async Task<dd> GetValueAsync<dd>(AppLovAttributeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eValueActive, string additionalClause = "", dd defaultValue = default(dd))
			where dd : IConvertible
		{
			// Routes the options the same way as the synchronous version. The GetValueClassMod
			// result is converted to dd with Convert.ChangeType, which throws if the value cannot
			// be converted, and unmatched options yield default(dd).
			switch (valueOption)
			{
				case DataLayerGetValueEnum.eValueActive:
				case DataLayerGetValueEnum.eValueOriginal:
				case DataLayerGetValueEnum.eValueBeforeLastCommit:
				case DataLayerGetValueEnum.eValueBeforeLastError:
				case DataLayerGetValueEnum.eValueBeforeLastUpdate:
				case DataLayerGetValueEnum.eValueBeforeStored:
				case DataLayerGetValueEnum.eValueCurrent:
				case DataLayerGetValueEnum.eValueStored:
					return await GetValueFromDataBaseAsync<dd>((int)fieldIndex, valueOption, additionalClause, defaultValue);
				case DataLayerGetValueEnum.eValueClass:
				case DataLayerGetValueEnum.eValueIs:
					return (dd)Convert.ChangeType(GetValueClassMod(defaultValue), typeof(dd));
				default:
					break;
			}
			return default(dd);
		}

		/// <summary>
		/// ItemClass Accessor with PK index, for readability: item = AppLovAttribute[pk];
		/// </summary>
		public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eConstraintActive]
		{
			// Delegates to GetItem; without an access argument the lookup uses eConstraintActive.
			get
			{
				return GetItem(vIndex, lAccess);
			}
		} //Indexer Index

		public string ItemName(object Index)
		{
			try
			{
				// Only a positive index is used, since slot 0 of cItems is not treated as an item
				// here; any exception during the lookup is swallowed and reported as null, the
				// same as no match.
				int tmpIndex = GetItemIndexByIdentifier(Index);
				if (tmpIndex > 0)
					return cItems[tmpIndex].Name;
				return null;
			}
			catch (Exception e)
			{
				return null;
			}
		}
		//sorts the item references by the given field.
		//returns the number of valid references in the array.
		public int SortQuickSort(object resultArray, AppLovAttributeClassEnum fieldIndex)
		{
			//check the array of references provided by the caller
			if (resultArray == null)
				return SortQuickSort(ref mv, fieldIndex);
			else
				return 0;
		}

		public int SortQuickSort(ref List<int> resultArray, AppLovAttributeClassEnum fieldIndex)
		{
			// SUID delegates to SortQuickSortSUID and SORTORDER builds a fresh list of (SortOrder,
			// slot) pairs; every other field returns 0 and leaves resultArray untouched.
			switch (fieldIndex)
			{
				case AppLovAttributeClassEnum.eSUID_AppLovAttributeClass:
					return SortQuickSortSUID(ref resultArray);
                case AppLovAttributeClassEnum.eSORTORDER_AppLovAttributeClass:
                    // Pairs each item's SortOrder with its cItems slot, starting at 1, and sorts
                    // the pairs with ComparerForSort; e.g. slots 1, 2, 3 with orders 30, 10, 20
                    // give (30,1), (10,2), (20,3) before sorting.
                    List< ItemTypeLong> sortOrder = new List<ItemTypeLong>();
                    for (int i = 1; i < cItems.Count; i++)
                    {
                        sortOrder.Add(new ItemTypeLong(cItems[i].SortOrder, i));
                    }
                    sortOrder.Sort(ComparerForSort);
                    // The ordered slot list goes back through resultArray only when the caller
                    // passed a non-null list; otherwise the sorted list is dropped and the method
                    // returns 0.
                    if (resultArray != null)
                    {
                        resultArray = sortOrder.ConvertAll(GetIndexForSort);
                        return resultArray.Count;
                    } 
                    break;
            }
			return 0;
		}

		//=SortQuickSortSUID+ ===============================
		protected int SortQuickSortSUID(ref System.Collections.Generic.List<int> resultArray)
		{
			// Rebuilds the shared primary-key index from scratch. Clearing it first stops repeated
			// calls from piling up duplicate entries. It is then filled with one (SUID, slot) pair
			// per item from slot 1 and sorted with ComparerForSort, and
			// ExistsArrayIndexedField_PKAccess searches it afterwards.
			IndexPk.StringIndexPK.Clear();
			for (int Lx = 1; Lx < cItems.Count; Lx++)
			{
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[Lx].SUID, Lx));
			}

			IndexPk.StringIndexPK.Sort(ComparerForSort);

			// With a non-null resultArray, the caller's list is replaced by the slot numbers in
			// sorted order and its length is returned; with null, only the index count is
			// returned, e.g. 3 for items in slots 1 to 3.
			if (resultArray != null)
			{
				resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
				return resultArray.Count;
			}
			else
				return IndexPk.StringIndexPK.Count;
		}
		//=SortQuickSortSUID ===============================

		/// <summary>
		/// Adds the parameters required to perform the insert command.
		/// </summary>
		public override void AddParametersToInsertCommand(DbCommand command)
		{
			// Declares all sixteen parameters in the column order of cmsColumnList, each with the
			// DbType of its column; ApplyValuesToCommand sets their values later.
			MDataAccesLayer.AddParameterToStatement(command, "P_ATTRIBUTETYPESUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_GROUPSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SORTORDER", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USEDIN", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
		}

		/// <summary>
		/// Adds the parameters required to perform the update command.
		/// </summary>
		public override void AddParametersToUpdateCommand(DbCommand command)
		{
			// Declares thirteen parameters. Unlike the insert, the CREATECODE, CREATEDATE and
			// CREATESERVER parameters are not added, and P_SUID comes last, after the user audit
			// fields.
			MDataAccesLayer.AddParameterToStatement(command, "P_ATTRIBUTETYPESUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_GROUPSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SORTORDER", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_USEDIN", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
		}

		/// <summary>
		/// Applies the values of a DataEntity to a command object.
		/// </summary>
		public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
            // Copies the entity's data fields into the parameters by name; the flags go in through
            // the integer property FLAGSInt.
            MDataAccesLayer.SetParameterValue(command, "P_ATTRIBUTETYPESUID", entity.ATTRIBUTETYPESUID);
			MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
			MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
			MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
			MDataAccesLayer.SetParameterValue(command, "P_GROUPSUID", entity.GROUPSUID);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
			MDataAccesLayer.SetParameterValue(command, "P_SORTORDER", entity.SortOrder);
			MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
			MDataAccesLayer.SetParameterValue(command, "P_USEDIN", entity.USEDIN);
			// The create and user audit values are taken from MDataAccesLayer at call time rather
			// than from the entity, and the server values are derived from DataSource.
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// The assignment writes the new USERDATE back into the entity while setting the
			// parameter, so the item in memory carries the same timestamp that is sent to the
			// database.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
		}

		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// Registers this list as the entity's parent before adding the entity to the result
			// storage.
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}

		protected override string GetDbColumnName(int fieldIndex)
		{
			// Casts the index to the full column enum; any value without a case, including -1 for
			// eNotDefined, falls through to the literal "1".
			switch ((AppLovAttributeClassEnum)fieldIndex)
			{
				case AppLovAttributeClassEnum.eATTRIBUTETYPESUID_AppLovAttributeClass: return "ATTRIBUTETYPESUID";
				case AppLovAttributeClassEnum.eDATATAG_AppLovAttributeClass: return "DATATAG";
				case AppLovAttributeClassEnum.eDESCRIPTION_AppLovAttributeClass: return "DESCRIPTION";
				case AppLovAttributeClassEnum.eFLAGS_AppLovAttributeClass: return "FLAGS";
				case AppLovAttributeClassEnum.eGROUPSUID_AppLovAttributeClass: return "GROUPSUID";
				case AppLovAttributeClassEnum.eISDELETED_AppLovAttributeClass: return "ISDELETED";
				case AppLovAttributeClassEnum.eNAME_AppLovAttributeClass: return "NAME";
				case AppLovAttributeClassEnum.eSORTORDER_AppLovAttributeClass: return "SORTORDER";
				case AppLovAttributeClassEnum.eSUID_AppLovAttributeClass: return "SUID";
				case AppLovAttributeClassEnum.eUSEDIN_AppLovAttributeClass: return "USEDIN";
				case AppLovAttributeClassEnum.eCREATECODE_AppLovAttributeClass: return "CREATECODE";
				case AppLovAttributeClassEnum.eCREATEDATE_AppLovAttributeClass: return "CREATEDATE";
				case AppLovAttributeClassEnum.eCREATESERVER_AppLovAttributeClass: return "CREATESERVER";
				case AppLovAttributeClassEnum.eUSERCODE_AppLovAttributeClass: return "USERCODE";
				case AppLovAttributeClassEnum.eUSERDATE_AppLovAttributeClass: return "USERDATE";
				case AppLovAttributeClassEnum.eUSERSERVER_AppLovAttributeClass: return "USERSERVER";
			}
			return "1";
		}

		protected override int ExistsArrayIndexedField_PKAccess(Object index, DataLayerAccessEnum lAccess)
		{
			// Rebuilds the PK index through SortQuickSortSUID in three cases: it is empty while
			// items exist, the epOrderByType property is anything but -1, or its size differs from
			// GetCount(). Passing null goes through the object overload, which hands mv by
			// reference to the List overload.
			if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0)
				SortQuickSort(null, AppLovAttributeClassEnum.eSUID_AppLovAttributeClass);
			else if ((int)(TriState)GetProperties(DataLayerPropertiesEnum.epOrderByType) != -1)
				SortQuickSort(null, AppLovAttributeClassEnum.eSUID_AppLovAttributeClass);
			else if (IndexPk.StringIndexPK.Count != GetCount())
			{
				SortQuickSort(null, AppLovAttributeClassEnum.eSUID_AppLovAttributeClass);
			}
			// Each exact-access mode passes one TriState flag to IndexedFindSortedString,
			// searching the sorted SUID list with the key's ToString(). eExactActiveItemLess uses
			// True, eExactActiveItem uses False and eExactActiveItemGrtr uses UseDefault; any
			// other mode returns 0.
			if (lAccess == DataLayerAccessEnum.eExactActiveItemLess)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
			else if (lAccess == DataLayerAccessEnum.eExactActiveItem)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
			else if (lAccess == DataLayerAccessEnum.eExactActiveItemGrtr)
				return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
			return 0;
		}

		/// <summary>
		/// Removes the optional columns from the column name arrays
		/// </summary>
		private static void UpdateColumns()
		{
			// Filters each array against OptionalColumnNames with Except, which also drops
			// duplicate names and rewrites static arrays shared by every instance. If one step
			// throws, the arrays already replaced stay replaced, and the error is only logged as a
			// warning.
			try
			{
				AppLovAttributeItemBase.ColumnNames = AppLovAttributeItemBase.ColumnNames.Except(AppLovAttributeItemBase.OptionalColumnNames).ToArray();
				AppLovAttributeItemBase.ReadColumnNames = AppLovAttributeItemBase.ReadColumnNames.Except(AppLovAttributeItemBase.OptionalColumnNames).ToArray();
				AppLovAttributeItemBase.UpdateColumnNames = AppLovAttributeItemBase.UpdateColumnNames.Except(AppLovAttributeItemBase.OptionalColumnNames).ToArray();
				AppLovAttributeItemBase.InsertColumnNames = AppLovAttributeItemBase.InsertColumnNames.Except(AppLovAttributeItemBase.OptionalColumnNames).ToArray();
			}
			catch (Exception e)
			{
				Log.Warn(e);
			}
		}


		internal int RequeryAll(int recordCount = 0, DataLayerReadEnum readOption = DataLayerReadEnum.eReadToCache)
		{
			// Reads with an empty clause through ReadInternal and returns its result.
			return ReadInternal(String.Empty, readOption);
		}

		internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eCountActive)
		{
			// Passes the count option straight to GetCount, counting active items by default.
			return GetCount(countOption);
		}

		/// <summary>
		/// GetIndex of specified Name
		/// </summary>
		public int IndexFindSortedName(string NameValue)
		{
			// Searches cItems linearly from slot 1 with ordinal string equality and returns the
			// first matching slot. A miss gives -1 from FindIndex, which is mapped to 0; e.g.
			// names "A", "B", "B" in slots 1 to 3 give 2 for "B" and 0 for "C".
			int index = 0;

			//linq
			index = cItems.Count > 0 ? cItems.FindIndex(1, (itm => itm.Name == NameValue)) : -1;

			if (index < 0)
				index = 0;

			return index;
		}

		#region IDisposable Support
		/// <summary>
		/// Clean up from IDisposable
		/// </summary>
		void IDisposable.Dispose()
		{
			// An explicitly implemented interface member cannot be reached through this, so the
			// call resolves to a Dispose method visible on the class rather than back to itself.
			this.Dispose();
		}
        #endregion
    }
}

#pragma warning restore 1591
