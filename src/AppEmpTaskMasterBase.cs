/*
 * Holds and manages in-memory rows of the APP_EMPTASKMASTER table for a generic item type, relying
 * on the base data layer for reading, caching and item storage. Column values are fetched through
 * the base class by a numeric field index, and the same index is translated to a database column
 * name when SQL is built. Key lookups go through a string index of SUID and item position that is
 * rebuilt from the item list whenever it looks empty, invalid or out of step with the item count.
 * For writes, the insert or update parameters must first be added to a command by name, and only
 * then filled from an entity. Filling takes the five data columns and SUID from the entity, and
 * takes the creator and last-changer columns from the current user, the current time and the data
 * source's server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Utils.CommonUtils;
using VisualBasic = SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using SELRIREN.CRETA.Utils.Enums;
using log4net;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	/// <summary>
	/// Container class containing entity objects of type <see cref="AppEmpTaskMasterItem "/> 
	/// </summary>
	/// <remarks>
	///	<para>Used to access data in the  table <see cref="AppEmpTaskMasterTable "/> 
	/// with key set <see cref="AppempTaskMasterKeySet"/>:<br/>
	///    - EMPSUID <br/>
	///    - ISDELETED <br/>
	///    - MASTERSUID <br/>
	///    - NODETYPESUID <br/>
	///    - PROJECTSUID <br/>
	///    - SUID <br/>
	///    - CREATECODE <br/>
	///    - CREATEDATE <br/>
	///    - CREATESERVER <br/>
	///    - USERCODE <br/>
	///    - USERDATE <br/>
	///    - USERSERVER </para> 
	/// <para>See: <see cref="AppEmpTaskMasterBase&lt;tt&gt;"/> for details on the different options of access to the entity objects</para>
	/// <para>And: <see cref="DALBase&lt;tt&gt;"/> for general usage informaion</para>
	/// </remarks>	
	[TableName("APP_EMPTASKMASTER", 3)]
	public class AppEmpTaskMasterBase<tt> : DALBase<tt>, IDisposable
		where tt : AppEmpTaskMasterItemBase, new()
	{
#region Constants

		/// <summary>
		/// Column constants in the following form: c[TAB]ColumnName[SPACE][SPACES]+Column[NUMBER]_[TableClassName]
		/// e.g.   string h = this.GetProperty(1); is equivalent to string h = this.Column2_TaskMasterMPBase;
		/// </summary>
		public enum AppEmpTaskMasterClassEnum
		{
			/// <summary>
			/// The class field is not defined
			/// </summary>
			eNotDefined = -1,
			/// <summary>
			/// cColumn0_TaskMasterMPBase = cEMPSUID
			/// </summary>
			eEMPSUID_AppEmpTaskMasterClass = 0,
			/// <summary>
			/// cColumn1_TaskMasterMPBase = cISDELETED
			/// </summary>
			eISDELETED_AppEmpTaskMasterClass = 1,
			/// <summary>
			/// cColumn2_TaskMasterMPBase = cMASTERSUID
			/// </summary>
			eMASTERSUID_AppEmpTaskMasterClass = 2,
			/// <summary>
			/// cColumn3_TaskMasterMPBase = cNODETYPESUID
			/// </summary>
			eNODETYPESUID_AppEmpTaskMasterClass = 3,
			/// <summary>
			/// cColumn4_TaskMasterMPBase = cPROJECTSUID
			/// </summary>
			ePROJECTSUID_AppEmpTaskMasterClass = 4,
			/// <summary>
			/// cColumn5_TaskMasterMPBase = cSUID
			/// </summary>
			eSUID_AppEmpTaskMasterClass = 5,
			/// <summary>
			/// cColumn6_TaskMasterMPBase = cCREATECODE
			/// </summary>
			eCREATECODE_AppEmpTaskMasterClass = 6,
			/// <summary>
			/// cColumn7_TaskMasterMPBase = cCREATEDATE
			/// </summary>
			eCREATEDATE_AppEmpTaskMasterClass = 7,
			/// <summary>
			/// cColumn8_TaskMasterMPBase = cCREATESERVER
			/// </summary>
			eCREATESERVER_AppEmpTaskMasterClass = 8,
			/// <summary>
			/// cColumn9_TaskMasterMPBase = cUSERCODE
			/// </summary>
			eUSERCODE_AppEmpTaskMasterClass = 9,
			/// <summary>
			/// cColumn10_TaskMasterMPBase = cUSERDATE
			/// </summary>
			eUSERDATE_AppEmpTaskMasterClass = 10,
			/// <summary>
			/// cColumn11_TaskMasterMPBase = cUSERSERVER
			/// </summary>
			eUSERSERVER_AppEmpTaskMasterClass = 11,
		}

		/// <summary>
		/// Column constants in the following form: c[TAB]ColumnName[SPACE][SPACES]+Column[NUMBER]_[TableClassName]
		/// e.g.   string h = this.GetProperty(1); is equivalent to string h = this.Column2_TaskMasterMPBase;
		/// </summary>
		public enum AppEmpTaskMasterReadClassEnum
		{
			/// <summary>
			/// The class field is not defined
			/// </summary>
			eNotDefined = -1,
			/// <summary>
			/// cColumn0_TaskMasterMPBase = cEMPSUID
			/// </summary>
			eEMPSUID_AppEmpTaskMasterClass = 0,
			/// <summary>
			/// cColumn1_TaskMasterMPBase = cISDELETED
			/// </summary>
			eISDELETED_AppEmpTaskMasterClass = 1,
			/// <summary>
			/// cColumn2_TaskMasterMPBase = cMASTERSUID
			/// </summary>
			eMASTERSUID_AppEmpTaskMasterClass = 2,
			/// <summary>
			/// cColumn3_TaskMasterMPBase = cNODETYPESUID
			/// </summary>
			eNODETYPESUID_AppEmpTaskMasterClass = 3,
			/// <summary>
			/// cColumn4_TaskMasterMPBase = cPROJECTSUID
			/// </summary>
			ePROJECTSUID_AppEmpTaskMasterClass = 4,
			/// <summary>
			/// cColumn5_TaskMasterMPBase = cSUID
			/// </summary>
			eSUID_AppEmpTaskMasterClass = 5,
			/// <summary>
			/// cColumn6_TaskMasterMPBase = cCREATECODE
			/// </summary>
			eCREATECODE_AppEmpTaskMasterClass = 6,
			/// <summary>
			/// cColumn7_TaskMasterMPBase = cCREATEDATE
			/// </summary>
			eCREATEDATE_AppEmpTaskMasterClass = 7,
			/// <summary>
			/// cColumn8_TaskMasterMPBase = cCREATESERVER
			/// </summary>
			eCREATESERVER_AppEmpTaskMasterClass = 8,
			/// <summary>
			/// cColumn9_TaskMasterMPBase = cUSERCODE
			/// </summary>
			eUSERCODE_AppEmpTaskMasterClass = 9,
			/// <summary>
			/// cColumn10_TaskMasterMPBase = cUSERDATE
			/// </summary>
			eUSERDATE_AppEmpTaskMasterClass = 10,
			/// <summary>
			/// cColumn11_TaskMasterMPBase = cUSERSERVER
			/// </summary>
			eUSERSERVER_AppEmpTaskMasterClass = 11,
		}


		/// <summary>
		/// File version number for serialization
		/// </summary>
		public const Int64 FILE_VERSION = 636355504452054412;

#endregion Constants


		internal static String[] ColumnsOfItemClass {get {return AppEmpTaskMasterItemBase.ColumnNames;}}

#region Variable and Property Definitions

		#region Internal Variables

		/// <summary>
		/// Column names of non optional columns; use this string with XXXData_Def.BeginReadSql() and ReadData()
		/// Example: BeginReadSql(TaskMasterMPBase.cSqlReadColumns)
		/// </summary>
		private const String cmsColumnList =
				  "t.EMPSUID,t.ISDELETED,t.MASTERSUID,t.NODETYPESUID,t.PROJECTSUID,t.SUID,t.CREATECODE,t.CREATEDATE,t.CREATESERVER,t.USERCODE,t.USERDATE,t.USERSERVER";
		private const int cmlColumnDBTableCount = 6;
		private const int cmlColumnDBReadCount = 6;

#endregion Internal Variables

		private AppEmpTaskMasterClassEnum lastFilterField;

#endregion Variable and Property Definitions

		/// <summary>
		/// Default Constructor:  
		/// </summary>	
		public AppEmpTaskMasterBase()
			: base()
		{
			// The flag is set to false only when the table has no entry yet, so a value already
			// stored for APP_EMPTASKMASTER, such as true, survives every later construction of
			// this class.
			if (!MDataAccesLayer.IgnoreOptionalColumns.ContainsKey("APP_EMPTASKMASTER")) MDataAccesLayer.IgnoreOptionalColumns["APP_EMPTASKMASTER"] = false;
		}

#region Property Access Functions

		/// <summary>
		/// Returns the Properties and Character Strings of the class
		/// </summary>
		/// <param name="index"><see cref="DataLayerPropertiesEnum"/></param>
		/// <returns>Properties and Character Strings as defined in cPropertyCharacterSet</returns>
		public object GetProperties(DataLayerPropertiesEnum index)
		{
			// Four properties are answered from this class's constants, and every other property
			// falls through to GetPropertiesBase below.
			switch (index)
			{
				case DataLayerPropertiesEnum.eReadColumnsDALProperty:
					// The read column list carries all twelve columns with the alias prefix "t.",
					// so any SELECT built from it must give the table the alias t.
					return cmsColumnList;
				case DataLayerPropertiesEnum.eColumnCountDALProperty:
					return cmlColumnDBTableCount;
				case DataLayerPropertiesEnum.eColumnReadCountDALProperty:
					return cmlColumnDBReadCount;
				case DataLayerPropertiesEnum.eTableNameDALProperty:
					// The table name property is answered here with an empty string and never
					// reaches GetPropertiesBase.
					return "";
			}
			// Includes eIndexKeysValidDALProperty, which ExistsArrayIndexedField_PKAccess reads as
			// a TriState to decide whether the key index must be rebuilt.
			return this.GetPropertiesBase(index);
		}

#endregion


#region Value Access Functions

		/// <summary>
		/// Returns the value of the variable with the number <see cref="Type Class Name"></see>. This function is stub for the <see cref="DALBase{tt}.GetValue"/> function.
		/// </summary>
		/// <remarks>See <see cref="DALBase{tt}.GetValue"/> for more details</remarks>
		/// <param name="fieldIndex">Index values between 0..11. see <see cref="AppEmpTaskMasterClassEnum"/> for a list of all index bit values.</param>
		/// <param name="valueOption">A valid <see create="DataLayerGetValueEnum"/> option in the form e.g. DataLayerGetValueEnum.eReadWriteDALItemValue</param>
		/// <param name="additionalClause">Valid sql column caluses that are attached to the sql statement in case of a database read.</param>
		/// <param name="defaultValue">Default value if all the options to find the correct entity object in the local memory, or on disk fail.</param>
		/// <returns>Returns value or null</returns>
		/// <seealso cref="DALBase{tt}.GetValue"/>
		public object GetValue(int fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eReadDALItemValue, string additionalClause = "", object defaultValue = null)
		{
			// The integer is cast to the enum without a range check, so a value outside 0..11 is
			// passed on as an undefined enum value and handled by the overload below.
			return GetValue((AppEmpTaskMasterClassEnum)fieldIndex, valueOption, additionalClause, defaultValue);
		}

		/// <summary>
		/// Returns the value of the variable with the number <see cref="TypeClassName"></see>. This function is stub for the <see cref="GetValue"/> function.
		/// </summary>
		/// <remarks>See <see cref="GetValue"/> for more details</remarks>
		/// <param name="fieldIndex">Index values between 0..11. see <see cref="AppEmpTaskMasterClassEnum"/> for a list of all index bit values.</param>
		/// <param name="valueOption">A valid <see create="DataLayerGetValueEnum"/> option in the form e.g. DataLayerGetValueEnum.eReadWriteDALItemValue</param>
		/// <param name="additionalClause">Valid sql column caluses that are attached to the sql statement in case of a database read.</param>
		/// <param name="defaultValue">Default value if all the options to find the correct entity object in the local memory, or on disk fail.</param>
		/// <returns>Returns value or null</returns>
		/// <seealso cref="GetValue"/>		
		public object GetValue(AppEmpTaskMasterClassEnum fieldIndex, DataLayerGetValueEnum valueOption = DataLayerGetValueEnum.eReadDALItemValue, string additionalClause = "", object defaultValue = null)
		{
			// The value option alone decides the route. All read options share one database or
			// cache path, the construct and special options share another, and any other option
			// yields null.
			switch (valueOption)
			{
				case DataLayerGetValueEnum.eReadDALCachedValue:
				case DataLayerGetValueEnum.eReadDALInstantValue:
				case DataLayerGetValueEnum.eReadDALItemValue:
				case DataLayerGetValueEnum.eReadFromFileValue:
				case DataLayerGetValueEnum.eReadDALStoredValue:
				case DataLayerGetValueEnum.eReadDALPriorityValue:
				case DataLayerGetValueEnum.eReadWriteDALStoredValue:
				case DataLayerGetValueEnum.eReadWriteDALPriorityValue:
					// The field is passed on as its integer index, and the base class turns it
					// back into a column through GetDbColumnName. For example, eMASTERSUID gives
					// 2, which becomes "MASTERSUID".
					return base.GetValueFromDataBase((int)fieldIndex, valueOption, additionalClause, defaultValue);
				case DataLayerGetValueEnum.eConstructDALDefaultValue:
				case DataLayerGetValueEnum.eReadDALSpecialValue:
					// Only defaultValue is passed on here, so the field index and additional
					// clause play no part in these two options.
					return base.GetValueClassMod(defaultValue);

			}
			// Reached for any value option not listed above, without touching the database or the
			// default value.
			return null;
		}

#endregion

#region DataTable Member Access

		/// <summary>
		/// Operator returns the entity object with the identification suid.
		/// </summary>
		/// <param name="vIndex">The item index or primary key</param>
		/// <param name="lAccess">One of the following values <see cref="DataLayerAccessEnum"/></param>	
		public tt this[Object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.eItemAccess]
		{
			get
			{
				// A read-only indexer, so items cannot be replaced through it. Both the
				// key-or-index interpretation and the access mode are decided by GetItem, with
				// plain item access as the default.
				return GetItem(vIndex, lAccess);
			}
		}

#endregion

#region Sorted Index Key Sets

		/*
		-eEMPSUID_AppEmpTaskMasterClass = 0
		-eISDELETED_AppEmpTaskMasterClass = 1
		-eMASTERSUID_AppEmpTaskMasterClass = 2
		-eNODETYPESUID_AppEmpTaskMasterClass = 3
		-ePROJECTSUID_AppEmpTaskMasterClass = 4
		-eSUID_AppEmpTaskMasterClass = 5
		-eCREATECODE_AppEmpTaskMasterClass = 6
		-eCREATEDATE_AppEmpTaskMasterClass = 7
		-eCREATESERVER_AppEmpTaskMasterClass = 8
		-eUSERCODE_AppEmpTaskMasterClass = 9
		-eUSERDATE_AppEmpTaskMasterClass = 10
		-eUSERSERVER_AppEmpTaskMasterClass = 11
		*/
		/// <summary>
		/// Sort Function for the list of primary key <see cref="AppEmpTaskMasterBase&lt;tt&gt;.AppempTaskMasterKeySet"/> 
		/// </summary>
		public int SortQuickSort(Object resultArray, AppEmpTaskMasterClassEnum fieldIndex)
		{
			// A null argument stands for the container's own member list mv, which is passed by
			// reference so the sort can replace it. Any non-null argument is ignored and 0 is
			// returned without sorting.
			if (resultArray == null) return SortQuickSort(ref mv, fieldIndex);
			else return 0;
		}

		/// <summary>
		/// Sort Function for the list of index columns resulting on the combination of above column values: <see cref="AppEmpTaskMasterClassEnum"/> 
		/// </summary>		
		public int SortQuickSort(ref List<int> resultArray, AppEmpTaskMasterClassEnum fieldIndex)
		{
			AppEmpTaskMasterClassEnum Switch_Value;
			Switch_Value = fieldIndex;
			// SUID is the only field with a sort. Every other field returns 0 and leaves the
			// caller's list untouched.
			if (Switch_Value == AppEmpTaskMasterClassEnum.eSUID_AppEmpTaskMasterClass)
			{
				return SortQuickSortSUID(ref resultArray);
			}
			return 0;
		}

