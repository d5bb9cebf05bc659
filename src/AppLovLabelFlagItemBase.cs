/*
 * Wraps one row of the APP_LOV_LABELFLAG table, a label flag with name, description, flags,
 * deleted marker, fore and back colour and create/user stamps, around an IAppLovLabelFlagItem
 * entity that holds every column value. InitNew fills a fresh row with a new SUID and current user
 * stamps and marks it Added, while InitRead copies a positional value array into the entity and
 * marks it Unchanged. Saving goes through a lazily created parent collection that runs the insert
 * or update command chosen by DataRowState. The static column arrays define which columns each
 * read, insert and update uses.
 */
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ItemBase = SELRIREN.CRETA.Database.XDAL.DAL.AppLovLabelFlagBase<SELRIREN.CRETA.Database.XDAL.DAL.AppLovLabelFlagItemBase>;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	[Serializable]
	[TableName("APP_LOV_LABELFLAG", int.MaxValue)]
	public class AppLovLabelFlagItemBase : DALItemBase, IDisposable, IAppLovLabelFlagItem
	{
		#region Private Property

		/// <summary>
		/// Backing field for DummyParent; stays null until the first save needs a parent.
		/// </summary>
		private AppLovLabelFlagBase<AppLovLabelFlagItemBase> _dummyParent;

		#endregion Private Property
		#region Overrides of DALItemBase

		/// <summary>
		/// Each column property returns the shared static array, so all instances see any change
		/// made to these arrays.
		/// </summary>
		public override string[] TableColumns { get => ColumnNames; }

		public override string[] InsertTableColumns { get => InsertColumnNames; }

		public override string[] UpdateTableColumns { get => UpdateColumnNames; }

		public override string[] ReadTableColumns { get => ReadColumnNames; }

		public override string TableName
		{
			get
			{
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

		#endregion Overrides of DALItemBase

		#region Base Interfaces

		// IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid, ICreatedate, ICreatecode, IUserdate, IUsercode, IEntityBase
		#region IAppLovLabelFlagItem
		public IAppLovLabelFlagItem Entity { get; set; } = new AppLovLabelFlagEntity();
		#endregion IAppLovLabelFlagItem
		#region IAppLovLabelFlagItem (user defined)

		// ForeColor
		// BackColor
		#endregion IAppLovLabelFlagItem (user defined)
		#endregion Base Interfaces

		#region custom Tables

		internal int mlForeColor = 0;
		internal int mlBackColor = 0;

		#endregion custom Tables

		#region To be overwritten by Results

		#endregion To be overwritten by Results

		#region To be overwritten by Version

		#endregion To be overwritten by Version

		#region Dummy Parent (to be overwritten)

		/// <summary>
		/// Created on first access and reused afterwards; it only supplies ExecuteInsertCommand and
		/// ExecuteUpdateCommand for items saved without a real parent.
		/// </summary>
		protected AppLovLabelFlagBase<AppLovLabelFlagItemBase> DummyParent => _dummyParent ?? (_dummyParent = new ItemBase());

		#endregion Dummy Parent (to be overwritten)

		#region Constructors
		public AppLovLabelFlagItemBase() { }

		/// <summary>
		/// Keeps the passed entity itself rather than a copy, so property changes on this item show
		/// up on that entity and the reverse.
		/// </summary>
		public AppLovLabelFlagItemBase(IAppLovLabelFlagItem entity)
		{
			Entity = entity;
		}

		#endregion Constructors

		#region Destructors

		~AppLovLabelFlagItemBase()
		{
			Dispose(false);
		}

		#endregion Destructors
		#region SKValue
		// name of the column which contains the dedicated key (eg. qualifiying key or single differentiating key)
		public override string SUID
		{
			get => Entity.SUID;
			// Null is stored as an empty string, as in the other string setters below.
			set => Entity.SUID = value ?? string.Empty;
		}

		// should be overwritten in derived class with a switch statement, otherwise with virtual override similar to SUID
		public override string SKValue
		{
			// Returns null and rejects assignment, so SetSKValue below always throws
			// NotImplementedException for this class.
			get => null;
			set => throw new NotImplementedException("Column is readonly and cannot be set!");
		}
		public override string GetSKValue()
		{
			return SKValue;
		}

		public override void SetSKValue(string value)
		{

			SKValue = value;
		}

		#endregion SKValue

		#region Column Data Properties

		#region IDataTag
		public string DATATAG
		{
			get => Entity.DATATAG;
			set => Entity.DATATAG = value ?? string.Empty;
		}
		#endregion IDataTag
		#region IDescription
		public string DESCRIPTION
		{
			get => Entity.DESCRIPTION;
			set => Entity.DESCRIPTION = value ?? string.Empty;
		}
		#endregion IDescription
		#region IFlags
		public long FLAGSInt
		{
			get => Entity.FLAGSInt;
			set => Entity.FLAGSInt = value;
		}
		#endregion IFlags
		#region IIsDeleted
		public bool ISDELETED
		{
			get => Entity.ISDELETED;
			set => Entity.ISDELETED = value;
		}
		#endregion IIsDeleted
		#region IName
		public string Name
		{
			get => Entity.Name;
			set => Entity.Name = value ?? string.Empty;
		}
		#endregion IName
		#region IAppLovLabelFlagItem
		public int ForeColor
		{
			get => Entity.ForeColor;
			set => Entity.ForeColor = value;
		}
		public int BackColor
		{
			get => Entity.BackColor;
			set => Entity.BackColor = value;
		}
		#endregion IAppLovLabelFlagItem
		#region ISuid
		// SUID - is placed in Methode SUID
		#endregion ISuid
		#region IUsercode
		public override string USERCODE
		{
			get => Entity.USERCODE;
			set => Entity.USERCODE = value ?? string.Empty;
		}
		#endregion IUsercode
		#region IUserdate
		public override double USERDATE
		{
			get => Entity.USERDATE;
			set => Entity.USERDATE = value;
		}
		#endregion IUserdate
		#region ICreatecode
		public override string CREATECODE
		{
			get => Entity.CREATECODE;
			set => Entity.CREATECODE = value ?? string.Empty;
		}
		#endregion ICreatecode
		#region ICreatedate
		public override double CREATEDATE
		{
			get => Entity.CREATEDATE;
			set => Entity.CREATEDATE = value;
		}
		#endregion ICreatedate
		#region IEntityBase
		/// <summary>
		/// Row state and change tracking also live in the entity, so replacing Entity replaces the
		/// item's save state as well.
		/// </summary>
		public override DataRowState DataRowState
		{
			get => Entity.DataRowState;
			set => Entity.DataRowState = value;
		}
		public override bool HasChanged
		{
			get => Entity.HasChanged;
			set => Entity.HasChanged = value;
		}
		public override void AcceptChanges() => Entity.AcceptChanges();
		#endregion IEntityBase
		#endregion Column Data Properties

		#region virtual methods

		#region virtual methods - SetValues

		/// <summary>
		/// Stamps only USERCODE and USERDATE; the create stamps stay as set by InitNew or read from
		/// the database.
		/// </summary>
		protected override void SetModifiedValues()
		{
			USERCODE = MDataAccesLayer.DAL_GetUserCode();
			USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}

		#endregion virtual methods - SetValues
		#region virtual methods - Save

		/// <summary>
		/// Returns true only when the command reports exactly one affected row; Unchanged or
		/// Detached rows and Deleted rows return false without touching the database.
		/// </summary>
		protected override bool SaveItemWithoutParent()
		{
			var liRc = 0;
			try
			{
				switch (DataRowState)
				{
					case DataRowState.Added:
						liRc = DummyParent.ExecuteInsertCommand(this);
						return liRc == 1;

					case DataRowState.Modified:
						liRc = DummyParent.ExecuteUpdateCommand(this);
						return liRc == 1;

					case DataRowState.Deleted:
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;
				}
			}
			catch (Exception e)
			{
				// Exceptions are logged and turned into a false result, so callers see a failed
				// save rather than an exception.
				Log.Warn(e);
			}
			return false;
		}

		/// <summary>
		/// Same decision as SaveItemWithoutParent, but awaiting the asynchronous insert and update
		/// commands.
		/// </summary>
		protected override async Task<bool> SaveItemWithoutParentAsync()
		{
			int rc = 0;
			try
			{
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
			{
				Log.Warn(ex);
			}
			return false;
		}

		#endregion virtual methods - Save

		#endregion virtual methods

		#region DataInit

		public override void InitNew()
		{
			// Masking with 112 keeps only bits 4 to 6 and then sets bit 3; for example 255 becomes
			// 112 and then 120.
			mbBooleanData &= 112;
			mbBooleanData |= 8;
			SUID = MDataAccesLayer.DAL_GetSUID();
			// Both dates come from a single call, so a new row starts with equal create and user
			// dates.
			CREATEDATE = USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			// USERCODE gets the literal "=" rather than the user code; SetModifiedValues
			// overwrites it with the real user code.
			USERCODE = "=";
			DataRowState = DataRowState.Added;
		}

		/// <summary>
		/// Value indexes follow ReadColumnNames, not ColumnNames: ReadColumnNames has no server
		/// columns, so index 10 is FORECOLOR and 11 is BACKCOLOR, and reordering that array
		/// requires changing these indexes.
		/// </summary>
		internal override void InitRead(object[] values)
		{
			// OptionalColumnNames is empty, so each of these checks passes and every column is
			// read; listing a name there would leave that property at its current value.
			if (!OptionalColumnNames.Any(p => p.Equals(nameof(DATATAG), StringComparison.OrdinalIgnoreCase)))
				DATATAG = values.Getstring(0);

			if (!OptionalColumnNames.Any(p => p.Equals(nameof(DESCRIPTION), StringComparison.OrdinalIgnoreCase)))
				Entity.SetDescription_Unsafe(values.Getstring(1));

			// The check uses the column name FLAGS, because nameof(FLAGSInt) would not match the
			// column.
			if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
				FLAGSInt = values.Getlong(2);

			// ISDELETED has no optional-column check, so it is always read from index 3, falling
			// back to false.
			ISDELETED = values.GetNoNullBool01(3, false) != 0;

			if (!OptionalColumnNames.Any(p => p.Equals(nameof(Name), StringComparison.OrdinalIgnoreCase)))
				Entity.SetName_Unsafe(values.Getstring(4));

			if (!OptionalColumnNames.Any(p => p.Equals(nameof(SUID), StringComparison.OrdinalIgnoreCase)))
				SUID = values.Getstring(5);

			if (!OptionalColumnNames.Any(p => p.Equals(nameof(CREATECODE), StringComparison.OrdinalIgnoreCase)))
				CREATECODE = values.Getstring(6);

			if (!OptionalColumnNames.Any(p => p.Equals(nameof(CREATEDATE), StringComparison.OrdinalIgnoreCase)))
				CREATEDATE = values.Getdouble(7);

			if (!OptionalColumnNames.Any(p => p.Equals(nameof(USERCODE), StringComparison.OrdinalIgnoreCase)))
				USERCODE = values.Getstring(8);

			if (!OptionalColumnNames.Any(p => p.Equals(nameof(USERDATE), StringComparison.OrdinalIgnoreCase)))
				USERDATE = values.Getdouble(9);
			if (!OptionalColumnNames.Any(p => p.Equals(nameof(ForeColor), StringComparison.OrdinalIgnoreCase)))
				ForeColor = values.Getint(10);
			if (!OptionalColumnNames.Any(p => p.Equals(nameof(BackColor), StringComparison.OrdinalIgnoreCase)))
				BackColor = values.Getint(11);

			// Keeps bits 4 to 6 as InitNew does, but sets bits 1 and 3 (value 10), so a read row
			// differs from a new row in bit 1.
			mbBooleanData &= 112;
			mbBooleanData |= 10;

			// Clears the change flags after the property setters above have run, so a freshly read
			// row does not count as modified.
			AcceptChanges();
			DataRowState = DataRowState.Unchanged;
		}

		#endregion DataInit

		#region DB Definition

		/// <summary>
		/// Full column list with the server columns CREATESERVER and USERSERVER; inserts use the
		/// same fourteen columns.
		/// </summary>
		internal static string[] ColumnNames = {
		"DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER", "FORECOLOR", "BACKCOLOR" };

		internal static string[] InsertColumnNames = {
		"DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER", "FORECOLOR", "BACKCOLOR" };

		/// <summary>
		/// Leaves out CREATECODE, CREATEDATE and CREATESERVER, so updates keep the original
		/// creation stamps.
		/// </summary>
		internal static string[] UpdateColumnNames = {
		"DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "USERCODE", "USERDATE", "USERSERVER", "FORECOLOR", "BACKCOLOR" };

		/// <summary>
		/// Twelve columns without the server columns; their order must match the indexes used in
		/// InitRead.
		/// </summary>
		internal static string[] ReadColumnNames = {
		"DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE", "FORECOLOR", "BACKCOLOR" };

		internal static string[] OptionalColumnNames = {
		};

		/// <summary>
		/// Returned by TableName, TableOwner and ClassName above.
		/// </summary>
		internal static string cmsTableName = "APP_LOV_LABELFLAG";
		internal static string cmsTableOwner = "CRETA2";
		internal static string cmsClassName = "AppLovLabelFlagItemC";

		#endregion DB Definition

		#region File based

		#endregion File based

	}
}
