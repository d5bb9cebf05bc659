/*
 * Wraps one APP_EMPPERMISSION row as an item whose data properties forward to an
 * IAppEmpPermissionItem entity, turning null strings into empty ones. InitRead fills the entity
 * from a positional value array in ReadColumnNames order and marks it unchanged. InitNew gives a
 * fresh row a new SUID, creation audit values and the Added state. Saving branches on
 * DataRowState: Added rows go to the insert command of the lazily built DummyParent, and Modified
 * rows go to its update command. The synchronous and asynchronous paths mirror each other, and a
 * save reports success only when exactly one row is affected.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;


namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable()]
    [TableName("APP_EMPPERMISSION", int.MaxValue)]
    public class AppEmpPermissionItemBase : DALItemBase, IAppEmpPermissionItem
    {
        /// <summary>
        /// The four column lists feed the base class, so reads, inserts and updates can each use a
        /// different subset of the table's columns.
        /// </summary>
        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;

        internal static string[] ColumnNames = { "EMPSUID", "FLAGS", "ISDELETED", "PERMISSION", "PERMISSIONCHILD", "PERMISSIONSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string[] InsertColumnNames = { "EMPSUID", "FLAGS", "ISDELETED", "PERMISSION", "PERMISSIONCHILD", "PERMISSIONSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, so an update rewrites the change
        /// audit fields and keeps the creation ones.
        /// </summary>
        internal static string[] UpdateColumnNames = { "EMPSUID", "FLAGS", "ISDELETED", "PERMISSION", "PERMISSIONCHILD", "PERMISSIONSUID", "SUID", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// The order here sets the positions InitRead reads: index 0 is EMPSUID and index 10 is
        /// USERDATE. CREATESERVER and USERSERVER are written on save but not read back.
        /// </summary>
        internal static string[] ReadColumnNames = { "EMPSUID", "FLAGS", "ISDELETED", "PERMISSION", "PERMISSIONCHILD", "PERMISSIONSUID", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };
        /// <summary>
        /// Empty, so every guard in InitRead passes and all columns are assigned. Naming a column
        /// here skips its assignment and leaves the entity's current value.
        /// </summary>
        internal static string[] OptionalColumnNames = { };

        internal static string cmsTableName = "APP_EMPPERMISSION";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppEmpPermissionItemC";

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

        private AppEmpPermissionBase<AppEmpPermissionItemBase> _dummyParent;

        protected AppEmpPermissionBase<AppEmpPermissionItemBase> DummyParent
        {
            get
            {
                // Built on first use and reused for every later save by this item; it supplies the
                // insert and update commands, which receive this item as their argument.
                return _dummyParent ?? (_dummyParent = new AppEmpPermissionBase<AppEmpPermissionItemBase>());
            }
        }
        /// <summary>
        /// The default entity lets the parameterless constructor give a usable item, and the other
        /// constructor replaces it. All properties below read and write through whichever entity is
        /// set.
        /// </summary>
        public IAppEmpPermissionItem Entity { get; set; } = new AppEmpPermissionEntity();

        public AppEmpPermissionItemBase() { }

        public AppEmpPermissionItemBase(IAppEmpPermissionItem entity)
        {
            Entity = entity;
        }
        // Finalizer 
        ~AppEmpPermissionItemBase()
        {
            // Runs the base Dispose with false when the item is collected without being disposed
            // explicitly.
            Dispose(false);
        }
        public override string SUID
        {
            get { return Entity.SUID; }
            // Null becomes an empty string, so the entity's SUID is never null; the other string
            // setters below do the same.
            set { Entity.SUID = value ?? string.Empty; }
        }

        /// <summary>
        /// PK
        /// </summary>
        public override string SKValue
        {
            // The search key is EmpSUID itself, so SKValue, GetSKValue and SetSKValue all read or
            // write that one field.
            get
            {
                return EmpSUID;
            }
            set
            {
                EmpSUID = value;
            }
        }

        /// <summary>
        /// Alphanumeric Search Key
        /// </summary>
        public override string GetSKValue()
        {
            return SKValue;
        }
        /// <summary>
        /// Alphanumeric Search Key
        /// </summary>
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        /// <see cref="IAppEmpPermissionItem"/>
        public string EmpSUID
        {
            get { return Entity.EmpSUID; }
            set { Entity.EmpSUID = value ?? string.Empty; }
        }

        /// <see cref="IAppEmpPermissionItem"/>
        public int FLAGSInt
        {
            get { return Entity.FLAGSInt; }
            set { Entity.FLAGSInt = value; }
        }

        /// <see cref="IAppEmpPermissionItem"/>
        public bool ISDELETED
        {
            get { return Entity.ISDELETED; }
            set { Entity.ISDELETED = value; }
        }

        /// <see cref="IAppEmpPermissionItem"/>
        public int PERMISSION
        {
            get { return Entity.PERMISSION; }
            set { Entity.PERMISSION = value; }
        }

        /// <see cref="IAppEmpPermissionItem"/>
        public int PERMISSIONCHILD
        {
            get { return Entity.PERMISSIONCHILD; }
            set { Entity.PERMISSIONCHILD = value; }
        }

        /// <see cref="IAppEmpPermissionItem"/>
        public string PERMISSIONSUID
        {
            get { return Entity.PERMISSIONSUID; }
            set { Entity.PERMISSIONSUID = value ?? string.Empty; }
        }

        public override string USERCODE
        {
            get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? string.Empty;
        }
        public override double USERDATE
        {
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }
        public override string CREATECODE
        {
            get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? string.Empty;
        }
        public override double CREATEDATE
        {
            get => Entity.CREATEDATE;
            set => Entity.CREATEDATE = value;
        }
        /// <summary>
        /// Row state and HasChanged live on the entity, so assigning a new Entity also swaps the
        /// state that the save methods branch on.
        /// </summary>
        public override DataRowState DataRowState
        {
            get => Entity.DataRowState;
            set => Entity.DataRowState = value;
        }

        public override bool HasChanged
        {
            get => Entity.HasChanged;
            set => Entity.HasChanged = value;
        }

        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Refreshes only the change audit pair, so the creation fields set by InitNew or InitRead
        /// stay as they are.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }
        protected override bool SaveItemWithoutParent()
        {

            try
            {
                // Unchanged and Detached rows match no case and fall through to false without
                // running any command.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            var rc = DummyParent.ExecuteInsertCommand(this);
                            // Success means exactly one affected row; 0 rows or more than one both
                            // give false.
                            return rc == 1;
                        }
                    case DataRowState.Modified:
                        {
                            var rc = DummyParent.ExecuteUpdateCommand(this);
                            return rc == 1;
                        }
                    // A Deleted row is not removed here: the warning is logged, the switch ends
                    // and the method returns false.
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from a command is logged and swallowed, so the caller sees only a
                // false result.
                Log.Warn(ex);
            }
            return false;
        }
        /// <summary>
        /// Mirrors SaveItemWithoutParent with the same cases and return rules, but awaits the
        /// parent's async commands.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            var rc = await DummyParent.ExecuteInsertCommandAsync(this);
                            return rc == 1;
                        }
                    case DataRowState.Modified:
                        {
                            var rc = await DummyParent.ExecuteUpdateCommandAsync(this);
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

        public override void InitNew()
        {
            // Keeps only the bits worth 16, 32 and 64 (112 in total) and then sets the bit worth
            // 8; for example, a prior value of 127 becomes 112 | 8 = 120.
            mbBooleanData &= 112;
            mbBooleanData |= 8;

            #region Initialize propertys to initial values
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // Copies CREATEDATE instead of reading the clock again, so a new row starts with
            // identical creation and change dates.
            USERDATE = CREATEDATE;
            // USERCODE gets the fixed literal shown, not the current user code that CREATECODE
            // received.
            USERCODE = "=";
            // The Added state makes the next save take the insert path.
            DataRowState = DataRowState.Added;

            #endregion Initialize propertys to initial values
        }
        /// <summary>
        /// Reads by position, so values must hold at least eleven entries in ReadColumnNames order.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("EMPSUID", StringComparison.OrdinalIgnoreCase)))
            {
                EmpSUID = values.Getstring(0);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                FLAGSInt = values.Getint(1);
            }
            // Unlike the other columns, ISDELETED is read with no optional-column check. Any
            // nonzero result from the helper means true.
            ISDELETED = values.GetNoNullBool01(2, false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("PERMISSION", StringComparison.OrdinalIgnoreCase)))
            {
                PERMISSION = values.Getint(3);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("PERMISSIONCHILD", StringComparison.OrdinalIgnoreCase)))
            {
                PERMISSIONCHILD = values.Getint(4);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("PERMISSIONSUID", StringComparison.OrdinalIgnoreCase)))
            {
                PERMISSIONSUID = values.Getstring(5);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(6);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(7);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(8);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(9);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(10);
            }

            // Uses the same mask as InitNew but sets the bits worth 2 and 8 (10 in total); for
            // example, 127 becomes 112 | 10 = 122.
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            // Clears the entity changes left by the assignments above. Setting the state to
            // Unchanged keeps a freshly read row from being inserted or updated on the next save.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
    }
}
