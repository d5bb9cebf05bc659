/*
 * Maps one row of the attribute-type lookup table onto a backing entity object, and the data
 * properties read and write that entity directly, with string setters turning null into an empty
 * string. InitNew gives a fresh item a new id and create and user stamps, then marks it Added.
 * InitRead fills the item from an array of values in ReadColumnNames order, then marks it
 * Unchanged. Saving picks the command by DataRowState: Added items go to the insert command of a
 * lazily created DummyParent, Modified items go to its update command, and a save succeeds only
 * when exactly one row was affected.
 */
#region Using Directives
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using log4net;

using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
#endregion Using Directives

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	/// <summary>
	/// Item base class of data access layer for the <c>APP_LOV_ATTRIBUTETYPE</c> table.
	/// </summary>
	/// <remarks>
	/// Modification Information:
	/// 
	/// - TABLENAME  : APP_LOV_ATTRIBUTETYPE
	/// - ITEMCLASS  : AppLovAttributeTypeItemBase
	/// - BASECLASS  : AppLovAttributeTypeBase
	/// </remarks>
	[Serializable]
	[TableName("APP_LOV_ATTRIBUTETYPE", 2147483647)]
	public class AppLovAttributeTypeItemBase : DALItemBase, IDisposable, IDataTag, IDescription, IFlags, IIsDeleted, IName, IAppLovAttributeTypeItem, ILovItem, ISuid, ICreatedate, IUserdate, ICreatecode, IUsercode, IEntityBase
	{

		#region Private Class Members

		/// <summary>
		/// All property names in an array.
		/// </summary>
		internal static String[] ColumnNames = "DATATAG,DESCRIPTION,FLAGS,ISDELETED,NAME,SUID,CREATECODE,CREATEDATE,CREATESERVER,USERCODE,USERDATE,USERSERVER".Split(',');

		/// <summary>
		/// All properties in an array that have to be inserted.
		/// </summary>
		internal static String[] InsertColumnNames = "DATATAG,DESCRIPTION,FLAGS,ISDELETED,NAME,SUID,CREATECODE,CREATEDATE,CREATESERVER,USERCODE,USERDATE,USERSERVER".Split(',');

		/// <summary>
		/// All properties in an array that have to be updated.
		/// </summary>
		internal static String[] UpdateColumnNames = "DATATAG,DESCRIPTION,FLAGS,ISDELETED,NAME,SUID,USERCODE,USERDATE,USERSERVER".Split(',');

		/// <summary>
		/// All properties in an array that will be read from the database.
		/// </summary>
		internal static String[] ReadColumnNames = "DATATAG,DESCRIPTION,FLAGS,ISDELETED,NAME,SUID,CREATECODE,CREATEDATE,USERCODE,USERDATE".Split(',');

		/// <summary>
		/// Attributes that are not modeled in the DB, but extended by attributes in the source code.
		/// </summary>
		internal static String[] OptionalColumnNames = new String[] {};

		/// <summary>
		/// The name of the table the item is representing.
		/// </summary>
		internal static String cmsTableName = "APP_LOV_ATTRIBUTETYPE";

		/// <summary>
		/// An owner of the table the item is representing.
		/// </summary>
		internal static String cmsTableOwner = "CRETA2";

		/// <summary>
		/// Class name of this item.
		/// </summary>
		internal static String cmsClassName = "AppLovAttributeTypeItemC";

		/// <summary>
		/// Null until DummyParent is first read; after that, every save of this item reuses the
		/// same instance.
		/// </summary>
		private AppLovAttributeTypeBase<AppLovAttributeTypeItemBase> _dummyParent;
		#endregion

		
		#region Child Item Construction

		/// <summary>
		/// All instances share the returned static array, so a caller that writes into it changes
		/// the column list for every item.
		/// </summary>
		public override string[] TableColumns
		{
			get { return ColumnNames; }
		}

		/// <summary>
		/// Inserts write all twelve columns, including the create stamps.
		/// </summary>
		public override string[] InsertTableColumns
		{
			get { return InsertColumnNames; }
		}

		/// <summary>
		/// CREATECODE, CREATEDATE and CREATESERVER are left out, so an update never overwrites the
		/// creation stamps written by the insert.
		/// </summary>
		public override string[] UpdateTableColumns
		{
			get { return UpdateColumnNames; }
		}

		/// <summary>
		/// Holds ten columns in the exact order that InitRead indexes its values array: DATATAG at
		/// 0 through USERDATE at 9. The two server columns are not read.
		/// </summary>
		public override string[] ReadTableColumns
		{
			get { return ReadColumnNames; }
		}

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

		/// <summary>
		/// This should only be used in static methods that do not have an instance.
		/// It references a static empty base object from which more non static 
		/// methods can be called.
		/// </summary>
		protected AppLovAttributeTypeBase<AppLovAttributeTypeItemBase> DummyParent
		{
			get
			{
				// The null-coalescing assignment creates the parent on the first call and returns
				// the cached one on every later call.
				return _dummyParent ?? (_dummyParent = new AppLovAttributeTypeBase<AppLovAttributeTypeItemBase>());
			}
		}
		#endregion

		#region Constructors, Construction Helpers
		/// <summary>
		/// The entity backing the component.
		/// </summary>
		public IAppLovAttributeTypeItem Entity { get; set; } = new AppLovAttributeTypeEntity();

		/// <summary>
		/// Constructor of the class AppLovAttributeTypeItemBase.
		/// </summary>
		public AppLovAttributeTypeItemBase()
		{
		}

		/// <summary>
		/// Replaces the default entity. A null argument leaves Entity null, so every data property
		/// then throws NullReferenceException.
		/// </summary>
		public AppLovAttributeTypeItemBase(IAppLovAttributeTypeItem entity)
		{
			Entity = entity;
		}

		#endregion Constructors

		#region Construction, Destruction
		/// <summary>
		/// Destructor of the class AppLovAttributeTypeItemBase.
		/// </summary>
		~AppLovAttributeTypeItemBase()
		{
			// Passes false, the finalizer convention under which disposal must not touch other
			// managed objects.
			Dispose(false);
		}	
		#endregion Construction, Destruction

		#region IA830Base

		#region MassItem Interface Implementation
		#region ISuid

		public override string SUID
		{
			get { return Entity.SUID; }
			// A null id is stored as an empty string.
			set { Entity.SUID = value ?? string.Empty; }
		}

		#endregion ISuid

		#region Sk: NotImplemented

		public override string SKValue
		{
			// This item has no SK column, so the getter always returns null.
			get { return null; }
			// Any assignment throws, including assigning null.
			set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
		}

		public override string GetSKValue()
		{
			return SKValue;
		}

		/// <summary>
		/// Throws NotImplementedException for every value, because it goes through the SKValue
		/// setter.
		/// </summary>
		public override void SetSKValue(string value)
		{
			SKValue = value;
		}

		#endregion Sk

		#region IDataTag

		public string DATATAG
		{
			get { return Entity.DATATAG; }
			set { Entity.DATATAG = value ?? string.Empty; }
		}

		#endregion IDataTag
		#region IDescription

		public string DESCRIPTION
		{
			get { return Entity.DESCRIPTION; }
			set { Entity.DESCRIPTION = value ?? string.Empty; }
		}

		#endregion IDescription
		#region IFlags

		public int FLAGSInt
		{
			get { return Entity.FLAGSInt; }
			set { Entity.FLAGSInt = value; }
		}

		#endregion IFlags
		#region IIsDeleted

		public bool ISDELETED
		{
			get { return Entity.ISDELETED; }
			set { Entity.ISDELETED = value; }
		}

		#endregion IIsDeleted
		#region IName

		public string Name
		{
			get { return Entity.Name; }
			set { Entity.Name = value ?? string.Empty; }
		}

		#endregion IName

		#endregion MassItem Interface Implementation

		#region IDBAL

		#region RevisionData Interface Implementation
		#region IUsercode

		public override string USERCODE
		{
			get { return Entity.USERCODE; }
			set { Entity.USERCODE = value ?? string.Empty; }
		}

		#endregion IUsercode
		#region IUserdate

		public override double USERDATE
		{
			get { return Entity.USERDATE; }
			set { Entity.USERDATE = value; }
		}

		#endregion IUserdate
		#region ICreatecode

		public override string CREATECODE
		{
			get { return Entity.CREATECODE; }
			set { Entity.CREATECODE = value ?? string.Empty; }
		}

		#endregion ICreatecode
		#region ICreatedate

		public override double CREATEDATE
		{
			get { return Entity.CREATEDATE; }
			set { Entity.CREATEDATE = value; }
		}

		#endregion ICreatedate

		#endregion RevisionData Interface Implementation

		#endregion IDBAL

		#region IDALItemBase
		public override DataRowState DataRowState
		{
			// Row state lives on the entity, so assigning a different Entity also replaces the
			// state that SaveItemWithoutParent switches on.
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

		#endregion
		#endregion IA830Base

		#region Private/Protected Methods
		protected override void SetModifiedValues()
		{
			// Refreshes only the user stamps with the current user code and date. The creation
			// stamps stay as they are.
			this.USERCODE = MDataAccesLayer.DAL_GetUserCode();
			this.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}

		protected override bool SaveItemWithoutParent()
		{
			try
			{
				// Unchanged and Detached items match no case and fall through to return false.
				switch (DataRowState)
				{
					case DataRowState.Added:
						// The command returns the number of affected rows. Only 1 counts as
						// success, so 0 or a count above 1 both give false.
						int rti = DummyParent.ExecuteInsertCommand(this);
						return (rti == 1);

					case DataRowState.Modified:
						int rtu = DummyParent.ExecuteUpdateCommand(this);
						return (rtu == 1);

					case DataRowState.Deleted:
						// Deleted items are not removed from the table. A warning is logged and
						// the method returns false.
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;
				}
			}
			catch (Exception ex)
			{
				// Every exception is logged and swallowed, so the caller sees false instead of the
				// exception.
				Log.Warn(ex);
			}
			return false;
		}

		protected override async Task<bool> SaveItemWithoutParentAsync()
		{
			try
			{
				int rc;
				switch (DataRowState)
				{
					case DataRowState.Added:
						// The async path follows the same rules as the synchronous one: exactly
						// one affected row means success.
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
			catch (Exception ex)
			{
				Log.Warn(ex);
			}
			return false;
		}

		#endregion Private/Protected Methods
		
		#region Public Methods
		/// ----------------------------------------------------------------------
		/// <summary>
		/// Initiates an APP_LOV_ATTRIBUTETYPE item with default values.
		/// This method is called by the constructor.
		/// </summary>
		/// ----------------------------------------------------------------------
		public override void InitNew()
		{
			// This IsNew flag will suppress raising the property changed event.
			mbBooleanData = (Byte)(mbBooleanData & 112 | 8);

			// Inits the primary ids
			this.SUID = MDataAccesLayer.DAL_GetSUID();

			// Assign some initial date/user values
			this.CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			// The creation stamps come from the data access layer's current user code and date.
			this.CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			// Copying CREATEDATE makes both dates equal on a new item until its user stamps are
			// refreshed.
			this.USERDATE = this.CREATEDATE;
			// USERCODE gets the literal "=" here, not the current user code.
			this.USERCODE = "=";

			// Mark this object as a new one
			this.DataRowState = DataRowState.Added;
		}

		#endregion Public Methods
		
		#region Non-public Methods
		/// <summary>
		/// Initializes for reading
		/// </summary>
		/// <param name="values">Data values</param>
		internal override void InitRead(Object[] values)
		{
			// Read the properties
			if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
			{
				// OptionalColumnNames is empty, so every guard in this method passes and all ten
				// values are read. For example, values[0] lands in DATATAG.
				DATATAG = values.Getstring(0);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
			{
				// The Unsafe setters on the entity bypass this class's DESCRIPTION and Name
				// setters and their null-to-empty mapping.
				Entity.SetDescription_Unsafe(values.Getstring(1));
			}

			if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
			{
				FLAGSInt = values.Getint(2);
			}

			// ISDELETED has no optional-column guard. The value at index 3 is read with default
			// false, and any nonzero result sets the flag.
			ISDELETED = values.GetNoNullBool01(3, false) != 0;

			if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
			{
				Entity.SetName_Unsafe(values.Getstring(4));
			}

			if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
			{
				SUID = values.Getstring(5);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
			{
				CREATECODE = values.Getstring(6);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
			{
				CREATEDATE = values.Getdouble(7);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
			{
				USERCODE = values.Getstring(8);
			}

			if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
			{
				USERDATE = values.Getdouble(9);
			}

			// This IsRead flag will suppress raising the property changed event.
			mbBooleanData = (Byte)((mbBooleanData & 112) | 10);

			// Clears change tracking left by the assignments above. Without it, a freshly read
			// item could be saved as Modified.
			AcceptChanges();
			// Forcing Unchanged means a read item that is never edited makes SaveItemWithoutParent
			// return false without issuing a command.
			this.DataRowState = DataRowState.Unchanged;
		}
		#endregion Non-public Methods

	}
}
