/*
 * Wraps one APP_NODEATTRIBUTE row around an entity object, so every column property reads and
 * writes that entity rather than fields of its own. InitNew prepares a fresh row with a new SUID
 * and creation stamps. InitRead fills the entity from a positional value array laid out as
 * ReadColumnNames, then marks the item unchanged. Saving switches on the row state: Added and
 * Modified rows go through a lazily created parent collection that runs the insert or update, and
 * only exactly one affected row counts as success.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
	using SELRIREN.CRETA.Database.DbEntity.Extensions;
	using SELRIREN.CRETA.Database.XDAL.DAL.Base;
	using System;
	using System.Linq;
	using System.Threading.Tasks;

	// ReSharper disable InconsistentNaming

	[Serializable]
	[TableName("APP_NODEATTRIBUTE", 2147483647)]
	public class AppNodeAttributeItemBase : DALItemBase, IDisposable, IFlags, IProjectSuid,
		SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppNodeAttributeItem, ISuid, IEntityBase, IUsercode, IUserdate,
		ICreatecode, ICreatedate, IDescription, IName, IIsDeleted
	{
		public AppNodeAttributeItemBase()
		{
		}

		/// <summary>
		/// All properties forward to the given entity, so it must not be null, and changes made
		/// through this item show up for every other holder of the same entity.
		/// </summary>
		public AppNodeAttributeItemBase(SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppNodeAttributeItem entity)
		{
			Entity = entity;
		}

		// Destructor
		// ReSharper disable once RedundantNameQualifier
		~AppNodeAttributeItemBase()
		{
			Dispose(false);
		}

		public override string[] TableColumns => ColumnNames;

		public override string[] InsertTableColumns => InsertColumnNames;

		public override string[] UpdateTableColumns => UpdateColumnNames;

		public override string[] ReadTableColumns => ReadColumnNames;

		public override string TableName
		{
			get { return cmsTableName; }
		}

		public override string TableOwner
		{
			get { return cmsTableOwner; }
		}

		public override string ClassName
		{
			get { return cmsClassName; }
		}

		public override string SUID
		{
			get => Entity.SUID;
			// A null assignment is stored as an empty string, as in the other string setters.
			set => Entity.SUID = value ?? string.Empty;
		}

		/// <summary>
		/// SKValue maps to AttributeSUID, not to SUID; GetSKValue and SetSKValue just go through
		/// this property.
		/// </summary>
		public override string SKValue
		{
			get
			{
				return AttributeSUID;
			}
			set
			{
				AttributeSUID = value;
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

		public string AttributeSUID
		{
			get => Entity.AttributeSUID;
			set => Entity.AttributeSUID = value ?? string.Empty;
		}

		public string DESCRIPTION
		{
			get => Entity.DESCRIPTION;
			set
			{
				Entity.DESCRIPTION = value ?? string.Empty;
			}
		}

		public bool ISDELETED
		{
			get => Entity.ISDELETED;
			set => Entity.ISDELETED = value;
		}

		public string Name
		{
			get => Entity.Name;
			set
			{
				Entity.Name = value ?? string.Empty;
			}
		}

		public string NodeSUID
		{
			get => Entity.NodeSUID;
			set => Entity.NodeSUID = value ?? string.Empty;
		}

		public string NodeTypeSUID
		{
			get => Entity.NodeTypeSUID;
			set => Entity.NodeTypeSUID = value ?? string.Empty;
		}

		public string PROJECTSUID
		{
			get => Entity.PROJECTSUID;
			set => Entity.PROJECTSUID = value ?? string.Empty;
		}

		public override string USERCODE
		{
			get => Entity.USERCODE;
			set => Entity.USERCODE = value ?? string.Empty;
		}

		public override Double USERDATE
		{
			get => Entity.USERDATE;
			set => Entity.USERDATE = value;
		}

		public override string CREATECODE
		{
			get => Entity.CREATECODE;
			set => Entity.CREATECODE = value ?? string.Empty;
		}

		public override Double CREATEDATE
		{
			get => Entity.CREATEDATE;
			set => Entity.CREATEDATE = value;
		}

		// Zustandsinformationen ins Entity weitergeben
		public override System.Data.DataRowState DataRowState
		{
			get => Entity.DataRowState;
			set => Entity.DataRowState = value;
		}

		public override bool HasChanged
		{
			get => Entity.HasChanged;
			set => Entity.HasChanged = value;
		}

		// Methoden ins Entity weitergeben
		public override void AcceptChanges() => Entity.AcceptChanges();

		protected override void SetModifiedValues()
		{
			// Only the change stamps are refreshed, and the creation stamps stay as they are;
			// UpdateColumnNames likewise omits CREATECODE and CREATEDATE.
			USERCODE = MDataAccesLayer.DAL_GetUserCode();
			USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}

		protected override bool SaveItemWithoutParent()
		{
			try
			{
				// Only Added and Modified rows can succeed; Unchanged, Detached and Deleted fall
				// through to return false. A count other than 1, such as 0 when the update matched
				// no row, also yields false.
				switch(DataRowState)
				{
				case System.Data.DataRowState.Modified:
					{
						int rc = DummyParent.ExecuteUpdateCommand(this);
						return (rc == 1);
					}
				case System.Data.DataRowState.Added:
					{
						int rc = DummyParent.ExecuteInsertCommand(this);
						return (rc == 1);
					}
				case System.Data.DataRowState.Deleted:
					{
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
					}
					break;
				}
			}
			catch (System.Exception ex)
			{
				// The exception is logged and swallowed, so callers see only false and cannot tell
				// a failed command from a skipped state.
				Log.Warn(ex);
			}

			return false;
		}

		protected override async Task<bool> SaveItemWithoutParentAsync()
		{
			try
			{
				switch(DataRowState)
				{
				case System.Data.DataRowState.Modified:
					{
						int rc = await DummyParent.ExecuteUpdateCommandAsync(this);
						return (rc == 1);
					}
				case System.Data.DataRowState.Added:
					{
						int rc = await DummyParent.ExecuteInsertCommandAsync(this);
						return (rc == 1);
					}
				case System.Data.DataRowState.Deleted:
					{
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
					}
					break;
				}
			}
			catch (System.Exception ex)
			{
				Log.Warn(ex);
			}

			return false;
		}

		public SELRIREN.CRETA.Utils.Enums.NodeFlagEnum FLAGS
		{
			// The cast does not check the value, so any integer from the row round-trips, even one
			// matching no named flag.
			get => (SELRIREN.CRETA.Utils.Enums.NodeFlagEnum)FLAGSInt;
			set => FLAGSInt = (int)value;
		}

		public int FLAGSInt
		{
			get => Entity.FLAGSInt;
			set => Entity.FLAGSInt = value;
		}

		/// <summary>
		/// if new value different to current value, mark this object as changed
		/// </summary>
		protected void CheckDirty(
			SELRIREN.CRETA.Utils.Enums.NodeFlagEnum currentValue,
			SELRIREN.CRETA.Utils.Enums.NodeFlagEnum newValue)
		{
			// Equal values leave the dirty state as it was; this method never clears it.
			if (currentValue == newValue)
				return;
			MarkAsModified(true);
		}


		public override void InitNew()
		{
			// Keeps only the bits of 112 and then sets 8; InitRead uses the same mask but sets 10,
			// so new and read items start with different flag states.
			mbBooleanData &= 112;
			mbBooleanData |= 8;

			SUID = MDataAccesLayer.DAL_GetSUID();
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();

			// Copying CREATEDATE makes both dates equal for a new row instead of taking two clock
			// reads.
			USERDATE = CREATEDATE;
			USERCODE = "=";

			// Added makes SaveItemWithoutParent choose the insert command.
			DataRowState = System.Data.DataRowState.Added;
		}

		internal override void InitRead(object[] values)
		{
			// OptionalColumnNames is empty, so each of these checks passes and every column is
			// read; indices follow ReadColumnNames, for example 8 is SUID and 12 is USERDATE.
			if (!OptionalColumnNames.Any(p => p.Equals("ATTRIBUTESUID", StringComparison.OrdinalIgnoreCase)))
			{
				AttributeSUID = values.Getstring(0);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
			{
				// The entity's setter method is used here, so the null-to-empty replacement in the
				// DESCRIPTION property does not apply; NAME at index 4 is read the same way.
				Entity.SetDescription_Unsafe(values.Getstring(1));
			}
			if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
			{
				FLAGSInt = DbReaderExtension.Getint(values, 2);
			}
			// Read without the optional-column check; any nonzero result counts as deleted.
			ISDELETED = DbReaderExtension.GetNoNullBool01(values, 3, false)!=0L;
			if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
			{
				Entity.SetName_Unsafe(values.Getstring(4));
			}
			if (!OptionalColumnNames.Any(p => p.Equals("NODESUID", StringComparison.OrdinalIgnoreCase)))
			{
				NodeSUID = values.Getstring(5);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("NODETYPESUID", StringComparison.OrdinalIgnoreCase)))
			{
				NodeTypeSUID = values.Getstring(6);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("PROJECTSUID", StringComparison.OrdinalIgnoreCase)))
			{
				PROJECTSUID = values.Getstring(7);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
			{
				SUID = values.Getstring(8);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
			{
				CREATECODE = values.Getstring(9);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
			{
				CREATEDATE = values.Getdouble(10);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
			{
				USERCODE = values.Getstring(11);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
			{
				USERDATE = values.Getdouble(12);
			}

			mbBooleanData &= 112;
			mbBooleanData |= 10;
			// DataRowState is set after AcceptChanges, so the item ends Unchanged and a save right
			// after reading returns false.
			AcceptChanges(); // Set Base and Stored Values as Read from DB

			DataRowState = System.Data.DataRowState.Unchanged;
		}


		/// <summary>
		/// Includes CREATESERVER and USERSERVER, which InitRead never reads because ReadColumnNames
		/// leaves them out.
		/// </summary>
		internal static string[] ColumnNames = new string[]
		{
			"ATTRIBUTESUID", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "NODESUID", "NODETYPESUID", "PROJECTSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER"
		};


		internal static string[] InsertColumnNames = new string[]
		{
			"ATTRIBUTESUID", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "NODESUID", "NODETYPESUID", "PROJECTSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER"
		};


		/// <summary>
		/// Leaves out the three CREATE columns, so an update does not write the creation stamps.
		/// </summary>
		internal static string[] UpdateColumnNames = new string[]
		{
			"ATTRIBUTESUID", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "NODESUID", "NODETYPESUID", "PROJECTSUID", "SUID", "USERCODE", "USERDATE", "USERSERVER"
		};


		/// <summary>
		/// This order fixes the value indices InitRead uses, so reordering it means changing those
		/// indices too.
		/// </summary>
		internal static string[] ReadColumnNames = new string[]
		{
			"ATTRIBUTESUID", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "NODESUID", "NODETYPESUID", "PROJECTSUID", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE"
		};


		/// <summary>
		/// A name added here makes InitRead skip that column, except ISDELETED, and keep the
		/// entity's current value.
		/// </summary>
		internal static string[] OptionalColumnNames = new string[]
		{
			// Empty, if there are no optional columns
		};


		internal new static string cmsTableName = "APP_NODEATTRIBUTE";

		internal new static string cmsTableOwner = "CRETA2";

		internal new static string cmsClassName = "AppNodeAttributeItemC";

		private AppNodeAttributeBase<AppNodeAttributeItemBase> _dummyParent;
		/// <summary>
		/// Created on the first save and reused by every later save of this item.
		/// </summary>
		protected AppNodeAttributeBase<AppNodeAttributeItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppNodeAttributeBase<AppNodeAttributeItemBase>());

		/// <summary>
		/// Starts as a new empty entity; the entity constructor replaces it.
		/// </summary>
		public SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppNodeAttributeItem Entity
		{
			get;
			set;
		} = new SELRIREN.CRETA.Database.DbEntity.Entities.AppNodeAttributeEntity();
	}
}