#endregion

#region Size Access and Array Routines

		/// <summary>
		/// Sorting helper routine <see cref="AppEmpTaskMasterBase&lt;tt&gt;.SortQuickSort"/>
		/// </summary>
		/// <returns>Number of items in key index array</returns>
		protected int SortQuickSortSUID(ref List<int> resultArray)
		{
			// The shared key index is cleared first so entries from an earlier build or a removed
			// item cannot remain in it. ExistsArrayIndexedField_PKAccess depends on this list
			// reflecting cItems exactly.
			IndexPk.StringIndexPK.Clear();
			// The loop starts at position 1, so the entry at position 0 of cItems is never put in
			// the index. Each entry pairs an item's SUID with its position; for example, items at
			// positions 1, 2 and 3 give three pairs.
			for (int i = 1; i < cItems.Count; i++)
			{
				IndexPk.StringIndexPK.Add(new ItemTypeString(cItems[i].SUID, i));
			}
			// After this call the pairs are in the order given by ComparerForSort, which is the
			// order the sorted string search in ExistsArrayIndexedField_PKAccess expects.
			IndexPk.StringIndexPK.Sort(this.ComparerForSort);
			if (resultArray != null)
			{
				// Because the list is passed by reference, the caller's variable is replaced by a
				// new list built from the sorted pairs. Any earlier list object the caller held is
				// not filled in.
				resultArray = IndexPk.StringIndexPK.ConvertAll<int>(this.GetIndexForSort);
				return resultArray.Count;
			}
			else return IndexPk.StringIndexPK.Count;
		}

