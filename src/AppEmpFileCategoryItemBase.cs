/*
 * Maps one row of the APP_EMPFILECATEGORY table onto an entity object that holds all the values,
 * and this class's properties read and write through that entity. A new item is filled by InitNew,
 * which gives it an identifier and creation stamps and marks it Added. A loaded item is filled by
 * InitRead from an ordered value array and then marked Unchanged. Saving picks an insert or an
 * update from DataRowState and sends it through a lazily created helper collection. An update
 * writes no creation columns, so SetModifiedValues stamps only the editor fields.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL

{
    using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
    using SELRIREN.CRETA.Database.DbEntity.Entities;
    using SELRIREN.CRETA.Database.DbEntity.Interfaces;
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;
    using SELRIREN.CRETA.Utils.CommonUtils;
    using SELRIREN.CRETA.Utils.Enums;
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    /// <summary>
    /// Serializable record for the APP_EMPFILECATEGORY table; every data property forwards to
    /// Entity, so two items built on the same entity share state.
    /// </summary>
    [Serializable]
    [TableName("APP_EMPFILECATEGORY", 0x7fffffff)]
    public class AppEmpFileCategoryItemBase : DALItemBase, IEntityBase, ISuid, ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IDisposable, IIsDeleted, IProjectSuid, IAppEmpFileCategoryItem
    {
        /// <summary>
        /// Created on first use by DummyParent and then reused, so each item runs its insert and
        /// update commands through one helper instance.
        /// </summary>
        private AppEmpFileCategoryBase<AppEmpFileCategoryItemBase> _dummyParent;
        /// <summary>
        /// ColumnNames, InsertColumnNames and ReadColumnNames share one order, and InitRead reads
        /// values by position in that order, so reordering any of them shifts which value lands in
        /// which property.
        /// </summary>
        internal static string[] ColumnNames = new string[] { "CATEGORYSUID", "EMPSUID", "ISDELETED", "PERMISSION", "PROJECTSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string cmsClassName = "AppEmpFileCategoryItemC";
        internal static string cmsTableName = "APP_EMPFILECATEGORY";
        internal static string cmsTableOwner = "CRETA2";
        internal static string[] InsertColumnNames = new string[] { "CATEGORYSUID", "EMPSUID", "ISDELETED", "PERMISSION", "PROJECTSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Columns named here are not copied by InitRead.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string[] ReadColumnNames = new string[] { "CATEGORYSUID", "EMPSUID", "ISDELETED", "PERMISSION", "PROJECTSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Leaves out the three CREATE* columns, so saving a changed row keeps its original
        /// creation stamps.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[] { "CATEGORYSUID", "EMPSUID", "ISDELETED", "PERMISSION", "PROJECTSUID", "SUID", "USERCODE", "USERDATE", "USERSERVER" };

        public AppEmpFileCategoryItemBase()
        {
        }

        /// <summary>
        /// Replaces the default entity with the caller's; passing null makes later property access
        /// throw a NullReferenceException.
        /// </summary>
        public AppEmpFileCategoryItemBase(IAppEmpFileCategoryItem entity)
        {
            Entity = entity;
        }

        ~AppEmpFileCategoryItemBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Forwards to the wrapped entity, which owns the change-tracking state.
        /// </summary>
        public override void AcceptChanges()
        {
            ((IEntityBase)Entity).AcceptChanges();
        }

        /// <summary>
        /// Flags the item as modified only when the permission actually changes; setting the same
        /// value again leaves the dirty state untouched.
        /// </summary>
        protected void CheckDirty(PermissionEnum currentValue, PermissionEnum newValue)
        {
            if (currentValue != newValue)
            {
                MarkAsModified(true);
            }
        }

        public override string GetSKValue()
        {
            // Always null, because the SKValue getter returns null.
            return SKValue;
        }

        public override void InitNew()
        {
            // Keeps only the flag bits under mask 0x70 and sets bit 8; for example 0xFF becomes
            // 0x78.
            base.mbBooleanData = (byte)((base.mbBooleanData & 0x70) | 8);
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");
            // USERDATE copies CREATEDATE, so a new row starts with equal creation and edit times.
            USERCODE = "=";
            USERDATE = CREATEDATE;
            USERSERVER = "=";
            // Marking the row Added is what makes a later save take the insert branch.
            this.DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("CATEGORYSUID", StringComparison.OrdinalIgnoreCase)))
            {
                this.CATEGORYSUID = values.Getstring(0);
            }
            if (!(OptionalColumnNames.Any(p => p.Equals("EMPSUID", StringComparison.OrdinalIgnoreCase))))
            {
                this.EmpSUID = values.Getstring(1);
            }
            // Read without the optional-column check, so ISDELETED is always set; the second
            // argument, false, is the default passed to GetNoNullBool01, and the result is true
            // exactly when it is non-zero.
            this.ISDELETED = values.GetNoNullBool01(2, false) != 0L;
            if (!(OptionalColumnNames.Any(p => p.Equals("PERMISSION", StringComparison.OrdinalIgnoreCase))))
            {
                this.PERMISSION = values.GetEnumValue<PermissionEnum>(3);
            }
            if (!(OptionalColumnNames.Any(p => p.Equals("PROJECTSUID", StringComparison.OrdinalIgnoreCase))))
            {
                this.PROJECTSUID = values.Getstring(4);
            }
            if (!(OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase))))
            {
                this.SUID = values.Getstring(5);
            }
            if (!(OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase))))
            {
                this.CREATECODE = values.Getstring(6);
            }
            if (!(OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase))))
            {
                this.CREATEDATE = values.Getdouble(7);
            }
            if (!(OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase))))
            {
                this.CREATESERVER = values.Getstring(8);
            }
            if (!(OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase))))
            {
                this.USERCODE = values.Getstring(9);
            }
            if (!(OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase))))
            {
                this.USERDATE = values.Getdouble(10);
            }
            if (!(OptionalColumnNames.Any(p => p.Equals("USERSERVER", StringComparison.OrdinalIgnoreCase))))
            {
                this.USERSERVER = values.Getstring(11);
            }

            // Same mask as InitNew, but it sets 10 instead of 8; for example 0xFF becomes 0x7A.
            base.mbBooleanData = (byte)((base.mbBooleanData & 0x70) | 10);
            // Clears the change tracking left by the property setters above, so a freshly read row
            // counts as unchanged.
            this.AcceptChanges();
            // Set after AcceptChanges so a plain save of a loaded, untouched row matches none of
            // the save cases and returns false.
            this.DataRowState = DataRowState.Unchanged;
        }

        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                // Added and Modified succeed only when exactly one row is affected; Deleted and
                // any other state fall through to return false.
                switch (this.DataRowState)
                {
                    case DataRowState.Added:
                        return ((await this.DummyParent.ExecuteInsertCommandAsync(this)) == 1);

                    case DataRowState.Modified:
                        return ((await this.DummyParent.ExecuteUpdateCommandAsync(this)) == 1);

                    case DataRowState.Deleted:
                        // Deletion is only logged; the row stays in the database and the method
                        // reports failure.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;

                }
            }
            catch (Exception error)
            {
                // Exceptions from the helper are logged and turned into a false result instead of
                // reaching the caller.
                Log.Warn(error);
            }
            return false;
        }

        /// <summary>
        /// Synchronous twin of SaveItemWithoutParentAsync with the same state handling and the same
        /// one-row success rule.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                switch (this.DataRowState)
                {
                    case DataRowState.Added:
                        // Succeeds only if exactly one row was inserted; a count of zero or more
                        // than one returns false.
                        return (DummyParent.ExecuteInsertCommand(this) == 1);
                    case DataRowState.Modified:
                        return (DummyParent.ExecuteUpdateCommand(this) == 1);
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception exception)
            {
                // As in the async version, a thrown exception is logged and the method returns
                // false.
                Log.Warn(exception);
            }
            return false;
        }


        /// <summary>
        /// Overwrites only the USER* stamps with the current user, date and server; the CREATE*
        /// fields stay as first written.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
        }
        /// <summary>
        /// Lazy creation on first access; not synchronized, so two threads on one item could each
        /// build a helper.
        /// </summary>
        protected AppEmpFileCategoryBase<AppEmpFileCategoryItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppEmpFileCategoryBase<AppEmpFileCategoryItemBase>());

        /// <summary>
        /// Interface Properties
        /// </summary>
        public IAppEmpFileCategoryItem Entity { get; set; } = new AppEmpFileCategoryEntity();
        public override string ClassName
        {
            get
            {
                return cmsClassName;
            }
        }
        public override string[] InsertTableColumns
        {
            get
            {
                return InsertColumnNames;
            }
        }

        public override string[] ReadTableColumns
        {
            get
            {
                return ReadColumnNames;
            }
        }
        public override string[] TableColumns
        {
            get
            {
                return ColumnNames;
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
        public override string[] UpdateTableColumns
        {
            get
            {
                return UpdateColumnNames;
            }
        }
        public override string SUID
        {
            get => ((ISuid)Entity).SUID;
            // Null is stored as an empty string, so SUID never reads back as null; the other
            // string setters below follow the same rule.
            set => ((ISuid)Entity).SUID = value ?? string.Empty;
        }
        /// <summary>
        /// Holds no value: reading always gives null and writing always throws.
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

        /// <summary>
        /// Always throws NotImplementedException, because it goes through the SKValue setter.
        /// </summary>
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        public string CATEGORYSUID { get => Entity.CATEGORYSUID; set => Entity.CATEGORYSUID = value ?? string.Empty; }

        public string EmpSUID { get => Entity.EmpSUID; set => Entity.EmpSUID = value ?? string.Empty; }
        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }
        public string PROJECTSUID { get => Entity.PROJECTSUID; set => Entity.PROJECTSUID = value ?? string.Empty; }

        public override string USERCODE
        {
            get => ((IUsercode)Entity).USERCODE;
            set => ((IUsercode)Entity).USERCODE = value ?? string.Empty;
        }
        public override double USERDATE
        {
            get => ((IUserdate)Entity).USERDATE;
            // Date fields are doubles taken straight from DAL_GetUserDateAsDouble or the row,
            // stored without conversion.
            set => ((IUserdate)Entity).USERDATE = value;
        }
        public override string USERSERVER
        {
            get => ((IUserserver)Entity).USERSERVER;
            set => ((IUserserver)Entity).USERSERVER = value ?? string.Empty;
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
        public override string CREATESERVER
        {
            get => ((ICreateserver)Entity).CREATESERVER;
            set => ((ICreateserver)Entity).CREATESERVER = value ?? string.Empty;
        }
        /// <summary>
        /// Row state lives on the entity, so replacing Entity also replaces the state that picks
        /// insert or update.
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
        /// Writes the entity directly without calling CheckDirty, so setting this property does not
        /// mark the item modified by itself.
        /// </summary>
        public PermissionEnum PERMISSION { get => Entity.PERMISSION; set => Entity.PERMISSION = value; }
    }
}
