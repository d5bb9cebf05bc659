/*
 * Wraps one row of APP_IMPORTFILTERCONFIGURATION. Every column property, the row state and the
 * change flag read and write through the Entity object, so the item is a thin adapter over it.
 * InitRead fills the item from a positional value array in ReadColumnNames order. InitNew stamps a
 * fresh SUID and the creating user and date. Saving without a parent goes through a lazily created
 * collection instance, which runs the insert or update command chosen by DataRowState. The static
 * column-name arrays are shared with AppImportFilterConfigurationBase, whose field enums use the
 * same positions.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using System.Data;
    using Base;
    using DbEntity.BaseInterfaces;
    using DbEntity.Entities;
    using DbEntity.Interfaces;
    using log4net;
    using System.Threading.Tasks;
    [System.Serializable]
    [TableName("APP_IMPORTFILTERCONFIGURATION", int.MaxValue )]
    public class AppImportFilterConfigurationItemBase : DALItemBase, System.IDisposable
        ,IAppImportFilterConfigurationItem
    {
        /// <summary>
        /// The order of these names matches the indexes used in InitRead and the values of the
        /// field enums in AppImportFilterConfigurationBase. The arrays are not readonly because
        /// UpdateColumns replaces them with copies that lack the optional columns.
        /// </summary>
        internal static new string[] ColumnNames = { "SUID", "FilterOption", "AttachmentSUID", "FilterForUserSUID", "FilterByUserStatusID", "ScoreIDLimit", "Flags", "USERCODE", "USERDATE", "CREATECODE", "CREATEDATE"  };
		internal static string[] InsertColumnNames = { "SUID", "FilterOption", "AttachmentSUID", "FilterForUserSUID", "FilterByUserStatusID", "ScoreIDLimit", "Flags", "USERCODE", "USERDATE", "CREATECODE", "CREATEDATE"  };
		/// <summary>
		/// CREATECODE and CREATEDATE are left out, so an update never rewrites the creation stamp.
		/// </summary>
		internal static string[] UpdateColumnNames = { "SUID", "FilterOption", "AttachmentSUID", "FilterForUserSUID", "FilterByUserStatusID", "ScoreIDLimit", "Flags", "USERCODE", "USERDATE"  };
		internal static string[] ReadColumnNames = { "SUID", "FilterOption", "AttachmentSUID", "FilterForUserSUID", "FilterByUserStatusID", "ScoreIDLimit", "Flags", "USERCODE", "USERDATE", "CREATECODE", "CREATEDATE"  };
		/// <summary>
		/// Empty, so every guard in InitRead passes and UpdateColumns removes nothing.
		/// </summary>
		internal static string[] OptionalColumnNames = {  };
		public static string cmsTableName = "APP_IMPORTFILTERCONFIGURATION";
		public static string cmsTableOwner = "CRETA2";
		public static string cmsClassName = "AppImportfilterconfigurationItemClass";

        /// <summary>
        /// Backing field for DummyParent. It is created on first use and then reused for every
        /// later save of this item.
        /// </summary>
        private AppImportFilterConfigurationBase<AppImportFilterConfigurationItemBase> _dummyParent;

        public override string[] TableColumns => ColumnNames;

	    public override string[] InsertTableColumns => InsertColumnNames;

        public override string[] UpdateTableColumns => UpdateColumnNames;

	    public override string[] ReadTableColumns => ReadColumnNames;

        public override string TableName => cmsTableName;
		
        public override string TableOwner => cmsTableOwner;

        public override string ClassName => cmsClassName;

        protected AppImportFilterConfigurationBase<AppImportFilterConfigurationItemBase> DummyParent =>
            _dummyParent ?? (_dummyParent = new AppImportFilterConfigurationBase<AppImportFilterConfigurationItemBase>());

        /// <summary>
        /// All column properties, DataRowState, HasChanged and AcceptChanges delegate to this
        /// object. Passing null to the second constructor makes each of them throw
        /// NullReferenceException. Two items built on one entity share all values and state.
        /// </summary>
        public IAppImportFilterConfigurationItem Entity { get; set; } = new AppImportFilterConfigurationEntity();

        public AppImportFilterConfigurationItemBase()
        {
        }

        public AppImportFilterConfigurationItemBase(IAppImportFilterConfigurationItem entity)
        {
            Entity = entity;
        }

        ~AppImportFilterConfigurationItemBase()
        {
            Dispose(false);
        }
        /// <summary>
        /// Always reads as null, and any assignment throws. SetSKValue therefore always throws
        /// NotImplementedException, and GetSKValue always returns null.
        /// </summary>
        public override string SKValue { get => null; set => throw new System.NotImplementedException("Column is readonly and cannot be set!"); }
        public override string GetSKValue()
        {
            return SKValue;
        }
        public override void SetSKValue( string value )
        {
            SKValue = value;
        }
        /// <summary>
        /// The string setters turn null into an empty string, so these properties never store null
        /// through the item. The nullable byte properties below keep null as is.
        /// </summary>
        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }
        public byte FilterOption { get => Entity.FilterOption; set => Entity.FilterOption = value; }
        public string AttachmentSUID { get => Entity.AttachmentSUID; set => Entity.AttachmentSUID = value ?? string.Empty; }
        public string FilterForUserSUID { get => Entity.FilterForUserSUID; set => Entity.FilterForUserSUID = value ?? string.Empty; }
        public byte? FilterByUserStatusID { get => Entity.FilterByUserStatusID; set => Entity.FilterByUserStatusID = value ; }
        public byte? ScoreIDLimit { get => Entity.ScoreIDLimit; set => Entity.ScoreIDLimit = value ; }
        /// <summary>
        /// Backs the Flags column, at position 6 in the column arrays.
        /// </summary>
        public int FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }

        protected override void SetModifiedValues()
        {
            // Only the modification stamp is refreshed. CREATECODE and CREATEDATE keep their
            // values.
            USERCODE = Base.MDataAccesLayer.DAL_GetUserCode();
            USERDATE = Base.MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Returns true only when the command reports exactly one affected row. Deleted logs a
        /// warning and returns false. Unchanged and Detached fall through and return false without
        /// logging. Any exception is logged and also yields false. An item fresh from InitNew is
        /// Detached, so it saves nothing until its state becomes Added.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rc;
                switch (DataRowState)
                {
                    case System.Data.DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        return rc == 1;
                    case System.Data.DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;
                    case System.Data.DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppImportFilterConfigurationClass");
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Log.Warn(ex);
            }

            return false;
        }

        /// <summary>
        /// Same decision table as SaveItemWithoutParent, but the insert and update commands are
        /// awaited.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                int rc;
                switch (DataRowState)
                {
                    case System.Data.DataRowState.Added:
                        rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;
                    case System.Data.DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rc == 1;
                    case System.Data.DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppImportFilterConfiguration");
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
            // Clears every bit outside the mask 112, then sets the bits of 8. InitRead applies the
            // same mask but sets 10, so new and read items differ only in those low bits.
            mbBooleanData &= 112;
            mbBooleanData |= 8;
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = Base.MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = Base.MDataAccesLayer.DAL_GetUserCode();
            // Copied from CREATEDATE rather than fetched again, so the two dates start out equal.
            // USERCODE gets the literal "=" instead of the user code.
            USERDATE = CREATEDATE;
            USERCODE = "="; 
            // Left Detached, so a save returns false until the state is moved to Added.
            DataRowState = System.Data.DataRowState.Detached;
        }

        /// <summary>
        /// Values are taken by position 0 to 10 in ReadColumnNames order. Each assignment is
        /// skipped only if its column appears in OptionalColumnNames, compared without regard to
        /// case. With that list empty, all eleven fields are read. String fields pass through the
        /// setters, so null becomes empty.
        /// </summary>
        internal override void InitRead( object[] values )
        {
            if( !System.Linq.Enumerable.Any( OptionalColumnNames, p => p.Equals( "SUID", System.StringComparison.OrdinalIgnoreCase ) ) ) { SUID = values.Getstring( 0 ); }
            if( !System.Linq.Enumerable.Any( OptionalColumnNames, p => p.Equals( "FilterOption", System.StringComparison.OrdinalIgnoreCase ) ) ) { FilterOption = values.Getbyte( 1 ); }
            if( !System.Linq.Enumerable.Any( OptionalColumnNames, p => p.Equals( "AttachmentSUID", System.StringComparison.OrdinalIgnoreCase ) ) ) { AttachmentSUID = values.Getstring( 2 ); }
            if( !System.Linq.Enumerable.Any( OptionalColumnNames, p => p.Equals( "FilterForUserSUID", System.StringComparison.OrdinalIgnoreCase ) ) ) { FilterForUserSUID = values.Getstring( 3 ); }
            if( !System.Linq.Enumerable.Any( OptionalColumnNames, p => p.Equals( "FilterByUserStatusID", System.StringComparison.OrdinalIgnoreCase ) ) ) { FilterByUserStatusID = values.GetNullableByte( 4 ); }
            if( !System.Linq.Enumerable.Any( OptionalColumnNames, p => p.Equals( "ScoreIDLimit", System.StringComparison.OrdinalIgnoreCase ) ) ) { ScoreIDLimit = values.GetNullableByte( 5 ); }
            if( !System.Linq.Enumerable.Any( OptionalColumnNames, p => p.Equals( "Flags", System.StringComparison.OrdinalIgnoreCase ) ) ) { FLAGSInt = values.Getint( 6 ); }
            if( !System.Linq.Enumerable.Any( OptionalColumnNames, p => p.Equals( "USERCODE", System.StringComparison.OrdinalIgnoreCase ) ) ) { USERCODE = values.Getstring( 7 ); }
            if( !System.Linq.Enumerable.Any( OptionalColumnNames, p => p.Equals( "USERDATE", System.StringComparison.OrdinalIgnoreCase ) ) ) { USERDATE = values.Getdouble( 8 ); }
            if( !System.Linq.Enumerable.Any( OptionalColumnNames, p => p.Equals( "CREATECODE", System.StringComparison.OrdinalIgnoreCase ) ) ) { CREATECODE = values.Getstring( 9 ); }
            if( !System.Linq.Enumerable.Any( OptionalColumnNames, p => p.Equals( "CREATEDATE", System.StringComparison.OrdinalIgnoreCase ) ) ) { CREATEDATE = values.Getdouble( 10 ); }
            
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            // Set after all fields are assigned, so the item leaves InitRead as Unchanged.
            DataRowState = System.Data.DataRowState.Unchanged;
        }

        /// <summary>
        /// Row state lives on the entity, so replacing Entity also replaces the item's state and
        /// change flag.
        /// </summary>
        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }

        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }
        
        public override void AcceptChanges() => Entity.AcceptChanges();
    }
}