#endregion
#region Database Access Routines

		/// <summary>
		/// Adds the parameter list of the underlying table to the insert statement
		/// </summary>
		/// <param name="command"></param>		
		public override void AddParametersToInsertCommand(DbCommand command)
		{
			// Declares all twelve columns by name and type: ISDELETED as Int32, the two dates as
			// Double, and the rest as String. ApplyValuesToCommand later fills these parameters by
			// exactly these names.
			MDataAccesLayer.AddParameterToStatement(command, "P_EMPSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_MASTERSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_NODETYPESUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATECODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATEDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_CREATESERVER", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
		}

		/// <summary>
		/// Adds the parameter list of the underlying table to the update statement
		/// </summary>
		/// <param name="command"></param>
		public override void AddParametersToUpdateCommand(DbCommand command)
		{
			// Only nine parameters are declared. The three CREATE columns are left out, so an
			// update never carries creator data.
			MDataAccesLayer.AddParameterToStatement(command, "P_EMPSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_ISDELETED", DbType.Int32);
			MDataAccesLayer.AddParameterToStatement(command, "P_MASTERSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_NODETYPESUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_PROJECTSUID", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERCODE", DbType.String);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERDATE", DbType.Double);
			MDataAccesLayer.AddParameterToStatement(command, "P_USERSERVER", DbType.String);
			// SUID is declared last, after the changed columns. If the provider binds by position,
			// as Oracle's managed provider does by default, this order has to match the
			// placeholders of the update statement.
			MDataAccesLayer.AddParameterToStatement(command, "P_SUID", DbType.String);
		}

		/// <summary>
		/// Update command: Convert and apply data access layer entity values of class <see cref="tt">tt</see> to the fields of the update command.
		/// </summary>
		/// <param name="command"></param>
		/// <param name="entity"></param>
		public override void ApplyValuesToCommand(DbCommand command, tt entity)
		{

			MDataAccesLayer.SetParameterValue(command, "P_EMPSUID", entity.EmpSUID);
			MDataAccesLayer.SetParameterValue(command, "P_ISDELETED", entity.ISDELETED);
			MDataAccesLayer.SetParameterValue(command, "P_MASTERSUID", entity.MASTERSUID);
			MDataAccesLayer.SetParameterValue(command, "P_NODETYPESUID", entity.NodeTypeSUID);
			MDataAccesLayer.SetParameterValue(command, "P_PROJECTSUID", entity.PROJECTSUID);
			MDataAccesLayer.SetParameterValue(command, "P_SUID", entity.SUID);
			// Creator code, date and server are not taken from the entity but from the current
			// session, the same sources used for the USER columns below.
			MDataAccesLayer.SetParameterValue(command, "P_CREATECODE", MDataAccesLayer.DAL_GetUserCode());
			MDataAccesLayer.SetParameterValue(command, "P_CREATEDATE", MDataAccesLayer.DAL_GetUserDateAsDouble());
			// The server is derived from this container's DataSource, so two containers bound to
			// different sources can write different server values for the same user.
			MDataAccesLayer.SetParameterValue(command, "P_CREATESERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
			MDataAccesLayer.SetParameterValue(command, "P_USERCODE", MDataAccesLayer.DAL_GetUserCode());
			// The assignment also stores the new timestamp in the entity's USERDATE, so the
			// in-memory item matches the row just written. The code and server values are not
			// written back to the entity.
			MDataAccesLayer.SetParameterValue(command, "P_USERDATE", entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble());
			MDataAccesLayer.SetParameterValue(command, "P_USERSERVER", MDataAccesLayer.DAL_GetUserServer(DataSource));
		}

		/// <summary>
		/// Adds a new entity to CRETAs central entity storage and increments the update or insert or delete counters
		/// </summary>
		/// <param name="entity"></param>
		/// <seealso cref="DALBase&lt;tt&gt;.ApplyValuesToCommand"/>
		/// <seealso cref="DALBase&lt;tt&gt;.AddParametersToUpdateCommand"/>
		/// <seealso cref="DALBase&lt;tt&gt;.AddParametersToInsertCommand"/>
		protected override void AddEntityToInternalStorage(tt dataEntity)
		{
			// The parent is registered before the item is added, so the item is already linked to
			// this container when AddItemToResult stores it.
			dataEntity.RegisterParent(this);
			AddItemToResult(dataEntity);
		}

#endregion
#region Access Meta-Routines

		/// Property <see cref="Column0_TaskMasterMPBase.ColumnNameEMPSUID">EMPSUID</see><br />
		/// Property <see cref="Column1_TaskMasterMPBase.ColumnNameISDELETED">ISDELETED</see><br />
		/// Property <see cref="Column2_TaskMasterMPBase.ColumnNameMASTERSUID">MASTERSUID</see><br />
		/// Property <see cref="Column3_TaskMasterMPBase.ColumnNameNODETYPESUID">NODETYPESUID</see><br />
		/// Property <see cref="Column4_TaskMasterMPBase.ColumnNamePROJECTSUID">PROJECTSUID</see><br />
		/// Property <see cref="Column5_TaskMasterMPBase.ColumnNameSUID">SUID</see><br />
		/// Property <see cref="Column6_TaskMasterMPBase.ColumnNameCREATECODE">CREATECODE</see><br />
		/// Property <see cref="Column7_TaskMasterMPBase.ColumnNameCREATEDATE">CREATEDATE</see><br />
		/// Property <see cref="Column8_TaskMasterMPBase.ColumnNameCREATESERVER">CREATESERVER</see><br />
		/// Property <see cref="Column9_TaskMasterMPBase.ColumnNameUSERCODE">USERCODE</see><br />
		/// Property <see cref="Column10_TaskMasterMPBase.ColumnNameUSERDATE">USERDATE</see><br />
		/// Property <see cref="Column11_TaskMasterMPBase.ColumnNameUSERSERVER">USERSERVER</see><br />
		protected override string GetDbColumnName(int fieldIndex)
		{
			// Maps each field index from 0 to 11 to its column name. The mapping must stay in step
			// with the enum values and with the column order in cmsColumnList.
			switch ((AppEmpTaskMasterClassEnum)fieldIndex)
			{
				case AppEmpTaskMasterClassEnum.eEMPSUID_AppEmpTaskMasterClass: return "EMPSUID";
				case AppEmpTaskMasterClassEnum.eISDELETED_AppEmpTaskMasterClass: return "ISDELETED";
				case AppEmpTaskMasterClassEnum.eMASTERSUID_AppEmpTaskMasterClass: return "MASTERSUID";
				case AppEmpTaskMasterClassEnum.eNODETYPESUID_AppEmpTaskMasterClass: return "NODETYPESUID";
				case AppEmpTaskMasterClassEnum.ePROJECTSUID_AppEmpTaskMasterClass: return "PROJECTSUID";
				case AppEmpTaskMasterClassEnum.eSUID_AppEmpTaskMasterClass: return "SUID";
				case AppEmpTaskMasterClassEnum.eCREATECODE_AppEmpTaskMasterClass: return "CREATECODE";
				case AppEmpTaskMasterClassEnum.eCREATEDATE_AppEmpTaskMasterClass: return "CREATEDATE";
				case AppEmpTaskMasterClassEnum.eCREATESERVER_AppEmpTaskMasterClass: return "CREATESERVER";
				case AppEmpTaskMasterClassEnum.eUSERCODE_AppEmpTaskMasterClass: return "USERCODE";
				case AppEmpTaskMasterClassEnum.eUSERDATE_AppEmpTaskMasterClass: return "USERDATE";
				case AppEmpTaskMasterClassEnum.eUSERSERVER_AppEmpTaskMasterClass: return "USERSERVER";
			}
			// Any index outside 0..11, including eNotDefined, yields the literal "1" rather than a
			// column name.
			return "1";
		}

#region Check if value with key exists

		/// <summary>
		/// Checks if a key value is assigend to a value
		/// </summary>
		protected override int ExistsArrayIndexedField_PKAccess(Object index, DataLayerAccessEnum lAccess)
		{
			// The index is rebuilt in three cases. The first is when it is empty while items
			// exist. The second is when the base reports the index keys as anything other than
			// True. The third is when its size differs from GetCount(). Otherwise the existing
			// sorted list is searched as it is.
			if (IndexPk.StringIndexPK.Count == 0 && cItems.Count > 0) SortQuickSort(null, AppEmpTaskMasterClassEnum.eSUID_AppEmpTaskMasterClass);
			else if ((VisualBasic.TriState)GetProperties(DataLayerPropertiesEnum.eIndexKeysValidDALProperty) != VisualBasic.TriState.True) SortQuickSort(null, AppEmpTaskMasterClassEnum.eSUID_AppEmpTaskMasterClass);
			else if (IndexPk.StringIndexPK.Count != GetCount()) {
					// Passing null makes the first SortQuickSort overload sort into mv by
					// reference, so this rebuild can also replace mv.
					SortQuickSort(null, AppEmpTaskMasterClassEnum.eSUID_AppEmpTaskMasterClass);
				}
			// The key is compared as a string. The access mode picks the search variant: True
			// finds an exact match, False finds the closest entry before, and UseDefault finds the
			// closest entry after.
			if (lAccess == DataLayerAccessEnum.eFirstExistsAccess) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.True);
			else if (lAccess == DataLayerAccessEnum.eClosestBeforeExistsAccess) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.False);
			else if (lAccess == DataLayerAccessEnum.eClosestAfterExistsAccess) return MDataAccesLayer.IndexedFindSortedString(IndexPk.StringIndexPK, index.ToString(), VisualBasic.TriState.UseDefault);
			// Any other access mode returns 0 without searching, although the index may already
			// have been rebuilt above.
			return 0;
		}
