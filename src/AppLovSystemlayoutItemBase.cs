/*
 * Wraps one row of APP_LOV_SYSTEMLAYOUT around an entity object. Every column property reads and
 * writes that entity, and string setters turn null into an empty string. InitNew stamps a new row
 * with creator, date and key. InitRead fills the row from a value array in ReadColumnNames order
 * and marks it unchanged. Saving without a parent looks at DataRowState and hands the row to a
 * lazily built collection object, which runs the insert or update command and reports success only
 * when exactly one row is affected.
 */
using System;
using System.Data;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.Extensions;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	[TableName("APP_LOV_SYSTEMLAYOUT", Int32.MaxValue)]
	[Serializable]
	public class AppLovSystemlayoutItemBase : DALItemBase, IDisposable, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IName, IAppLovSystemlayoutItem, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.ISuid, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IEntityBase, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IUsercode, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IUserdate, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.ICreatecode, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.ICreatedate
    {

        /// <summary>
        /// Backing field for DummyParent; it stays null until the first save needs a command
        /// executor.
        /// </summary>
        AppLovSystemlayoutBase<AppLovSystemlayoutItemBase> _dummyParent = null;
        /// <summary>
        /// The four column lists come from the static arrays at the end of the class.
        /// ReadColumnNames has no UserServer or CREATESERVER, so a read row holds 10 values while
        /// an insert names 12 columns.
        /// </summary>
        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;
        public override string TableName { get { return cmsTableName; } }
        public override string TableOwner { get { return cmsTableOwner; } }
        public override string ClassName { get { return cmsClassName; } }
        /// <summary>
        /// A fresh collection is built on first access and then reused; it serves only as the
        /// object that runs insert and update commands for this single row.
        /// </summary>
        protected AppLovSystemlayoutBase<AppLovSystemlayoutItemBase> DummyParent { get => _dummyParent ?? (_dummyParent = new AppLovSystemlayoutBase<AppLovSystemlayoutItemBase>()); }

        /// <summary>
        /// All column properties forward to this object, so two wrappers built on the same entity
        /// share every value and change flag.
        /// </summary>
        public IAppLovSystemlayoutItem Entity { get; set; } = new SELRIREN.CRETA.Database.DbEntity.Entities.AppLovSystemlayoutEntity();

        #region Constructors
        public AppLovSystemlayoutItemBase() { }

        /// <summary>
        /// Replaces the default entity; a null argument would make every later property access
        /// fail.
        /// </summary>
        public AppLovSystemlayoutItemBase(IAppLovSystemlayoutItem entity)
        {
            Entity = entity;
        }
        #endregion

        ~AppLovSystemlayoutItemBase()
        {
            Dispose(false);
        }

        #region Interface Properties

        /// <summary>
        /// A null key is stored as an empty string, the same rule used by the other string setters
        /// below.
        /// </summary>
        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }

        /// <summary>
        /// This table has no secondary key, so the getter always returns null and any set throws.
        /// SetSKValue therefore throws for every value, including null.
        /// </summary>
        public override string SKValue
        {
            get { return null; }
            set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
        }

        public override string GetSKValue()
        {
            return SKValue;
        }

        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        #region BaseEntity Entity
        public string Name { get => Entity.Name; set => Entity.Name = value ?? string.Empty; }
        public string Description
        {
            get => Entity.Description;
            set => Entity.Description = value ?? string.Empty;
        }
        public string ColPossible { get => Entity.ColPossible; set => Entity.ColPossible = value ?? string.Empty; }
        public string ColDefault { get => Entity.ColDefault; set => Entity.ColDefault = value ?? string.Empty; }
        public string ColWidth { get => Entity.ColWidth; set => Entity.ColWidth = value ?? string.Empty; }

        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }

        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }

        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }
        #endregion

        #region INotifyPropertyChanged
        public override void AcceptChanges() => Entity.AcceptChanges();
        #endregion

        #endregion

        #region Protected methodes
        /// <summary>
        /// Updates only the modifier stamp; CREATECODE and CREATEDATE keep the values set by
        /// InitNew or InitRead.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Returns true only when the command reports exactly 1 affected row. Deleted rows are
        /// logged and return false. Unchanged or detached rows fall through to false. A thrown
        /// exception is logged and also gives false, so callers see a failure but never the
        /// exception.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int lRC;
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        lRC = DummyParent.ExecuteInsertCommand(this);
                        return lRC == 1;
                    case DataRowState.Modified:
                        lRC = DummyParent.ExecuteUpdateCommand(this);
                        return lRC == 1;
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
        /// Async form of SaveItemWithoutParent with the same outcomes: true only on exactly 1
        /// affected row, false for deleted, unchanged or detached rows, and false after a logged
        /// exception.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                int lRC;
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        lRC = await DummyParent.ExecuteInsertCommandAsync(this);
                        return lRC == 1;
                    case DataRowState.Modified:
                        lRC = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return lRC == 1;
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
        #region Internal methodes
        /// <summary>
        /// Order matters: CREATEDATE is read once and copied into USERDATE, so both stamps hold the
        /// same value. USERCODE gets "=" instead of the creator's code. The row ends as Added,
        /// which makes the next save an insert.
        /// </summary>
        public override void InitNew()
        {
            mbBooleanData &= 0b1110000;
            mbBooleanData |= 0b00001000;
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = CREATEDATE;
            USERCODE = "=";
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// values must follow ReadColumnNames: 0 SUID, 1 Name, 2 Description, 3 to 5 the three Col
        /// fields, 6 USERCODE, 7 USERDATE, 8 CREATECODE, 9 CREATEDATE. A column listed in
        /// OptionalColumnNames is skipped and keeps its current value. Because that list is empty
        /// here, all ten are read.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
            {
                // Name and Description go through the entity's _Unsafe setters, not the
                // properties, so the null-to-empty rule of the property setters is not applied
                // here.
                Entity.SetName_Unsafe(values.Getstring(1));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetDescription_Unsafe(values.Getstring(2));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ColPossible", StringComparison.OrdinalIgnoreCase)))
            {
                ColPossible = values.Getstring(3);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ColDefault", StringComparison.OrdinalIgnoreCase)))
            {
                ColDefault = values.Getstring(4);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ColWidth", StringComparison.OrdinalIgnoreCase)))
            {
                ColWidth = values.Getstring(5);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(6);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(7);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(8);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(9);
            }

            // Same flag reset as in InitNew, but with the extra 0b10 bit set, so rows loaded from
            // the database carry different flags from rows created by InitNew.
            mbBooleanData &= 0b1110000;
            mbBooleanData |= 0b00001010;
            // AcceptChanges runs after all fields are filled, so loading a row does not leave it
            // marked as changed.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        #endregion

        #region Static stuff
        /// <summary>
        /// These arrays are static and not readonly, so a change made to one affects every instance
        /// of the class. UserServer and CREATESERVER appear in the insert list but have no property
        /// in this class.
        /// </summary>
        internal static string[] ColumnNames = new string[] { "SUID", "Name", "Description", "ColPossible", "ColDefault", "ColWidth", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        internal static string[] InsertColumnNames = new string[] { "SUID", "Name", "Description", "ColPossible", "ColDefault", "ColWidth", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        internal static string[] UpdateColumnNames = new string[] { "SUID", "Name", "Description", "ColPossible", "ColDefault", "ColWidth", "USERCODE", "USERDATE", "UserServer" };
        internal static string[] ReadColumnNames = new string[] { "SUID", "Name", "Description", "ColPossible", "ColDefault", "ColWidth", "USERCODE", "USERDATE", "CREATECODE", "CREATEDATE" };
        /// <summary>
        /// Empty, so InitRead skips no column.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { };

        internal static string cmsTableName = "APP_LOV_SYSTEMLAYOUT";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovSystemlayoutItemClass";
        #endregion

    }
}
