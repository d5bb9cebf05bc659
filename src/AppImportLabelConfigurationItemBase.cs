/*
 * Maps one row of the APP_IMPORTLABELCONFIGURATION table onto a wrapped entity object: every
 * column property reads and writes straight through Entity, casting it to small interfaces for
 * SUID, flags, row state and audit fields. The static column arrays fix the column order, and
 * InitRead depends on it by reading values by position. InitNew fills a fresh record with a new
 * SUID and creation audit data, while InitRead loads a stored row and marks it Unchanged. Saving
 * looks at the entity's DataRowState and hands Added rows to the insert command and Modified rows
 * to the update command of a lazily created parent collection.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.Base;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;


namespace SELRIREN.CRETA.Database.XDAL.DAL {
	[global::System.Serializable()]
	[TableName("APP_IMPORTLABELCONFIGURATION", 2147483647)]
	public class AppImportLabelConfigurationItemBase : DALItemBase, IDisposable, IAppImportLabelConfigurationItem
	{
		/// <summary>
		/// The order here matches the positions InitRead reads, from SUID at index 0 to CREATEDATE
		/// at index 14, so reordering or inserting a name means shifting those indexes too.
		/// </summary>
		internal static string[] ColumnNames = new[] { "SUID", "UserStatusID", "ScoreID", "AddLabelCommentFromRevision", "LabelComment", "DefaultComment", "EqualSave", "DocOk", "DimensionSave", "LimitSave", "Flags", "USERCODE", "USERDATE", "CREATECODE", "CREATEDATE" };
		internal static string[] InsertColumnNames = new[] { "SUID", "UserStatusID", "ScoreID", "AddLabelCommentFromRevision", "LabelComment", "DefaultComment", "EqualSave", "DocOk", "DimensionSave", "LimitSave", "Flags", "USERCODE", "USERDATE", "CREATECODE", "CREATEDATE"};
		/// <summary>
		/// Unlike InsertColumnNames, this list has no CREATECODE or CREATEDATE, so only the user
		/// audit pair is listed for updates.
		/// </summary>
		internal static string[] UpdateColumnNames = new[] { "SUID", "UserStatusID", "ScoreID", "AddLabelCommentFromRevision", "LabelComment", "DefaultComment", "EqualSave", "DocOk", "DimensionSave", "LimitSave", "Flags", "USERCODE", "USERDATE"};
		internal static string[] ReadColumnNames = new[] { "SUID", "UserStatusID", "ScoreID", "AddLabelCommentFromRevision", "LabelComment", "DefaultComment", "EqualSave", "DocOk", "DimensionSave", "LimitSave", "Flags", "USERCODE", "USERDATE", "CREATECODE", "CREATEDATE" };

		/// <summary>
		/// Empty, so every check in InitRead passes and all fifteen columns are assigned; a name
		/// added here makes InitRead skip that column and keep the property's current value.
		/// </summary>
		internal static string[] OptionalColumnNames = new string[] { };
		
		public static string cmsTableName = "APP_IMPORTLABELCONFIGURATION";
		public static string cmsTableOwner = "CRETA2";
		public static string cmsClassName = "AppImportlabelconfigurationItemClass";

		
		public override string[] TableColumns
		{
			get
			{
				return ColumnNames;
			}
		}
		public override string[] InsertTableColumns
		{
			get
			{
				return InsertColumnNames;
			}
		}
		public override string[] UpdateTableColumns
		{
			get
			{
				return UpdateColumnNames;
			}
		}
		public override string[] ReadTableColumns
		{
			get
			{
				return ReadColumnNames;
			}
		}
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

		private AppImportLabelConfigurationBase<AppImportLabelConfigurationItemBase> _dummyParent;

		/// <summary>
		/// Created on first access and reused afterwards; the save methods use it only to run
		/// insert and update commands for this item.
		/// </summary>
		protected AppImportLabelConfigurationBase<AppImportLabelConfigurationItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppImportLabelConfigurationBase<AppImportLabelConfigurationItemBase>());

		/// <summary>
		/// Holds every column value and the row state; the constructor below replaces this default
		/// entity. If Entity is set to null, every property access throws a NullReferenceException.
		/// </summary>
		public IAppImportLabelConfigurationItem Entity { get; set; } = new AppImportLabelConfigurationEntity();


		/// <summary>
		/// Default Constructor
		/// </summary>
		public AppImportLabelConfigurationItemBase()
		{
		}

		/// <summary>
		/// Constructor wrapping an existing AppImportLabelConfigurationItem entity
		/// </summary>
		/// <param name="entity"></param>
		public AppImportLabelConfigurationItemBase(IAppImportLabelConfigurationItem entity)
		{
			Entity = entity;
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~AppImportLabelConfigurationItemBase()
		{
			Dispose(false); //false = we don't want the managed objects to be disposed (the GC already takes care of that)
		}

		/// <summary>
		/// This table has no SK column, so the getter returns null and the setter throws, which
		/// means SetSKValue below throws NotImplementedException on every call.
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
		/// <summary>
		/// Contains the value of the SUID property
		/// </summary>
		public override string SUID
		{
			get => ((ISuid)Entity).SUID;
			// A null assignment is stored as an empty string, as in the other string setters, so
			// reading back after setting null gives "" rather than null.
			set => ((ISuid)Entity).SUID = value ?? string.Empty;
		}

		/// <summary>
		/// Contains the value of the UserStatusID property
		/// </summary>
		public byte? UserStatusID
		{
			get => Entity.UserStatusID;
			set => Entity.UserStatusID = value;
		}

		/// <summary>
		/// Contains the value of the ScoreID property
		/// </summary>
		public byte? ScoreID
		{
			get => Entity.ScoreID;
			set => Entity.ScoreID = value;
		}

		/// <summary>
		/// Contains the value of the AddLabelCommentFromRevision property
		/// </summary>
		public bool AddLabelCommentFromRevision
		{
			// Non-nullable, unlike the other save and status flags, so a row read for it always
			// yields true or false.
			get => Entity.AddLabelCommentFromRevision;
			set => Entity.AddLabelCommentFromRevision = value;
		}
		/// <summary>
		/// Contains the value of the LabelComment property
		/// </summary>
		public string LabelComment
		{
			get => Entity.LabelComment;
			set => Entity.LabelComment = value ?? string.Empty;
		}

		/// <summary>
		/// Contains the value of the DefaultComment property
		/// </summary>
		public string DefaultComment
		{
			get => Entity.DefaultComment;
			set => Entity.DefaultComment = value ?? string.Empty;
		}

		/// <summary>
		/// Contains the value of the EqualSave property
		/// </summary>
		public bool? EqualSave
		{
			get => Entity.EqualSave;
			set => Entity.EqualSave = value;
		}

		/// <summary>
		/// Contains the value of the DocOk property
		/// </summary>
		public bool? DocOk
		{
			get => Entity.DocOk;
			set => Entity.DocOk = value;
		}

		/// <summary>
		/// Contains the value of the DimensionSave property
		/// </summary>
		public bool? DimensionSave
		{
			get => Entity.DimensionSave;
			set => Entity.DimensionSave = value;
		}

		/// <summary>
		/// Contains the value of the LimitSave property
		/// </summary>
		public bool? LimitSave
		{
			get => Entity.LimitSave;
			set => Entity.LimitSave = value;
		}

		/// <summary>
		/// Contains the flags encoded as integer value.
		/// </summary>
		public int FLAGSInt
		{
			// All flags are packed into one int, read from the "Flags" column at index 10.
			get => ((IFlags)Entity).FLAGSInt;
			set => ((IFlags)Entity).FLAGSInt = value;
		}

		/// <summary>
		/// Contains the value of the DAL layer user code
		/// </summary>
		public override string USERCODE
		{
			get => ((IUsercode)Entity).USERCODE;
			set => ((IUsercode)Entity).USERCODE = value ?? string.Empty;
		}

		/// <summary>
		/// Contains the value of the DAL layer user date
		/// </summary>
		public override double USERDATE
		{
			get => ((IUserdate)Entity).USERDATE;
			set => ((IUserdate)Entity).USERDATE = value;
		}

		/// <summary>
		/// Contains the user code used for creating an entry (initial value is the DAL layer user code)
		/// </summary>
		public override string CREATECODE
		{
			get => ((ICreatecode)Entity).CREATECODE;
			set => ((ICreatecode)Entity).CREATECODE = value ?? string.Empty;
		}

		/// <summary>
		/// Contains the user date used for creating an entry (initial value is the DAL layer user date)
		/// </summary>
		public override double CREATEDATE
		{
			get => ((ICreatedate)Entity).CREATEDATE;
			set => ((ICreatedate)Entity).CREATEDATE = value;
		}
#region SaveMethods
		protected override bool SaveItemWithoutParent()
		{
			try
			{
				int rc;
				// Returns true only when the command reports exactly one affected row. Deleted
				// rows just log a warning, and Unchanged or Detached rows match no case; both end
				// at return false. Any exception is logged and also gives false, so callers see
				// failure only through the return value.
				switch (DataRowState)
				{
					case DataRowState.Added:
						rc = DummyParent.ExecuteInsertCommand(this);
						return rc == 1;
					case DataRowState.Modified:
						rc = DummyParent.ExecuteUpdateCommand(this);
						return rc == 1;
					case DataRowState.Deleted:
						Log.Warn("CreateDeleteCommand() is no longer available for AppImportLabelConfigurationClass");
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
				int rc;
				// Same cases and results as the synchronous save, with the insert and update
				// commands awaited.
				switch (DataRowState)
				{
					case DataRowState.Added:
						rc = await DummyParent.ExecuteInsertCommandAsync(this);
						return rc == 1;
					case DataRowState.Modified:
						rc = await DummyParent.ExecuteUpdateCommandAsync(this);
						return rc == 1;
					case DataRowState.Deleted:
						Log.Warn("CreateDeleteCommand() is no longer available for AppImportLabelConfigurationClass");
						break;
				}
			}
			catch (Exception ex)
			{
				Log.Warn(ex);
			}
			return false;
		}
#endregion

		/// <summary>
		/// Init a new dataset row
		/// </summary>
		public override void InitNew()
		{
			// The AND with 112 keeps only bits 16, 32 and 64 and clears the rest, then bit 8 is
			// set; for example 127 & 112 = 112, and 112 | 8 = 120.
			mbBooleanData &= 112;

			mbBooleanData |= 8;

			// CREATEDATE is fetched once and copied into USERDATE, so both dates of a new record
			// are equal. The row state set below is Added, so the next save inserts the row.
			SUID = MDataAccesLayer.DAL_GetSUID();
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			USERDATE = CREATEDATE;
			USERCODE = "=";

			// Set the dataset row state
			DataRowState = DataRowState.Added;
		}

		/// <summary>
		/// Init the instance with the input values from the database
		/// </summary>
		/// <param name="values"></param>
		internal override void InitRead(object[] values)
		{

			// Each column is read by its fixed position in ReadColumnNames, so values must hold at
			// least fifteen entries in that order.
			if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
			{
				SUID = values.Getstring(0);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("UserStatusID", StringComparison.OrdinalIgnoreCase)))
			{
				UserStatusID = values.GetNullableByte(1);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("ScoreID", StringComparison.OrdinalIgnoreCase)))
			{
				ScoreID = values.GetNullableByte(2);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("AddLabelCommentFromRevision", StringComparison.OrdinalIgnoreCase)))
			{
				AddLabelCommentFromRevision = values.Getbool(3);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("LabelComment", StringComparison.OrdinalIgnoreCase)))
			{
				LabelComment = values.Getstring(4);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("DefaultComment", StringComparison.OrdinalIgnoreCase)))
			{
				DefaultComment = values.Getstring(5);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("EqualSave", StringComparison.OrdinalIgnoreCase)))
			{
				EqualSave = values.GetNullableBool(6);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("DocOk", StringComparison.OrdinalIgnoreCase)))
			{
				DocOk = values.GetNullableBool(7);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("DimensionSave", StringComparison.OrdinalIgnoreCase)))
			{
				DimensionSave = values.GetNullableBool(8);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("LimitSave", StringComparison.OrdinalIgnoreCase)))
			{
				LimitSave = values.GetNullableBool(9);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
			{
				// Stored through FLAGSInt, which writes the whole packed int onto the entity.
				FLAGSInt = values.Getint(10);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
			{
				USERCODE = values.Getstring(11);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
			{
				USERDATE = values.Getdouble(12);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
			{
				CREATECODE = values.Getstring(13);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
			{
				CREATEDATE = values.Getdouble(14);
			}

			// Same mask as InitNew, but 10 sets bits 8 and 2; for example 112 & 112 = 112, and 112
			// | 10 = 122. A read row thus differs from a new one by bit 2.
			mbBooleanData &= 112;
			mbBooleanData |= 10;

			// Set row state to unchanged
			DataRowState = DataRowState.Unchanged;
		}
		
		/// <summary>
		/// The state lives on the entity, so assigning a different Entity also brings in that
		/// entity's row state and change flag.
		/// </summary>
		public override DataRowState DataRowState
		{
			get => ((IEntityBase)Entity).DataRowState;
			set => ((IEntityBase)Entity).DataRowState = value;
		}

		public override bool HasChanged
		{
			get => ((IEntityBase)Entity).HasChanged;
			set => ((IEntityBase)Entity).HasChanged = value;
		}

		/// <summary>
		/// Delegates to the entity, which keeps the row state and change tracking.
		/// </summary>
		public override void AcceptChanges() => ((IEntityBase)Entity).AcceptChanges();
		
		/// <summary>
		/// Only the user audit pair is refreshed with the current DAL user and time; CREATECODE and
		/// CREATEDATE keep the values from InitNew or InitRead.
		/// </summary>
		protected override void SetModifiedValues()
		{
			USERCODE = MDataAccesLayer.DAL_GetUserCode();
			USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}
	}
}
