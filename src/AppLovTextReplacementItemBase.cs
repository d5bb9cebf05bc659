/*
 * Maps one table row onto an entity object: every column property reads and writes through
 * `Entity`, turning null strings into empty ones. The static column arrays tell the shared base
 * class which columns to insert, update and read. A row is loaded by `InitRead` from values in
 * `ReadColumnNames` order, or created by `InitNew`, which stamps it and marks it Added. A save
 * then routes by `DataRowState` to an insert or an update run by a parent collection that is made
 * on first use; `SetModifiedValues` restamps the user code and date.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	[Serializable]
	[TableName("APP_LOV_TEXTREPLACEMENT", int.MaxValue)]
	public class AppLovTextReplacementItemBase : DALItemBase, IDisposable, IAppLovTextReplacementItem, ILovItem, IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid, ICreatedate, IUserdate, ICreatecode, IUsercode, IEntityBase
	{
		/// <summary>
		/// The full column list. `InsertColumnNames` holds the same 12 names, so an insert writes
		/// the creation and server columns too.
		/// </summary>
		internal static string[] ColumnNames = new string[12]
		{
			"DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE",
			"USERDATE", "USERSERVER"
		};

		internal static string[] InsertColumnNames = new string[12]
		{
			"DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE",
			"USERDATE", "USERSERVER"
		};

		/// <summary>
		/// Leaves out `CREATECODE`, `CREATEDATE` and `CREATESERVER`, so an update never changes the
		/// creation stamp.
		/// </summary>
		internal static string[] UpdateColumnNames = new string[9] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "USERCODE", "USERDATE", "USERSERVER" };

		/// <summary>
		/// The order must match the positional indices in `InitRead`: index 7 is `CREATEDATE` read
		/// as a double, so putting a column earlier in this list shifts every later index.
		/// </summary>
		internal static string[] ReadColumnNames = new string[10] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };

		/// <summary>
		/// Empty, so every guarded read in `InitRead` runs. A name listed here, compared ignoring
		/// case, makes `InitRead` skip that column and leave its value unchanged.
		/// </summary>
		internal static string[] OptionalColumnNames = new string[0];

		internal static string cmsTableName = "APP_LOV_TEXTREPLACEMENT";

		internal static string cmsTableOwner = "CRETA2";

		internal static string cmsClassName = "AppLovTextReplacementItemC";

		/// <summary>
		/// Holds no rows of its own and is used only to run the insert and update commands for this
		/// one item.
		/// </summary>
		private AppLovTextReplacementBase<AppLovTextReplacementItemBase> _dummyParent;

		public override string[] TableColumns => ColumnNames;

		public override string[] InsertTableColumns => InsertColumnNames;

		public override string[] UpdateTableColumns => UpdateColumnNames;

		public override string[] ReadTableColumns => ReadColumnNames;

		public override string TableName => cmsTableName;

		public override string TableOwner => cmsTableOwner;

		public override string ClassName => cmsClassName;

		/// <summary>
		/// Created on first access and then reused by later saves of this item.
		/// </summary>
		protected AppLovTextReplacementBase<AppLovTextReplacementItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovTextReplacementBase<AppLovTextReplacementItemBase>());

		/// <summary>
		/// Replacing this reference swaps the whole row state, since every column property and the
		/// change tracking read through it.
		/// </summary>
		public IAppLovTextReplacementItem Entity { get; set; } = new AppLovTextReplacementEntity();


		public AppLovTextReplacementItemBase()
		{
		}

		/// <summary>
		/// Later writes through this item's properties go to the given entity.
		/// </summary>
		public AppLovTextReplacementItemBase(IAppLovTextReplacementItem entity)
		{
			Entity = entity;
		}

		~AppLovTextReplacementItemBase()
		{
			Dispose(disposing: false);
		}

		public override string SUID
		{
			get
			{
				return Entity.SUID;
			}
			set
			{
				// Null becomes an empty string; the other string setters here do the same.
				Entity.SUID = value ?? string.Empty;
			}
		}

		/// <summary>
		/// Always null, and assigning it throws, so `SetSKValue` always throws too.
		/// </summary>
		public override string SKValue
		{
			get
			{
				return null;
			}
			set
			{
				throw new NotImplementedException("Column is readonly and cannot be set!");
			}
		}

		public override string GetSKValue()
		{
			return SKValue;
		}

		public override void SetSKValue(string value)
		{
			SKValue = value;
		}

		public string DATATAG
		{
			get
			{
				return Entity.DATATAG;
			}
			set
			{
				Entity.DATATAG = value ?? string.Empty;
			}
		}

		public string DESCRIPTION
		{
			get
			{
				return Entity.DESCRIPTION;
			}
			set
			{
				Entity.DESCRIPTION = value ?? string.Empty;
			}
		}

		/// <summary>
		/// Holds the `FLAGS` column as an int, filled by `Getint` in `InitRead`.
		/// </summary>
		public int FLAGSInt
		{
			get
			{
				return Entity.FLAGSInt;
			}
			set
			{
				Entity.FLAGSInt = value;
			}
		}

		public bool ISDELETED
		{
			get
			{
				return Entity.ISDELETED;
			}
			set
			{
				Entity.ISDELETED = value;
			}
		}

		public string Name
		{
			get
			{
				return Entity.Name;
			}
			set
			{
				Entity.Name = value ?? string.Empty;
			}
		}

		public override string USERCODE
		{
			get
			{
				return Entity.USERCODE;
			}
			set
			{
				Entity.USERCODE = value ?? string.Empty;
			}
		}

		public override double USERDATE
		{
			get
			{
				return Entity.USERDATE;
			}
			set
			{
				Entity.USERDATE = value;
			}
		}

		public override string CREATECODE
		{
			get
			{
				return Entity.CREATECODE;
			}
			set
			{
				Entity.CREATECODE = value ?? string.Empty;
			}
		}

		public override double CREATEDATE
		{
			get
			{
				return Entity.CREATEDATE;
			}
			set
			{
				Entity.CREATEDATE = value;
			}
		}

		public override DataRowState DataRowState
		{
			get
			{
				return Entity.DataRowState;
			}
			set
			{
				Entity.DataRowState = value;
			}
		}

		public override bool HasChanged
		{
			get
			{
				return Entity.HasChanged;
			}
			set
			{
				Entity.HasChanged = value;
			}
		}

		public override void AcceptChanges()
		{
			Entity.AcceptChanges();
		}

		protected override void SetModifiedValues()
		{
			// Restamps the change columns with the current user code and time; the creation
			// columns stay as they were.
			USERCODE = MDataAccesLayer.DAL_GetUserCode();
			USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}

		/// <summary>
		/// An Added row is inserted and a Modified one updated, and either counts as saved only
		/// when exactly one row is affected. A Deleted or Unchanged row writes nothing. Exceptions
		/// are logged and give false instead of propagating.
		/// </summary>
		protected override bool SaveItemWithoutParent()
		{
			try
			{
				switch (DataRowState)
				{
				case DataRowState.Added:
				{
					int num = DummyParent.ExecuteInsertCommand(this);
					return num == 1;
				}
				case DataRowState.Modified:
				{
					int num = DummyParent.ExecuteUpdateCommand(this);
					return num == 1;
				}
				case DataRowState.Deleted:
					// A deleted row is not removed from the table; the method logs this warning
					// and returns false.
					Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
					break;
				}
			}
			catch (Exception e)
			{
				Log.Warn(e);
			}
			return false;
		}

		/// <summary>
		/// Follows the same state rules as `SaveItemWithoutParent`; exceptions from the awaited
		/// commands are caught and logged the same way.
		/// </summary>
		protected override async Task<bool> SaveItemWithoutParentAsync()
		{
			try
			{
				switch (DataRowState)
				{
				case DataRowState.Added:
				{
					int num = await DummyParent.ExecuteInsertCommandAsync(this);
					return num == 1;
				}
				case DataRowState.Modified:
				{
					int num = await DummyParent.ExecuteUpdateCommandAsync(this);
					return num == 1;
				}
				case DataRowState.Deleted:
					Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
					break;
				}
			}
			catch (Exception ex)
			{
				Exception e = ex;
				Log.Warn(e);
			}
			return false;
		}

		public override void InitNew()
		{
			// Keeps only bits 0x70 of the base flags and then sets 0x8; `InitRead` sets 0xA
			// instead.
			mbBooleanData &= 0x70;
			mbBooleanData |= 0x8;
			SUID = MDataAccesLayer.DAL_GetSUID();
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			// Copies the creation time, so a new row starts with matching create and user dates.
			USERDATE = CREATEDATE;
			USERCODE = "=";
			// Marks the row as Added so the next save takes the insert path.
			DataRowState = DataRowState.Added;
		}

		internal override void InitRead(object[] values)
		{
			// Each guarded column is read only when it is not named in `OptionalColumnNames`.
			if (!OptionalColumnNames.Any((string p) => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
			{
				DATATAG = values.Getstring(0);
			}
			if (!OptionalColumnNames.Any((string p) => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
			{
				// Description and name go through the entity's `_Unsafe` setters rather than the
				// properties, so their null handling does not run here.
				Entity.SetDescription_Unsafe(values.Getstring(1));
			}
			if (!OptionalColumnNames.Any((string p) => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
			{
				FLAGSInt = values.Getint(2);
			}
			// This read is not guarded by `OptionalColumnNames`. A null value reads as the default
			// false; any nonzero result gives true.
			ISDELETED = values.GetNoNullBool01(3, false) != 0;
			if (!OptionalColumnNames.Any((string p) => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
			{
				Entity.SetName_Unsafe(values.Getstring(4));
			}
			if (!OptionalColumnNames.Any((string p) => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
			{
				SUID = values.Getstring(5);
			}
			if (!OptionalColumnNames.Any((string p) => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
			{
				CREATECODE = values.Getstring(6);
			}
			if (!OptionalColumnNames.Any((string p) => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
			{
				CREATEDATE = values.Getdouble(7);
			}
			if (!OptionalColumnNames.Any((string p) => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
			{
				USERCODE = values.Getstring(8);
			}
			if (!OptionalColumnNames.Any((string p) => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
			{
				USERDATE = values.Getdouble(9);
			}
			mbBooleanData &= 0x70;
			mbBooleanData |= 0xA;
			// Runs after all values are set, so the loaded values count as the baseline and the
			// row is not seen as changed or saved until edited.
			AcceptChanges();
			DataRowState = DataRowState.Unchanged;
		}
	}
}
