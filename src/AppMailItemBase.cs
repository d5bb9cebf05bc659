/*
 * Wraps one mail record of the APP_MAIL table around an IAppMailItem entity, with every property
 * reading and writing through Entity and turning null strings into empty ones. InitNew prepares a
 * fresh record and marks it Added. InitRead fills one from a value array in ReadColumnNames order
 * and marks it Unchanged. SaveItemWithoutParent and its async twin pick an insert or update by
 * DataRowState and run it through a lazily built AppMailBase, counting success only when exactly
 * one row is affected. The static column arrays hand the base class the column set for each kind
 * of statement.
 */
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	[TableName("APP_MAIL", int.MaxValue)]
	[Serializable]
	public class AppMailItemBase : DALItemBase, IDisposable, IAppMailItem
	{
		/// <summary>
		/// Stays null until DummyParent is first read.
		/// </summary>
		private AppMailBase<AppMailItemBase>? _dummyParent;
		public override string[] TableColumns => ColumnNames;
		public override string[] InsertTableColumns => InsertColumnNames;
		public override string[] UpdateTableColumns => UpdateColumnNames;
		public override string[] ReadTableColumns => ReadColumnNames;
		public override string TableName { get { return cmsTableName; } }
		public override string TableOwner { get { return cmsTableOwner; } }
		public override string ClassName { get { return cmsClassName; } }

		/// <summary>
		/// Built on first access and then reused, so the sync and async save paths send their
		/// commands through one shared AppMailBase instance.
		/// </summary>
		protected AppMailBase<AppMailItemBase> DummyParent => _dummyParent ??= new AppMailBase<AppMailItemBase>(); 


		/// <summary>
		/// Holds every field value, including DataRowState and HasChanged, so assigning a different
		/// entity swaps the whole record state at once. The default lets the parameterless
		/// constructor produce a usable item.
		/// </summary>
		public IAppMailItem Entity { get; set; } = new AppMailEntity();

		public AppMailItemBase() : base()
		{
		}


		/// <summary>
		/// The entity is stored without a null check; with null, the first property access throws
		/// NullReferenceException.
		/// </summary>
		public AppMailItemBase(IAppMailItem entity)
		{
			Entity = entity;
		}

		~AppMailItemBase() => Dispose(false);

		public override string SUID
		{
			get { return Entity.SUID; }
			set { Entity.SUID = value ?? string.Empty; }
		}
		/// <summary>
		/// Reads always give null and any write throws, so SetSKValue below throws for every
		/// argument, null included.
		/// </summary>
		public override string? SKValue
		{
			get { return null; }
			set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
		}

		public override string? GetSKValue()
		{
			return SKValue;
		}

		public override void SetSKValue(string? value)
		{
			SKValue = value;
		}




		/// <summary>
		/// This setter and the other string setters store string.Empty in place of null, so Entity
		/// never receives null through them.
		/// </summary>
		public string ATTACHEDFILE
		{
			get { return Entity.ATTACHEDFILE; }
			set { Entity.ATTACHEDFILE = value ?? string.Empty; }
		}
		public string BODY1
		{
			get { return Entity.BODY1; }
			set { Entity.BODY1 = value ?? string.Empty; }
		}
		public string BODY2
		{
			get { return Entity.BODY2; }
			set { Entity.BODY2 = value ?? string.Empty; }
		}
		public string BODY3
		{
			get { return Entity.BODY3; }
			set { Entity.BODY3 = value ?? string.Empty; }
		}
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
		public bool ISDELETED
		{
			get { return Entity.ISDELETED; }
			set { Entity.ISDELETED = value == true; }
		}
		public string MAILTYPESUID
		{
			get { return Entity.MAILTYPESUID; }
			set { Entity.MAILTYPESUID = value ?? string.Empty; }
		}
		public string Name
		{
			get { return Entity.Name; }
			set { Entity.Name = value ?? string.Empty; }
		}
		public string OBJECTSUID
		{
			get { return Entity.OBJECTSUID; }
			set { Entity.OBJECTSUID = value ?? string.Empty; }
		}
		public string OWNERSUID
		{
			get { return Entity.OWNERSUID; }
			set { Entity.OWNERSUID = value ?? string.Empty; }
		}
		public string PROJECTSUID
		{
			get { return Entity.PROJECTSUID; }
			set { Entity.PROJECTSUID = value ?? string.Empty; }
		}
		public string SENDERSUID
		{
			get { return Entity.SENDERSUID; }
			set { Entity.SENDERSUID = value ?? string.Empty; }
		}
		/// <summary>
		/// Stored as given; InitRead loads it from position 16 of the value array.
		/// </summary>
		public int BODYCRC
		{
			get { return Entity.BODYCRC; }
			set { Entity.BODYCRC = value; }
		}
		public string BODY4
		{
			get { return Entity.BODY4; }
			set { Entity.BODY4 = value ?? string.Empty; }
		}
		public string BODY5
		{
			get { return Entity.BODY5; }
			set { Entity.BODY5 = value ?? string.Empty; }
		}
		public string BODY6
		{
			get { return Entity.BODY6; }
			set { Entity.BODY6 = value ?? string.Empty; }
		}
		public string BODY7
		{
			get { return Entity.BODY7; }
			set { Entity.BODY7 = value ?? string.Empty; }
		}
		public string BODY8
		{
			get { return Entity.BODY8; }
			set { Entity.BODY8 = value ?? string.Empty; }
		}
		public string BODY9
		{
			get { return Entity.BODY9; }
			set { Entity.BODY9 = value ?? string.Empty; }
		}


		public override string USERCODE
		{
			get { return Entity.USERCODE; }
			set { Entity.USERCODE = value ?? string.Empty; }
		}
		public override double USERDATE
		{
			get { return Entity.USERDATE; }
			set { Entity.USERDATE = value; }
		}
		
		public override string CREATECODE
		{
			get { return Entity.CREATECODE; }
			set { Entity.CREATECODE = value ?? string.Empty; }
		}
		public override double CREATEDATE
		{
			get { return Entity.CREATEDATE; }
			set { Entity.CREATEDATE = value; }
		}


		/// <summary>
		/// Save paths branch on this value, so whatever Entity reports decides between insert,
		/// update or nothing.
		/// </summary>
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

		public override void AcceptChanges() => Entity.AcceptChanges();


		/// <summary>
		/// Restamps only the editor pair with the current user code and date, leaving CREATECODE
		/// and CREATEDATE as they were.
		/// </summary>
		protected override void SetModifiedValues()
		{
			USERCODE = MDataAccesLayer.DAL_GetUserCode();
			USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}



		/// <summary>
		/// Added runs an insert and Modified an update; a return of 1 gives true, while 0 or 2
		/// affected rows gives false. Deleted only logs a warning, and any other state such as
		/// Unchanged falls through to false. An exception is logged and also yields false, so
		/// callers see failure only through the return value.
		/// </summary>
		protected override bool SaveItemWithoutParent()
		{
			try
			{

				switch (DataRowState)
				{
					case DataRowState.Added:
						{
							int rc = DummyParent.ExecuteInsertCommand(this);
							return rc == 1;
						}
					case DataRowState.Modified:
						{
							int rc = DummyParent.ExecuteUpdateCommand(this);
							return rc == 1;
						}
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

		/// <summary>
		/// Same branching as the synchronous save; exceptions raised by the awaited commands are
		/// caught here too and turn into false.
		/// </summary>
		protected override async Task<bool> SaveItemWithoutParentAsync()
		{
			try
			{

				switch (DataRowState)
				{
					case DataRowState.Added:
						{
							int rc = await DummyParent.ExecuteInsertCommandAsync(this);
							return rc == 1;
						}
					case DataRowState.Modified:
						{
							int rc = await DummyParent.ExecuteUpdateCommandAsync(this);
							return rc == 1;
						}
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






		/// <summary>
		/// A plain cast over FLAGSInt, so an integer with no matching MailFlagEnum member passes
		/// through unchecked in both directions.
		/// </summary>
		public MailFlagEnum FLAGS
		{
			get => (MailFlagEnum)FLAGSInt;
			set => FLAGSInt = (int)value;
		}

		public int FLAGSInt
		{
			get => Entity.FLAGSInt;
			set => Entity.FLAGSInt = value;
		}



		/// <summary>
		/// Marks the item modified only when the two values differ; passing the same flag value
		/// twice leaves the dirty state untouched.
		/// </summary>
		protected void CheckDirty(MailFlagEnum currentValue, MailFlagEnum newValue)
		{
			if (currentValue == newValue) return;

			MarkAsModified(true);
		}




		/// <summary>
		/// Must run before the first save of a new record, because it sets DataRowState to Added
		/// and so sends SaveItemWithoutParent down the insert path.
		/// </summary>
		public override void InitNew()
		{
			// Keeps only the bits of mask 112, then sets bit 8; for example 127 becomes 112 and
			// then 120.
			mbBooleanData &= 112;
			mbBooleanData |= 8;

			SUID = MDataAccesLayer.DAL_GetSUID();
			// CREATEDATE is read once and copied into USERDATE, so both stamps of a new record
			// hold the same value; USERCODE gets the literal "=" rather than the user code.
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			USERDATE = CREATEDATE;
			USERCODE = "=";

			DataRowState = DataRowState.Added;
		}

		/// <summary>
		/// Reads by position in ReadColumnNames order, from index 0 ATTACHEDFILE to index 16
		/// BODYCRC. BODY1 to BODY9 are not in that list, so they keep whatever values the entity
		/// already held. A column is skipped when OptionalColumnNames lists it, with names matched
		/// ignoring case.
		/// </summary>
		internal override void InitRead(object[] values)
		{
			if (!OptionalColumnNames.Any(p => p.Equals("ATTACHEDFILE", StringComparison.OrdinalIgnoreCase)))
			{
				ATTACHEDFILE = values.Getstring(0);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
			{
				DATATAG = values.Getstring(1);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
			{
				// Goes through the entity's SetDescription_Unsafe method instead of the
				// DESCRIPTION property, so the null-to-empty setter is bypassed.
				Entity.SetDescription_Unsafe(values.Getstring(2));
			}
			if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
			{
				FLAGS = values.GetEnumValue<MailFlagEnum>(3);
			}
			// Read with no optional-column guard; the helper is given false as a default, and any
			// nonzero result becomes true.
			ISDELETED = values.GetNoNullBool01(4, false) != 0;
			if (!OptionalColumnNames.Any(p => p.Equals("MAILTYPESUID", StringComparison.OrdinalIgnoreCase)))
			{
				MAILTYPESUID = values.Getstring(5);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
			{
				// NAME is likewise set through SetName_Unsafe rather than the Name property.
				Entity.SetName_Unsafe(values.Getstring(6));
			}
			if (!OptionalColumnNames.Any(p => p.Equals("OBJECTSUID", StringComparison.OrdinalIgnoreCase)))
			{
				OBJECTSUID = values.Getstring(7);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("OWNERSUID", StringComparison.OrdinalIgnoreCase)))
			{
				OWNERSUID = values.Getstring(8);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("PROJECTSUID", StringComparison.OrdinalIgnoreCase)))
			{
				PROJECTSUID = values.Getstring(9);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("SENDERSUID", StringComparison.OrdinalIgnoreCase)))
			{
				SENDERSUID = values.Getstring(10);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
			{
				SUID = values.Getstring(11);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
			{
				CREATECODE = values.Getstring(12);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
			{
				CREATEDATE = values.Getdouble(13);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
			{
				USERCODE = values.Getstring(14);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
			{
				USERDATE = values.Getdouble(15);
			}
			if (!OptionalColumnNames.Any(p => p.Equals("BODYCRC", StringComparison.OrdinalIgnoreCase)))
			{
				BODYCRC = values.Getint(16);
			}

			// Same mask as InitNew but sets 10 instead of 8; for example 127 becomes 112 and then
			// 122.
			mbBooleanData &= 112;
			mbBooleanData |= 10;

			// Forcing Unchanged after the property writes makes a freshly read record hit no case
			// in SaveItemWithoutParent, which returns false until a change moves the state on.
			AcceptChanges();
			DataRowState = DataRowState.Unchanged;
		}
 
		
	    /// <summary>
	    /// ColumnNames and InsertColumnNames list the same 28 columns, including CREATESERVER and
	    /// USERSERVER, which have no property in this class.
	    /// </summary>
	    internal static string[] ColumnNames = new string[] {"ATTACHEDFILE", "BODY1", "BODY2", "BODY3", "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "MAILTYPESUID", "NAME", "OBJECTSUID", "OWNERSUID", "PROJECTSUID", "SENDERSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER", "BODYCRC", "BODY4", "BODY5", "BODY6", "BODY7", "BODY8", "BODY9"};
	    internal static string[] InsertColumnNames = new string[] {"ATTACHEDFILE", "BODY1", "BODY2", "BODY3", "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "MAILTYPESUID", "NAME", "OBJECTSUID", "OWNERSUID", "PROJECTSUID", "SENDERSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER", "BODYCRC", "BODY4", "BODY5", "BODY6", "BODY7", "BODY8", "BODY9"};
	    /// <summary>
	    /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, so an update writes 25 columns and
	    /// keeps the creator stamps set at insert.
	    /// </summary>
	    internal static string[] UpdateColumnNames = new string[] {"ATTACHEDFILE", "BODY1", "BODY2", "BODY3", "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "MAILTYPESUID", "NAME", "OBJECTSUID", "OWNERSUID", "PROJECTSUID", "SENDERSUID", "SUID", "USERCODE", "USERDATE", "USERSERVER", "BODYCRC", "BODY4", "BODY5", "BODY6", "BODY7", "BODY8", "BODY9"};
	    /// <summary>
	    /// These 17 names must stay in the same order as the indexes used in InitRead; moving one
	    /// here means renumbering the matching read there.
	    /// </summary>
	    internal static string[] ReadColumnNames = new string[] {"ATTACHEDFILE", "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "MAILTYPESUID", "NAME", "OBJECTSUID", "OWNERSUID", "PROJECTSUID", "SENDERSUID", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE", "BODYCRC"};
	    /// <summary>
	    /// Empty, so every guarded assignment in InitRead runs.
	    /// </summary>
	    internal static string[] OptionalColumnNames = new string[] {};
	    /// <summary>
	    /// Matches the name in the TableName attribute on the class.
	    /// </summary>
	    internal static string cmsTableName = "APP_MAIL";
	    internal static string cmsTableOwner = "CRETA2";
	    internal static string cmsClassName = "AppMailItemClass";
	
	}
}
