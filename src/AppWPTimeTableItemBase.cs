/*
 * Represents one row of the APP_WPTIMETABLE table as an item whose column properties all read and
 * write through a wrapped entity object. A stored row enters through InitRead, which copies a
 * positional value array into the properties and marks the item unchanged. A new row starts in
 * InitNew, which stamps a fresh SUID and creation data and marks the item added. Saving without a
 * parent picks insert or update from DataRowState and runs that command through a lazily created
 * collection object. The static column arrays at the end set which columns each kind of statement
 * uses, and the read array's order must match the indexes InitRead uses.
 */
using System;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	/// <summary>
	/// Every column property forwards to Entity, and each string setter turns null into an empty
	/// string, so a column written through a property never holds null.
	/// </summary>
	[Serializable]
	[TableName("APP_WPTIMETABLE", 2147483647)]
	public class AppWPTimeTableItemBase : DALItemBase, IAppWPTimeTableItem
	{
		#region Parent

		/// <summary>
		/// Collection object used only to run insert and update commands for this single item when
		/// it is saved without a parent; it stays null until first needed.
		/// </summary>
		private AppWPTimeTableBase<AppWPTimeTableItemBase> _dummyParent;


		/// <summary>
		/// Created on first access and reused after that, so both save methods share one instance
		/// per item.
		/// </summary>
		protected AppWPTimeTableBase<AppWPTimeTableItemBase> DummyParent => _dummyParent
		                                                                    ?? (_dummyParent =
			                                                                    new AppWPTimeTableBase<AppWPTimeTableItemBase>());

		#endregion



		#region TableDals

		/// <summary>
		/// These overrides return the static arrays and names declared at the end of the class, so
		/// every instance shares them and editing an array element changes it for all items.
		/// </summary>
		public override string[] TableColumns => ColumnNames;
		public override string[] InsertTableColumns => InsertColumnNames;

		public override string[] UpdateTableColumns => UpdateColumnNames;

		public override string[] ReadTableColumns => ReadColumnNames;

		public override string TableName => cmsTableName;

		public override string TableOwner => cmsTableOwner;

		public override string ClassName => cmsClassName;

		#endregion TableDals
		/// <summary>
		/// Starts as a fresh entity; the second constructor replaces it with the caller's object.
		/// </summary>
		public IAppWPTimeTableItem Entity { get; set; } = new DbEntity.Entities.AppWPTimeTableEntity();


		#region Constructors


		public AppWPTimeTableItemBase()
		{
		}

		public AppWPTimeTableItemBase(IAppWPTimeTableItem entity)
		{
			// Stores the caller's reference, so the item and the caller then share one entity; a
			// null argument is kept as is, and the first property access then throws.
			Entity = entity;
		}

		#endregion Constructors


		//Destructor
		~AppWPTimeTableItemBase()
		{
			// The finalizer passes false, which in the usual dispose pattern means only unmanaged
			// cleanup may run.
			Dispose(false);
		}

		private bool disposed = false;

		#region Columns

		#region SUID

		public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }

		/// <summary>
		/// Always reads as null, and any assignment throws, so SetSKValue below throws for every
		/// value, null included.
		/// </summary>
		public override string SKValue { get => null; set => throw new NotImplementedException("Column is readonly and cannot be set!"); }

		public override string GetSKValue()
		{
			return SKValue;
		}

		public override void SetSKValue(string value)
		{
			SKValue = value;
		}
		#endregion

		#region DATATAG

		public string DATATAG { get => Entity.DATATAG; set => Entity.DATATAG = value ?? string.Empty; }

		#endregion

		#region DELTADAYS

		public int DELTADAYS { get => Entity.DELTADAYS; set => Entity.DELTADAYS = value; }

		#endregion

		#region DESCRIPTION

		public string DESCRIPTION { get => Entity.DESCRIPTION; set => Entity.DESCRIPTION = value ?? string.Empty; }

		#endregion		

		#region EXCELCELLEXPORTAVG

		public string EXCELCELLEXPORTAVG { get => Entity.EXCELCELLEXPORTAVG; set => Entity.EXCELCELLEXPORTAVG = value ?? string.Empty; }

		#endregion

		#region EXCELCELLEXPORTMIN

		public string EXCELCELLEXPORTMIN { get => Entity.EXCELCELLEXPORTMIN; set => Entity.EXCELCELLEXPORTMIN = value ?? string.Empty; }

		#endregion

		#region EXCELCELLIMPORTAVG

		public string EXCELCELLIMPORTAVG { get => Entity.EXCELCELLIMPORTAVG; set => Entity.EXCELCELLIMPORTAVG = value ?? string.Empty; }

		#endregion

		#region EXCELCELLIMPORTMIN

		public string EXCELCELLIMPORTMIN { get => Entity.EXCELCELLIMPORTMIN; set => Entity.EXCELCELLIMPORTMIN = value ?? string.Empty; }

		#endregion

		#region EXCELWORKSHEET

		public string EXCELWORKSHEET { get => Entity.EXCELWORKSHEET; set => Entity.EXCELWORKSHEET = value ?? string.Empty; }

		#endregion

		#region FLAGS

		/// <summary>
		/// Holds the FLAGS column as an int; InitRead fills it from index 8.
		/// </summary>
		public int FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }

		#endregion

		#region ISDELETED

		public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }

		#endregion

		#region NAME		

		public string Name { get => Entity.Name; set => Entity.Name = value ?? string.Empty; }

		#endregion

		#region WPSUID

		public string WPSUID { get => Entity.WPSUID; set => Entity.WPSUID = value ?? string.Empty;  }

		#endregion
		#region USERCODE

		public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }


		public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }

		#endregion
		#region CREATECODE

		public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }


		public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }

		#endregion

		/// <summary>
		/// Kept on the entity and read by both save methods to choose between insert and update.
		/// </summary>
		public override System.Data.DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value;  }

		public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }

		#endregion

		public override void AcceptChanges() => Entity.AcceptChanges();

		/// <summary>
		/// Stamps the current user code and a date held as a double onto the row's last-change
		/// columns.
		/// </summary>
		protected override void SetModifiedValues()
		{
			USERCODE = MDataAccesLayer.DAL_GetUserCode();
			USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}

		/// <summary>
		/// Added runs an insert and Modified runs an update; either succeeds only when exactly one
		/// row is affected, so 0 or 2 rows both give false. Deleted only logs, and Unchanged or any
		/// other state falls through to false. Exceptions are logged and turned into false, so
		/// callers see only the boolean.
		/// </summary>
		protected override bool SaveItemWithoutParent()
		{
			try
			{
				switch (DataRowState)
				{
					case System.Data.DataRowState.Added:
						int iReturn = DummyParent.ExecuteInsertCommand(this);
						return iReturn == 1;
					case System.Data.DataRowState.Modified:
						iReturn = DummyParent.ExecuteUpdateCommand(this);
						return iReturn == 1;
					case System.Data.DataRowState.Deleted:
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;
				}
			}
			catch (Exception ex)
			{

				Log.Warn(ex);
			}

			return false;
		}

		/// <summary>
		/// Async counterpart of SaveItemWithoutParent, with the same state choice, the same one-row
		/// test and the same catch-and-log handling.
		/// </summary>
		protected override async System.Threading.Tasks.Task<bool> SaveItemWithoutParentAsync()
		{
			try
			{
				switch (DataRowState)
				{
					case System.Data.DataRowState.Added:
						int rc = await DummyParent.ExecuteInsertCommandAsync(this);
						return rc == 1;
					case System.Data.DataRowState.Modified:
						rc = await DummyParent.ExecuteUpdateCommandAsync(this);
						return rc == 1;
					case System.Data.DataRowState.Deleted:
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;
				}
			}
			catch (Exception ex)
			{

				Log.Warn(ex);
			}

			return false;
		}

		public override void InitNew()
		{
			// Keeps only bits 0x70 and then sets 0x8; for example 0x7F becomes 0x70 and then 0x78.
			mbBooleanData &= 0x70;
			mbBooleanData |= 0x8;

			SUID = MDataAccesLayer.DAL_GetSUID();
			// CREATEDATE is set before USERDATE copies it, so a new row starts with equal creation
			// and change dates.
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();

			USERDATE = CREATEDATE;
			USERCODE = "=";

			// Marks the row Added so the next save inserts it instead of updating it.
			DataRowState = System.Data.DataRowState.Added;
		}

		/// <summary>
		/// Reads values by fixed position in ReadColumnNames order, from 0 for DATATAG to 16 for
		/// USERDATE. A column is skipped only when its name is in OptionalColumnNames; that array
		/// is empty, so every column is read, and skipping one does not shift the indexes of the
		/// others.
		/// </summary>
		internal override void InitRead(object[] values)
		{
			if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
			{

				DATATAG = values.Getstring(0);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("DELTADAYS", StringComparison.OrdinalIgnoreCase)))
			{

				DELTADAYS = values.Getint(1);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
			{
				// Writes through the entity's own setter rather than the DESCRIPTION property, so
				// the property's null-to-empty rule is not applied here; NAME below is read the
				// same way.
				Entity.SetDescription_Unsafe(values.Getstring(2));
			}


			if (!OptionalColumnNames.Any(p => p.Equals("EXCELCELLEXPORTAVG", StringComparison.OrdinalIgnoreCase)))
			{

				EXCELCELLEXPORTAVG = values.Getstring(3);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("EXCELCELLEXPORTMIN", StringComparison.OrdinalIgnoreCase)))
			{

				EXCELCELLEXPORTMIN = values.Getstring(4);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("EXCELCELLIMPORTAVG", StringComparison.OrdinalIgnoreCase)))
			{

				EXCELCELLIMPORTAVG = values.Getstring(5);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("EXCELCELLIMPORTMIN", StringComparison.OrdinalIgnoreCase)))
			{

				EXCELCELLIMPORTMIN = values.Getstring(6);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("EXCELWORKSHEET", StringComparison.OrdinalIgnoreCase)))
			{

				EXCELWORKSHEET = values.Getstring(7);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
			{

				FLAGSInt = values.Getint(8);
			}


			// Read without the optional-column check; the result is compared with zero, so any
			// nonzero value marks the row deleted.
			ISDELETED = values.GetNoNullBool01(9, false) != 0;


			if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
			{
				Entity.SetName_Unsafe(values.Getstring(10));
			}


			if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
			{

				SUID = values.Getstring(11);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("WPSUID", StringComparison.OrdinalIgnoreCase)))
			{

				WPSUID = values.Getstring(12);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
			{

				CREATECODE = values.Getstring(13);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
			{

				CREATEDATE = values.Getdouble(14);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
			{

				USERCODE = values.Getstring(15);
			}


			if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
			{

				USERDATE = values.Getdouble(16);
			}

			mbBooleanData &= 0x70;
			// Keeps the 0x70 bits and sets 0xA, so 0x7F becomes 0x7A; this differs from InitNew
			// only in bit 0x2.
			mbBooleanData |= 0xA;

			// Resetting after all columns are loaded leaves a freshly read row Unchanged, which
			// the save methods treat as nothing to write.
			AcceptChanges();
			DataRowState = System.Data.DataRowState.Unchanged;
		}


		/// <summary>
		/// Nineteen columns, including CREATESERVER and USERSERVER, which have no property in this
		/// class.
		/// </summary>
		[NonSerialized]
		internal static string[] ColumnNames = new string[] {
			"DATATAG",
			"DELTADAYS",
			"DESCRIPTION",
			"EXCELCELLEXPORTAVG",
			"EXCELCELLEXPORTMIN",
			"EXCELCELLIMPORTAVG",
			"EXCELCELLIMPORTMIN",
			"EXCELWORKSHEET",
			"FLAGS",
			"ISDELETED",
			"NAME",
			"SUID",
			"WPSUID",
			"CREATECODE",
			"CREATEDATE",
			"CREATESERVER",
			"USERCODE",
			"USERDATE",
			"USERSERVER"};

		/// <summary>
		/// Same nineteen columns as ColumnNames, so an insert also writes the creation columns.
		/// </summary>
		[NonSerialized]
		internal static string[] InsertColumnNames = new string[] {
			"DATATAG",
			"DELTADAYS",
			"DESCRIPTION",
			"EXCELCELLEXPORTAVG",
			"EXCELCELLEXPORTMIN",
			"EXCELCELLIMPORTAVG",
			"EXCELCELLIMPORTMIN",
			"EXCELWORKSHEET",
			"FLAGS",
			"ISDELETED",
			"NAME",
			"SUID",
			"WPSUID",
			"CREATECODE",
			"CREATEDATE",
			"CREATESERVER",
			"USERCODE",
			"USERDATE",
			"USERSERVER"};

		/// <summary>
		/// Sixteen columns: CREATECODE, CREATEDATE and CREATESERVER are left out, so an update
		/// never overwrites the creation stamp.
		/// </summary>
		[NonSerialized]
		internal static string[] UpdateColumnNames = new string[] {
			"DATATAG",
			"DELTADAYS",
			"DESCRIPTION",
			"EXCELCELLEXPORTAVG",
			"EXCELCELLEXPORTMIN",
			"EXCELCELLIMPORTAVG",
			"EXCELCELLIMPORTMIN",
			"EXCELWORKSHEET",
			"FLAGS",
			"ISDELETED",
			"NAME",
			"SUID",
			"WPSUID",
			"USERCODE",
			"USERDATE",
			"USERSERVER"};

		/// <summary>
		/// Seventeen columns with no server columns; this order must match the indexes used in
		/// InitRead.
		/// </summary>
		[NonSerialized]
		internal static string[] ReadColumnNames = new string[] {
			"DATATAG",
			"DELTADAYS",
			"DESCRIPTION",
			"EXCELCELLEXPORTAVG",
			"EXCELCELLEXPORTMIN",
			"EXCELCELLIMPORTAVG",
			"EXCELCELLIMPORTMIN",
			"EXCELWORKSHEET",
			"FLAGS",
			"ISDELETED",
			"NAME",
			"SUID",
			"WPSUID",
			"CREATECODE",
			"CREATEDATE",
			"USERCODE",
			"USERDATE"};


		/// <summary>
		/// Empty, so every column in InitRead is read.
		/// </summary>
		[NonSerialized]
		internal static string[] OptionalColumnNames = new string[] { };


		/// <summary>
		/// Declared with new to hide the inherited static of the same name; TableName returns this
		/// value.
		/// </summary>
		[NonSerialized]
		internal new static string cmsTableName = "APP_WPTIMETABLE";

		[NonSerialized]
		internal new static string cmsTableOwner = "CRETA2";


		/// <summary>
		/// Returned by ClassName; it differs from this class's own name.
		/// </summary>
		[NonSerialized]
		internal new static string cmsClassName = "AppWPTimeTableItemC";

	}
}