#endregion

#endregion

#region Table and Column Definition class EntityRelationCatalogue=EntityRelationCatalogue

		private static void UpdateColumns()
		{
			try
			{
				// Except removes the optional names and also drops duplicate names while keeping
				// the first occurrence of each. Each array is reassigned separately, so if one
				// assignment throws, the arrays before it stay changed.
				AppEmpTaskMasterItemBase.ColumnNames = AppEmpTaskMasterItemBase.ColumnNames.Except(AppEmpTaskMasterItemBase.OptionalColumnNames).ToArray();
				AppEmpTaskMasterItemBase.ReadColumnNames = AppEmpTaskMasterItemBase.ReadColumnNames.Except(AppEmpTaskMasterItemBase.OptionalColumnNames).ToArray();
				AppEmpTaskMasterItemBase.UpdateColumnNames = AppEmpTaskMasterItemBase.UpdateColumnNames.Except(AppEmpTaskMasterItemBase.OptionalColumnNames).ToArray();
				AppEmpTaskMasterItemBase.InsertColumnNames = AppEmpTaskMasterItemBase.InsertColumnNames.Except(AppEmpTaskMasterItemBase.OptionalColumnNames).ToArray();
			}
			catch (Exception ex)
			{
				// Failures are only logged as warnings through log4net, and the column arrays keep
				// whatever state they had reached.
				Log.Warn(ex);
			}
		}
