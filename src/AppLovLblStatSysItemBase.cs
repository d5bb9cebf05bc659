/*
 * Maps one row of APP_LOV_LABELSTATUSSYSTEM onto an IAppLovLblStatSysItem entity, which holds
 * every column value. Each property reads and writes through Entity, and string setters turn null
 * into an empty string. InitRead fills the entity from a value array ordered like ReadColumnNames
 * and marks it unchanged, while InitNew stamps a new row and marks it Added. Saving chooses insert
 * or update from DataRowState and hands the work to a lazily created AppLovLblStatSysBase
 * instance; it succeeds only when exactly one row is affected.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System;
using System.Linq;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using System.Data;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.Extensions;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// <para>This is the DAL (Data Access Layer) representation of the XDAL (private eXtended Data Access Layer) item of the 'APP_LOV_LABELSTATUSSYSTEM' table.</para>
    /// </summary>
    [TableName("APP_LOV_LABELSTATUSSYSTEM", int.MaxValue)]
    [Serializable()]
    public class AppLovLblStatSysItemBase : DALItemBase, IDisposable, IDescription, IFlags, IIsDeleted, IName, IAppLovLblStatSysItem, SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic.ILovItem, ISuid, IDataTag, ICreatedate, IUserdate, ICreatecode, IUsercode, IEntityBase
    {
        #region Field names

        internal static string[] ColumnNames = new string[] {
            "DESCRIPTION", "DESCRIPTION_AXIS", "DISPLAYFLAGS", "FLAGS", "FORMATFLAGS",
            "ISDELETED", "NAME", "NEXTSUID", "SUID", "CREATECODE",
            "CREATEDATE", "CREATESERVER",
            "USERCODE", "USERDATE", "USERSERVER"};

        /// <summary>
        /// Matches ColumnNames entry for entry, including the three CREATE* and USER* server
        /// columns.
        /// </summary>
        internal static string[] InsertColumnNames = new string[] {
            "DESCRIPTION", "DESCRIPTION_AXIS", "DISPLAYFLAGS", "FLAGS", "FORMATFLAGS",
            "ISDELETED", "NAME", "NEXTSUID", "SUID", "CREATECODE",
            "CREATEDATE", "CREATESERVER",
            "USERCODE", "USERDATE", "USERSERVER"};

        /// <summary>
        /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, which are listed for insert but not
        /// for update.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[] {
            "DESCRIPTION", "DESCRIPTION_AXIS", "DISPLAYFLAGS", "FLAGS", "FORMATFLAGS",
            "ISDELETED", "NAME", "NEXTSUID", "SUID",
            "USERCODE", "USERDATE", "USERSERVER"};

        /// <summary>
        /// The order here fixes the indexes InitRead uses. DESCRIPTION is 0 and CREATEDATE is 10.
        /// Because CREATESERVER is absent, USERCODE is 11 and USERDATE is 12, not the positions
        /// they hold in ColumnNames.
        /// </summary>
        internal static string[] ReadColumnNames = new string[] {
            "DESCRIPTION", "DESCRIPTION_AXIS", "DISPLAYFLAGS", "FLAGS", "FORMATFLAGS",
            "ISDELETED", "NAME", "NEXTSUID", "SUID", "CREATECODE",
            "CREATEDATE",
            "USERCODE", "USERDATE"};

        /// <summary>
        /// Empty, so every OptionalColumnNames.Any check in InitRead is false and every read column
        /// is assigned.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] {};

        public override string[] TableColumns { get { return ColumnNames; } }

        public override string[] InsertTableColumns { get { return InsertColumnNames; } }

        public override string[] UpdateTableColumns { get { return UpdateColumnNames; } }

        public override string[] ReadTableColumns { get { return ReadColumnNames; } }

        #endregion // Field names

        #region class constants

        internal static string cmsTableName = "APP_LOV_LABELSTATUSSYSTEM";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovLblStatSysItemC";

        public override string TableName { get { return cmsTableName; } }
        public override string TableOwner { get { return cmsTableOwner; } }
        public override string ClassName { get { return cmsClassName; } }

        #endregion // class constants

        #region dummy parent

        private AppLovLblStatSysBase<AppLovLblStatSysItemBase> _dummyParent;
        /// <summary>
        /// Created on first access and then reused for every later save of this item.
        /// </summary>
        protected AppLovLblStatSysBase<AppLovLblStatSysItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovLblStatSysBase<AppLovLblStatSysItemBase>());

        #endregion // dummy parent

        #region xdal entities

        /// <summary>
        /// Holds all column values; every property below dereferences it, so setting it to null
        /// makes property access throw NullReferenceException.
        /// </summary>
        public IAppLovLblStatSysItem Entity { get; set; } = new AppLovLblStatSysEntity();

        #endregion // xdal entities

        #region Constructors / Destructors

        public AppLovLblStatSysItemBase()
        {
        }

        /// <summary>
        /// Stores the given reference, so later changes made through this item are visible through
        /// the caller's entity object.
        /// </summary>
        public AppLovLblStatSysItemBase(IAppLovLblStatSysItem entity)
        {
            this.Entity = entity;
        }

        ~AppLovLblStatSysItemBase()
        {
            Dispose(false);
        }

        #endregion // Constructors / Destructors

        #region class properties

        public override string SUID
        {
            get { return Entity.SUID; }
            // Like the other string setters, turns null into an empty string so the entity never
            // receives null here.
            set { Entity.SUID = value ?? string.Empty; }
        }

        /// <summary>
        /// The getter always returns null and the setter always throws. As a result, SetSKValue
        /// throws for any value, null included.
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
            return this.SKValue;
        }

        public override void SetSKValue(string value)
        {
            this.SKValue = value;
        }

        public string DESCRIPTION
        {
            get { return Entity.DESCRIPTION; }
            set { Entity.DESCRIPTION = value ?? string.Empty; }
        }

        public string DESCRIPTION_AXIS
        {
            get { return Entity.DESCRIPTION_AXIS; }
            set { Entity.DESCRIPTION_AXIS = value ?? string.Empty; }
        }

        public int DISPLAYFLAGS
        {
            get { return Entity.DISPLAYFLAGS; }
            set { Entity.DISPLAYFLAGS = value; }
        }

        /// <summary>
        /// DATATAG appears in none of the column lists, and InitRead never assigns it.
        /// </summary>
        public string DATATAG
        {
            get { return Entity.DATATAG; }
            set { Entity.DATATAG = value ?? string.Empty; }
        }

        /// <summary>
        /// Backs the FLAGS column, read from index 3 in InitRead.
        /// </summary>
        public int FLAGSInt
        {
            get { return Entity.FLAGSInt; }
            set { Entity.FLAGSInt = value; }
        }

        public int FORMATFLAGS
        {
            get { return Entity.FORMATFLAGS; }
            set { Entity.FORMATFLAGS = value; }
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

        public string NEXTSUID
        {
            get { return Entity.NEXTSUID; }
            set { Entity.NEXTSUID = value ?? string.Empty; }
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

        #endregion // class properties

        #region IDalItemBase implementation

        /// <summary>
        /// Stored on the entity. The save methods branch on it to pick insert, update or nothing.
        /// </summary>
        public override DataRowState DataRowState
        {
            get { return Entity.DataRowState; }
            set { Entity.DataRowState = value; }
        }

        public override bool HasChanged
        {
            get { return Entity.HasChanged; }
            set { Entity.HasChanged = value; }
        }

        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Restamps only the user code and date; the creation stamps are left as they are.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Returns true only when the insert or update reports exactly one affected row, so a count
        /// of 0 or 2 gives false. Unchanged and Detached states fall through to false. Any
        /// exception is logged and swallowed, and also gives false.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int rc = DummyParent.ExecuteInsertCommand(this);
                            return (rc == 1);
                        }

                    case DataRowState.Modified:
                        {
                            int rc = DummyParent.ExecuteUpdateCommand(this);
                            return (rc == 1);
                        }

                    // A deleted item only produces a warning. No command runs and the method
                    // returns false.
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
        /// Works like SaveItemWithoutParent but awaits the parent's async commands.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:

                        // rc is scoped to the whole switch block, so the Modified section below
                        // assigns it without redeclaring. Moving this declaration into braces
                        // would stop that section from compiling.
                        int rc = await DummyParent.ExecuteInsertCommandAsync(this);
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
            // Keeps only the bits of value 16, 32 and 64, then sets 8. For example, 255 becomes
            // 112 and then 120.
            mbBooleanData &= 112;
            mbBooleanData |= 8;

            SUID = MDataAccesLayer.DAL_GetSUID();
            // Read once and copied to USERDATE below, so a new row's creation and user dates are
            // identical.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = CREATEDATE;
            // USERCODE gets the literal "=", not the user code just stored in CREATECODE.
            USERCODE = "=";
            // Added makes a later save take the insert path.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// values must follow ReadColumnNames order and hold at least 13 entries, indexes 0 to 12.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p=>p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
                DateHelper.SetDescription_Unsafe(Entity, DbReaderExtension.Getstring(values, 0));
            if (!OptionalColumnNames.Any(p=>p.Equals("DESCRIPTION_AXIS", StringComparison.OrdinalIgnoreCase)))
                DESCRIPTION_AXIS = DbReaderExtension.Getstring(values, 1);
            if (!OptionalColumnNames.Any(p=>p.Equals("DISPLAYFLAGS", StringComparison.OrdinalIgnoreCase)))
                DISPLAYFLAGS = DbReaderExtension.Getint(values, 2);
            if (!OptionalColumnNames.Any(p=>p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
                FLAGSInt = DbReaderExtension.Getint(values, 3);
            if (!OptionalColumnNames.Any(p=>p.Equals("FORMATFLAGS", StringComparison.OrdinalIgnoreCase)))
                FORMATFLAGS = DbReaderExtension.Getint(values, 4);
            // ISDELETED skips the optional-column check. GetNoNullBool01 is called with false as
            // its default, and any nonzero result counts as true.
            ISDELETED = (DbReaderExtension.GetNoNullBool01(values, 5, false) != 0);
            if (!OptionalColumnNames.Any(p=>p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
                DateHelper.SetName_Unsafe(Entity, DbReaderExtension.Getstring(values, 6));
            if (!OptionalColumnNames.Any(p=>p.Equals("NEXTSUID", StringComparison.OrdinalIgnoreCase)))
                NEXTSUID = DbReaderExtension.Getstring(values, 7);
            if (!OptionalColumnNames.Any(p=>p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                SUID = DbReaderExtension.Getstring(values, 8);
            if (!OptionalColumnNames.Any(p=>p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
                CREATECODE = DbReaderExtension.Getstring(values, 9);
            if (!OptionalColumnNames.Any(p=>p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
                CREATEDATE = DbReaderExtension.Getdouble(values, 10);
            if (!OptionalColumnNames.Any(p=>p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
                USERCODE = DbReaderExtension.Getstring(values, 11);
            if (!OptionalColumnNames.Any(p=>p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                USERDATE = DbReaderExtension.Getdouble(values, 12);

            // Same mask as InitNew, but it sets the bits of value 2 and 8. For example, 255
            // becomes 112 and then 122.
            mbBooleanData &= 112;
            mbBooleanData |= 10;

            // Accepting changes and then forcing Unchanged means a freshly read row is skipped by
            // the save methods until a property change alters its state.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }

        #endregion // IDalItemBase implementation
    }
}
