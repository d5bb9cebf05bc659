/*
 * Maps one row of the APP_LOV_ATTRIBUTEGROUP table onto an IAppLovAttributeGroupItem entity, and
 * every column property passes straight through to Entity. InitRead fills the entity from a
 * positional value array and marks it Unchanged. InitNew gives a fresh item a new SUID and
 * creation stamps and marks it Added. Saving dispatches on DataRowState: Added rows go to the
 * insert command of a lazily built parent and Modified rows to its update command, each succeeding
 * only when exactly one row is affected. Deleted rows are not written; a warning is logged and
 * false returned.
 */
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using log4net;
    using System;
    using System.Data;
    using System.Linq;
    using SELRIREN.CRETA.Database.DbEnums;
    using SELRIREN.CRETA.Database.DbEntity;
    using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
    using SELRIREN.CRETA.Database.DbEntity.Entities;
    using SELRIREN.CRETA.Database.DbEntity.Extensions;
    using SELRIREN.CRETA.Database.DbEntity.Interfaces;

    using DbNull = System.DBNull;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations.Schema;
    
	/// <summary>
	///  <para>Class: AppLovAttributeGroupItemC</para>
	///  <para>Table: APP_LOV_ATTRIBUTEGROUP</para>
	///  <para>Package: CRETA</para>
	///        <para>Owner: CRETA2</para>
	/// </summary>
	[Serializable]
    [TableName("APP_LOV_ATTRIBUTEGROUP", int.MaxValue)]
    public class AppLovAttributeGroupItemBase : DALItemBase, IAppLovAttributeGroupItem
    {
        /// <summary>
        /// Full column list of the table, returned through TableColumns; it includes the two server
        /// columns that ReadColumnNames leaves out.
        /// </summary>
        internal static string[] ColumnNames = new string[] 
        {
            "DATATAG" ,
            "DESCRIPTION" ,
            "EDITLEVEL" ,
            "FLAGS" ,
            "ISDELETED" ,
            "NAME" ,
            "NODETYPESUID" ,
            "SORTORDER" ,
            "SUID" ,
            "CREATECODE" ,
            "CREATEDATE" ,
            "CREATESERVER" ,
            "USERCODE" ,
            "USERDATE" ,
            "USERSERVER" 
        };


		/// <summary>
		/// Columns for inserts; these are the same fifteen names as ColumnNames, so a new row gets
		/// both its creation and its user stamps written.
		/// </summary>
		internal static string[] InsertColumnNames = new string[] 
        {
			"DATATAG" ,
			"DESCRIPTION" ,
			"EDITLEVEL" ,
			"FLAGS" ,
			"ISDELETED" ,
			"NAME" ,
			"NODETYPESUID" ,
			"SORTORDER" ,
			"SUID" ,
			"CREATECODE" ,
			"CREATEDATE" ,
			"CREATESERVER" ,
			"USERCODE" ,
			"USERDATE" ,
			"USERSERVER" 
        };


		/// <summary>
		/// Columns for updates; CREATECODE, CREATEDATE and CREATESERVER are left out, so an update
		/// leaves a row's creation stamps as they were.
		/// </summary>
		internal static string[] UpdateColumnNames = new string[] 
        {
			"DATATAG" ,
			"DESCRIPTION" ,
			"EDITLEVEL" ,
			"FLAGS" ,
			"ISDELETED" ,
			"NAME" ,
			"NODETYPESUID" ,
			"SORTORDER" ,
			"SUID" ,
			"USERCODE" ,
			"USERDATE" ,
			"USERSERVER" 
        };


		/// <summary>
		/// InitRead reads its value indexes 0 to 12 in the same order as these thirteen names, so
		/// adding, removing or reordering a name here needs the matching change in InitRead.
		/// </summary>
		internal static string[] ReadColumnNames = new string[] 
        {
			"DATATAG" ,
			"DESCRIPTION" ,
			"EDITLEVEL" ,
			"FLAGS" ,
			"ISDELETED" ,
			"NAME" ,
			"NODETYPESUID" ,
			"SORTORDER" ,
			"SUID" ,
			"CREATECODE" ,
			"CREATEDATE" ,
			"USERCODE" ,
			"USERDATE" 
        };


		/// <summary>
		/// Empty, so every OptionalColumnNames check in InitRead is false and all thirteen read
		/// columns are taken from the value array.
		/// </summary>
		internal static string[] OptionalColumnNames = new string[] 
        {
		};



#region table::APP_LOV_ATTRIBUTEGROUP
		internal static string cmsTableName = "APP_LOV_ATTRIBUTEGROUP";
		internal static string cmsTableOwner = "CRETA2";
		internal static string cmsClassName = "AppLovAttributeGroupItemC";
#endregion

		public override string[] TableColumns => ColumnNames;
		public override string[] InsertTableColumns => InsertColumnNames;
		public override string[] UpdateTableColumns => UpdateColumnNames;
		public override string[] ReadTableColumns => ReadColumnNames;
		public override string TableName => cmsTableName;
		public override string TableOwner => cmsTableOwner;
		public override string ClassName => cmsClassName;


		/// <summary>
		/// Built on first access through DummyParent and then reused for every later save of this
		/// item; here it only runs insert and update commands for this single row.
		/// </summary>
		private AppLovAttributeGroupBase<AppLovAttributeGroupItemBase> _dummyParent;
		protected AppLovAttributeGroupBase<AppLovAttributeGroupItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovAttributeGroupBase<AppLovAttributeGroupItemBase>());
		
		public AppLovAttributeGroupItemBase()
		{
		}

		public AppLovAttributeGroupItemBase(IAppLovAttributeGroupItem entity)
		{
			Entity = entity;
		}
		
		/// <summary>
		/// Starts as a fresh entity; the entity constructor replaces it, because the property
		/// initializer runs before the constructor body.
		/// </summary>
		public IAppLovAttributeGroupItem Entity { get; set; } = new AppLovAttributeGroupEntity();

		/// <summary>
		/// Releases unmanaged resources and performs other cleanup operations before the instance is reclaimed by garbage collection.
		/// </summary>
		~AppLovAttributeGroupItemBase()
		{
			Dispose(false);
		}

		#region  IAppAttributeGroup

		public override string SUID
		{
			// The cast requires Entity to implement ISuid, or an InvalidCastException is thrown; a
			// null SUID is stored as an empty string.
			get => ((ISuid)Entity).SUID;
			set => ((ISuid)Entity).SUID = value ?? string.Empty;
		}

		#endregion

		#region  IAppLovAttributeGroup

		/// <summary>
		/// This table has no secondary key value: the getter always gives null and the setter
		/// always throws, so SetSKValue throws too.
		/// </summary>
		public override string SKValue
		{
			get
			{
				return null;
			}
			set
			{
				// because of PK should not be changed,
				throw new NotImplementedException("Column is readonly and cannot be set!");
			}
		}

		public override string GetSKValue() => SKValue;
		public override void SetSKValue(string value) => SKValue = value;

		#endregion
		
		#region IAppLovAttributeGroup, ILookUpValue, IAttributeGroup, ILovItem, IName

		
		/// <summary>
		/// Each string setter stores null as an empty string, so null never reaches the entity
		/// through these properties.
		/// </summary>
		public string DATATAG { get => Entity.DATATAG; set => Entity.DATATAG = value ?? string.Empty; }
		public string DESCRIPTION { get => Entity.DESCRIPTION; set => Entity.DESCRIPTION = value ?? string.Empty; }
		public string Name { get => Entity.Name; set => Entity.Name = value ?? string.Empty; }
		public string NodeTypeSUID { get => Entity.NodeTypeSUID; set => Entity.NodeTypeSUID = value ?? string.Empty; }
		#endregion



        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }
        public int FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }
        public int SortOrder { get => Entity.SortOrder; set => Entity.SortOrder = value; }
        public int EDITLEVEL { get => Entity.EDITLEVEL; set => Entity.EDITLEVEL = value; }
		public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
		public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }
		public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
		public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }
		public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }
		public override void AcceptChanges() => Entity.AcceptChanges();
		
		/// <summary>
		/// Stamps the current user code and time on a changed row; CREATECODE and CREATEDATE stay
		/// as they are.
		/// </summary>
		protected override void SetModifiedValues()
		{
			USERCODE = MDataAccesLayer.DAL_GetUserCode();
			USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}
		
		/// <summary>
		/// Returns true only when the command reports exactly one affected row. Any other count
		/// gives false, as do an Unchanged or Detached state, a Deleted state, or a caught
		/// exception, which is logged as a warning.
		/// </summary>
		protected override bool SaveItemWithoutParent()
		{
			try
			{
				int rc;
				switch (DataRowState)
				{
					case DataRowState.Added:
						rc = DummyParent.ExecuteInsertCommand(this);
						return (rc == 1);
					case DataRowState.Modified:
						rc = DummyParent.ExecuteUpdateCommand(this);
						return (rc == 1);
					// Deleted rows are never removed here: the warning is logged and the method
					// falls through to return false.
					case DataRowState.Deleted:
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;
				}
			}
			catch (Exception oE) { Log.Warn(oE); }

			return false;
		}

		/// <summary>
		/// Same dispatch as SaveItemWithoutParent, but it awaits the asynchronous insert and update
		/// commands; exceptions from those awaited calls are caught and logged the same way.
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
						return (rc == 1);
					case DataRowState.Modified:
						rc = await DummyParent.ExecuteUpdateCommandAsync(this);
						return (rc == 1);
					case DataRowState.Deleted:
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;
				}
			}
			catch (Exception oE) { Log.Warn(oE); }

			return false;
		}
		
		public override void InitNew()
		{
			// Keeps only the bits inside mask 112 and then sets 8; for example, a flag word of 255
			// becomes 112 and then 120.
			mbBooleanData &= 112;
			mbBooleanData |= 8;

			// The new row gets its own SUID, and USERDATE copies CREATEDATE so both stamps hold
			// the same time.
			SUID = MDataAccesLayer.DAL_GetSUID();
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			USERDATE = CREATEDATE;
			USERCODE = "=";

			// Added makes the next save run the insert command.
			DataRowState = DataRowState.Added;
		}

		/// <summary>
		/// Fills the item from one database row passed as an object array whose positions follow
		/// ReadColumnNames.
		/// </summary>
		internal override void InitRead(object[] values)
		{
			if (!OptionalColumnNames.Any(p => p.Equals("DATATAG",StringComparison.OrdinalIgnoreCase)))
			{
				DATATAG = values.Getstring(0);
			}
			
			if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION",StringComparison.OrdinalIgnoreCase)))
			{
				// Description and name go through the entity's own set methods instead of the
				// DESCRIPTION and Name properties, so this class's null-to-empty step is not
				// applied to them.
				Entity.SetDescription_Unsafe(values.Getstring(1));
			}
			
			if (!OptionalColumnNames.Any(p => p.Equals("EDITLEVEL",StringComparison.OrdinalIgnoreCase)))
			{
				EDITLEVEL = values.Getint(2);
			}
			
			if (!OptionalColumnNames.Any(p => p.Equals("FLAGS",StringComparison.OrdinalIgnoreCase)))
			{
				FLAGSInt = values.Getint(3);
			}
			
			// ISDELETED is read without the optional-column check, and any nonzero result counts
			// as deleted.
			ISDELETED= values.GetNoNullBool01(4) != 0;
			
			if (!OptionalColumnNames.Any(p => p.Equals("NAME",StringComparison.OrdinalIgnoreCase)))
			{
				Entity.SetName_Unsafe(values.Getstring(5));
			}
			
			if (!OptionalColumnNames.Any(p => p.Equals("NODETYPESUID",StringComparison.OrdinalIgnoreCase)))
			{
				NodeTypeSUID = values.Getstring(6);
			}
			
			if (!OptionalColumnNames.Any(p => p.Equals("SORTORDER",StringComparison.OrdinalIgnoreCase)))
			{
				SortOrder = values.Getint(7);
			}
			
			if (!OptionalColumnNames.Any(p => p.Equals("SUID",StringComparison.OrdinalIgnoreCase)))
			{
				SUID = values.Getstring(8);
			}
			
			if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE",StringComparison.OrdinalIgnoreCase)))
			{
				CREATECODE = values.Getstring(9);
			}
			
			if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE",StringComparison.OrdinalIgnoreCase)))
			{
				CREATEDATE = values.Getdouble(10);
			}
			
			if (!OptionalColumnNames.Any(p => p.Equals("USERCODE",StringComparison.OrdinalIgnoreCase)))
			{
				USERCODE = values.Getstring(11);
			}
			
			if (!OptionalColumnNames.Any(p => p.Equals("USERDATE",StringComparison.OrdinalIgnoreCase)))
			{
				USERDATE = values.Getdouble(12);
			}
			
			// Same mask as InitNew, but this sets 10, so a word of 255 becomes 112 and then 122.
			mbBooleanData &= 112;
			mbBooleanData |= 10;
			
			// After the fields are loaded, AcceptChanges and the explicit Unchanged state mean a
			// later save with no edits finds neither Added nor Modified, so no command runs and
			// the save returns false.
			AcceptChanges();
			
			DataRowState = DataRowState.Unchanged;
		}
	}
}
