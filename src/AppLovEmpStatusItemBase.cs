/*
 * Maps one row of the APP_LOV_EMPSTATUS table onto an IAppLovEmpStatusItem entity, which holds
 * every value, while the properties here forward to it and turn null strings into empty ones.
 * InitNew stamps a fresh row with an ID and the creating user and date, then marks it Added.
 * InitRead fills the entity from a query row in ReadColumnNames order and marks it Unchanged.
 * Saving reads DataRowState and hands the item to a lazily built AppLovEmpStatusBase, which runs
 * the insert or update command. The column lists are exposed to DALItemBase through overrides.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;

using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{

    [TableName("APP_LOV_EMPSTATUS", 2147483647), Serializable()]
    public class AppLovEmpStatusItemBase : DALItemBase, IAppLovEmpStatusItem, ILovItem
    {
        /// <summary>
        /// Full column set of the table; the insert, update and read lists below are subsets of
        /// these twelve names.
        /// </summary>
        internal static string[] ColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string[] InsertColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Unlike the insert list, this leaves out CREATECODE, CREATEDATE and CREATESERVER.
        /// </summary>
        internal static string[] UpdateColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// InitRead's indices 0 to 9 follow this order, from DATATAG to USERDATE, so the two must
        /// change together.
        /// </summary>
        internal static string[] ReadColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };
        /// <summary>
        /// Empty, so every OptionalColumnNames check in InitRead passes and all ten values are
        /// read.
        /// </summary>
        internal static string[] OptionalColumnNames = { };
        internal static string cmsTableName = "APP_LOV_EMPSTATUS";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovEmpStatusItemC";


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

        public override string TableName => cmsTableName;

        public override string TableOwner => cmsTableOwner;

        public override string ClassName => cmsClassName;

        /// <summary>
        /// Holds every column value; the properties below only forward to it, so replacing Entity
        /// swaps the whole row's data.
        /// </summary>
        public IAppLovEmpStatusItem Entity { get; set; } = new AppLovEmpStatusEntity();

        private AppLovEmpStatusBase<AppLovEmpStatusItemBase> _dummyParent;
        /// <summary>
        /// Built on first use and then reused for every save of this item.
        /// </summary>
        protected AppLovEmpStatusBase<AppLovEmpStatusItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovEmpStatusBase<AppLovEmpStatusItemBase>());


        public AppLovEmpStatusItemBase()
        {

        }

        public AppLovEmpStatusItemBase(IAppLovEmpStatusItem entity)
        {
            // Wraps the given entity instead of the default new one, so its current values and row
            // state are used as they are.
            Entity = entity;
        }
        ~AppLovEmpStatusItemBase()
        {
            // Passes false to Dispose, the finalizer path of the dispose pattern.
            Dispose(false);
        }

        public override string SUID
        {
            get { return Entity.SUID; }
            // Null is stored as an empty string, as in the other string setters.
            set { Entity.SUID = value ?? string.Empty; }
        }

        public override string SKValue
        {
            get
            {
                // Reads always give null and the setter always throws, so SetSKValue below always
                // throws NotImplementedException.
                return null;
            }
            set
            {
                throw new NotImplementedException("Column is readonly and cannot be set!");
            }
        }

        public override string GetSKValue()
        {
            return this.SKValue;
        }

        public override void SetSKValue(string value)
        {
            this.SKValue = value;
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

        public int FLAGSInt
        {
            get { return Entity.FLAGSInt; }
            set { Entity.FLAGSInt = value; }
        }

        public bool ISDELETED
        {
            get { return Entity.ISDELETED; }
            set { Entity.ISDELETED = value; }
        }

        public string Name
        {
            get { return Entity.Name; }
            set { Entity.Name = value ?? string.Empty; }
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

        public override DataRowState DataRowState
        {
            get { return Entity.DataRowState;  }
            set { Entity.DataRowState = value; }
        }

        public override bool HasChanged
        {
            get { return Entity.HasChanged; }
            set { Entity.HasChanged = value; }
        }

        public override void AcceptChanges() => Entity.AcceptChanges();

        protected override void SetModifiedValues()
        {
            // Stamps the last-change user and time from MDataAccesLayer, leaving the creation
            // values as they were.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rcInt;
                // Only Added and Modified rows are written; Deleted is only logged, and Unchanged
                // or any other state falls through to return false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rcInt = DummyParent.ExecuteInsertCommand(this);                        
                        // Success means exactly one affected row; a count of 0 or of more than 1
                        // returns false.
                        return (rcInt == 1);
                    case DataRowState.Modified:
                        rcInt = DummyParent.ExecuteUpdateCommand(this);                        
                        return (rcInt == 1);

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the command is logged and becomes a false result instead of
                // propagating.
                Log.Warn(ex);
            }

            return false;
        }

        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                int rc;
                // Makes the same choice of command as SaveItemWithoutParent, but awaits the async
                // insert or update.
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
            catch (Exception ex)
            {
                Log.Warn(ex);
            }

            return false;
        }

        public override void InitNew()
        {
            // Keeps only the bits of value 16, 32 and 64 (mask 112), then sets the bit of value 8;
            // for example, 0xFF becomes 0x78.
            mbBooleanData = (byte)(mbBooleanData & 112);
            mbBooleanData = (byte)(mbBooleanData | 8);

            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // Copies CREATEDATE so the creation time and last-change time start equal, both from
            // one DAL_GetUserDateAsDouble call.
            USERDATE = CREATEDATE;
            // The last-change user starts as the literal "=", not as the creating user in
            // CREATECODE.
            USERCODE = "=";

            // Added makes the next save run the insert command.
            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            // Each check skips a column named in OptionalColumnNames, compared ignoring case; with
            // that list empty, every one of these blocks runs.
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
            {
                DATATAG = values.Getstring(0);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
            {
                // Sets the value through the entity's SetDescription_Unsafe, bypassing the
                // DESCRIPTION setter and its null-to-empty step.
                Entity.SetDescription_Unsafe(values.Getstring(1));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                FLAGSInt = values.Getint(2);
            }

            // ISDELETED is read on every call, with no OptionalColumnNames check; any nonzero
            // result counts as deleted.
            ISDELETED = values.GetNoNullBool01(3, false) != 0;

            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
            {
                // Like DESCRIPTION, this bypasses the Name setter.
                Entity.SetName_Unsafe(values.Getstring(4));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(5);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(6);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(7);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(8);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(9);
            }

            // Applies the same mask as InitNew, then sets the bits of value 8 and 2 (10); for
            // example, 0xFF becomes 0x7A.
            mbBooleanData = (byte)(mbBooleanData & 112);
            mbBooleanData = (byte)(mbBooleanData | 10);

            // Runs after every value is set, so the loaded row becomes the baseline; with
            // DataRowState then Unchanged, a save without further changes writes nothing and
            // returns false.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
    }
}
