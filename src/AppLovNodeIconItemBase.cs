/*
 * Maps one row of the APP_LOV_NODEICON table to an entity object and writes it back to the
 * database. The item wraps an entity held in Entity and forwards each column property to it,
 * storing null strings as empty ones. A lazily created parent collection instance runs the actual
 * insert and update commands. New rows go through InitNew, which stamps id, creator and dates and
 * marks the row Added. Rows loaded from the database go through InitRead, which fills the
 * properties by position and marks the row Unchanged. Saving then branches on DataRowState, which
 * these two initialisers set.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

using SELRIREN.CRETA.BaseTypes;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// The TableName attribute and cmsTableName both name APP_LOV_NODEICON, so a change to the
    /// table name has to be made in both places.
    /// </summary>
    [Serializable]
    [TableName("APP_LOV_NODEICON"), UsedImplicitly(ImplicitUseKindFlags.Assign, ImplicitUseTargetFlags.WithMembers)]
    public class AppLovNodeIconItemBase : DALItemBase, IAppLovNodeIconItem
    {
        /// <summary>
        /// Each column property returns one of the shared static arrays below rather than a copy,
        /// so a caller that changes an element changes it for every instance of the class.
        /// </summary>
        public override string[] TableColumns => ColumnNames;

        public override string[] InsertTableColumns => InsertColumnNames;

        public override string[] UpdateTableColumns => UpdateColumnNames;

        public override string[] ReadTableColumns => ReadColumnNames;

        public override string TableName { get { return cmsTableName; } }

        /// <summary>
        /// The owner, or schema, comes from cmsTableOwner, which is set to "CRETA2" below.
        /// </summary>
        public override string TableOwner { get { return cmsTableOwner; } }

        public override string ClassName { get { return cmsClassName; } }
        
        private AppLovNodeIconBase<AppLovNodeIconItemBase> _dummyParent;
        /// <summary>
        /// The parent collection is created on first access and then reused; it serves only as the
        /// object that builds and runs the insert and update commands for this single item.
        /// </summary>
        protected AppLovNodeIconBase<AppLovNodeIconItemBase> DummyParent => _dummyParent ??(_dummyParent = new AppLovNodeIconBase<AppLovNodeIconItemBase>());

		/// <summary>
		/// Defaults to a fresh entity, which the second constructor replaces. Whatever entity is
		/// used must also implement IUsercode, IUserdate, ICreatecode, ICreatedate and IEntityBase,
		/// or the casts in the properties below throw InvalidCastException.
		/// </summary>
		public IAppLovNodeIconItem Entity { get; set; } = new AppLovNodeIconEntity();
 
        public AppLovNodeIconItemBase() {}

        public AppLovNodeIconItemBase(IAppLovNodeIconItem entity)
        {
            Entity = entity;
        }
        
        #region Destructor

        /// <summary>
        /// The finalizer runs the base disposal with false, the flag the dispose pattern uses when
        /// the call comes from the finalizer.
        /// </summary>
        ~AppLovNodeIconItemBase()
        {
            Dispose(false);
        }

        #endregion


        #region Properties

        public override string SUID 
        {
            get => Entity.SUID;
            // A null assigned here is stored as an empty string. The same rule applies to every
            // string property in this class.
            set => Entity.SUID = value ?? string.Empty;
        }

        /// <summary>
        /// The getter returns null and the setter always throws, so GetSKValue returns null and
        /// SetSKValue always throws NotImplementedException.
        /// </summary>
        public override string SKValue 
        {
            get { return default(string); }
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

        public string DATATAG 
        {
            get => Entity.DATATAG;
            set => Entity.DATATAG = value ?? string.Empty;
        }

        public string DESCRIPTION 
        {
            get => Entity.DESCRIPTION;
            set => Entity.DESCRIPTION = value ?? string.Empty;
        }

        /// <summary>
        /// Holds the FLAGS column, which InitRead reads from index 2.
        /// </summary>
        public int FLAGSInt 
        {
            get => Entity.FLAGSInt;
            set => Entity.FLAGSInt = value;
        }

        public bool ISDELETED 
        {
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }

        public bool ISICON 
        {
            get => Entity.ISICON;
            set => Entity.ISICON = value;
        }

        public bool ISPICTURE 
        {
            get => Entity.ISPICTURE;
            set => Entity.ISPICTURE = value;
        }

        public string Name 
        {
            get => Entity.Name;
            set => Entity.Name = value ?? string.Empty;
        }

        public override string USERCODE
        {
            // Each audit property casts Entity to the matching interface on every access, rather
            // than using the IAppLovNodeIconItem type.
            get => ((IUsercode)Entity).USERCODE;
            set => ((IUsercode)Entity).USERCODE = value ?? string.Empty;
        }

        public override double USERDATE
        {
            get => ((IUserdate)Entity).USERDATE;
            set => ((IUserdate)Entity).USERDATE = value;
        }

        public override string CREATECODE
        {
            get => ((ICreatecode)Entity).CREATECODE;
            set => ((ICreatecode)Entity).CREATECODE = value ?? string.Empty;
        }

        public override double CREATEDATE
        {
            get => ((ICreatedate)Entity).CREATEDATE;
            set => ((ICreatedate)Entity).CREATEDATE = value;
        }

        /// <summary>
        /// Row state and the change flag live on the entity, so swapping Entity also swaps the
        /// state that the save methods branch on.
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


        #endregion

        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Refreshes only the last-change user and date from MDataAccesLayer. The creation code and
        /// date stay as they are.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }
        
        /// <summary>
        /// Runs at most one command, chosen by DataRowState, and reports success as a bool instead
        /// of throwing.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rc;
                // Only Added and Modified run a command. Unchanged, Detached and any other state
                // fall through to the final return false.
                switch (DataRowState) 
                {
				    case DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        // Counts as success only when exactly one row was affected, so a result of
                        // 0 or 2 returns false.
                        return rc == 1;
                    case DataRowState.Modified: 
				        rc = DummyParent.ExecuteUpdateCommand(this);                          		                          
                        return rc == 1;
                    // For deleted rows no command is built. The method only logs a warning and
                    // then returns false.
                    case DataRowState.Deleted:  
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
				}
            }
            catch (Exception ex)
            {
                // Any exception from the command is logged at warning level and swallowed, and the
                // caller sees false.
                Log.Warn(ex);
            }

            return false;
        }

        /// <summary>
        /// Does the same as SaveItemWithoutParent but awaits the insert or update command, with the
        /// same return values and the same exception handling.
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
        /// <summary>
        /// Prepares an item for insertion. Call it before the first save, because the Added state
        /// it sets is what makes the save run an insert.
        /// </summary>
        public override void InitNew()
        {
            // 112 is 64+32+16, so this keeps bits 4 to 6 and clears all the others, and then bit 3
            // (value 8) is set. For example, 255 becomes 112 and then 120.
            mbBooleanData &= 112;
            mbBooleanData |= 8;

			// A new SUID is taken from MDataAccesLayer for each new item.
			SUID = MDataAccesLayer.DAL_GetSUID();
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			// USERDATE is copied from CREATEDATE instead of being fetched again, so both stamps
			// carry the same value.
			USERDATE = CREATEDATE;
            USERCODE = "=";
            DataRowState = DataRowState.Added;
		}

        /// <summary>
        /// The values array is positional and follows the order of ReadColumnNames (index 0 is
        /// DATATAG, 7 is SUID, 11 is USERDATE). Reordering that array requires changing these
        /// indices too.
        /// </summary>
        internal override void InitRead(object[] values)
        {
        // A column is read only when it is not listed in OptionalColumnNames, compared without
        // regard to case. That list is empty, so every guarded column is read.
        if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase))) {
        DATATAG = values.Getstring(0);
        }
        if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase))) {
        // Description and name are written through the entity's _Unsafe setters, not through this
        // class's properties, so the null-to-empty step in those properties does not apply here.
        Entity.SetDescription_Unsafe(values.Getstring(1));
        }
        if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase))) {
        FLAGSInt = values.Getint(2);
        }
        // ISDELETED is read without a guard. The value from index 3, with false as the default,
        // counts as true whenever it is nonzero.
        ISDELETED = values.GetNoNullBool01(3, false) != 0;
        if (!OptionalColumnNames.Any(p => p.Equals("ISICON", StringComparison.OrdinalIgnoreCase))) {
        ISICON = values.Getbool(4);
        }
        if (!OptionalColumnNames.Any(p => p.Equals("ISPICTURE", StringComparison.OrdinalIgnoreCase))) {
        ISPICTURE = values.Getbool(5);
        }
        if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase))) {
        Entity.SetName_Unsafe(values.Getstring(6));
        }
        if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase))) {
        SUID = values.Getstring(7);
        }
        if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase))) {
        CREATECODE = values.Getstring(8);
        }
        if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase))) {
        CREATEDATE = values.Getdouble(9);
        }
        if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase))) {
        USERCODE = values.Getstring(10);
        }
        if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase))) {
        USERDATE = values.Getdouble(11);
        }
            // As in InitNew, bits 4 to 6 are kept; 10 is 8+2, so bits 1 and 3 are set. For
            // example, 0 becomes 0 and then 10, and 127 becomes 112 and then 122.
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            // Runs after every assignment so that changes recorded by the setters are reset. With
            // the state Unchanged, a later save runs neither an insert nor an update until the row
            // is modified.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }

        /// <summary>
        /// Lists all 14 columns, including the CREATESERVER and USERSERVER server columns, which no
        /// property in this class holds.
        /// </summary>
        internal static string[] ColumnNames = new string[] { 
            "DATATAG", 
            "DESCRIPTION", 
            "FLAGS", 
            "ISDELETED", 
            "ISICON", 
            "ISPICTURE", 
            "NAME", 
            "SUID", 
            "CREATECODE", 
            "CREATEDATE", 
            "CREATESERVER", 
            "USERCODE", 
            "USERDATE", 
            "USERSERVER" };

        /// <summary>
        /// The insert list matches ColumnNames, so a new row writes the creation columns as well.
        /// </summary>
        internal static string[] InsertColumnNames = new string[] { 
            "DATATAG", 
            "DESCRIPTION", 
            "FLAGS", 
            "ISDELETED", 
            "ISICON", 
            "ISPICTURE", 
            "NAME", 
            "SUID", 
            "CREATECODE", 
            "CREATEDATE", 
            "CREATESERVER", 
            "USERCODE", 
            "USERDATE", 
            "USERSERVER" };

        /// <summary>
        /// The update list has 11 columns and leaves out CREATECODE, CREATEDATE and CREATESERVER,
        /// so an update keeps the original creation stamp.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[] {
            "DATATAG", 
            "DESCRIPTION", 
            "FLAGS", 
            "ISDELETED", 
            "ISICON", 
            "ISPICTURE", 
            "NAME", 
            "SUID", 
            "USERCODE", 
            "USERDATE", 
            "USERSERVER" };

        /// <summary>
        /// The read list has 12 columns and leaves out both server columns. Its order fixes the
        /// indices that InitRead uses, for example CREATECODE at 8.
        /// </summary>
        internal static string[] ReadColumnNames = new string[] { 
            "DATATAG", 
            "DESCRIPTION", 
            "FLAGS", 
            "ISDELETED", 
            "ISICON", 
            "ISPICTURE", 
            "NAME", 
            "SUID", 
            "CREATECODE", 
            "CREATEDATE", 
            "USERCODE", 
            "USERDATE" };

        /// <summary>
        /// Columns listed here would be skipped by InitRead's guarded reads, but the list is empty.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { 
             };

        /// <summary>
        /// These names back the TableName, TableOwner and ClassName properties near the top of the
        /// class.
        /// </summary>
        internal static string cmsTableName = "APP_LOV_NODEICON";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovNodeIconItemC";

	}
}
