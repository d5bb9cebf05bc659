/*
 * Maps an APP_LABELSUPPLIER row onto an entity object, and every column property reads and writes
 * straight through to Entity, with null strings stored as empty. InitRead fills the properties
 * from a positional value array in ReadColumnNames order and leaves the item Unchanged. InitNew
 * gives a fresh item a SUID, creation stamps and the Added state. Saving picks an insert or update
 * command from DataRowState and runs it through a lazily created AppLabelSupplierBase, succeeding
 * only when one row is affected; deleted items are logged and not written.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Threading.Tasks;

    [Serializable]
    [TableName("APP_LABELSUPPLIER", 2147483647)]
    public class AppLabelSupplierItemBase : DALItemBase, IDisposable, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IIsDeleted, SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLabelSupplierItem
    {
        #region "static variables"

        /// <summary>
        /// Column lists per operation. UpdateColumnNames leaves out the three CREATE columns, so an
        /// update leaves the stored creation stamps as they are. ReadColumnNames order matches the
        /// indexes InitRead uses, so reordering it means changing those indexes too.
        /// </summary>
        internal static String[] ColumnNames = new String[] { "SUID", "LabelSUID", "ProjectSUID", "ControllerName", "AliasLabelName", "ISDELETED", "USERCODE", "USERDATE", "USERSERVER", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        internal static String[] InsertColumnNames = new String[] { "SUID", "LabelSUID", "ProjectSUID", "ControllerName", "AliasLabelName", "ISDELETED", "USERCODE", "USERDATE", "USERSERVER", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        internal static String[] UpdateColumnNames = new String[] { "SUID", "LabelSUID", "ProjectSUID", "ControllerName", "AliasLabelName", "ISDELETED", "USERCODE", "USERDATE", "USERSERVER" };
        internal static String[] ReadColumnNames = new String[] { "SUID", "LabelSUID", "ProjectSUID", "ControllerName", "AliasLabelName", "ISDELETED", "USERCODE", "USERDATE", "USERSERVER", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        /// <summary>
        /// InitRead skips any column named here; with the list empty, every guarded column is read.
        /// </summary>
        internal static String[] OptionalColumnNames = new String[] { };


        internal static String cmsTableName = "APP_LABELSUPPLIER";
        internal static String cmsTableOwner = "CRETA2";
        internal static String cmsClassName = "AppLabelSupplierItemClass";
        #endregion


        public override string[] TableColumns { get { return ColumnNames; } }
        public override string[] InsertTableColumns { get { return InsertColumnNames; } }
        public override string[] UpdateTableColumns { get { return UpdateColumnNames; } }
        public override string[] ReadTableColumns { get { return ReadColumnNames; } }

        public override string TableName { get { return cmsTableName; } }
        public override string TableOwner { get { return cmsTableOwner; } }
        public override string ClassName { get { return cmsClassName; } }

        /// <summary>
        /// Created on first use through DummyParent and then kept for the item's lifetime. It only
        /// supplies the insert and update commands for the two save methods.
        /// </summary>
        private AppLabelSupplierBase<AppLabelSupplierItemBase> _dummyParent;

        protected AppLabelSupplierBase<AppLabelSupplierItemBase> DummyParent =>
            _dummyParent ?? (_dummyParent = new AppLabelSupplierBase<AppLabelSupplierItemBase>());

        /// <summary>
        /// Backing store for every column property. The entity-taking constructor replaces this
        /// default, so the item then edits the caller's object.
        /// </summary>
        public SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLabelSupplierItem Entity { get; set; } = new SELRIREN.CRETA.Database.DbEntity.Entities.AppLabelSupplierEntity();

        public AppLabelSupplierItemBase()
        {
        }

        public AppLabelSupplierItemBase(SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLabelSupplierItem entity)
        {
            Entity = entity;
        }


        ~AppLabelSupplierItemBase()
        {
            Dispose(false);
        }


        #region "Item Properties"

        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? String.Empty; }

        /// <summary>
        /// There is no SK column: the getter always yields null and the setter throws, so
        /// SetSKValue throws for any argument.
        /// </summary>
        public override String SKValue { get => null; set => throw new NotImplementedException("Column is readonly and cannot be set!"); }
        public override String GetSKValue()
        {
            return SKValue;
        }
        public override void SetSKValue(String value)
        {
            SKValue = value;
        }

        /// <summary>
        /// Setters turn null into an empty string, so these properties read back non-null after any
        /// assignment.
        /// </summary>
        public string LabelSUID { get => Entity.LabelSUID; set => Entity.LabelSUID = value ?? String.Empty; }
        public string ProjectSUID { get => Entity.ProjectSUID; set => Entity.ProjectSUID = value ?? String.Empty; }
        public string ControllerName { get => Entity.ControllerName; set => Entity.ControllerName = value ?? String.Empty; }
        public string AliasLabelName { get => Entity.AliasLabelName; set => Entity.AliasLabelName = value ?? String.Empty; }

        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }

        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? String.Empty; }
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
        public override string USERSERVER { get => Entity.USERSERVER; set => Entity.USERSERVER = value ?? String.Empty; }
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? String.Empty; }
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
        public override string CREATESERVER { get => Entity.CREATESERVER; set => Entity.CREATESERVER = value ?? String.Empty; }

        /// <summary>
        /// Row state and the change flag also live on Entity, so assigning a new Entity brings its
        /// own state along.
        /// </summary>
        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }
        public override void AcceptChanges() => Entity.AcceptChanges();

        #endregion

        #region "base functions"

        /// <summary>
        /// Stamps the current user code, server and date into the USER columns; the CREATE columns
        /// keep their values.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Returns true only when the command reports exactly one affected row; for example, an
        /// update that matches no row returns 0 and yields false. Unchanged or Detached items,
        /// deleted items and any thrown exception all give false, and exceptions are logged rather
        /// than rethrown.
        /// </summary>
        protected override Boolean SaveItemWithoutParent()
        {
            try
            {
                switch (DataRowState)
                {
                case DataRowState.Added:
                    return DummyParent.ExecuteInsertCommand(this) == 1;
                case DataRowState.Modified:
                    return DummyParent.ExecuteUpdateCommand(this) == 1;
                case DataRowState.Deleted:
                    Log.Warn("CreateDeleteCommand() is no longer available for " + cmsClassName);
                    return false;

                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
            return false;
        }

        /// <summary>
        /// Async counterpart of SaveItemWithoutParent with the same outcomes for each row state and
        /// on exceptions.
        /// </summary>
        protected override async Task<Boolean> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                case DataRowState.Added:
                    return await DummyParent.ExecuteInsertCommandAsync(this) == 1;
                case DataRowState.Modified:
                    return await DummyParent.ExecuteUpdateCommandAsync(this) == 1;
                case DataRowState.Deleted:
                    Log.Warn("CreateDeleteCommand() is no longer available for " + cmsClassName);
                    return false;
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
            // Keeps only the bits of mbBooleanData that lie within mask 112 and adds bit 8; for
            // example, 127 becomes (127 & 112) | 8 = 120.
            mbBooleanData = (mbBooleanData & 112) | 8;

            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");

            // The first modification stamp copies the creation date, while the code and server are
            // set to "=" instead of the current values.
            USERDATE = CREATEDATE;
            USERCODE = "=";
            USERSERVER = "=";

            // Added makes the save methods run an insert rather than an update.
            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            // Each column is read from its fixed position in values, and only when the
            // optional-column list does not name it, compared without regard to case.
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("LabelSUID", StringComparison.OrdinalIgnoreCase)))
            {
                LabelSUID = values.Getstring(1);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase)))
            {
                ProjectSUID = values.Getstring(2);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ControllerName", StringComparison.OrdinalIgnoreCase)))
            {
                ControllerName = values.Getstring(3);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("AliasLabelName", StringComparison.OrdinalIgnoreCase)))
            {
                AliasLabelName = values.Getstring(4);
            }
            // ISDELETED is read at index 5 without the optional-column check and becomes true for
            // any nonzero result.
            ISDELETED = values.GetNoNullBool01(5, false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(6);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(7);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERSERVER", StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = values.Getstring(8);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(9);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(10);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                CREATESERVER = values.Getstring(11);
            }

            // Uses the same mask as InitNew but ORs in 10 instead of 8; for example, 0 becomes 10
            // and 127 becomes 122. The state is set to Unchanged last, so the save methods write
            // nothing for an item that has only been read.
            mbBooleanData = (mbBooleanData & 112) | 10;
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }

        #endregion
    }
}
