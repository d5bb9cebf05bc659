/*
 * Maps rows of the APP_ATTACHMENT table to attachment records, each with an id, name, checksum,
 * size, zipped flag and an integer flags value. Every property reads and writes through an entity
 * object, which also holds the row state and the change flag. A read fills the entity from a
 * positional value array. A save with no parent list runs a single insert or update through a
 * lazily created helper parent and succeeds only when exactly one row is affected. The base class
 * supplies the state rules that decide which of these happens.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.XDAL.connection;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	[TableName("APP_ATTACHMENT", int.MaxValue)]
	[Serializable()]
	public class AppAttachmentItemBase : DALItemBase, IDisposable, IAppAttachmentItem
	{
		private AppAttachmentBase<AppAttachmentItemBase> _dummyParent;

		/// <summary>
		/// The column arrays follow the same order that InitRead uses for its indices: 0 SUID, 1
		/// Name, 2 FileCRC, 3 FileSize, 4 IsZipped, 5 Flags. All four arrays are identical here, so
		/// insert, update and read all cover every column.
		/// </summary>
		internal static string[] ColumnNames =
		{"SUID", "Name", "FileCRC", "FileSize", "IsZipped", "Flags"
		};

		internal static string[] InsertColumnNames =
		{"SUID", "Name", "FileCRC", "FileSize", "IsZipped", "Flags"
		};

		internal static string[] UpdateColumnNames =
		{"SUID", "Name", "FileCRC", "FileSize", "IsZipped", "Flags"
		};

		internal static string[] ReadColumnNames =
		{"SUID", "Name", "FileCRC", "FileSize", "IsZipped", "Flags"
		};

		/// <summary>
		/// This list is empty, so every branch in InitRead runs. A name added here, compared
		/// case-insensitively, would stop InitRead from reading that column and leave the entity's
		/// current value in place.
		/// </summary>
		internal static string[] OptionalColumnNames = { };


		public static string cmsTableName = "APP_ATTACHMENT";
		public static string cmsTableOwner = "CRETA2";
		public static string cmsClassName = "AppAttachmentItemClass";

		public override string[] TableColumns => ColumnNames;

		public override string[] InsertTableColumns => InsertColumnNames;

		public override string[] UpdateTableColumns => UpdateColumnNames;

		public override string[] ReadTableColumns => ReadColumnNames;

		public override string TableName => cmsTableName;

		public override string TableOwner => cmsTableOwner;

		public override string ClassName => cmsClassName;

		/// <summary>
		/// The helper parent is created on the first save and reused after that. It is only used to
		/// run the insert and update commands for this item; the item is never registered with it
		/// as its BaseParent.
		/// </summary>
		protected AppAttachmentBase<AppAttachmentItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppAttachmentBase<AppAttachmentItemBase>());

		/// <summary>
		///     Initial Constructor.
		/// </summary>
		public AppAttachmentItemBase()
		{
		}

		/// <summary>
		///     Constructor to create Instance with an Entity Object.
		/// </summary>
		/// <param name="entity">
		///     The Entity, must implement the Interface belonging to this businiss class.
		/// </param>
		public AppAttachmentItemBase(IAppAttachmentItem entity)
		{
			// All mapped properties, the row state and HasChanged go through Entity. The given
			// entity therefore becomes the backing store, and the default AppAttachmentEntity
			// built by the property initializer is replaced.
			Entity = entity;
		}

		/// <summary>
		///     The entity object that all of the properties are mapped to
		/// </summary>
		public IAppAttachmentItem Entity { get; set; } = new DbEntity.Entities.AppAttachmentEntity();

		/// <summary>
		///     Finalizer.
		/// </summary>
		~AppAttachmentItemBase()
		{
			// The finalizer passes false, so Dispose(bool) only sets the disposed flag and leaves
			// BaseParent untouched.
			Dispose(false);
		}

		public override string SKValue
		{
			// per default created get only property
			get { return null; }
			// The getter always returns null and the setter always throws, so SetSKValue always
			// throws as well.
			set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
		}

		public override string GetSKValue()
		{
			return SKValue;
		}

		public override void SetSKValue(string value)
		{
			SKValue = value;
		}

		public override string SUID
		{
			get { return Entity.SUID; }
			// A null value is stored as an empty string; Name below follows the same rule.
			set { Entity.SUID = value ?? string.Empty; }
		}

		public string Name
		{
			get { return Entity.Name; }
			set { Entity.Name = value ?? string.Empty; }
		}

		public int FileCRC
		{
			get { return Entity.FileCRC; }
			set { Entity.FileCRC = value; }
		}

		public int FileSize
		{
			get { return Entity.FileSize; }
			set { Entity.FileSize = value; }
		}

		public bool IsZipped
		{
			get { return Entity.IsZipped; }
			set { Entity.IsZipped = value; }
		}

		public int FLAGSInt
		{
			get { return Entity.FLAGSInt; }
			set { Entity.FLAGSInt = value; }
		}

		public override DataRowState DataRowState
		{
			get { return Entity.DataRowState; }
			set { Entity.DataRowState = value; }
		}

		public override bool HasChanged
		{
			get { return Entity.HasChanged; }
			set { Entity.HasChanged = value; }
		}

		public override void AcceptChanges()
		{
			Entity.AcceptChanges();
		}

		/// <summary>
		/// On update commands we are setting all columnns, in some
		///  cases we don't want this behaviour (for ex. Table APPUIDATA,
		///  which has a blob field wich than would be reset).
		///  Thats way we have to overwrite this method and set to null
		///  for all columns that may not be changed (here, we must remove the
		///  blob field from the update column list.
		/// </summary>
		protected override void SetModifiedValues()
		{
		}

		/// <summary>
		///     Save this business domain object to the database. To not use this method, when using
		///     the collection functionality.
		/// </summary>
		protected override bool SaveItemWithoutParent()
		{
			try
			{
				// Only Added and Modified reach the database, and success means exactly one
				// affected row, so an rc of 0 or 2 returns false. Deleted only logs a warning.
				// Detached and Unchanged leave the switch and return false. Exceptions are logged
				// and turned into false instead of being passed to the caller.
				switch (DataRowState)
				{
					case DataRowState.Added:
						var rc = DummyParent.ExecuteInsertCommand(this);
						return rc == 1;

					case DataRowState.Modified:
						rc = DummyParent.ExecuteUpdateCommand(this);
						return rc == 1;

					case DataRowState.Deleted:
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

		protected override async Task<bool> SaveItemWithoutParentAsync()
		{
			try
			{
				// This follows the same state rules as the synchronous version but awaits the
				// async commands.
				switch (DataRowState)
				{
					case DataRowState.Added:
						var rc = await DummyParent.ExecuteInsertCommandAsync(this);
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

		public override void InitNew()
		{
			// Bits 4 to 6 of mbBooleanData are kept and every other bit is cleared, including bit
			// 1, which ExistsDB reads; bit 3 is then set. For example, 115 & 112 gives 112, and
			// 112 | 8 gives 120.
			this.mbBooleanData &= ((1 << 4) | (1 << 5) | (1 << 6));

			this.mbBooleanData |= (1 << 3);

			this.SUID = MDataAccesLayer.DAL_GetSUID();
			
			// A new item gets a fresh SUID but stays Detached, so the caller must set Added before
			// a save without a parent will insert it.
			this.DataRowState = DataRowState.Detached;
		}

		internal override void InitRead(object[] values)
		{
			// Values are read by position and need at least six entries. Name is written straight
			// to the entity through SetName_Unsafe rather than through the Name property.
			if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
			{
				SUID = values.Getstring(0);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
			{
				Entity.SetName_Unsafe(values.Getstring(1));
			}

			if (!OptionalColumnNames.Any(p => p.Equals("FileCRC", StringComparison.OrdinalIgnoreCase)))
			{
				FileCRC = values.Getint(2);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("FileSize", StringComparison.OrdinalIgnoreCase)))
			{
				FileSize = values.Getint(3);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("IsZipped", StringComparison.OrdinalIgnoreCase)))
			{
				IsZipped = values.Getbool(4);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
			{
				FLAGSInt = values.Getint(5);
			}

			this.mbBooleanData &= ((1 << 4) | (1 << 5) | (1 << 6));

			// Setting bits 1 and 3 makes ExistsDB true. The Unchanged state that follows means a
			// Save right after a read returns true without touching the database.
			this.mbBooleanData |= ((1 << 1) | (1 << 3));

			this.DataRowState = DataRowState.Unchanged;
		}
	}
}
