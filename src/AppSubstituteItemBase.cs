/*
 * Wraps one APP_SUBSTITUTE row around an entity object: every column property reads and writes
 * through Entity, and the string setters turn null into an empty string. InitNew prepares a new
 * record by stamping a fresh SUID and creation data and marking it Added. InitRead fills the
 * properties from a positional value array and marks the record Unchanged. SaveItemWithoutParent
 * and its async twin then choose insert or update from DataRowState and hand the record to a
 * lazily built parent object that runs the command. The static column lists fix the column order
 * that InitRead's indexes follow.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;
using System.Linq;

using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable]
    [TableName("APP_SUBSTITUTE", Int32.MaxValue)]
    public class AppSubstituteItemBase : DALItemBase, IAppSubstituteItem
    {
        /// <summary>
        /// Backing field for DummyParent; it stays null until a save first needs the parent's
        /// insert or update command.
        /// </summary>
        private AppSubstituteBase<AppSubstituteItemBase> _dummyParent;

        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;
        public override string TableName { get { return cmsTableName; } }
        public override string TableOwner { get { return cmsTableOwner; } }
        public override string ClassName { get { return cmsClassName; } }
        /// <summary>
        /// Builds the parent object on first access and reuses that same instance for every later
        /// save of this item.
        /// </summary>
        protected AppSubstituteBase<AppSubstituteItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppSubstituteBase<AppSubstituteItemBase>());

        /// <summary>
        /// All column values live in this entity, so assigning a different Entity swaps every
        /// value, the row state and the change flag at once.
        /// </summary>
        public IAppSubstituteItem Entity { get; set; } = new DbEntity.Entities.AppSubstituteEntity();

        private bool disposed = false;
        internal int mlFlags = 0;

        public AppSubstituteItemBase()
        {
        }

        /// <summary>
        /// The item keeps the given entity as its store, so values set through this item land in
        /// that same entity object.
        /// </summary>
        public AppSubstituteItemBase(IAppSubstituteItem entity)
        {
            Entity = entity;
        }

        /* Destructor */
        ~AppSubstituteItemBase() { Dispose(false); }
        /// <summary>
        /// A null SUID is stored as an empty string, so readers of Entity.SUID never see null from
        /// this setter.
        /// </summary>
        public override string SUID { get => Entity.SUID; set => Entity.SUID = (value ?? string.Empty); }
        /// <summary>
        /// This record has no SK value: the getter always yields null and any assignment throws.
        /// </summary>
        public override string SKValue { get { return null; } set { throw new NotImplementedException("Column is readonly and cannot be set!"); } }
        public override string GetSKValue()
        {
            return SKValue;
        }
        /// <summary>
        /// Always throws, because it goes through the SKValue setter.
        /// </summary>
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        public string EmpSUID { get => Entity.EmpSUID; set => Entity.EmpSUID = (value ?? string.Empty); }
        public string SubstSUID { get => Entity.SubstSUID; set => Entity.SubstSUID = (value ?? string.Empty); }
        public double BeginDate { get => Entity.BeginDate; set => Entity.BeginDate = value; }
        public double EndDate { get => Entity.EndDate; set => Entity.EndDate = value; }
        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }
        public string DataTag { get => Entity.DataTag; set => Entity.DataTag = (value ?? string.Empty); }
        public int Flags { get => Entity.Flags; set => Entity.Flags = value; }
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = (value ?? string.Empty); }
        public override Double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
        public override string USERSERVER { get => Entity.USERSERVER; set => Entity.USERSERVER = (value ?? string.Empty); }
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = (value ?? string.Empty); }
        public override Double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
        public override string CREATESERVER { get => Entity.CREATESERVER; set => Entity.CREATESERVER = (value ?? string.Empty); }


        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }


        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Stamps only the USER columns with the current user, server and date; the CREATE columns
        /// keep their values.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// The row state picks the command: Added inserts and Modified updates. Every other state,
        /// Unchanged included, falls through and reports false.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        int lInsertRc = DummyParent.ExecuteInsertCommand(this);
                        // Success means exactly one affected row; zero rows or more than one both
                        // give false.
                        return lInsertRc == 1;
                    case DataRowState.Modified:
                        int lUpdateRc = DummyParent.ExecuteUpdateCommand(this);
                        return lUpdateRc == 1;
                    // Deleted records are not written here; the warning is logged and the method
                    // returns false.
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception lE)
            {
                // Any exception from building or running the command is logged, not rethrown, and
                // the caller only sees false.
                Log.Warn(lE);
            }
            return false;
        }

        /// <summary>
        /// Same decision as SaveItemWithoutParent, but it awaits the parent's async insert and
        /// update commands.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        int lInsertRc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return lInsertRc == 1;
                    case DataRowState.Modified:
                        int lUpdateRc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return lUpdateRc == 1;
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
            // Keeps only the bits in 0x70, then sets 0x08; for example 0xFF becomes 0x70 and then
            // 0x78.
            mbBooleanData &= 0x70;
            mbBooleanData |= 0x08;
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");
            // Copying CREATEDATE makes both stamps hold the same moment on a new record, instead
            // of taking a second clock reading.
            USERDATE = CREATEDATE;
            USERCODE = "=";
            USERSERVER = "=";

            // Added sends the next save down the insert path.
            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(System.Object[] values)
        {
            // OptionalColumnNames is empty, so every such check passes and each column is read.
            // The index passed to each getter must match the column's position in ReadColumnNames.
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("EmpSUID", StringComparison.OrdinalIgnoreCase)))
            {
                EmpSUID = values.Getstring(1);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SubstSUID", StringComparison.OrdinalIgnoreCase)))
            {
                SubstSUID = values.Getstring(2);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("BeginDate", StringComparison.OrdinalIgnoreCase)))
            {
                BeginDate = values.Getdouble(3);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("EndDate", StringComparison.OrdinalIgnoreCase)))
            {
                EndDate = values.Getdouble(4);
            }
            // ISDELETED is read without the optional-column check; a non-zero result marks the
            // record deleted.
            ISDELETED = (values.GetNoNullBool01(5, false) != 0);
            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            {
                DataTag = values.Getstring(6);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            {
                Flags = values.Getint(7);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(8);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(9);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = values.Getstring(10);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(11);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(12);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                CREATESERVER = values.Getstring(13);
            }

            // Keeps only the bits in 0x70, then sets 0x0A, which differs from InitNew's 0x08; for
            // example 0x00 becomes 0x0A.
            mbBooleanData &= 0x70;
            mbBooleanData |= 0x0A;
            // Accepting changes and setting Unchanged keeps the loaded values from counting as
            // edits, so saving a freshly read record does nothing until a property changes.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        #region static variables
        /// <summary>
        /// Column order here matches InitRead's indexes 0 to 13; reordering one list without the
        /// other shifts values into the wrong properties.
        /// </summary>
        internal static string[] ColumnNames = new string[] { "SUID", "EmpSUID", "SubstSUID", "BeginDate", "EndDate", "ISDELETED", "DataTag", "Flags", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        internal static string[] InsertColumnNames = new string[] { "SUID", "EmpSUID", "SubstSUID", "BeginDate", "EndDate", "ISDELETED", "DataTag", "Flags", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        /// <summary>
        /// Leaves out the three CREATE columns, so an update built from this list does not touch
        /// the creation stamps.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[] { "SUID", "EmpSUID", "SubstSUID", "BeginDate", "EndDate", "ISDELETED", "DataTag", "Flags", "USERCODE", "USERDATE", "UserServer" };
        internal static string[] ReadColumnNames = new string[] { "SUID", "EmpSUID", "SubstSUID", "BeginDate", "EndDate", "ISDELETED", "DataTag", "Flags", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        /// <summary>
        /// Names listed here are skipped by InitRead and keep their current values instead of being
        /// read from the row.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { };
        #endregion
        #region static Constants
        internal static string cmsTableName = "APP_SUBSTITUTE";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppSubstituteItemClass";
        #endregion

    }
}
