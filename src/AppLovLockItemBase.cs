/*
 * Wraps an entity object that holds one row of the APP_LOV_LOCK table and forwards almost every
 * property to it, turning null strings into empty ones on the way in. Rows from the database
 * arrive through InitRead, which copies positional values in the order of ReadColumnNames and then
 * marks the record unchanged. New records come from InitNew, which assigns a fresh SUID, creation
 * stamps and the Added state. Saving outside a parent collection goes through a lazily built
 * AppLovLockBase instance, which runs an insert or an update chosen by DataRowState. The static
 * column arrays and table constants describe the table to the base class.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [TableName("APP_LOV_LOCK", int.MaxValue)]
    [Serializable]
    public class AppLovLockItemBase : DALItemBase, IDataTag, IDescription, IFlags, IIsDeleted, IName, IAppLovLockItem
    {
        #region constructor
        /// <summary>
        /// Creates an empty entity so the properties can be used at once; default values such as
        /// SUID and the creation stamps are only filled in by InitNew.
        /// </summary>
        public AppLovLockItemBase()
        {
            Entity = new AppLovLockEntity();
        }

        /// <summary>
        /// Stores the given entity itself, so any other holder of that object sees changes made
        /// through this item; passing null leaves Entity null, and any property access then throws
        /// NullReferenceException.
        /// </summary>
        public AppLovLockItemBase(IAppLovLockItem entity)
        {
            Entity = entity;
        }

        ~AppLovLockItemBase()
        {
            Dispose(false);
        }
        #endregion

        #region public ICRETADbLockEntity
        /// <summary>
        /// All column values live on Entity; the only state this class keeps itself is the cached
        /// DummyParent. The initializer runs before DALItemBase's constructor sets DataRowState.
        /// </summary>
        public IAppLovLockItem Entity { get; set; } = new AppLovLockEntity();
        /// <summary>
        /// String setters replace null with string.Empty, so values set through them are never
        /// null.
        /// </summary>
        public override string SUID { get { return Entity.SUID; } set { Entity.SUID = value ?? string.Empty; } }
        /// <summary>
        /// SKValue is another name for OBJECTSUID: reading or writing either one touches the same
        /// entity field.
        /// </summary>
        public override string SKValue { get { return OBJECTSUID; } set { OBJECTSUID = value; } }
        public override string GetSKValue() { return SKValue; }
        public override void SetSKValue(string value) { SKValue = value; }
        public string CRETASUID { get { return Entity.CRETASUID; } set { Entity.CRETASUID = value ?? string.Empty; } }
        public string DATATAG { get { return Entity.DATATAG; } set { Entity.DATATAG = value ?? string.Empty; } }
        public string DESCRIPTION { get { return Entity.DESCRIPTION; } set { Entity.DESCRIPTION = value ?? string.Empty; } }
        public string EmpSUID { get { return Entity.EmpSUID; } set { Entity.EmpSUID = value ?? string.Empty; } }
        public double EXPIREDATE { get { return Entity.EXPIREDATE; } set { Entity.EXPIREDATE = value; } }
        public DateTime GetEXPIREDATE(bool GMT = false)
        {
            return EXPIREDATE.ToDateTime(GMT);
        }
        public void SetEXPIREDATE(DateTime value, bool GMT = false)
        {
            EXPIREDATE = value.ToDouble(GMT);
        }
        public int FORMATICON { get { return Entity.FORMATICON; } set { Entity.FORMATICON = value; } }
        public bool ISDELETED { get { return Entity.ISDELETED; } set { Entity.ISDELETED = value; } }
        public string Name { get { return Entity.Name; } set { Entity.Name = value ?? string.Empty; } }
        public string OBJECTSUID { get { return Entity.OBJECTSUID; } set { Entity.OBJECTSUID = value ?? string.Empty; } }

        /// <summary>
        /// FLAGS and FLAGSInt read and write the same Entity.FLAGSInt value; the cast does no range
        /// check, so an integer with no matching LockByModeEnum member passes through unchanged in
        /// both directions.
        /// </summary>
        public SELRIREN.CRETA.Utils.Enums.LockByModeEnum FLAGS
        {
            get { return (SELRIREN.CRETA.Utils.Enums.LockByModeEnum)Entity.FLAGSInt; }
            set { Entity.FLAGSInt = (int)value; }
        }

        public int FLAGSInt { get { return Entity.FLAGSInt; } set { Entity.FLAGSInt = value; } }
        public override string USERCODE { get { return Entity.USERCODE; } set { Entity.USERCODE = value ?? string.Empty; } }
        public override double USERDATE { get { return Entity.USERDATE; } set { Entity.USERDATE = value; } }
        public override string USERSERVER { get { return Entity.USERSERVER; } set { Entity.USERSERVER = value ?? string.Empty; } }
        public override string CREATECODE { get { return Entity.CREATECODE; } set { Entity.CREATECODE = value ?? string.Empty; } }
        public override double CREATEDATE { get { return Entity.CREATEDATE; } set { Entity.CREATEDATE = value; } }
        public override string CREATESERVER { get { return Entity.CREATESERVER; } set { Entity.CREATESERVER = value ?? string.Empty; } }
        /// <summary>
        /// DataRowState and HasChanged are kept on the entity, so two items wrapping the same
        /// entity share their save state.
        /// </summary>
        public override DataRowState DataRowState { get { return Entity.DataRowState; } set { Entity.DataRowState = value; } }
        public override bool HasChanged { get { return Entity.HasChanged; } set { Entity.HasChanged = value; } }
        public override void AcceptChanges() { Entity.AcceptChanges(); }
        #endregion


        /// <summary>
        /// Built on the first access to DummyParent and reused for every later save of this item.
        /// </summary>
        private AppLovLockBase<AppLovLockItemBase> _dummyParent;
        protected AppLovLockBase<AppLovLockItemBase> DummyParent
        {
            get { return _dummyParent ?? (_dummyParent = new AppLovLockBase<AppLovLockItemBase>()); }
        }

        #region public static
        /// <summary>
        /// The order of ColumnNames and ReadColumnNames matches the fixed indexes used in InitRead,
        /// from 0 for CRETASUID to 16 for USERSERVER; adding or reordering a column also means
        /// changing those indexes.
        /// </summary>
        internal static string[] ColumnNames = new[] { "CRETASUID", "DATATAG", "DESCRIPTION", "EMPSUID", "EXPIREDATE", "FLAGS", "FORMATICON", "ISDELETED", "NAME", "OBJECTSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string[] InsertColumnNames = new[] { "CRETASUID", "DATATAG", "DESCRIPTION", "EMPSUID", "EXPIREDATE", "FLAGS", "FORMATICON", "ISDELETED", "NAME", "OBJECTSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Unlike the other lists, UpdateColumnNames leaves out CREATECODE, CREATEDATE and
        /// CREATESERVER.
        /// </summary>
        internal static string[] UpdateColumnNames = new[] { "CRETASUID", "DATATAG", "DESCRIPTION", "EMPSUID", "EXPIREDATE", "FLAGS", "FORMATICON", "ISDELETED", "NAME", "OBJECTSUID", "SUID", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string[] ReadColumnNames = new[] { "CRETASUID", "DATATAG", "DESCRIPTION", "EMPSUID", "EXPIREDATE", "FLAGS", "FORMATICON", "ISDELETED", "NAME", "OBJECTSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// While this array is empty, every guard in InitRead passes and all columns are read;
        /// adding a name here skips that column's assignment and leaves its previous value.
        /// ISDELETED has no guard.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { };
        internal static string cmsTableName = "APP_LOV_LOCK";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovLockItemClass";
        #endregion

        #region implementing abstract base
        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;
        public override string TableName { get { return cmsTableName; } }
        public override string TableOwner { get { return cmsTableOwner; } }
        public override string ClassName { get { return cmsClassName; } }
        #endregion

        #region virtual
        /// <summary>
        /// Stamps only the USER columns with the current user code, server and date; the CREATE
        /// columns are left as they are.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Inserts when the state is Added and updates when it is Modified, returning true only
        /// when exactly one row is affected. Deleted logs a warning and returns false, and any
        /// other state also ends in false. Exceptions are logged and swallowed, so callers see
        /// false rather than an exception.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                //create a dummyparent
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        // For example, an insert that affects 0 rows gives rc = 0, and the method
                        // returns false.
                        int rc = DummyParent.ExecuteInsertCommand(this);
                        return (rc == 1);
                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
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

        /// <summary>
        /// Same state switch as SaveItemWithoutParent, awaiting the async insert or update;
        /// exceptions are again logged and turned into false.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                //create a dummyparent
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
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Marks the item modified only when the mode actually changes; passing the same value
        /// twice leaves the change state alone.
        /// </summary>
        protected void CheckDirty(SELRIREN.CRETA.Utils.Enums.LockByModeEnum currentValue, SELRIREN.CRETA.Utils.Enums.LockByModeEnum newValue)
        {
            if (currentValue == newValue) return;
            MarkAsModified(true);
        }

        /// <summary>
        /// Set all members to default
        /// </summary>
        public override void InitNew()
        {
            mbBooleanData &= 0x70;
            mbBooleanData |= 0x08;
            //otherwise the first time, the fields are NULL, but should be empty
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");
            // On a new record USERDATE equals CREATEDATE, while USERCODE and USERSERVER are set to
            // "=" instead of the real user and server.
            USERDATE = CREATEDATE;
            USERCODE = "=";
            USERSERVER = "=";
            // The Added state makes the next SaveItemWithoutParent run an insert.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Load from reader
        /// </summary>
        /// <param name="values"></param>
        internal override void InitRead(object[] values)
        {
            // Each column is read by its fixed index in the value array, matching ReadColumnNames.
            if (!OptionalColumnNames.Any(p => p.Equals("CRETASUID", StringComparison.OrdinalIgnoreCase)))
            {
                CRETASUID = values.Getstring(0);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
            {
                DATATAG = values.Getstring(1);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
            {
                // DESCRIPTION and NAME are set through the entity's _Unsafe setters, so the
                // null-to-empty replacement in this class's property setters does not apply to
                // them.
                Entity.SetDescription_Unsafe(values.Getstring(2));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("EMPSUID", StringComparison.OrdinalIgnoreCase)))
            {
                EmpSUID = values.Getstring(3);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("EXPIREDATE", StringComparison.OrdinalIgnoreCase)))
            {
                EXPIREDATE = values.Getdouble(4);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                // Column 5 is converted to LockByModeEnum and stored through the FLAGS setter as
                // its integer value.
                FLAGS = values.GetEnumValue<SELRIREN.CRETA.Utils.Enums.LockByModeEnum>(5);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FORMATICON", StringComparison.OrdinalIgnoreCase)))
            {
                FORMATICON = values.Getint(6);
            }

            // ISDELETED is read even when it is listed as optional; GetNoNullBool01 is given false
            // as its default, and any nonzero result counts as deleted.
            ISDELETED = values.GetNoNullBool01(7, false) != 0;

            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetName_Unsafe(values.Getstring(8));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("OBJECTSUID", StringComparison.OrdinalIgnoreCase)))
            {
                OBJECTSUID = values.Getstring(9);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(10);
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

            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(14);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(15);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERSERVER", StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = values.Getstring(16);
            }

            mbBooleanData &= 0x70;
            mbBooleanData |= 0x0a;
            // Runs after every assignment, so the values just loaded are not treated as pending
            // edits; with the state then set to Unchanged, a save before any further edit does
            // nothing and returns false.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
    }
}
