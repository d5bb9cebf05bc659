/*
 * Serves as the table-specific layer over DALBase for APP_EMPLOYEEATTRIBUTE rows, which are held
 * in the inherited cItems list. Writes declare named parameters through
 * AddParametersToInsertCommand or AddParametersToUpdateCommand, and ApplyValuesToCommand then
 * fills them, taking the create and user stamps from MDataAccesLayer at write time. Reads resolve
 * a row position through ExistsArray, which dispatches on the access mode to filter, primary-key,
 * sorted-index and class helper searches and uses 0 as its no-match result. Filter keeps laFilter
 * as a header holding the item count, followed by the listed positions. It also remembers its last
 * field and value, so ExistsArrayFiltered can rebuild the list once the count changes. The SUID
 * index in IndexPk.StringIndexPK skips position 0 and is rebuilt on demand before the
 * class-pointer searches use it.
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
using log4net;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	/// <summary>
	/// Ties the class to the APP_EMPLOYEEATTRIBUTE table; tt must be an
	/// AppEmployeeAttributeItemBase with a parameterless constructor, so instances can be created
	/// generically.
	/// </summary>
	[TableName("APP_EMPLOYEEATTRIBUTE", 6)]
	public class AppEmployeeAttributeBase<tt> : DALBase<tt>, IDisposable where tt : AppEmployeeAttributeItemBase, new()
	{
		public const long FILE_VERSION = 636355504450554412L; //:FILE_VERSION:
		/// <summary>
		/// Column order matches AppEmployeeAttributeClassEnum, so member value n names the n-th
		/// entry counted from 0; for example 11 is t.SUID. The t. prefix means any statement using
		/// this list must alias the table as t.
		/// </summary>
		private const string cmsColumnList = "t.BOOLADDVALUE,t.BOOLVALUE,t.DATATAG,t.DATEVALUE,t.DESCRIPTION,t.EMPATTRIBSUID,t.EMPSUID,t.FLAGS,t.ISDELETED,t.LONGVALUE,t.NAME,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER"; //:ClsClassListDefinition:
		/// <summary>
		/// Sixteen equals the member count of AppEmployeeAttributeReadClassEnum (values 0 to 15);
		/// GetProperties hands this and the read count out unchanged.
		/// </summary>
		private const int cmlColumnDBTableCount = 16; //:ClsClassListCountDefinition:
		private const int cmlColumnDBReadCount = 16; //:ClsClassListCountDefinition:

		/// <summary>
		/// Field of the most recent Filter call after fallback resolution; together with the
		/// inherited lastFilterValue it lets a call with eNotDefined, and so FilterRebuild, repeat
		/// that filter.
		/// </summary>
		private AppEmployeeAttributeClassEnum lastFilterField;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public AppEmployeeAttributeBase()
		{
			// Adds the table's entry only when absent, so a setting already stored for
			// APP_EMPLOYEEATTRIBUTE survives each new instance.
			if (!SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_EMPLOYEEATTRIBUTE"))
			{
				SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.IgnoreOptionalColumns["APP_EMPLOYEEATTRIBUTE"] = false;
			}

		}

		//==================================================
		// Enum APP_EMPLOYEEATTRIBUTE list Fieldname
		//--------------------------------------------------
		public enum AppEmployeeAttributeClassEnum
		{
			/// <summary>
			/// Member values equal the position in cmsColumnList and are what GetDbColumnName and
			/// the int overload of GetValue convert; eNotDefined makes Filter reuse its previous
			/// field and value.
			/// </summary>
			eNotDefined = -1, //:EnumListDefinition:
			eBOOLADDVALUE_AppEmployeeAttributeClass = 0,
			eBOOLVALUE_AppEmployeeAttributeClass = 1,
			eDATATAG_AppEmployeeAttributeClass = 2,
			eDATEVALUE_AppEmployeeAttributeClass = 3,
			eDESCRIPTION_AppEmployeeAttributeClass = 4,
			eEMPATTRIBSUID_AppEmployeeAttributeClass = 5,
			eEMPSUID_AppEmployeeAttributeClass = 6,
			eFLAGS_AppEmployeeAttributeClass = 7,
			eISDELETED_AppEmployeeAttributeClass = 8,
			eLONGVALUE_AppEmployeeAttributeClass = 9,
			eNAME_AppEmployeeAttributeClass = 10,
			eSUID_AppEmployeeAttributeClass = 11,
			eCREATECODE_AppEmployeeAttributeClass = 12,
			eCREATEDATE_AppEmployeeAttributeClass = 13,
			eCREATESERVER_AppEmployeeAttributeClass = 14,
			eUSERCODE_AppEmployeeAttributeClass = 15,
			eUSERDATE_AppEmployeeAttributeClass = 16,
			eUSERSERVER_AppEmployeeAttributeClass = 17
		}

		//==================================================
		// Enum APP_EMPLOYEEATTRIBUTE list Fieldname
		//--------------------------------------------------
		public enum AppEmployeeAttributeReadClassEnum
		{
			/// <summary>
			/// Lacks CREATESERVER and USERSERVER, so from USERCODE on the values differ from
			/// AppEmployeeAttributeClassEnum (USERCODE is 14 here and 15 there); members above 13
			/// cannot be cast between the two enums.
			/// </summary>
			eNotDefined = -1, //:EnumListDefinition:
			eBOOLADDVALUE_AppEmployeeAttributeClass = 0,
			eBOOLVALUE_AppEmployeeAttributeClass = 1,
			eDATATAG_AppEmployeeAttributeClass = 2,
			eDATEVALUE_AppEmployeeAttributeClass = 3,
			eDESCRIPTION_AppEmployeeAttributeClass = 4,
			eEMPATTRIBSUID_AppEmployeeAttributeClass = 5,
			eEMPSUID_AppEmployeeAttributeClass = 6,
			eFLAGS_AppEmployeeAttributeClass = 7,
			eISDELETED_AppEmployeeAttributeClass = 8,
			eLONGVALUE_AppEmployeeAttributeClass = 9,
			eNAME_AppEmployeeAttributeClass = 10,
			eSUID_AppEmployeeAttributeClass = 11,
			eCREATECODE_AppEmployeeAttributeClass = 12,
			eCREATEDATE_AppEmployeeAttributeClass = 13,
			eUSERCODE_AppEmployeeAttributeClass = 14,
			eUSERDATE_AppEmployeeAttributeClass = 15
		}

		//==================================================
		// Procedure : GetProperties
		//--------------------------------------------------
		public object GetProperties(DataLayerPropertiesEnum index)
		{
			// Answers the class-specific properties locally and passes any other request, such as
			// the LastAccessModify query made below, to GetPropertiesBase.
			switch (index)
			{
				case DataLayerPropertiesEnum.DLP_ColumnListForRead:
					return cmsColumnList;
				case DataLayerPropertiesEnum.DLP_TableFieldCount:
					return cmlColumnDBTableCount;
				case DataLayerPropertiesEnum.DLP_ReadFieldCount:
					return cmlColumnDBReadCount;
				case DataLayerPropertiesEnum.DLP_EmptyDataSQL:
					return "";
				default:
					return GetPropertiesBase(index);
			}
		}

		//----------------------------------------------------------------------------------------------------
		#region public method: GetValue(int, DataLayerGetValueEnum, string, object)
		//----------------------------------------------------------------------------------------------------

		/// <summary>
		/// Gibt den Wert der angegebenen Spalte der angegebenen Zeile (Index) zurück
		/// Der DataLayerGetValueEnum gibt die Herkunft des Wertes an:
		/// Wert aus der Datenbank oder Wert aus der internen Struktur.
		/// Mit der Angabe von einer Zusatzbedigung (SQL: Where...) kann der Auftrag
		/// übersteuert werden.
		/// </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="valueOption"></param>
		/// <param name="additionalClause"></param>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.FromBase, string additionalClause = "", object defaultValue = null)
		{
			// The cast keeps any int, including values no member names; the typed overload then
			// forwards it as an int again.
			return GetValue((AppEmployeeAttributeClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		}

		/// <summary>
		/// Gibt den Wert der angegebenen Spalte der angegebenen Zeile (Index) zurück
		/// Der DataLayerGetValueEnum gibt die Herkunft des Wertes an:
		/// Wert aus der Datenbank oder Wert aus der internen Struktur.
		/// Mit der Angabe von einer Zusatzbedigung (SQL: Where...) kann der Auftrag
		/// übersteuert werden.
		/// </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="valueOption"></param>
		/// <param name="additionalClause"></param>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public object GetValue(AppEmployeeAttributeClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.FromBase, string additionalClause = "", object defaultValue = null)
		{
			// All database and structure options share one path because GetValueFromDataBase
			// receives the option itself; only FromMod and FromClass take another route, and any
			// unlisted option yields null.
			switch (valueOption)
			{
				case DataLayerGetValueEnum.FromBase:
				case DataLayerGetValueEnum.FromStructure:
				case DataLayerGetValueEnum.FromStructureOrBase:
				case DataLayerGetValueEnum.FromBaseStructureTransient:
				case DataLayerGetValueEnum.FromBaseTransient:
				case DataLayerGetValueEnum.FromBaseWithAutoCreate:
				case DataLayerGetValueEnum.FromBaseWithCreate:
				case DataLayerGetValueEnum.FromBaseWithAutocreateAndActivate:
					// Aufgrund Methodenbez. kann keine Weiterleitung auf Item-Methode erfolgen!
					return GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
				case DataLayerGetValueEnum.FromMod:
				case DataLayerGetValueEnum.FromClass:
					// The field index and clause are not used here; only defaultValue reaches
					// GetValueClassMod.
					return GetValueClassMod(defaultValue);
				default:
					return null;
			}
		}

		//----------------------------------------------------------------------------------------------------
		#endregion public method: GetValue(int, DataLayerGetValueEnum, string, object)

		//----------------------------------------------------------------------------------------------------
		#region private method: ExistsArrayFiltered(object)
		//----------------------------------------------------------------------------------------------------

		/// <summary>
		/// neue Funktion für Handling filter
		///  </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private int ExistsArrayFiltered(object index)
		{
			// Index is a 1-based position in the filter list, not an item index; a result of 0
			// means nothing was found.
			int returnValue = 0;
			int lnIndex = index.ToIntorDefault(0);

			//** Prüfe ob alle Items in Filter sind        ***********
			if (laFilter.Count >= 0)
			{ }
			else
			{
				//** initialisiere erster Filter *******************
				laFilter.Clear();
				laFilter.Add(-1);
			}
			// Wenn kein (korrekter) Filter vorhanden, dann neu erzeugen
			if (!((laFilter != null) && (laFilter.Count >= 1) && (laFilter[0] == cItems.Count)))
			{
				// laFilter[0] holds cItems.Count as it was when the filter was built; a filter
				// built for a different item count is therefore not reused, and the last filter is
				// applied again.
				this.FilterRebuild();
			}

			// Position 0 is the header, so valid positions run from 1 to laFilter.Count - 1; with
			// laFilter [4, 2, 3], index 2 returns item 3 and index 3 returns 0.
			if ((lnIndex < 1) | (lnIndex >= laFilter.Count))
			{
				returnValue = 0;
			}
			else
			{
				returnValue = laFilter[lnIndex];
			}
			return returnValue;
		}

		private int FilterRebuild()
		{
			// eNotDefined makes Filter take lastFilterValue and lastFilterField, so this repeats
			// the previous filter against the current items; Filter copies into
			// NullReferenceFilter only when it is not null.
			return Filter(ref NullReferenceFilter, null, AppEmployeeAttributeClassEnum.eNotDefined);
		}

		//----------------------------------------------------------------------------------------------------
		#endregion private method: ExistsArrayFiltered(object)

		//----------------------------------------------------------------------------------------------------
		#region public method: ClearFilter(int)
		//----------------------------------------------------------------------------------------------------

		public void ClearFilter(int countItems = -1)
		{
			// Leaves only the header. The default -1 can never equal a list count, so
			// ExistsArrayFiltered treats the filter as outdated and rebuilds it until the header
			// is overwritten.
			laFilter.Clear();
			// Erster Filter Total Count
			laFilter.Add(countItems);
		}

		//----------------------------------------------------------------------------------------------------
		#endregion public method: ClearFilter(int)

		//----------------------------------------------------------------------------------------------------
		#region public method: Filter(object, object, DataLayerFieldVariableEnum)
		//----------------------------------------------------------------------------------------------------

		/// <summary>
		/// </summary>
		/// <param name="resultArray"></param>
		/// <param name="fieldIndex"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Filter(ref List<int> resultArray, object value, AppEmployeeAttributeClassEnum fieldIndex = AppEmployeeAttributeClassEnum.eSUID_AppEmployeeAttributeClass)
		{
			// erlaubt das checken der Besonderheiten für Optionale Filter
			if (fieldIndex == AppEmployeeAttributeClassEnum.eNotDefined)
			{
				// The value passed in is discarded and the remembered pair is used instead.
				value = lastFilterValue;
				fieldIndex = lastFilterField;
			}

			int lnFieldIndex = (int)fieldIndex;
			// wenn wert null dann nimm DEFAULT
			if (value == null) lnFieldIndex = DEFAULT_FOR_ALL_ITEMS;
			// wert auf null , leer und *  setzen
			if (!value.IsFilterType()) lnFieldIndex = DEFAULT_FOR_ALL_ITEMS;

			// Only two cases change laFilter: all items and EMPSUID. Any other field, including
			// the default SUID, leaves the previous list as it was, yet that field is still
			// remembered and the count is returned below.
			switch (lnFieldIndex)
			{
				case DEFAULT_FOR_ALL_ITEMS:
				{
					// The header takes the current count, and positions 1 through cItems.Count - 1
					// follow; with 3 items the list becomes [3, 1, 2] and Filter returns 3.
					this.ClearFilter(cItems.Count);
					for (int i = 1; i < cItems.Count; i++)
					{
						laFilter.Add(i);
					}
					break;
				}
				case (int)AppEmployeeAttributeClassEnum.eEMPSUID_AppEmployeeAttributeClass:
				{
					// The direct cast requires value to be a string; any other non-null type
					// raises InvalidCastException.
					string sFilterValue = (string)value;
					// Starts with a -1 header, appends each matching item's own Index property
					// rather than its list position, and sets the header to the count only after
					// the query has run.
					this.ClearFilter();
					laFilter.AddRange(from item in cItems where item.EmpSUID == sFilterValue select item.Index);

					// For example, with 5 items of which those with Index 2 and 4 carry the key,
					// the list becomes [5, 2, 4] and Filter returns 3, one more than the number of
					// matches.
					laFilter[0] = cItems.Count;
					break;
				}
				default:
					break;
			}
			// merke für OPTIONAL RESET Filter
			lastFilterValue = value;
			// Stores the resolved field, so a call that fell back to all items is remembered as an
			// all-items filter, and a rebuild repeats that rather than the field originally asked
			// for.
			lastFilterField = (AppEmployeeAttributeClassEnum)lnFieldIndex;
			// The caller's list is replaced by a new copy that includes the header at position 0,
			// so later filtering does not change it; passing null skips the copy.
			if (resultArray != null)
			{
				resultArray = new List<int>();
				resultArray.AddRange(laFilter);
			}

			// The count includes the header, so the number of listed items is this value minus 1.
			return laFilter.Count;
		}
		//----------------------------------------------------------------------------------------------------

		#endregion public method: Filter(object, object, DataLayerFieldVariableEnum)

		//----------------------------------------------------------------------------------------------------

		//==================================================
		// Eigenschaft: Standardeigenschaft für die Liste (Item = Zeile)
		//--------------------------------------------------
		public tt this[object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.IndexAccess]
		{
			get
			{
				// Delegates to GetItem with the access mode, whose default here is IndexAccess.
				return GetItem(vIndex, lAccess);
			}
		}

		//----------------------------------------------------------------------------------------------------
		#region public method: Sort(object, object, DataLayerSortEnum)
		//----------------------------------------------------------------------------------------------------

		//==================================================
		// Procedure : SortQuickSort
		//--------------------------------------------------
		public int SortQuickSort(object resultArray, AppEmployeeAttributeClassEnum fieldIndex)
		{
			// Only a null argument triggers a sort, which fills mv through the ref overload; any
			// other argument returns 0 and sorts nothing. ExistsArrayIndexedField_PKAccess calls
			// this with null to rebuild the SUID index.
			if (resultArray == null)
				return SortQuickSort(ref mv, fieldIndex);
			else
				return 0;
		}

		public int SortQuickSort(ref List<int> resultArray, AppEmployeeAttributeClassEnum fieldIndex)
		{
			// SUID is the only sortable field; any other field returns 0 and leaves both
			// resultArray and the index untouched.
			switch (fieldIndex)
			{
				case AppEmployeeAttributeClassEnum.eSUID_AppEmployeeAttributeClass:
					return SortQuickSortSUID(ref resultArray);
				default:
					return 0;
			}
		}

		//----------------------------------------------------------------------------------------------------
		#region private method: Sort(string)
		//----------------------------------------------------------------------------------------------------

		protected int SortQuickSortSUID(ref List<int> resultArray)
		{
			// The index is rebuilt from scratch on every call, so each sort costs a full pass plus
			// a sort over all items.
			IndexPk.StringIndexPK.Clear();
			// Starts at 1, so position 0 is left out and the index holds cItems.Count - 1 pairs of
			// SUID and position; with 4 items it has 3 entries.
			for (int i = 1; i < cItems.Count; i++)
			{
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
			}
			IndexPk.StringIndexPK.Sort(ComparerForSort);

			if (resultArray != null)
			{
				// resultArray is replaced by the positions mapped through GetIndexForSort in
				// sorted order, and its length is returned.
				resultArray = IndexPk.StringIndexPK.ConvertAll(GetIndexForSort);
				return resultArray.Count;
			}
			else
				return IndexPk.StringIndexPK.Count;
		}


		//----------------------------------------------------------------------------------------------------
		#endregion private method: Sort(string)
		//----------------------------------------------------------------------------------------------------
		//----------------------------------------------------------------------------------------------------
		#endregion public method: Sort(object, object, DataLayerSortEnum)
		//----------------------------------------------------------------------------------------------------

		//**************************************************
		// Parameter zum Einfügen  verarbeiten
		//--------------------------------------------------
		public override void AddParametersToInsertCommand(DbCommand command)
		{
			// Besonderheiten: ENUM

			MDataAccesLayer.AddParameterToStatement(command, "P_BOOLADDVALUE", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_BOOLVALUE", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
			// Dates are bound as Double, matching the double values MDataAccesLayer supplies for
			// CREATEDATE and USERDATE in ApplyValuesToCommand.
			MDataAccesLayer.AddParameterToStatement(command, "P_DATEVALUE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_EMPATTRIBSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_EMPSUID", DbType.String);
			// FLAGS, ISDELETED and LONGVALUE are all bound as Int32.
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_LONGVALUE", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
			// Creation stamps appear only in this insert list; the update command declares no
			// creation parameters.
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			// Eighteen parameters in cmsColumnList order; the names must stay identical to those
			// ApplyValuesToCommand fills.
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
		}


		//**************************************************
		// Parameter zum Updaten verarbeiten
		//--------------------------------------------------
		public override void AddParametersToUpdateCommand(DbCommand command)
		{
			// Fifteen parameters: the insert set without CREATECODE, CREATEDATE and CREATESERVER,
			// with P_SUID moved to the end after the user stamps.
			MDataAccesLayer.AddParameterToStatement(command, "P_BOOLADDVALUE", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_BOOLVALUE", DbType.Boolean);
			MDataAccesLayer.AddParameterToStatement(command, "P_DATATAG", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_DATEVALUE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_DESCRIPTION", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_EMPATTRIBSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_EMPSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_FLAGS", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_LONGVALUE", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_NAME", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
		}

		//**************************************************
		// Values zum Schreiben verarbeiten Einfügen/Update
		//--------------------------------------------------
		public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{
			// Besonderheiten: ENUM...Int

			MDataAccesLayer.SetParameterValue(command, "P_BOOLADDVALUE", entity.BOOLADDVALUE);
			MDataAccesLayer.SetParameterValue(command, "P_BOOLVALUE", entity.BOOLVALUE);
			MDataAccesLayer.SetParameterValue(command, "P_DATATAG", entity.DATATAG);
			MDataAccesLayer.SetParameterValue(command, "P_DATEVALUE", entity.DATEVALUE);
			MDataAccesLayer.SetParameterValue(command, "P_DESCRIPTION", entity.DESCRIPTION);
			MDataAccesLayer.SetParameterValue(command, "P_EMPATTRIBSUID", entity.EMPATTRIBSUID);
			MDataAccesLayer.SetParameterValue(command, "P_EMPSUID", entity.EmpSUID);
			// FLAGS is written through FLAGSInt, the integer form that fits the Int32 parameter.
			MDataAccesLayer.SetParameterValue(command, "P_FLAGS", entity.FLAGSInt);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_LONGVALUE", entity.LONGVALUE);
			MDataAccesLayer.SetParameterValue(command, "P_NAME", entity.Name);
			MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
			// The three creation values are set on every call, insert or update, and come from
			// MDataAccesLayer at write time rather than from the item.
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// The assignment also stores the new stamp on the item, so after a write item.USERDATE
			// equals the value sent; CREATEDATE is not written back.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
		}

		//**************************************************
		// Erfassen der INTERNEN in der TabellenListe
		//--------------------------------------------------
		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// Registers this list as the item's parent before the item is added, so it is already
			// linked when it appears in the results.
			dataEntity.RegisterParent(this);

			this.AddItemToResult(dataEntity);
		}

		protected override string GetDbColumnName(int fieldIndex)
		{

			// Cases follow AppEmployeeAttributeClassEnum and return the bare column names, without
			// the t. alias used in cmsColumnList.
			switch ((AppEmployeeAttributeClassEnum)fieldIndex)
			{
				case AppEmployeeAttributeClassEnum.eBOOLADDVALUE_AppEmployeeAttributeClass:
					return "BOOLADDVALUE";
				case AppEmployeeAttributeClassEnum.eBOOLVALUE_AppEmployeeAttributeClass:
					return "BOOLVALUE";
				case AppEmployeeAttributeClassEnum.eDATATAG_AppEmployeeAttributeClass:
					return "DATATAG";
				case AppEmployeeAttributeClassEnum.eDATEVALUE_AppEmployeeAttributeClass:
					return "DATEVALUE";
				case AppEmployeeAttributeClassEnum.eDESCRIPTION_AppEmployeeAttributeClass:
					return "DESCRIPTION";
				case AppEmployeeAttributeClassEnum.eEMPATTRIBSUID_AppEmployeeAttributeClass:
					return "EMPATTRIBSUID";
				case AppEmployeeAttributeClassEnum.eEMPSUID_AppEmployeeAttributeClass:
					return "EMPSUID";
				case AppEmployeeAttributeClassEnum.eFLAGS_AppEmployeeAttributeClass:
					return "FLAGS";
				case AppEmployeeAttributeClassEnum.eISDELETED_AppEmployeeAttributeClass:
					return "ISDELETED";
				case AppEmployeeAttributeClassEnum.eLONGVALUE_AppEmployeeAttributeClass:
					return "LONGVALUE";
				case AppEmployeeAttributeClassEnum.eNAME_AppEmployeeAttributeClass:
					return "NAME";
				case AppEmployeeAttributeClassEnum.eSUID_AppEmployeeAttributeClass:
					return "SUID";
				case AppEmployeeAttributeClassEnum.eCREATECODE_AppEmployeeAttributeClass:
					return "CREATECODE";
				case AppEmployeeAttributeClassEnum.eCREATEDATE_AppEmployeeAttributeClass:
					return "CREATEDATE";
				case AppEmployeeAttributeClassEnum.eCREATESERVER_AppEmployeeAttributeClass:
					return "CREATESERVER";
				case AppEmployeeAttributeClassEnum.eUSERCODE_AppEmployeeAttributeClass:
					return "USERCODE";
				case AppEmployeeAttributeClassEnum.eUSERDATE_AppEmployeeAttributeClass:
					return "USERDATE";
				case AppEmployeeAttributeClassEnum.eUSERSERVER_AppEmployeeAttributeClass:
					return "USERSERVER";
				default:
					// Any other value, including eNotDefined, yields the literal "1" instead of a
					// column name.
					return "1";
			}
		}

		#region IDisposable
		public override int ExistsArray(object index, DataLayerAccessEnum lAccess = DataLayerAccessEnum.IndexAccess)
		{
			int returnValue;

			// Results start at position 1, so with 0 or 1 entries there is no row to find.
			if (cItems.Count < 2) return 0; // kein zusätzliches PSEUDO-ITEM im Hintergrund erlaubt

			returnValue = 0;

			// initialisierung vorsorglich
			string keyStringVaue = index.ToString();
			// Clamps the last hit into the range 1 to cItems.Count - 1 as the start for
			// ContinuePrimaryKey; with 5 items, a lastIndexFound of 0 gives 1 and 9 gives 4.
			int lnIndex = Math.Min(cItems.Count - 1, Math.Max(1, lastIndexFound));
			try
			{
				switch (lAccess)
				{
					case DataLayerAccessEnum.IndexAccess:
						returnValue = (int)ExistsArrayIndexAccess(index);
						break;

					case DataLayerAccessEnum.PrimaryKeyAccess:
					case DataLayerAccessEnum.PKAccessFirstForNewTransient:
						returnValue = (int)ExistsArrayPKAccess(index);
						break;

					case DataLayerAccessEnum.PrimaryKeyAccessRestoreFromInf: // umgekehrt suchen
						// Searches forward from position 1, skipping position 0, and returns the
						// first position whose PKValue equals the key text.
						returnValue = cItems.Count > 0 ? cItems.FindIndex(1, bk => bk.PKValue == keyStringVaue) : -1;
						if (returnValue < 0) returnValue = 0;
						break;

					case DataLayerAccessEnum.PrimaryKeyAccessFirst: // umgekehrt suchen
						// Searches from the end of the whole list and returns the highest matching
						// position.
						returnValue = cItems.FindLastIndex(bk => bk.PKValue == keyStringVaue);
						if (returnValue < 0) returnValue = 0;
						break;

					case DataLayerAccessEnum.ContinuePrimaryKey: // weitersuchen falls es da steht
						returnValue = ExistsArrayPrimaryKeyAccessStartWithLast(keyStringVaue, lnIndex);
						break;

					case DataLayerAccessEnum.ContinueIndex: // weitersuchen falls es da steht
						// Returns the previous hit without looking at index.
						returnValue = lastIndexFound;
						break;

					case DataLayerAccessEnum.Filter: // neue function filter
						returnValue = (int)ExistsArrayFiltered(index);
						break;

					case DataLayerAccessEnum.ItemTypeFirstByte: // Itemsuche primär
						// The helpers receive this instance together with cItems copied into an
						// array.
						returnValue = MAppClasses.GetIndex_AppEmployeeAttributeItemC(index, this, cItems.ToArray());
						break;

					case DataLayerAccessEnum.FieldIndexPointerLong: // Klassenspez. Primärschlüssel Suche von Anfang an primär
						// Only an int index is searched; any other type leaves the result at 0.
						if (index.IsOneOfType(typeof(int)))
						{
							int keyNumValue = index.ToIntorDefault(0);
							returnValue = MAppClasses.GetIndex_AppEmployeeAttributeItemCLong(keyNumValue, this, cItems.ToArray());
						}
						break;

					case DataLayerAccessEnum.FieldIndexPointerString: // Klassenspez. Primärschlüssel Suche von Anfang an primär
						// Only a string index is searched; any other type leaves the result at 0.
						if (index.IsOneOfType(typeof(string)))
						{
							string keyStringValue = index.ToString();
							returnValue = MAppClasses.GetIndex_AppEmployeeAttributeItemCString(keyStringValue, this, cItems.ToArray());
						}
						break;

					// These modes search nothing here and return 0.
					case DataLayerAccessEnum.PrimaryKeyOrIndex:
					case DataLayerAccessEnum.PrimaryKeyWithCreate:
					case DataLayerAccessEnum.PKAccessWithCreate2:
						break;

					case DataLayerAccessEnum.ClassPointerAccess: // Unbekannt immer zuerst über Index-Sort suchen
					case DataLayerAccessEnum.ClassPointerAccessReverse: // Unbekannt immer zuerst über Index-Sort suchen
					case DataLayerAccessEnum.ClassPointerAccessReverseFirst: // Unbekannt immer zuerst über Index-Sort suchen
						// Searches the sorted SUID index; ExistsArrayIndexedField_PKAccess
						// rebuilds it first when needed.
						returnValue = ExistsArrayIndexedField_PKAccess(index, lAccess);
						break;


					default:
						returnValue = 0;
						break;
				}
				// Helper results below 0 become 0, so callers see 0 for every miss.
				if (returnValue < 0) returnValue = 0;

				// Every mode except IndexAccess records its result, a miss included; after a miss
				// lastIndexFound is 0, so ContinueIndex returns 0 and ContinuePrimaryKey starts
				// again at 1.
				if ((lAccess != DataLayerAccessEnum.IndexAccess) && (returnValue != -1)) lastIndexFound = returnValue;
			}
			catch (Exception)
			{
				// Any exception from a helper or a conversion becomes a plain miss; lastIndexFound
				// keeps its previous value when the exception came before it was set.
				returnValue = 0;
			}

			return returnValue;
		}

		/// <summary>
		/// Rebuilds the SUID index when it is empty while items exist, when the inherited
		/// LastAccessModify property is not True, or when its size differs from GetCount();
		/// otherwise the existing order is reused.
		/// </summary>
		protected override int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
			{
				// initialisierungvorsorglich
				if ((IndexPk.StringIndexPK.Count == 0) && (cItems.Count > 0))
				{
					// Passing null makes SortQuickSort rebuild IndexPk.StringIndexPK through the
					// ref overload.
					SortQuickSort((object)null, AppEmployeeAttributeClassEnum.eSUID_AppEmployeeAttributeClass);
				}
				else if ((TriState)this.GetProperties(DataLayerPropertiesEnum.LastAccessModify) != TriState.True)
				{
					SortQuickSort((object)null, AppEmployeeAttributeClassEnum.eSUID_AppEmployeeAttributeClass);
				}
				else if (IndexPk.StringIndexPK.Count != this.GetCount())
				{
					SortQuickSort((object)null, AppEmployeeAttributeClassEnum.eSUID_AppEmployeeAttributeClass);
				}

				// The mode picks the TriState passed to IndexedFindSortedString: True for
				// ClassPointerAccess, False for ClassPointerAccessReverse and UseDefault for
				// ClassPointerAccessReverseFirst; any other mode returns 0.
				if (lAccess == DataLayerAccessEnum.ClassPointerAccess)
					return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.True);
				else
					if (lAccess == DataLayerAccessEnum.ClassPointerAccessReverse)
				{
					return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.False);
				}
				else if (lAccess == DataLayerAccessEnum.ClassPointerAccessReverseFirst)
				{
					return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), TriState.UseDefault);
				}
				else
					return 0;
			}
			/// <summary>
			/// This explicit IDisposable member forwards to the Dispose reachable on this instance,
			/// so a using block and a direct call run the same cleanup.
			/// </summary>
			void IDisposable.Dispose()
			{
				this.Dispose();
			}
		#endregion
	}
}
