/*
 * Maps one APP_CONNECTAS row onto an entity object: every column property reads and writes through
 * Entity rather than through fields of its own. InitNew prepares a fresh record with a new SUID
 * and creation stamps and marks it Added. InitRead fills it from a row's values, given in
 * ReadColumnNames order, and marks it Unchanged. SaveItemWithoutParent and its async twin choose
 * insert or update from DataRowState. They run the statement through a lazily created
 * AppConnectasBase object, and the static column arrays tell the base class which columns each
 * statement uses.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml.Serialization;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [TableName("APP_CONNECTAS", int.MaxValue)]
    [Serializable]
    public class AppConnectasItemBase : DALItemBase,
                                        IIsDeleted,
                                        DbEntity.Interfaces.IAppConnectasItem
    {
        // Needed for SaveItemWithoutParent when nullptr has been given.
        AppConnectasBase<AppConnectasItemBase> _dummyParent;
        #region
        public override string[] TableColumns { get { return ColumnNames; } }
        public override string[] InsertTableColumns { get { return InsertColumnNames; } }
        public override string[] UpdateTableColumns { get { return UpdateColumnNames; } }
        public override string[] ReadTableColumns { get { return ReadColumnNames; } }
        public override string TableName {
            get { return cmsTableName; }
        }

        public override string TableOwner
        {
            get { return cmsTableOwner; }
        }

        // Needed for SaveItemWithoutParent when nullptr has been given.
        protected AppConnectasBase<AppConnectasItemBase> DummyParent { get => _dummyParent??(_dummyParent=new AppConnectasBase<AppConnectasItemBase>()); }
        #endregion

        #region Transaction data
        /// <summary>
        /// Defaults to a new AppConnectasEntity so an item built with the parameterless constructor
        /// can be filled at once; the other constructor replaces it with the caller's entity as
        /// given.
        /// </summary>
        public DbEntity.Interfaces.IAppConnectasItem Entity { get; set; } = new DbEntity.Entities.AppConnectasEntity();
        #endregion Transaction data

        public AppConnectasItemBase() : base()
        {
        }

        public AppConnectasItemBase(DbEntity.Interfaces.IAppConnectasItem entity) : base()
        {
            Entity = entity;
        }

        ~AppConnectasItemBase()
        {
            Dispose(false);
        }

        #region
        #region Properties of AppConnectasItemBase (to be overwritten in derived class ?!?)
        public override string ClassName
        {
            get { return cmsClassName; }
        }

        /// <summary>
        /// Casts Entity to ISuid, so an entity that lacks that interface throws
        /// InvalidCastException here; assigning null stores an empty string.
        /// </summary>
        public override string SUID { get => ((ISuid)Entity).SUID; set => ((ISuid)Entity).SUID = value ?? string.Empty; }

        /* SKValue - only for read access */
        override public string SKValue { get { return null; } set { throw new NotImplementedException("Column is readonly and cannot be set!"); } }

        /* SKValue - only for read access */
        override public string GetSKValue() { return SKValue; }
        override public void SetSKValue(string value) { SKValue = value; }


        #region Properties from IAppConnectasItem

        /// <summary>
        /// Each string setter here turns null into an empty string before it reaches the entity.
        /// </summary>
        public string LogInUserSUID { get => Entity.LogInUserSUID; set => Entity.LogInUserSUID = value ?? string.Empty; }
        public string ConnectAsUserSUID { get => Entity.ConnectAsUserSUID; set => Entity.ConnectAsUserSUID = value ?? string.Empty; }
        /// <summary>
        /// Kept as a double like the audit dates; InitRead reads it with Getdouble from a number
        /// column.
        /// </summary>
        public double ExpirationDate { get => Entity.ExpirationDate; set => Entity.ExpirationDate = value; }
        public int Flags { get => Entity.Flags; set => Entity.Flags = value; }
        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }
        public string DataTag { get => Entity.DataTag; set => Entity.DataTag = value ?? string.Empty; }

        #endregion Properties from IAppConnectasItem

        #region Properties from ISpreadMaintenance

        /// <summary>
        /// Each audit value is reached through its own interface cast on Entity, so the entity must
        /// implement all six interfaces for these properties to work.
        /// </summary>
        public override string USERCODE { get => ((IUsercode)Entity).USERCODE; set => ((IUsercode)Entity).USERCODE = value ?? string.Empty; }
        public override double USERDATE { get => ((IUserdate)Entity).USERDATE; set => ((IUserdate)Entity).USERDATE = value; }
        public override string USERSERVER { get => ((IUserserver)Entity).USERSERVER; set => ((IUserserver)Entity).USERSERVER = value ?? string.Empty; }


        public override string CREATECODE { get => ((ICreatecode)Entity).CREATECODE; set => ((ICreatecode)Entity).CREATECODE = value ?? string.Empty; }
        public override double CREATEDATE { get => ((ICreatedate)Entity).CREATEDATE; set => ((ICreatedate)Entity).CREATEDATE = value; }
        public override string CREATESERVER { get => ((ICreateserver)Entity).CREATESERVER; set => ((ICreateserver)Entity).CREATESERVER = value ?? string.Empty; }
        #endregion Properties from ISpreadMaintenance

        #region Properties from IEntityBase

        /// <summary>
        /// Row state and change flag live on the entity, so the save methods and AcceptChanges see
        /// the same state the entity holds.
        /// </summary>
        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }

        override public void AcceptChanges() => Entity.AcceptChanges();

        #endregion Properties from IEntityBase
        #endregion
        #endregion Properties of AppConnectasItemBase (to be overwritten in derived class ?!?)

        /// <summary>
        /// Refreshes only the USER* stamps from MDataAccesLayer; the CREATE* stamps stay as set by
        /// InitNew or InitRead.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Added runs an insert and Modified an update, and success means exactly one affected row,
        /// so an update that matches no row returns false. Deleted only logs and returns false, and
        /// any other state falls through to false. Exceptions are logged and swallowed, so callers
        /// see only false.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rows;
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rows = DummyParent.ExecuteInsertCommand(this);
                        return rows == 1;
                    case DataRowState.Modified:
                        rows = DummyParent.ExecuteUpdateCommand(this);
                        return rows == 1;
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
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
        /// Same decisions as SaveItemWithoutParent; exceptions thrown by the awaited commands are
        /// caught, logged and turned into false as well.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                int rows;
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rows = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rows == 1;
                    case DataRowState.Modified:
                        rows = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rows == 1;
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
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
            // Masking with 112 clears bits 0 to 3 and keeps bits 4 to 6, and then bit 3 is set;
            // for example 0b0101_0011 becomes 0b0101_0000 and then 0b0101_1000.
            mbBooleanData &= 112;      // Keep only 0b0111_0000
            mbBooleanData |= 8;      // Set Insertable  (0b0000_1000)

            /* Initial Values for 'Fields' */
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");

            // USERDATE copies the creation time so both dates start equal, while user code and
            // server get the literal "=" rather than the current user's values.
            USERDATE = CREATEDATE;
            USERCODE = "=";
            USERSERVER = "=";

            // Set last so the save methods treat the item as an insert.
            DataRowState = DataRowState.Added;    // New item => set DataRowState: Added (for insert on save)
        }

        /// <summary>
        /// Indexes 0 to 12 must follow ReadColumnNames order. A column listed in
        /// OptionalColumnNames is skipped and keeps its current value; the name match ignores case,
        /// so "UserServer" matches.
        /// </summary>
        internal override void InitRead(object[] values)    // The columns in the order of ReadColumnNames
        {
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase))) SUID = values.Getstring(0); // cvarchar2
            if (!OptionalColumnNames.Any(p => p.Equals("LogInUserSUID", StringComparison.OrdinalIgnoreCase))) LogInUserSUID = values.Getstring(1); // cvarchar2
            if (!OptionalColumnNames.Any(p => p.Equals("ConnectAsUserSUID", StringComparison.OrdinalIgnoreCase))) ConnectAsUserSUID = values.Getstring(2); // cvarchar2
            if (!OptionalColumnNames.Any(p => p.Equals("ExpirationDate", StringComparison.OrdinalIgnoreCase))) ExpirationDate = values.Getdouble(3); // cnumber:15
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase))) Flags = values.Getint(4); // cnumber:10
            // Read without the optional-column check, so ISDELETED is always taken from index 5; a
            // nonzero result means deleted, with false as the default.
            ISDELETED = values.GetNoNullBool01(5, false) != 0; // cvarchar2
            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase))) DataTag = values.Getstring(6); // cvarchar2
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase))) USERCODE = values.Getstring(7); // cvarchar2
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase))) USERDATE = values.Getdouble(8); // cnumber:15
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase))) USERSERVER = values.Getstring(9); // cvarchar2
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase))) CREATECODE = values.Getstring(10); // cvarchar2
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase))) CREATEDATE = values.Getdouble(11); // cnumber:15
            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase))) CREATESERVER = values.Getstring(12); // cvarchar2

            // After masking, OR with 10 sets bits 1 and 3; for example 0b0111_1111 becomes
            // 0b0111_0000 and then 0b0111_1010.
            mbBooleanData &= 112;      // Keep only 0b0111_0000
            mbBooleanData |= 10;      // Set Readonly  (0b_0000_1010)
            // Runs after all the setters above so their changes are accepted; the explicit
            // Unchanged then keeps a freshly read row from counting as added or modified on save.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }

        /// <summary>
        /// The order here matches the index each column gets in InitRead.
        /// </summary>
        internal static string[] ColumnNames = new string[] { "SUID", "LogInUserSUID", "ConnectAsUserSUID", "ExpirationDate", "Flags", "ISDELETED", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };

        internal static string[] InsertColumnNames = new string[] { "SUID", "LogInUserSUID", "ConnectAsUserSUID", "ExpirationDate", "Flags", "ISDELETED", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };

        /// <summary>
        /// Leaves out the CREATE* columns, so an update never overwrites the creation stamps.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[] { "SUID", "LogInUserSUID", "ConnectAsUserSUID", "ExpirationDate", "Flags", "ISDELETED", "DataTag", "USERCODE", "USERDATE", "UserServer" };

        internal static string[] ReadColumnNames = new string[] { "SUID", "LogInUserSUID", "ConnectAsUserSUID", "ExpirationDate", "Flags", "ISDELETED", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        /// <summary>
        /// Empty, so InitRead assigns every column.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { };

        internal static string cmsTableName = "APP_CONNECTAS";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppConnectasItemClass";
    }
}
