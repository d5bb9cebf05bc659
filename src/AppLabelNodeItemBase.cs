/*
 * Wraps one IAppLabelNodeItem entity as a data-access row for APP_LABELNODE, so that every column
 * property reads and writes straight through Entity, and string setters turn null into an empty
 * string. A new row is prepared with InitNew, which issues a fresh SUID, stamps the creator and
 * time, and marks the row Added. A row loaded from the database goes through InitRead, which
 * copies a positional value array in ReadColumnNames order and then marks the row Unchanged.
 * SaveItemWithoutParent and its async twin use the row state to pick an insert or an update on a
 * lazily built parent, and report success only when exactly one row is affected.
 */
using System;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;
    using Base;
    using DbEntity.BaseInterfaces;
    using DbEntity.Entities;
    using DbEntity.Extensions;
    using DbEntity.Interfaces;

    /// <summary>
    /// The static column arrays at the end of the class feed the overridden TableColumns,
    /// InsertTableColumns, UpdateTableColumns and ReadTableColumns properties, and TableName,
    /// TableOwner and ClassName return the static name fields.
    /// </summary>
    [Serializable]
    [TableName("APP_LABELNODE", Int32.MaxValue)]
    public class AppLabelNodeItemBase : DALItemBase, IDisposable, IName, IIsDeleted, IDataTag, IFlags, IAppLabelNodeItem
    {

        /// <summary>
        /// Returns the shared static array itself, not a copy, so a change made to an element
        /// through this property is seen by every instance and by InitRead's index order.
        /// </summary>
        public override string[] TableColumns
        {
            get { return ColumnNames; }
        }

        public override string[] InsertTableColumns
        {
            get { return InsertColumnNames; }
        }

        public override string[] UpdateTableColumns
        {
            get { return UpdateColumnNames; }
        }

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
        /// Holds every column value; all column properties below delegate to it, so swapping Entity
        /// swaps the whole row's data at once.
        /// </summary>
        public IAppLabelNodeItem Entity { get; set; } = new AppLabelNodeEntity();

        public AppLabelNodeItemBase() { }

        /// <summary>
        /// No null check is made, so passing null makes any later property access throw
        /// NullReferenceException.
        /// </summary>
        public AppLabelNodeItemBase(IAppLabelNodeItem entity) { Entity = entity; }

        /// <summary>
        /// Runs only when the garbage collector finalizes the object, and passes false, the
        /// standard dispose-pattern flag for a finalizer-time call.
        /// </summary>
        ~AppLabelNodeItemBase()
        {
            Dispose(false);
        }

        public override string SUID
        {
            get { return Entity.SUID; }
            // Null is stored as an empty string, so readers of SUID get an empty string rather
            // than null after a null assignment; most string properties below follow the same
            // rule.
            set { Entity.SUID = value ?? string.Empty; }
        }

        /// <summary>
        /// This table has no SK column here: the getter always yields null and any assignment
        /// throws NotImplementedException.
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

        /// <summary>
        /// Always throws, because it routes through the SKValue setter.
        /// </summary>
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        public string Name
        {
            get { return Entity.Name; }
            set { Entity.Name = value ?? string.Empty; }
        }

        public string Description
        {
            get { return Entity.Description; }
            set { Entity.Description = value ?? string.Empty; }
        }

        public string ProjectSUID
        {
            get { return Entity.ProjectSUID; }
            set { Entity.ProjectSUID = value ?? string.Empty; }
        }

        public string ProcedureSUID
        {
            get { return Entity.ProcedureSUID; }
            set { Entity.ProcedureSUID = value ?? string.Empty; }
        }

        public string CommonalityTypeSUID
        {
            get { return Entity.CommonalityTypeSUID; }
            set { Entity.CommonalityTypeSUID = value ?? string.Empty; }
        }

        public string AttributeSUIDs
        {
            get { return Entity.AttributeSUIDs; }
            set { Entity.AttributeSUIDs = value ?? string.Empty; }
        }

        public string ACR
        {
            get { return Entity.ACR; }
            set { Entity.ACR = value ?? string.Empty; }
        }

        public string MasterCalFile
        {
            get { return Entity.MasterCalFile; }
            set { Entity.MasterCalFile = value ?? string.Empty; }
        }

        /// <summary>
        /// Stored as a plain int with no coercion; it is a table column and is separate from the
        /// mbBooleanData bits changed in InitNew and InitRead.
        /// </summary>
        public int BooleanBits
        {
            get { return Entity.BooleanBits; }
            set { Entity.BooleanBits = value; }
        }

        /// <summary>
        /// The first of twenty byte columns, P13E00 through P13E99, which InitRead fills from
        /// positions 10 to 29 in this same order.
        /// </summary>
        public byte P13E00
        {
            get { return Entity.P13E00; }
            set { Entity.P13E00 = value; }
        }

        public byte P13E10
        {
            get { return Entity.P13E10; }
            set { Entity.P13E10 = value; }
        }

        public byte P13E15
        {
            get { return Entity.P13E15; }
            set { Entity.P13E15 = value; }
        }

        public byte P13E20
        {
            get { return Entity.P13E20; }
            set { Entity.P13E20 = value; }
        }

        public byte P13E25
        {
            get { return Entity.P13E25; }
            set { Entity.P13E25 = value; }
        }

        public byte P13E30
        {
            get { return Entity.P13E30; }
            set { Entity.P13E30 = value; }
        }

        public byte P13E35
        {
            get { return Entity.P13E35; }
            set { Entity.P13E35 = value; }
        }

        public byte P13E40
        {
            get { return Entity.P13E40; }
            set { Entity.P13E40 = value; }
        }

        public byte P13E45
        {
            get { return Entity.P13E45; }
            set { Entity.P13E45 = value; }
        }

        public byte P13E50
        {
            get { return Entity.P13E50; }
            set { Entity.P13E50 = value; }
        }

        public byte P13E55
        {
            get { return Entity.P13E55; }
            set { Entity.P13E55 = value; }
        }

        public byte P13E60
        {
            get { return Entity.P13E60; }
            set { Entity.P13E60 = value; }
        }

        public byte P13E65
        {
            get { return Entity.P13E65; }
            set { Entity.P13E65 = value; }
        }

        public byte P13E70
        {
            get { return Entity.P13E70; }
            set { Entity.P13E70 = value; }
        }

        public byte P13E75
        {
            get { return Entity.P13E75; }
            set { Entity.P13E75 = value; }
        }

        public byte P13E80
        {
            get { return Entity.P13E80; }
            set { Entity.P13E80 = value; }
        }

        public byte P13E85
        {
            get { return Entity.P13E85; }
            set { Entity.P13E85 = value; }
        }

        public byte P13E90
        {
            get { return Entity.P13E90; }
            set { Entity.P13E90 = value; }
        }

        public byte P13E95
        {
            get { return Entity.P13E95; }
            set { Entity.P13E95 = value; }
        }

        public byte P13E99
        {
            get { return Entity.P13E99; }
            set { Entity.P13E99 = value; }
        }

        /// <summary>
        /// Filled in InitRead from a 0/1 read of position 30, not from a direct bool read.
        /// </summary>
        public bool ISDELETED
        {
            get { return Entity.ISDELETED; }
            set { Entity.ISDELETED = value; }
        }

        public string DATATAG
        {
            get { return Entity.DATATAG; }
            set { Entity.DATATAG = value ?? string.Empty; }
        }

        /// <summary>
        /// Maps to the column named FLAGS, not FLAGSInt; the optional-column check in InitRead uses
        /// "FLAGS".
        /// </summary>
        public int FLAGSInt
        {
            get { return Entity.FLAGSInt; }
            set { Entity.FLAGSInt = value; }
        }

        public string Feature
        {
            get { return Entity.Feature; }
            set { Entity.Feature = value ?? string.Empty; }
        }

        public int RegulatoryImpactID
        {
            get { return Entity.RegulatoryImpactID; }
            set { Entity.RegulatoryImpactID = value; }
        }

        public int SafetyImpactID
        {
            get { return Entity.SafetyImpactID; }
            set { Entity.SafetyImpactID = value; }
        }

        public override string USERCODE
        {
            get { return Entity.USERCODE; }
            set { Entity.USERCODE = value ?? string.Empty; }
        }

        /// <summary>
        /// A date carried as a double, produced by DAL_GetUserDateAsDouble in InitNew and
        /// SetModifiedValues.
        /// </summary>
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
        /// Entity must also implement IEntityBase, otherwise this cast, and the ones in HasChanged
        /// and AcceptChanges, throw InvalidCastException.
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

        public override void AcceptChanges() => ((IEntityBase)Entity).AcceptChanges();


        private AppLabelNodeBase<AppLabelNodeItemBase> _dummyParent = null;

        /// <summary>
        /// Built on first use and then cached per instance, so every save through this item reuses
        /// one AppLabelNodeBase to run its insert and update commands.
        /// </summary>
        protected AppLabelNodeBase<AppLabelNodeItemBase> DummyParent
        {
            get { return _dummyParent ?? (_dummyParent = new AppLabelNodeBase<AppLabelNodeItemBase>()); }
        }

        /// <summary>
        /// Set Modified Date and User
        /// </summary>
        protected override void SetModifiedValues()
        {
            // Only the last-changed user and date are refreshed, while CREATECODE and CREATEDATE
            // keep the values set by InitNew or read by InitRead.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Quick Save: Insert/Update without parent and transaction
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rc;
                // The row state picks the command: Added inserts, Modified updates, and any other
                // state leads to a false return.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        // Success requires exactly one affected row, so a count of 0 (nothing
                        // written) or more than 1 falls through to return false.
                        if (rc == 1)
                            return true;
                        break;
                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        if (rc == 1)
                            return true;
                        break;
                    // No delete command is issued for a Deleted row: a warning is logged and the
                    // method returns false.
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the command is logged at warning level with its full text and
                // swallowed, so callers see only a false result.
                string sError = ex.ToString();
                Log.Warn(sError);
            }

            // Reached for Unchanged or Detached rows, for a Deleted row, for a row count other
            // than 1, and after a caught exception.
            return false;
        }

        /// <summary>
        /// Mirrors SaveItemWithoutParent step for step, but awaits the async insert and update
        /// commands; the same states and row counts decide true or false.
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
                        if (rc == 1)
                            return true;
                        break;
                    case DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        if (rc == 1)
                            return true;
                        break;
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                string sError = ex.ToString();
                Log.Warn(sError);
            }

            return false;
        }
        
        /// <summary>
        /// SetDates, DataRowState and others 
        /// </summary>
        public override void InitNew()
        {
            // The AND with 112 (binary 1110000) keeps only bits 4 to 6 and clears the rest, and
            // the OR then sets bit 3, so a prior value of 255 becomes 112 and then 120.
            mbBooleanData &= 112;
            mbBooleanData |= 8;

            SUID = MDataAccesLayer.DAL_GetSUID();
            // CREATEDATE is set before USERDATE is copied from it, so a new row starts with
            // identical create and modify timestamps taken from a single call.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = CREATEDATE;
            // The last-changed user code is set to the literal "=" and not to CREATECODE;
            // SetModifiedValues later replaces it with the real user code.
            USERCODE = "=";
            // Marking the row Added makes a later SaveItemWithoutParent run an insert.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// SetValue from row values 
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
            {
                // Name and Description are written through DateHelper directly onto Entity instead
                // of through the Name and Description properties of this class.
                DateHelper.SetName_Unsafe(Entity, values.Getstring(1));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
            {
                DateHelper.SetDescription_Unsafe(Entity, values.Getstring(2));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase)))
            {
                ProjectSUID = values.Getstring(3);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ProcedureSUID", StringComparison.OrdinalIgnoreCase)))
            {
                ProcedureSUID = values.Getstring(4);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CommonalityTypeSUID", StringComparison.OrdinalIgnoreCase)))
            {
                CommonalityTypeSUID = values.Getstring(5);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("AttributeSUIDs", StringComparison.OrdinalIgnoreCase)))
            {
                AttributeSUIDs = values.Getstring(6);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ACR", StringComparison.OrdinalIgnoreCase)))
            {
                ACR = values.Getstring(7);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("MasterCalFile", StringComparison.OrdinalIgnoreCase)))
            {
                MasterCalFile = values.Getstring(8);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("BooleanBits", StringComparison.OrdinalIgnoreCase)))
            {
                BooleanBits = values.Getint(9);
            }
            // Positions 10 to 29 hold the twenty P13E bytes in the same order as their names in
            // ReadColumnNames.
            if (!OptionalColumnNames.Any(p => p.Equals("P13E00", StringComparison.OrdinalIgnoreCase)))
            {
                P13E00 = values.Getbyte(10);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E10", StringComparison.OrdinalIgnoreCase)))
            {
                P13E10 = values.Getbyte(11);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E15", StringComparison.OrdinalIgnoreCase)))
            {
                P13E15 = values.Getbyte(12);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E20", StringComparison.OrdinalIgnoreCase)))
            {
                P13E20 = values.Getbyte(13);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E25", StringComparison.OrdinalIgnoreCase)))
            {
                P13E25 = values.Getbyte(14);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E30", StringComparison.OrdinalIgnoreCase)))
            {
                P13E30 = values.Getbyte(15);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E35", StringComparison.OrdinalIgnoreCase)))
            {
                P13E35 = values.Getbyte(16);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E40", StringComparison.OrdinalIgnoreCase)))
            {
                P13E40 = values.Getbyte(17);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E45", StringComparison.OrdinalIgnoreCase)))
            {
                P13E45 = values.Getbyte(18);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E50", StringComparison.OrdinalIgnoreCase)))
            {
                P13E50 = values.Getbyte(19);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E55", StringComparison.OrdinalIgnoreCase)))
            {
                P13E55 = values.Getbyte(20);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E60", StringComparison.OrdinalIgnoreCase)))
            {
                P13E60 = values.Getbyte(21);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E65", StringComparison.OrdinalIgnoreCase)))
            {
                P13E65 = values.Getbyte(22);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E70", StringComparison.OrdinalIgnoreCase)))
            {
                P13E70 = values.Getbyte(23);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E75", StringComparison.OrdinalIgnoreCase)))
            {
                P13E75 = values.Getbyte(24);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E80", StringComparison.OrdinalIgnoreCase)))
            {
                P13E80 = values.Getbyte(25);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E85", StringComparison.OrdinalIgnoreCase)))
            {
                P13E85 = values.Getbyte(26);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E90", StringComparison.OrdinalIgnoreCase)))
            {
                P13E90 = values.Getbyte(27);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E95", StringComparison.OrdinalIgnoreCase)))
            {
                P13E95 = values.Getbyte(28);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("P13E99", StringComparison.OrdinalIgnoreCase)))
            {
                P13E99 = values.Getbyte(29);
            }
            // This is the only column read without an optional-column check, so position 30 is
            // always read; a nonzero 0/1 result means deleted.
            ISDELETED = values.GetNoNullBool01(30, false) != 0L;
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
            {
                DATATAG = values.Getstring(31);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                // Position 32 is the FLAGS column, which is checked under that name.
                FLAGSInt = values.Getint(32);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(33);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(34);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(35);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(36);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Feature", StringComparison.OrdinalIgnoreCase)))
            {
                Feature = values.Getstring(37);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("RegulatoryImpactID", StringComparison.OrdinalIgnoreCase)))
            {
                RegulatoryImpactID = values.Getint(38);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SafetyImpactID", StringComparison.OrdinalIgnoreCase)))
            {
                SafetyImpactID = values.Getint(39);
            }

            // The same 112 mask as in InitNew keeps bits 4 to 6, but the OR with 10 (binary 1010)
            // sets bits 1 and 3, so a value of 0 ends as 10, while InitNew's OR with 8 sets bit 3
            // alone.
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            // Accepting changes and forcing Unchanged after every assignment means a freshly read
            // row is neither inserted nor updated by SaveItemWithoutParent until something marks
            // it Modified.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        /// <summary>
        /// Full column list of 42 names, including USERSERVER and CREATESERVER, which have no
        /// property in this class; InsertColumnNames below is identical.
        /// </summary>
        internal static string[] ColumnNames = new [] { "SUID", "Name", "Description", "ProjectSUID", "ProcedureSUID", "CommonalityTypeSUID", "AttributeSUIDs", "ACR", "MasterCalFile", "BooleanBits", "P13E00", "P13E10", "P13E15", "P13E20", "P13E25", "P13E30", "P13E35", "P13E40", "P13E45", "P13E50", "P13E55", "P13E60", "P13E65", "P13E70", "P13E75", "P13E80", "P13E85", "P13E90", "P13E95", "P13E99", "ISDELETED", "DATATAG", "FLAGS", "USERCODE", "USERDATE", "USERSERVER", "CREATECODE", "CREATEDATE", "CREATESERVER", "Feature", "RegulatoryImpactID", "SafetyImpactID" };
        internal static string[] InsertColumnNames = new [] { "SUID", "Name", "Description", "ProjectSUID", "ProcedureSUID", "CommonalityTypeSUID", "AttributeSUIDs", "ACR", "MasterCalFile", "BooleanBits", "P13E00", "P13E10", "P13E15", "P13E20", "P13E25", "P13E30", "P13E35", "P13E40", "P13E45", "P13E50", "P13E55", "P13E60", "P13E65", "P13E70", "P13E75", "P13E80", "P13E85", "P13E90", "P13E95", "P13E99", "ISDELETED", "DATATAG", "FLAGS", "USERCODE", "USERDATE", "USERSERVER", "CREATECODE", "CREATEDATE", "CREATESERVER", "Feature", "RegulatoryImpactID", "SafetyImpactID" };
        /// <summary>
        /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, 39 names in all, so an update does
        /// not send the creation stamp.
        /// </summary>
        internal static string[] UpdateColumnNames = new [] { "SUID", "Name", "Description", "ProjectSUID", "ProcedureSUID", "CommonalityTypeSUID", "AttributeSUIDs", "ACR", "MasterCalFile", "BooleanBits", "P13E00", "P13E10", "P13E15", "P13E20", "P13E25", "P13E30", "P13E35", "P13E40", "P13E45", "P13E50", "P13E55", "P13E60", "P13E65", "P13E70", "P13E75", "P13E80", "P13E85", "P13E90", "P13E95", "P13E99", "ISDELETED", "DATATAG", "FLAGS", "USERCODE", "USERDATE", "USERSERVER", "Feature", "RegulatoryImpactID", "SafetyImpactID" };
        /// <summary>
        /// The 40 names whose order fixes every index used in InitRead; USERSERVER and CREATESERVER
        /// are left out, so USERCODE is at 33 and CREATECODE at 35.
        /// </summary>
        internal static string[] ReadColumnNames = new [] { "SUID", "Name", "Description", "ProjectSUID", "ProcedureSUID", "CommonalityTypeSUID", "AttributeSUIDs", "ACR", "MasterCalFile", "BooleanBits", "P13E00", "P13E10", "P13E15", "P13E20", "P13E25", "P13E30", "P13E35", "P13E40", "P13E45", "P13E50", "P13E55", "P13E60", "P13E65", "P13E70", "P13E75", "P13E80", "P13E85", "P13E90", "P13E95", "P13E99", "ISDELETED", "DATATAG", "FLAGS", "USERCODE", "USERDATE", "CREATECODE", "CREATEDATE", "Feature", "RegulatoryImpactID", "SafetyImpactID" };
        /// <summary>
        /// Empty, so every guard in InitRead passes and every column at positions 0 to 39 is read.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { };
        internal static string cmsTableName = "APP_LABELNODE";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLabelNodeItemClass";
    }
}
