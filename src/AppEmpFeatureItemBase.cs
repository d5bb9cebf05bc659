/*
 * Holds one employee-feature row through an entity object and decides how that row is stamped,
 * loaded and saved. Every column property reads and writes the wrapped Entity, and string setters
 * turn null into an empty string. InitNew stamps a new item and marks it Added. InitRead fills it
 * from a row array in read-column order and marks it Unchanged. Before an update,
 * SetModifiedValues refreshes the user stamps. The save methods choose insert or update from
 * DataRowState and succeed only when exactly one row is affected.
 */
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System;
using System.Data;
using System.Linq;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    public partial class AppEmpFeatureItemBase 
    {
        /// <summary>
        /// All column values live in this entity. The properties below hold no state of their own.
        /// </summary>
        public SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppEmpFeatureItem Entity { get; set; } =
            new SELRIREN.CRETA.Database.DbEntity.Entities.AppEmpFeatureEntity();

        public AppEmpFeatureItemBase()
        {
        }

        /// <summary>
        /// The given entity is wrapped rather than copied, so setting a property on this item
        /// writes straight into that entity.
        /// </summary>
        public AppEmpFeatureItemBase(SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppEmpFeatureItem entity)
        {
            this.Entity = entity;
        }

        ~AppEmpFeatureItemBase()
        {
            // The finalizer calls Dispose with false.
            this.Dispose(false);
        }

        public override string SUID
        {
            get => Entity.SUID;
            // A null SUID is stored as an empty string, as with the other string columns.
            set => Entity.SUID = value ?? string.Empty;
        }

        public override string SKValue
        {
            // The getter always returns null and the setter always throws. As a result, GetSKValue
            // always yields null and SetSKValue always throws NotImplementedException.
            get => null;
            set => throw new NotImplementedException("Column is readonly and cannot be set!");
        }

        public override string GetSKValue() => SKValue;
        
        public override void SetSKValue(string value) => SKValue = value;
        
        /// <summary>
        /// Accesses column value ID
        /// </summary>
        public int ID
        {
            get => Entity.ID;
            set => Entity.ID = value;
        }

        /// <summary>
        /// Accesses column value FeatureID
        /// </summary>
        public int FeatureID
        {
            get => Entity.FeatureID;
            set => Entity.FeatureID = value;
        }

        /// <summary>
        /// Accesses column value EmpID
        /// </summary>
        public int EmpID
        {
            get => Entity.EmpID;
            set => Entity.EmpID = value;
        }

        /// <summary>
        /// Accesses column value ISDELETED
        /// </summary>
        public bool ISDELETED
        {
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }

        /// <summary>
        /// Accesses column value DataTag
        /// </summary>
        public string DataTag
        {
            get => Entity.DataTag;
            // String setters store an empty string in place of null. Int, double and bool setters
            // pass their value through unchanged.
            set => Entity.DataTag = value ?? string.Empty;
        }

        /// <summary>
        /// Accesses column value Flags
        /// </summary>
        public int Flags
        {
            get => Entity.Flags;
            set => Entity.Flags = value;
        }

        /// <summary>
        /// Accesses column value USERCODE
        /// </summary>
        public override string USERCODE
        {
            get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? string.Empty;
        }

        /// <summary>
        /// Accesses column value USERDATE
        /// </summary>
        public override double USERDATE
        {
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }

        /// <summary>
        /// Accesses column value UserServer
        /// </summary>
        public override string USERSERVER
        {
            get => Entity.USERSERVER;
            set => Entity.USERSERVER = value ?? string.Empty;
        }

        /// <summary>
        /// Accesses column value CREATECODE
        /// </summary>
        public override string CREATECODE
        {
            get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? string.Empty;
        }

        /// <summary>
        /// Accesses column value CREATEDATE
        /// </summary>
        public override double CREATEDATE
        {
            get => Entity.CREATEDATE;
            set => Entity.CREATEDATE = value;
        }

        /// <summary>
        /// Accesses column value CREATESERVER
        /// </summary>
        public override string CREATESERVER
        {
            get => Entity.CREATESERVER;
            set => Entity.CREATESERVER = value ?? string.Empty;
        }

        public override DataRowState DataRowState
        {
            // This state chooses the command used by SaveItemWithoutParent and its async version.
            get => Entity.DataRowState;
            set => Entity.DataRowState = value;
        }

        public override bool HasChanged
        {
            get => Entity.HasChanged;
            set => Entity.HasChanged=value;
        }

        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Sets modified values. Static columns as well as read-only columns will be skipped.
        /// </summary>
        protected override void SetModifiedValues()
        {
            // Only the user code, server and date are refreshed. The CREATE stamps are not
            // touched, which matches their absence from UpdateColumnNames.
            this.USERCODE = MDataAccesLayer.DAL_GetUserCode();
            this.USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            this.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        protected override bool SaveItemWithoutParent()
        {
            // Added runs an insert and Modified runs an update, both through DummyParent with this
            // item as the row. Deleted runs no command.
            try
            {
                int rc = 0;

                switch (this.DataRowState)
                {
                    case DataRowState.Added:
                        rc = this.DummyParent.ExecuteInsertCommand(this);
                        // Success requires an affected-row count of exactly 1. A count of 0 or 2
                        // returns false.
                        return(rc == 1);

                    case DataRowState.Modified:
                        rc = this.DummyParent.ExecuteUpdateCommand(this);
                        return(rc == 1);

                    case DataRowState.Deleted:
                        // A deleted item only logs a warning and then falls through to return
                        // false.
                        Log.Warn("CreateDeleteCommand() is no longer available for " + "AppLovCompanyClass");
						break;
                }
            }
            catch(Exception caught)
            {
                // Any exception from the command is logged and swallowed, so the caller sees only
                // false.
                Log.Warn(caught);
            }
            // Unchanged and Detached items also reach this line, so saving them returns false
            // without touching the database.
            return false;
        }
        
        /// <summary>
        /// Async version of SaveItemWithoutParent()
        /// </summary>
        protected override async System.Threading.Tasks.Task<bool> SaveItemWithoutParentAsync()
        {
            // This follows the same steps as SaveItemWithoutParent but awaits the async insert and
            // update commands. The exception handling and the exactly-one-row rule are the same.
            try
            {
                int rc = 0;
                switch (this.DataRowState)
                {
                    case DataRowState.Added:
                        rc = await this.DummyParent.ExecuteInsertCommandAsync(this);
                        return(rc == 1);

                    case DataRowState.Modified:
                        rc = await this.DummyParent.ExecuteUpdateCommandAsync(this);
                        return (rc == 1);

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for " + "AppLovCompanyClass");
						break;
                }
            }
            catch(Exception caught)
            {
                Log.Warn(caught);
            }
            return (false);
        }
        
        /// <summary>
        /// Initializes item if it is created via NewItem() call.
        /// </summary>
        public override void InitNew()
        {
            // Every bit outside the 0x70 mask is cleared before the ISNEW flag is set.
            this.mbBooleanData &= 0x70;
            this.mbBooleanData |= (int)VERSIONSTATE.ISNEW;

            // All creation stamps come from MDataAccesLayer at this moment. CREATEDATE is set
            // before USERDATE is copied from it.
            this.SUID = MDataAccesLayer.DAL_GetSUID();
            this.CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            this.CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            this.CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");
            // USERDATE starts equal to CREATEDATE. The user code and server are set to the literal
            // "=" rather than to the current user values.
            this.USERDATE = CREATEDATE;
            this.USERCODE = "=";
            this.USERSERVER = "=";
            // Marking the item Added makes the next save run an insert.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Initializes item with data retrieved from the database.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            // Each column is read only if its name is not in OptionalColumnNames, compared without
            // regard to case. Because that list is declared empty, every one of these branches
            // runs.
            if (!OptionalColumnNames.Any(p => p.Equals("ID", StringComparison.OrdinalIgnoreCase)))
            {
                this.ID = values.Getint(0);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FeatureID", StringComparison.OrdinalIgnoreCase)))
            {
                this.FeatureID = values.Getint(1);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("EmpID", StringComparison.OrdinalIgnoreCase)))
            {
                this.EmpID = values.Getint(2);
            }
            // ISDELETED is read without the optional-column check. Any nonzero result from
            // GetNoNullBool01 becomes true.
            this.ISDELETED = values.GetNoNullBool01(3, false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            {
                this.DataTag = values.Getstring(4);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            {
                this.Flags = values.Getint(5);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                this.USERCODE = values.Getstring(6);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                this.USERDATE = values.Getdouble(7);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
            {
                this.USERSERVER = values.Getstring(8);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                this.CREATECODE = values.Getstring(9);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                this.CREATEDATE = values.Getdouble(10);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                this.CREATESERVER = values.Getstring(11);
            }
            // The same mask as in InitNew is applied, then the ISREAD flag is set in place of
            // ISNEW.
            this.mbBooleanData &= 0x70;
            this.mbBooleanData |= (int)VERSIONSTATE.ISREAD;
            // First the entity accepts its changes, then the state is forced to Unchanged. This
            // keeps freshly loaded values from being saved as an update.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        
    }
}
