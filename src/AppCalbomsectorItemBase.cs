/*
 * Maps one APP_CALBOMSECTOR row onto a wrapped entity and writes it back through a lazily built
 * parent collection. All column values live in the entity; the item's properties forward to it and
 * turn null strings into empty ones. InitNew gives a new record an id, creation stamps and the
 * Added state, while InitRead fills the item from a 14-value row array in column order and marks
 * it unchanged. Saving switches on the row state: Added runs an insert, Modified runs an update,
 * and both succeed only when exactly one row is affected.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	/// <summary>
	/// This is the basic container class of AppCalbomsectorBase execution units.
	/// It is the atomic entry 
	/// instance of the <c>AppCalbomsectorBase</c> - execution unit
	/// containing data, accessed by the entities parent; don't use it directly!
	/// </summary>
	[TableName("APP_CALBOMSECTOR", Int32.MaxValue)]
	[Serializable]
	public class AppCalbomsectorItemBase : DALItemBase, IDisposable, IIsDeleted, IAppCalbomsectorItem
													,ISuid, IEntityBase, IUsercode, IUserdate, IUserserver, ICreatecode, ICreatedate, ICreateserver
	{
		#region Ctors

		/// <summary>
		/// This is the standard ctor of the class <c>AppCalbomsectorItemBase</c>
		/// </summary>
		public AppCalbomsectorItemBase()
		{
		}

		/// <summary>
		/// This is a wrapping ctor of this class, allows assigning an <see cref="IAppCalbomsectorItem"/> entity instance.
		/// </summary>
		/// <param name="entity"><see cref="IAppCalbomsectorItem"/> instance to save (will be wrapped by this object instance)</param>
		public AppCalbomsectorItemBase(IAppCalbomsectorItem entity)
		{
			// Property reads and writes then go to the given entity instead of the default one, so
			// a caller's entity can be filled or saved through this item.
			Entity = entity;
		}

		/// <summary>
		/// dtor of this class, cleaning up all referenced collections
		/// </summary>
		~AppCalbomsectorItemBase()
		{
			// The false argument marks a call from the finalizer rather than from an explicit
			// Dispose.
			Dispose(false);
		}
		#endregion Ctors
		#region Table Info

		/// <summary>
		/// Gets the table's columns
		/// </summary>
		public override string[] TableColumns => ColumnNames;

		/// <summary>
		/// Gets the table's columns (for INSERT)
		/// </summary>
		public override string[] InsertTableColumns => InsertColumnNames;

		/// <summary>
		/// Gets the table's columns (for UPDATE)
		/// </summary>
		public override string[] UpdateTableColumns => UpdateColumnNames;

		/// <summary>
		/// Gets the table's columns (for READ)
		/// </summary>
		public override string[] ReadTableColumns => ReadColumnNames;

		/// <summary>
		/// The order here matches the value indexes used in InitRead: SUID is 0, ProjectSUID 1 and
		/// so on up to CREATESERVER at 13, so reordering one list without the other shifts every
		/// value.
		/// </summary>
		internal static string[] ColumnNames = { "SUID", "ProjectSUID", "SoftwareVersionNr", "ISDELETED", "DataTag", "Flags", "SyncTag", "SyncFlags", "USERCODE", "USERDATE", "USERSERVER", "CREATECODE", "CREATEDATE", "CREATESERVER"};
		internal static string[] InsertColumnNames =  { "SUID", "ProjectSUID", "SoftwareVersionNr", "ISDELETED", "DataTag", "Flags", "SyncTag", "SyncFlags", "USERCODE", "USERDATE", "USERSERVER",
														"CREATECODE", "CREATEDATE", "CREATESERVER"
													};
		/// <summary>
		/// This list leaves out CREATECODE, CREATEDATE and CREATESERVER, so an update built from it
		/// writes the modification stamps but not the creation stamps.
		/// </summary>
		internal static string[] UpdateColumnNames =  { "SUID", "ProjectSUID", "SoftwareVersionNr", "ISDELETED", "DataTag", "Flags", "SyncTag", "SyncFlags", "USERCODE", "USERDATE", "USERSERVER"
													};
		internal static string[] ReadColumnNames =    { "SUID", "ProjectSUID", "SoftwareVersionNr", "ISDELETED", "DataTag", "Flags", "SyncTag", "SyncFlags", "USERCODE", "USERDATE", "USERSERVER",
														"CREATECODE", "CREATEDATE", "CREATESERVER"
													};
		/// <summary>
		/// Because this list is empty, every Any check in InitRead is false and all columns are
		/// assigned from the row.
		/// </summary>
		internal static string[] OptionalColumnNames = new string[0];

		internal static string cmsTableName = "APP_CALBOMSECTOR";
		internal static string cmsTableOwner = "CRETA2";
		internal static string cmsClassName = "AppCalbomsectorItemClass";

		/// <summary>
		/// Gets the name of the corresponding table
		/// </summary>
		public override string TableName
		{
			get { return cmsTableName; }
		}
		/// <summary>
		/// Gets the name of the owning db sechema
		/// </summary>
		public override string TableOwner
		{
			get { return cmsTableOwner; }
		}
		/// <summary>
		/// Gets the ClassName
		/// </summary>
		public override string ClassName
		{
			get { return cmsClassName; }
		}
		#endregion Table Info
        #region Members
		private AppCalbomsectorBase<AppCalbomsectorItemBase> _dummyParent = null;

		/// <summary>
		/// The parent is created on first use and reused for every later insert or update by this
		/// item; it only serves to run the commands for this single record.
		/// </summary>
		protected AppCalbomsectorBase<AppCalbomsectorItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppCalbomsectorBase<AppCalbomsectorItemBase>());
		#endregion

		/// <summary>
		/// Wrapped Entity for entity manipulation access.
		/// </summary>
		/// <remarks>No RowState is implemented, so only used for database reading.
		/// Default is an instance of <see cref="AppCalbomsectorEntity"/> </remarks>
		public IAppCalbomsectorItem Entity { get; set; } = new AppCalbomsectorEntity();

		#region Properties
		/// <summary>
		/// A null SUID is stored as an empty string, and the other string setters below do the
		/// same, so the entity never receives null from these properties.
		/// </summary>
		public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? String.Empty; }

		/// <summary>
		/// Gets or sets the SK value of the current entity
		/// </summary>
		public override string SKValue { get { return null; } set { throw new NotImplementedException("Column is readonly and cannot be set!"); } }

		/// <summary>
		/// Gets the SK value of the current entity
		/// </summary>
		public override string GetSKValue()
		{
			// Always null, since the SKValue getter returns null.
			return SKValue;
		}

		/// <summary>
		/// Sets the SK value of the current entity
		/// </summary>
		public override void SetSKValue(string value)
		{
			// Calling this always throws NotImplementedException, because the SKValue setter
			// rejects every value.
			SKValue = value;
		}

		/// <summary>
		/// Get and set act directly on the wrapped entity; no value is held in this item.
		/// </summary>
		public string ProjectSUID
		{
			get => Entity.ProjectSUID;
			set => Entity.ProjectSUID = value ?? String.Empty;
		}
		public string SoftwareVersionNr
		{
			get => Entity.SoftwareVersionNr;
			set => Entity.SoftwareVersionNr = value ?? String.Empty;
		}

		/// <summary>
		/// Gets or sets the ISDELETED of the current item
		/// </summary>
		public bool ISDELETED
		{
			get => Entity.ISDELETED;
			set => Entity.ISDELETED = value;
		}
		public string DataTag
		{
			get => Entity.DataTag;
			set => Entity.DataTag = value ?? String.Empty;
		}
		public int Flags
		{
			get => Entity.Flags;
			set => Entity.Flags = value;
		}
		public string SyncTag
		{
			get => Entity.SyncTag;
			set => Entity.SyncTag = value ?? String.Empty;
		}
		public int SyncFlags
		{
			get => Entity.SyncFlags;
			set => Entity.SyncFlags = value;
		}

		public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? String.Empty; }
		public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
		public override string USERSERVER { get => Entity.USERSERVER; set => Entity.USERSERVER = value ?? String.Empty; }
		public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? String.Empty; }
		public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
		public override string CREATESERVER { get => Entity.CREATESERVER; set => Entity.CREATESERVER = value ?? String.Empty; }
		#endregion Properties

		#region Properties Mapping


		/// <summary>
		/// Row state and the change flag live in the entity, so replacing Entity also replaces the
		/// state that the save methods switch on.
		/// </summary>
		public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
		public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }

		public override void AcceptChanges() => Entity.AcceptChanges();

		#endregion Properties Mapping

		#region Public Methods

		/// <summary>
		/// Set the last modified information to the entity
		/// </summary>
		protected override void SetModifiedValues()
		{
			// Stamps the current user code, server and date, so a later update writes who changed
			// the row and when.
			USERCODE = MDataAccesLayer.DAL_GetUserCode();
			USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
			USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}

		/// <summary>
		/// This method executes the Create/Edit/Delete function on the underlying base <c>object</c>
		/// </summary>
		/// <returns>Success of the update</returns>
		protected override bool SaveItemWithoutParent()
		{
			try
			{
				int rc;
				// Only Added and Modified reach the database; Unchanged or any other state falls
				// through to return false without a command.
				switch (DataRowState)
				{
					case DataRowState.Added:
						rc = DummyParent.ExecuteInsertCommand(this);
						// Success means exactly one affected row; for example rc of 0 (no match)
						// or 2 both give false.
						return (rc == 1);
					case DataRowState.Modified:
						rc = DummyParent.ExecuteUpdateCommand(this);
						return (rc == 1);
					case DataRowState.Deleted:
						// A deleted item is only logged and the method then returns false.
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;
				}
			}
			catch (Exception error)
			{
				// A failing command is logged rather than rethrown, so callers see only the false
				// result.
				Log.Warn(error);
			}
			return false;
		}

		/// <summary>
		/// This method executes the Create/Edit/Delete function asynchronous on the underlying base <c>object</c>
		/// </summary>
		/// <returns>Success of the update</returns>
		protected override async Task<bool> SaveItemWithoutParentAsync()
		{
			try
			{
				int rc;
				// Same branches as the synchronous save, but the insert and update commands are
				// awaited.
				switch (DataRowState)
				{
					case DataRowState.Added:
						rc = await DummyParent.ExecuteInsertCommandAsync(this);
						return (rc == 1);
					case DataRowState.Modified:
						rc = await DummyParent.ExecuteUpdateCommandAsync(this);
						return (rc == 1);
					case DataRowState.Deleted:
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;
				}
			}
			catch (Exception error)
			{
				Log.Warn(error);
			}
			// Reached on the Deleted and unhandled states and after a logged exception.
			return false;

		}

		/// <summary>
		/// Inits this container with some non-null default values after construction.
		/// </summary>
		public override void InitNew()
		{
			// Keeps only the bits inside mask 0x70 and clears all others before the new-item bit
			// is set.
			mbBooleanData &= 0x70;
			mbBooleanData |= 0x08; // set to new
			// A fresh id is fetched here, so calling InitNew again on the same item gives it a
			// different SUID.
			SUID = MDataAccesLayer.DAL_GetSUID();
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");
			// Copying CREATEDATE makes both stamps of a new record equal instead of fetching the
			// date a second time.
			USERDATE = CREATEDATE;
			USERCODE = "=";
			USERSERVER = "=";
			// Set last so that SaveItemWithoutParent takes the insert branch for this item.
			DataRowState = DataRowState.Added;
		}

		/// <summary>
		/// Initializes this item from a DataReader without copying the field values.
		/// </summary>
		/// <param name="values">Array of values to use for the initialization.</param>
		internal override void InitRead(object[] values)
		{
			// Each value is read by its fixed index in ReadColumnNames; a column named in
			// OptionalColumnNames would keep its current value instead of being read.
			if (!OptionalColumnNames.Any( p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase))) { SUID = values.Getstring(0); }
			if (!OptionalColumnNames.Any( p => p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase))) { ProjectSUID = values.Getstring(1); }
			if (!OptionalColumnNames.Any( p => p.Equals("SoftwareVersionNr", StringComparison.OrdinalIgnoreCase))) { SoftwareVersionNr = values.Getstring(2); }
			// ISDELETED is read without the optional-column check, so index 3 is always used, and
			// any nonzero result of GetNoNullBool01 counts as deleted.
			ISDELETED = values.GetNoNullBool01(3, false) != 0;
			if (!OptionalColumnNames.Any( p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase))) { DataTag = values.Getstring(4); }
			if (!OptionalColumnNames.Any( p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase))) { Flags = values.Getint(5); }
			if (!OptionalColumnNames.Any( p => p.Equals("SyncTag", StringComparison.OrdinalIgnoreCase))) { SyncTag = values.Getstring(6); }
			if (!OptionalColumnNames.Any( p => p.Equals("SyncFlags", StringComparison.OrdinalIgnoreCase))) { SyncFlags = values.Getint(7); }
			if (!OptionalColumnNames.Any( p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase))) { USERCODE = values.Getstring(8); }
			if (!OptionalColumnNames.Any( p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase))) { USERDATE = values.Getdouble(9); }
			if (!OptionalColumnNames.Any( p => p.Equals("USERSERVER", StringComparison.OrdinalIgnoreCase))) { USERSERVER = values.Getstring(10); }
			if (!OptionalColumnNames.Any( p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase))) { CREATECODE = values.Getstring(11); }
			if (!OptionalColumnNames.Any( p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase))) { CREATEDATE = values.Getdouble(12); }
			if (!OptionalColumnNames.Any( p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase))) { CREATESERVER = values.Getstring(13); }
			// Clears the same bits as InitNew, then sets the read state so that earlier flags
			// don't mix with it.
			mbBooleanData &= 0x70;
			mbBooleanData |= 0x0a; // set to not changed
			// Change tracking is reset first and the state is then set to Unchanged explicitly, so
			// a freshly read item is neither inserted nor updated on the next save.
			AcceptChanges();
			DataRowState = System.Data.DataRowState.Unchanged;
		}
		#endregion Public Methods
	}
}