#endregion

#region Low Level Access Functions Calling into the Entity Layer

		/// <summary>
		/// Sets up the parameters list and calls the <see cref="ReadInternal" /> routine
		/// </summary>
		/// <param name="recordCount">Maximum number of records read</param>
		/// <param name="readOption">How and if at all the data is read from the database or returned as empty</param>
		/// <returns>Number of read, or added or deleted records</returns>
		internal int RequeryAll(Int32 recordCount = 0, DataLayerReadEnum readOption = 0)
		{
			// Reads with an empty additional clause, so no extra SQL condition is attached. The
			// read option decides whether and how data is read.
			return ReadInternal("", readOption);
		}

		/// <summary>
		/// Returns the number of objects in this collection.
		/// </summary>
		/// <param name="countOption"><see cref="GetCount(DataLayerCountEnum)"></see></param>
		/// <returns><see cref="GetCount(DataLayerCountEnum)"></see></returns>
		internal int CountSub(DataLayerCountEnum countOption = DataLayerCountEnum.eItemCount)
		{
			// The count option is handed straight to GetCount, and the item count is used when no
			// option is given.
			return GetCount(countOption);
		}
#endregion

#region IDisposable Support

		void IDisposable.Dispose()
		{
			// The explicit interface member forwards to the class's own Dispose, so disposing
			// through IDisposable, for example in a using block, takes the same path as a direct
			// call.
			Dispose();
		}

#endregion
	}
}
