/*
 * Every column property forwards to the Entity object, so the item holds no column values of its
 * own and only adds null handling, change stamps and the save path. A new record goes through
 * InitNew, which stamps creation data and marks it Added. A record from the database goes through
 * InitRead, which copies a 17-value row by position and then marks it Unchanged. Saving picks
 * insert or update from DataRowState and runs the command through a parent collection built on
 * first use. The static column arrays fix both the positions InitRead reads and the columns sent
 * on insert and update.
 */
#pragma warning disable 1591

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	using SELRIREN.CRETA.Database.DbEntity.Extensions;
	using SELRIREN.CRETA.Database.XDAL.DAL.Base;
	using System;
	using System.Linq;
	using System.Threading.Tasks;

	/// <summary>
	/// Provides access to the base database table or view <b>APP_REVIEWPOLICYDEFINITION</b> directly
	/// </summary>
	[Serializable]
	[TableName("APP_REVIEWPOLICYDEFINITION",2147483647)]
	public class AppReviewpolicydefinitionItemBase : DAL.Base.DALItemBase, DbEntity.Interfaces.IAppReviewpolicydefinitionItem
	{
#region Public Members

		#region Constants

		// File version when last generated.
		public const long FILE_VERSION = 636458202512864463L;
#endregion
		/// <summary>
		/// Backing field for DummyParent; it stays null until a save first needs it.
		/// </summary>
		private AppReviewpolicydefinitionBase<AppReviewpolicydefinitionItemBase> _dummyParent;

		#region Properties

		public  override string[] TableColumns => ColumnNames;
		public  override string[] InsertTableColumns => InsertColumnNames;
		public  override string[] UpdateTableColumns => UpdateColumnNames;
		public  override string[] ReadTableColumns => ReadColumnNames;
		public override string TableName => cmsTableName;
		public override string TableOwner => cmsTableOwner;
		public override string ClassName => cmsClassName;

		/// <summary>
		/// Built on first use and reused afterwards; only the save methods call it, to run insert
		/// and update commands for this single item.
		/// </summary>
		protected AppReviewpolicydefinitionBase<AppReviewpolicydefinitionItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppReviewpolicydefinitionBase<AppReviewpolicydefinitionItemBase>());

		/// <summary>
		/// Starts as a fresh entity, so an item made with the parameterless constructor has
		/// somewhere to store values; every property below reads and writes through this object.
		/// </summary>
		public DbEntity.Interfaces.IAppReviewpolicydefinitionItem Entity { get; set; } = new DbEntity.Entities.AppReviewpolicydefinitionEntity();


		#endregion
		#region Construction

		public AppReviewpolicydefinitionItemBase()
		{
		}

		public AppReviewpolicydefinitionItemBase(DbEntity.Interfaces.IAppReviewpolicydefinitionItem entity)
		{
			// Replaces the default entity, so changes made through this item show up on the passed
			// object; a null argument makes every property access throw.
			Entity = entity;
		}


		~AppReviewpolicydefinitionItemBase()
		{
			this.Dispose(false);
		}
		#endregion
		#region Properties

		public override string SUID
		{
			get => Entity.SUID;
			// Null becomes an empty string here, as in most string setters below; DataTag is the
			// one string property that stores null as given.
			set => Entity.SUID = value ?? string.Empty;
		}

		public override string SKValue
		{
			// Always null, and the setter always throws, so SetSKValue below throws
			// NotImplementedException for any value.
			get => null;
			set => throw new System.NotImplementedException("Column is readonly and cannot be set!");
		}

		public override string GetSKValue() => this.SKValue;

		public override void SetSKValue(string value)
		{
			this.SKValue = value;
		}
		/// <summary>
		/// NAME <i>string</i> Name
		/// </summary>
		public string Name
		{
			get => Entity.Name;
			set { Entity.Name = value ?? string.Empty; }
		}

		/// <summary>
		/// DESCRIPTION <i>string</i> Description
		/// </summary>
		public string Description
		{
			get => Entity.Description;
			set { Entity.Description = value ?? string.Empty; }
		}

		/// <summary>
		/// LABELFLAGS <i>int</i> LabelFlags
		/// </summary>
		public int LabelFlags
		{
			get => Entity.LabelFlags;
			set => Entity.LabelFlags = value;
		}

		/// <summary>
		/// IMPACTSUID <i>string</i> ImpactSUID
		/// </summary>
		public virtual string ImpactSUID
		{
			get => Entity.ImpactSUID;
			set { Entity.ImpactSUID = value ?? string.Empty; }
		}

		/// <summary>
		/// REVIEWERS <i>string</i> Reviewers
		/// </summary>
		public virtual string Reviewers
		{
			get => Entity.Reviewers;
			set { Entity.Reviewers = value ?? string.Empty; }
		}

		/// <summary>
		/// OWNER <i>string</i> OwnerSUID 
		/// </summary>
		public string OwnerSUID
		{
			get => Entity.OwnerSUID;
			set { Entity.OwnerSUID = value ?? string.Empty; }
		}

		/// <summary>
		/// DEPUTY <i>string</i> DeputySUID 
		/// </summary>
		public string DeputySUID
		{
			get => Entity.DeputySUID;
			set { Entity.DeputySUID = value ?? string.Empty; }
		}

		/// <summary>
		/// ISDELETED <i>bool</i> ISDELETED
		/// </summary>
		public bool ISDELETED
		{
			get => Entity.ISDELETED;
			set => Entity.ISDELETED = value;
		}

		/// <summary>
		/// FLAGS <i>int</i> Flags
		/// </summary>
		public int Flags
		{
			get => Entity.Flags;
			set => Entity.Flags = value;
		}

		/// <summary>
		/// DATATAG <i>string</i> DataTag
		/// </summary>
		public string DataTag
		{
			get => Entity.DataTag;
			// Unlike the other string setters, null is passed through unchanged.
			set => Entity.DataTag = value;
		}
		public override string USERCODE
		{
			get => this.Entity.USERCODE;
			set => this.Entity.USERCODE = value ?? string.Empty;
		}

		public override double USERDATE
		{
			get => this.Entity.USERDATE;
			set => this.Entity.USERDATE = value;
		}

		public override string USERSERVER
		{
			get => this.Entity.USERSERVER;
			set => this.Entity.USERSERVER = value ?? string.Empty;
		}

		public override string CREATECODE
		{
			get => this.Entity.CREATECODE;
			set => this.Entity.CREATECODE = value ?? string.Empty;
		}

		public override double CREATEDATE
		{
			get => this.Entity.CREATEDATE;
			set => this.Entity.CREATEDATE = value;
		}

		public override string CREATESERVER
		{
			get => this.Entity.CREATESERVER;
			set => this.Entity.CREATESERVER = value ?? string.Empty;
		}
		public override System.Data.DataRowState DataRowState
		{
			get => this.Entity.DataRowState;
			set => this.Entity.DataRowState = value;
		}

		/// <summary>
		/// Indicates whether this item has unsaved changes.
		/// </summary>
		public override bool HasChanged
		{
			get => this.Entity.HasChanged;
			set => this.Entity.HasChanged = value;
		}
		#endregion

		#region Methods

		public override void AcceptChanges() => this.Entity.AcceptChanges();
		/// <summary>
		/// Stamps only the USER columns with the current user code, server and date; the CREATE
		/// columns keep the values set by InitNew or InitRead.
		/// </summary>
		protected  override void SetModifiedValues()
		{
			USERCODE = Base.MDataAccesLayer.DAL_GetUserCode();
			USERSERVER = Base.MDataAccesLayer.DAL_GetUserServer("");
			USERDATE = Base.MDataAccesLayer.DAL_GetUserDateAsDouble();
		}

		protected override bool SaveItemWithoutParent()
		{
			try
			{
				// Added runs an insert and Modified runs an update, and each counts as success
				// only when exactly one row is affected; Deleted logs a warning and returns false,
				// and Unchanged or any other state falls through to false.
				switch (DataRowState)
				{
					case System.Data.DataRowState.Added:
						return DummyParent.ExecuteInsertCommand(this) == 1;

					case System.Data.DataRowState.Modified:
						return DummyParent.ExecuteUpdateCommand(this) == 1;

					case System.Data.DataRowState.Deleted:
						Log.Warn($"CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;

				}
			}
			catch (System.Exception ex)
			{
				// Exceptions from the command are logged and swallowed, so callers get false
				// instead of an exception.
				Log.Warn(ex);
			}
			return false;
		}

		/// <summary>
		/// Uses the same state switch and one-row success rule as the synchronous save, awaiting
		/// the async insert and update commands.
		/// </summary>
		protected async override Task<bool> SaveItemWithoutParentAsync()
		{
			try
			{
				switch (DataRowState)
				{
					case System.Data.DataRowState.Added:
						return (await DummyParent.ExecuteInsertCommandAsync(this)) == 1;

					case System.Data.DataRowState.Modified:
						return (await DummyParent.ExecuteUpdateCommandAsync(this)) == 1;

					case System.Data.DataRowState.Deleted:
						Log.Warn($"CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;

				}
			}
			catch (System.Exception ex)
			{
				Log.Warn(ex);
			}
			return false;
		}
		public override void InitNew()
		{
			// Keeps only the bits of mbBooleanData that are in 112 and then sets 8; InitRead
			// applies the same mask but sets 10, so new and read items end with different bit
			// patterns.
			this.mbBooleanData &= 112;
			this.mbBooleanData |= 8;

			SUID = MDataAccesLayer.DAL_GetSUID();
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");
			// The last-change date starts equal to the creation date, while USERCODE and
			// USERSERVER get the literal "=" rather than the current user's values.
			USERDATE = CREATEDATE;
			USERCODE = "=";
			USERSERVER = "=";




			// Set last, so that the next save takes the insert branch.
			DataRowState = System.Data.DataRowState.Added;


		}
		/// <summary>
		/// Reads values by position in ColumnNames order, from 0 for SUID through 16 for
		/// CREATESERVER, so the row must be selected in that column order.
		/// </summary>
		internal override void InitRead(object[] values)
		{
			// OptionalColumnNames is empty, so every one of these checks is false and all 17
			// columns are read.
			if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
				SUID = values.Getstring(0);

			// Goes through the entity's SetName_Unsafe instead of the Name property, so the
			// property's null-to-empty step is not applied here; Description below is handled the
			// same way.
			if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
				(Entity ).SetName_Unsafe(values.Getstring(1));

			if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
				(Entity ).SetDescription_Unsafe(values.Getstring(2));

			if (!OptionalColumnNames.Any(p => p.Equals("LabelFlags", StringComparison.OrdinalIgnoreCase)))
				LabelFlags = values.Getint(3);

			if (!OptionalColumnNames.Any(p => p.Equals("ImpactSUID", StringComparison.OrdinalIgnoreCase)))
				ImpactSUID = values.Getstring(4);

			if (!OptionalColumnNames.Any(p => p.Equals("Reviewers", StringComparison.OrdinalIgnoreCase)))
				Reviewers = values.Getstring(5);

			if (!OptionalColumnNames.Any(p => p.Equals("OwnerSUID", StringComparison.OrdinalIgnoreCase)))
				OwnerSUID = values.Getstring(6);

			if (!OptionalColumnNames.Any(p => p.Equals("DeputySUID", StringComparison.OrdinalIgnoreCase)))
				DeputySUID = values.Getstring(7);

			// The only column read without the optional-name check; index 8 is taken as a 0/1
			// value with false as the fallback and turned into a bool.
			ISDELETED = values.GetNoNullBool01(8, false) != 0;

			if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
				Flags = values.Getint(9);

			if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
				DataTag = values.Getstring(10);
			if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
				USERCODE = values.Getstring(11);
			if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
				USERDATE = values.Getdouble(12);
			// The name checked is "UserServer", matching the spelling in ColumnNames.
			if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
				USERSERVER = values.Getstring(13);
			if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
				CREATECODE = values.Getstring(14);
			if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
				CREATEDATE = values.Getdouble(15);
			if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
				CREATESERVER = values.Getstring(16);
		
			this.mbBooleanData &= 112;
			this.mbBooleanData |= 10;
			// Accepting changes and then forcing Unchanged leaves a freshly read item in a state
			// where SaveItemWithoutParent takes neither the insert nor the update branch.
			this.AcceptChanges();
			DataRowState = System.Data.DataRowState.Unchanged;

		}
#endregion
#endregion
#region Internal Members

		/// <summary>
		/// Holds the same 17 names in the same order as InsertColumnNames and ReadColumnNames; this
		/// order is also the index order InitRead reads from.
		/// </summary>
		internal static string[] ColumnNames = new[] {
			"SUID", "Name", "Description", "LabelFlags", "ImpactSUID", "Reviewers", "OwnerSUID", "DeputySUID", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };

		internal static string[] InsertColumnNames = new[] {
			"SUID", "Name", "Description", "LabelFlags", "ImpactSUID", "Reviewers", "OwnerSUID", "DeputySUID", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };

		/// <summary>
		/// Holds fourteen names: the three CREATE columns are left out, so they are not among the
		/// update columns.
		/// </summary>
		internal static string[] UpdateColumnNames = new[] {
			"SUID", "Name", "Description", "LabelFlags", "ImpactSUID", "Reviewers", "OwnerSUID", "DeputySUID", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer" };

		internal static string[] ReadColumnNames = new[] {
			"SUID", "Name", "Description", "LabelFlags", "ImpactSUID", "Reviewers", "OwnerSUID", "DeputySUID", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };
		/// <summary>
		/// Empty, so InitRead treats no column as optional.
		/// </summary>
		internal static string[] OptionalColumnNames = new string[0];


		/// <summary>
		/// Returned through TableName, TableOwner and ClassName above.
		/// </summary>
		internal static string cmsTableName = "APP_REVIEWPOLICYDEFINITION";
		internal static string cmsTableOwner = "CRETA2";
		internal static string cmsClassName = "AppReviewpolicydefinitionItemClass";
#endregion
	}
}

#pragma warning restore 1591
