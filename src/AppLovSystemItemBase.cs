/*
 * Maps one row of the APP_LOV_SYSTEM table onto an entity object and saves it back. Every
 * attribute property reads and writes through the shared Entity, so whatever is set here lands in
 * that object. InitNew stamps a fresh record and marks it Added, while InitRead fills it from a
 * row array and marks it Unchanged. Setting an attribute or calling SetModifiedValues changes the
 * data, and SaveItemWithoutParent then sends an insert or an update through a lazily built
 * AppLovSystemBase, depending on DataRowState. The static column arrays fix the column order that
 * InitRead's indexes depend on.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    // { AppLovSystemItemClass
    using System;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;

	using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
    using SELRIREN.CRETA.Database.DbEntity.Interfaces;
    using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
    using SELRIREN.CRETA.Database.DbEntity.Entities;
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;
    using SELRIREN.CRETA.Database.DbEntity.Extensions;
    
    /// <summary> AppLovSystemItemBase business object class. </summary>
    [Serializable]
	[TableName("APP_LOV_SYSTEM", int.MaxValue)]
    public class AppLovSystemItemBase
            : DALItemBase
            , IDisposable
            , IAppLovSystemItem
            , ILovItem
    {
        // Insert,Update,InitRead

        #region Define data

        #region Properties

		/// <summary>Key Value</summary>
		public override string SKValue
		{
			// The key value is the Name itself, so setting SKValue renames the record, and a null
			// key becomes an empty string through Name's setter.
			get { return Name; }
			set { Name = value; }
		}

		public override string GetSKValue()
		{
			return SKValue;
		}

		public override void SetSKValue(string value)
		{
			SKValue = value;
		}

		#endregion Properties

        #region Attribute values

		/// <summary>
		/// String setters here turn null into string.Empty before storing it, so the entity never
		/// receives null through these properties.
		/// </summary>
		public string DATATAG
		{
			get { return Entity.DATATAG; }
			set { Entity.DATATAG = value ?? string.Empty; }
		}

		public string DESCRIPTION
		{
			get { return Entity.DESCRIPTION; }
			set { Entity.DESCRIPTION = value ?? string.Empty; }
		}

		/// <summary>
		/// Holds the FLAGS column as an int, and InitRead fills it from index 2 of the row.
		/// </summary>
		public int FLAGSInt
		{
			get { return Entity.FLAGSInt; }
			set { Entity.FLAGSInt = value ; }
		}

		public bool ISDELETED
		{
			get { return Entity.ISDELETED; }
			set { Entity.ISDELETED = value ; }
		}

		/// <summary>
		/// Backs SKValue, so a change here also changes the key that GetSKValue returns.
		/// </summary>
		public string Name
		{
			get { return Entity.Name; }
			set { Entity.Name = value ?? string.Empty; }
		}

		public bool VALUEBOOLEAN
		{
			get { return Entity.VALUEBOOLEAN; }
			set { Entity.VALUEBOOLEAN = value ; }
		}

		/// <summary>
		/// The date is stored as a double; use GetValuedate and SetValuedate to work with it as a
		/// DateTime.
		/// </summary>
		public double Valuedate
		{
			get { return Entity.Valuedate; }
			set { Entity.Valuedate = value ; }
		}

		#region Support getter and setter for type conversions

		/// <summary>
		/// Converts the stored double with the ToDateTime extension, and the GMT flag is passed
		/// straight through to that conversion.
		/// </summary>
		public DateTime GetValuedate(bool GMT = false)
		{
			return Valuedate.ToDateTime(GMT);
		}

		/// <summary>
		/// The reverse of GetValuedate; pass the same GMT flag to both so the value comes back as
		/// the same DateTime.
		/// </summary>
		public void SetValuedate(DateTime value, bool GMT = false)
		{
			Valuedate = value.ToDouble(GMT);
		}

		#endregion

		public double VALUEDOUBLE
		{
			get { return Entity.VALUEDOUBLE; }
			set { Entity.VALUEDOUBLE = value ; }
		}

		/// <summary>
		/// Despite its name this is an int, read through Getint at index 9.
		/// </summary>
		public int VALUELONG
		{
			get { return Entity.VALUELONG; }
			set { Entity.VALUELONG = value ; }
		}

		public string VALUESTRING
		{
			get { return Entity.VALUESTRING; }
			set { Entity.VALUESTRING = value ?? string.Empty; }
		}

		#endregion

		#endregion Define data

		#region constructor
		/// <summary> default constructor </summary>
		public AppLovSystemItemBase()
		{
		}

		/// <summary>
		/// Wraps an existing entity in place of the default AppLovSystemEntity, so every later
		/// property write changes that caller's object.
		/// </summary>
		public AppLovSystemItemBase(IAppLovSystemItem entity)
		{
			Entity = entity;
		}

		#endregion

		#region Destructor
		/// <summary> default destructor </summary>
		~AppLovSystemItemBase()
		{
			// Passes false so that cleanup started by the finalizer is told it was not an explicit
			// Dispose call.
			Dispose(false);
		}
		#endregion

		#region Table Entity

		/// <summary>Entity object</summary>
		public IAppLovSystemItem Entity { get; set; } = new AppLovSystemEntity();

		#endregion
		#region Interface Properties from BaseInterfaces.IEntityBase


		/// <summary>
		/// SUID and the CREATE and USER stamp properties below forward to the entity in the same
		/// way, and InitNew, InitRead and SetModifiedValues fill them.
		/// </summary>
		public override string SUID
		{
			get { return Entity.SUID; }
			set { Entity.SUID = value ?? string.Empty; }
		}

		public override string USERCODE
		{
			get { return Entity.USERCODE; }
			set { Entity.USERCODE = value ?? string.Empty; }
		}

		public override double USERDATE
		{
			get { return Entity.USERDATE; }
			set { Entity.USERDATE = value ; }
		}

		public override string USERSERVER
		{
			get { return Entity.USERSERVER; }
			set { Entity.USERSERVER = value ?? string.Empty; }
		}

		public override string CREATECODE
		{
			get { return Entity.CREATECODE; }
			set { Entity.CREATECODE = value ?? string.Empty; }
		}

		public override double CREATEDATE
		{
			get { return Entity.CREATEDATE; }
			set { Entity.CREATEDATE = value ; }
		}

		public override string CREATESERVER
		{
			get { return Entity.CREATESERVER; }
			set { Entity.CREATESERVER = value ?? string.Empty; }
		}

		/// <summary>
		/// The save methods branch on this value, so it decides whether a save inserts, updates or
		/// does nothing.
		/// </summary>
		public override DataRowState DataRowState
		{
			get { return Entity.DataRowState; }
			set { Entity.DataRowState = value; }
		}

		public override bool HasChanged
		{
			get { return Entity.HasChanged ; }
			set { Entity.HasChanged = value; }
		}

		/// <summary>
		/// InitRead calls this before setting the state to Unchanged, so a freshly loaded record
		/// does not count as changed.
		/// </summary>
		public override void AcceptChanges() => Entity.AcceptChanges();

		#endregion

		#region ExecuteCommands.

		/// <summary>
		/// Built on first access and then reused, it supplies the insert and update commands that
		/// the save methods run on this item.
		/// </summary>
		private AppLovSystemBase<AppLovSystemItemBase> _dummyParent;
		protected AppLovSystemBase<AppLovSystemItemBase> DummyParent => _dummyParent
			?? (_dummyParent = new DAL.AppLovSystemBase<DAL.AppLovSystemItemBase>());

		#endregion ExecuteCommands.

		#region BaseDotNetClass.
		/// <summary>
		/// Gets the name of the database table.
		/// </summary>
		public override string TableName
		{
			get
			{
				// The name, owner and class values come from the static fields at the end of the
				// class.
				return cmsTableName;
			}
		}

		public override string TableOwner
		{
			get
			{
				return cmsTableOwner;
			}
		}

		public override string ClassName
		{
			get
			{
				return cmsClassName;
			}
		}

		/// <summary>
		/// Gets the table columns.
		/// </summary>
		override public string[] TableColumns
		{
			get
			{
				// ColumnNames, InsertColumnNames and ReadColumnNames list the same 17 columns in
				// the same order, while the update list has 14.
				return ColumnNames;
			}
		}
		/// <summary>
		/// Gets the Insert table columns.
		/// </summary>
		public override string[] InsertTableColumns
		{
			get
			{
				return InsertColumnNames;
			}
		}

		/// <summary>
		/// Gets the Update table columns.
		/// </summary>
		public override string[] UpdateTableColumns
		{
			get
			{
				return UpdateColumnNames;
			}
		}

		/// <summary>
		/// Gets the Read table columns.
		/// </summary>
		public override string[] ReadTableColumns
		{
			get
			{
				return ReadColumnNames;
			}
		}

		#endregion BaseDotNetClass.



		#region ExecuteCommands

		/// <summary>
		/// Refreshes only the USER stamps with the current user code, server and date, and leaves
		/// the CREATE stamps as they are.
		/// </summary>
		protected override void SetModifiedValues()
		{
			USERCODE = DAL.Base.MDataAccesLayer.DAL_GetUserCode();
			USERSERVER = DAL.Base.MDataAccesLayer.DAL_GetUserServer("");
			USERDATE = DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble();
		}

		/// <summary>
		/// Returns true only when the insert or update reports exactly one affected row; a count of
		/// 0 or 2 gives false.
		/// </summary>
		protected override bool SaveItemWithoutParent()
		{
			try
			{
				int rc;
				// Only Added and Modified lead to a database call; Unchanged and any other state
				// fall through to return false.
				switch (DataRowState)
				{
					case DataRowState.Added:
						rc = DummyParent.ExecuteInsertCommand(this);
						return rc == 1;
					case DataRowState.Modified:
						rc = DummyParent.ExecuteUpdateCommand(this);
						return rc == 1;
					// A deleted record is not removed from the database: the case only logs a
					// warning and the method returns false.
					case DataRowState.Deleted: 
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;
				}
			}
			catch (Exception ex)
			{ Log.Warn(ex); }
			// An exception thrown by a command is logged at warning level and turned into false,
			// so callers see a failure as a false result, not an exception.
			return false;
		}

		/// <summary>
		/// The same state switch and row-count check as SaveItemWithoutParent, but it awaits the
		/// async insert and update commands.
		/// </summary>
		protected override async Task<bool> SaveItemWithoutParentAsync()
		{
			try
			{
				int rc;
				switch (DataRowState)
				{
					case DataRowState.Added:
						rc = await DummyParent.ExecuteInsertCommandAsync(this);
						return rc == 1;
					case DataRowState.Modified:
						rc = await DummyParent.ExecuteUpdateCommandAsync(this);
						return rc == 1;
					case DataRowState.Deleted:
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;
				}
			}
			catch (Exception ex)
			{ Log.Warn(ex); }
			return false;
		}

		#endregion ExecuteCommands

		#region Init

		/// <summary>
		/// Prepares a record that has not been saved: it takes a new SUID, stamps creation details
		/// and sets the state to Added so that the next save inserts it.
		/// </summary>
		public override void InitNew()
		{
			// ANDing with 112 keeps only the bits worth 16, 32 and 64 and clears all others,
			// including the bits 8 and 2 that InitRead sets.
			mbBooleanData &= 112; // clear iso/isc
			mbBooleanData |= 8; // set state is new no changes

			// Every call takes a new SUID from the data access layer, so calling InitNew twice
			// gives the record a different SUID.
			SUID = DAL.Base.MDataAccesLayer.DAL_GetSUID();
			CREATEDATE = DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = DAL.Base.MDataAccesLayer.DAL_GetUserCode();
			CREATESERVER = DAL.Base.MDataAccesLayer.DAL_GetUserServer("");
			// Copying CREATEDATE makes the creation and last-change dates of a new record equal,
			// both from the same clock reading.
			USERDATE = CREATEDATE;
			// The user code and server are set to the literal "=", not to the values the CREATE
			// fields received.
			USERCODE = "=";
			USERSERVER = "=";

			// The state is set last, so the property assignments above leave the record in the
			// Added state.
			DataRowState = DataRowState.Added;
		}

		/// <summary>
		/// Each column is read by its position in ReadColumnNames, so values[4] is NAME and
		/// values[16] is USERSERVER, and the array must follow that order. A column is skipped when
		/// its name appears in OptionalColumnNames, but that list is empty, so every column is
		/// read. ISDELETED is read with no such check, as true when the value at index 3 is
		/// non-zero.
		/// </summary>
		internal override void InitRead(object[] values)
		{
			if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
			{
				// DATATAG Object DATATAG
				DATATAG = values.Getstring(0);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
			{
				// DESCRIPTION Object DESCRIPTION
				Entity.SetDescription_Unsafe(values.Getstring(1));
			}

			if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
			{
				// FLAGS Object FLAGS
				FLAGSInt = values.Getint(2);
			}

			// ISDELETED Object ISDELETED
			ISDELETED = values.GetNoNullBool01(3) != 0;

			if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
			{
				// NAME Object NAME
				Entity.SetName_Unsafe(values.Getstring(4));
			}

			if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
			{
				// SUID Object SUID
				SUID = values.Getstring(5);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("VALUEBOOLEAN", StringComparison.OrdinalIgnoreCase)))
			{
				// VALUEBOOLEAN Object VALUEBOOLEAN
				VALUEBOOLEAN = values.Getbool(6);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("VALUEDATE", StringComparison.OrdinalIgnoreCase)))
			{
				// VALUEDATE Object VALUEDATE
				Valuedate = values.Getdouble(7);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("VALUEDOUBLE", StringComparison.OrdinalIgnoreCase)))
			{
				// VALUEDOUBLE Object VALUEDOUBLE
				VALUEDOUBLE = values.Getdouble(8);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("VALUELONG", StringComparison.OrdinalIgnoreCase)))
			{
				// VALUELONG Object VALUELONG
				VALUELONG = values.Getint(9);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("VALUESTRING", StringComparison.OrdinalIgnoreCase)))
			{
				// VALUESTRING Object VALUESTRING
				VALUESTRING = values.Getstring(10);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
			{
				// CREATECODE Object CREATECODE
				CREATECODE = values.Getstring(11);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
			{
				// CREATEDATE Object CREATEDATE
				CREATEDATE = values.Getdouble(12);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
			{
				// CREATESERVER Object CREATESERVER
				CREATESERVER = values.Getstring(13);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
			{
				// USERCODE Object USERCODE
				USERCODE = values.Getstring(14);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
			{
				// USERDATE Object USERDATE
				USERDATE = values.Getdouble(15);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("USERSERVER", StringComparison.OrdinalIgnoreCase)))
			{
				// USERSERVER Object USERSERVER
				USERSERVER = values.Getstring(16);
			}

			// The same mask as in InitNew, followed by setting the bits worth 8 and 2.
			mbBooleanData &= 112; // clear iso/isc
			mbBooleanData |= 10;

			// AcceptChanges runs first, and the state is then forced to Unchanged, so a loaded
			// record saves nothing until it is changed again.
			AcceptChanges();
			DataRowState = DataRowState.Unchanged;
		}

		#endregion Init
		#region TableInfo

		internal static string[] ColumnNames = new string[] {
			                                  "DATATAG",
			                                  "DESCRIPTION",
			                                  "FLAGS",
			                                  "ISDELETED",
			                                  "NAME",
			                                  "SUID",
			                                  "VALUEBOOLEAN",
			                                  "VALUEDATE",
			                                  "VALUEDOUBLE",
			                                  "VALUELONG",
			                                  "VALUESTRING",
			                                  "CREATECODE",
			                                  "CREATEDATE",
			                                  "CREATESERVER",
			                                  "USERCODE",
			                                  "USERDATE",
			                                  "USERSERVER"
			                              };

		internal static string[] InsertColumnNames = new string[] {
			                                  "DATATAG",
			                                  "DESCRIPTION",
			                                  "FLAGS",
			                                  "ISDELETED",
			                                  "NAME",
			                                  "SUID",
			                                  "VALUEBOOLEAN",
			                                  "VALUEDATE",
			                                  "VALUEDOUBLE",
			                                  "VALUELONG",
			                                  "VALUESTRING",
			                                  "CREATECODE",
			                                  "CREATEDATE",
			                                  "CREATESERVER",
			                                  "USERCODE",
			                                  "USERDATE",
			                                  "USERSERVER"
			                              };


		/// <summary>
		/// Has no CREATECODE, CREATEDATE or CREATESERVER, so the creation stamps are left out of
		/// the columns sent on update.
		/// </summary>
		internal static string[] UpdateColumnNames = new string[] {
			                                  "DATATAG",
			                                  "DESCRIPTION",
			                                  "FLAGS",
			                                  "ISDELETED",
			                                  "NAME",
			                                  "SUID",
			                                  "VALUEBOOLEAN",
			                                  "VALUEDATE",
			                                  "VALUEDOUBLE",
			                                  "VALUELONG",
			                                  "VALUESTRING",
			                                  "USERCODE",
			                                  "USERDATE",
			                                  "USERSERVER"
			                              };
		/// <summary>
		/// InitRead's indexes 0 to 16 follow this order, so reordering this list means changing
		/// those indexes too.
		/// </summary>
		internal static string[] ReadColumnNames = new string[] {
			                                  "DATATAG",
			                                  "DESCRIPTION",
			                                  "FLAGS",
			                                  "ISDELETED",
			                                  "NAME",
			                                  "SUID",
			                                  "VALUEBOOLEAN",
			                                  "VALUEDATE",
			                                  "VALUEDOUBLE",
			                                  "VALUELONG",
			                                  "VALUESTRING",
			                                  "CREATECODE",
			                                  "CREATEDATE",
			                                  "CREATESERVER",
			                                  "USERCODE",
			                                  "USERDATE",
			                                  "USERSERVER"
			                              };


		/// <summary>
		/// Empty, so none of InitRead's column checks skips a column.
		/// </summary>
		internal static string[] OptionalColumnNames = new string[] {
			                                  };


		/// <summary>
		/// The table name matches the one in the TableName attribute on the class.
		/// </summary>
		internal static string cmsTableName = "APP_LOV_SYSTEM";
		internal static string cmsTableOwner = "CRETA2";
		internal static string cmsClassName = "AppLovSystemItemClass";
		#endregion TableInfo

	}
    // }
}
