/*
 * Maps one row of the APP_LOV_SYSTEMVERSION table, holding a name, a description, a deletion flag
 * and audit stamps, and writes it back without a parent collection. Every column property
 * delegates to the Entity object, so the item acts as a view over that entity. InitNew prepares an
 * unsaved row with a generated key, and InitRead fills the item from a positional value array and
 * marks it unchanged. The save methods then pick an insert or an update from DataRowState and run
 * it through a lazily created DummyParent.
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
    [Serializable]
    [TableName("APP_LOV_SYSTEMVERSION", int.MaxValue)]
    public class AppLovSystemversionItemBase : DALItemBase, IName, IIsDeleted, IAppLovSystemversionItem, ISuid, IEntityBase, IUsercode, IUserdate, ICreatecode, ICreatedate
    {
        #region Private, internal, protected fields

        /// <summary>
        /// Created on the first use of DummyParent and then reused for every later save of this
        /// item.
        /// </summary>
        private AppLovSystemversionBase<AppLovSystemversionItemBase> _dummyParent;

        /// <summary>
        /// All ten table columns, listed in the same order as the other column arrays.
        /// </summary>
        internal static string[] ColumnNames = new[]
            {
                "SUID", 
                "Name", 
                "Description", 
                "ISDELETED", 
                "USERCODE", 
                "USERDATE", 
                "USERSERVER", 
                "CREATECODE", 
                "CREATEDATE", 
                "CREATESERVER"
            }; 

        /// <summary>
        /// Inserts write all ten columns, so both the create and the user audit stamps go in with a
        /// new row.
        /// </summary>
        internal static string[] InsertColumnNames = new[]
            {
                "SUID", 
                "Name", 
                "Description", 
                "ISDELETED", 
                "USERCODE", 
                "USERDATE", 
                "USERSERVER", 
                "CREATECODE", 
                "CREATEDATE", 
                "CREATESERVER"
            }; 

        /// <summary>
        /// Leaves out the three CREATE columns, so an update never overwrites who created the row
        /// or when.
        /// </summary>
        internal static string[] UpdateColumnNames = new[]
            {
                "SUID", 
                "Name", 
                "Description", 
                "ISDELETED", 
                "USERCODE", 
                "USERDATE", 
                "USERSERVER"
            }; 

        /// <summary>
        /// The order sets the array indices that InitRead reads: SUID is 0 and CREATEDATE is 7.
        /// USERSERVER and CREATESERVER are not read back.
        /// </summary>
        internal static string[] ReadColumnNames = new[]
            {
                "SUID", 
                "Name", 
                "Description", 
                "ISDELETED", 
                "USERCODE", 
                "USERDATE", 
                "CREATECODE", 
                "CREATEDATE"
            }; 

        /// <summary>
        /// Empty, so every OptionalColumnNames.Any check in InitRead is false and every guarded
        /// column is read.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[0];

        internal static string cmsTableName = "APP_LOV_SYSTEMVERSION";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovSystemversionItemC";

        #endregion
        #region Public properties

        /// <summary>
        /// Gets the column names of the table associated with this DB Access Layer 
        /// </summary>
        public override string[] TableColumns => ColumnNames;

        /// <summary>
        /// Gets the column names used for inserts
        /// </summary>
        public override string[] InsertTableColumns => InsertColumnNames;

        /// <summary>
        /// Gets the column names used for updates
        /// </summary>
        public override string[] UpdateTableColumns => UpdateColumnNames;

        /// <summary>
        /// Gets the column names used for reads
        /// </summary>
        public override string[] ReadTableColumns => ReadColumnNames;

        /// <summary>
        /// Gets the table name assciated with this DB Access Layer 
        /// </summary>
        public override string TableName => cmsTableName;

        /// <summary>
        /// Gets the table owner of this Item
        /// </summary>
        public override string TableOwner => cmsTableOwner;

        /// <summary>
        /// Gets the class name of the current Item
        /// </summary>
        public override string ClassName => cmsClassName;

        #endregion
        #region properties

        /// <summary>
        /// Gets the dummy parent to perform the CRUD Operations for this item
        /// </summary>
        protected AppLovSystemversionBase<AppLovSystemversionItemBase> DummyParent 
            => _dummyParent ?? (_dummyParent = new AppLovSystemversionBase<AppLovSystemversionItemBase>());    

        /// <summary>
        /// Defaults to a fresh entity. Every column property reads and writes through this object,
        /// so replacing it replaces all of the item's values at once.
        /// </summary>
        public IAppLovSystemversionItem Entity { get; set; } = new AppLovSystemversionEntity();


        #endregion
        #region constructors

        public AppLovSystemversionItemBase()
        { }

        /// <summary>
        /// Creates a new Item object from an existing Entity class
        /// </summary>
        /// <param name="entity"></param>
        public AppLovSystemversionItemBase(IAppLovSystemversionItem entity)
        {
            // Adopts the given entity rather than copying it, so two items built from one entity
            // share their values. A null entity makes the column getters throw.
            Entity = entity;
        }

        #endregion
        #region Destructor

        ~AppLovSystemversionItemBase()
        {
            // Runs the base cleanup with false, the finalizer-path argument.
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// Value of the Primary Key SUID
        /// 
        /// Textual ID which is unique for the data base table
        /// 
        /// Default value of a SUID is "" (empty string)
        ///
        /// </summary>
        public override string SUID
        {
            get => Entity.SUID;
            // Null is stored as an empty string, so SUID read through this item holds no null once
            // it has been set here.
            set => Entity.SUID = value ?? string.Empty;
        }


        /// <summary>
        /// Value of the Sort Key, not applicable for this item, always null
        ///
        /// </summary>
        public override string SKValue
        {
            get => null;
            // Any assignment throws, including one made through SetSKValue, because this table has
            // no sort key.
            set => throw new NotImplementedException("Column is readonly and cannot be set!");
        }

        /// <summary>
        /// Returns the SKValue of the item, same as SKValue property
        /// 
        /// </summary>
        public override string GetSKValue() => SKValue;

        /// <summary>
        /// Sets the internal SKValue of the item, same as SKValue property
        /// 
        /// </summary>
        public override void SetSKValue(string value) => SKValue = value;

        /// <summary>
        /// Value the Name column of the Item
        /// 
        /// </summary>
        public string Name
        {
            get => Entity.Name;
            // As with the other string columns, null becomes an empty string before it reaches the
            // entity.
            set => Entity.Name = value ?? string.Empty;
        }

        /// <summary>
        /// Value the Description column of the Item
        /// 
        /// </summary>
        public string Description
        {
            get => Entity.Description;
            set => Entity.Description = value ?? string.Empty;
        }

        /// <summary>
        /// Value the ISDELETED column of the Item
        /// 
        /// </summary>
        public bool ISDELETED
        {
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }


        /// <summary>
        /// Value the USERCODE column of the Item
        /// 
        /// </summary>
        public override string USERCODE
        {
            get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? string.Empty;
        }

        /// <summary>
        /// Value the USERDATE column of the Item
        /// 
        /// </summary>
        public override double USERDATE
        {
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }


        /// <summary>
        /// Value the CREATECODE column of the Item
        /// 
        /// </summary>
        public override string CREATECODE
        {
            get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? string.Empty;
        }

        /// <summary>
        /// Value the CREATEDATE column of the Item
        /// 
        /// </summary>
        public override double CREATEDATE
        {
            get => Entity.CREATEDATE;
            set => Entity.CREATEDATE = value;
        }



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


        #region methods

        /// <summary>
        /// Sets all modified values which for example user name and user date 
        /// if they are not set explicitly manually
        /// </summary>
        protected override void SetModifiedValues()
        {
            // Stamps the row with the current user code and user date, which the update column
            // list then writes.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }


        protected override bool SaveItemWithoutParent()
        {
            try
            {
                // Only Added and Modified reach the database. Unchanged, Detached and Deleted all
                // fall through to return false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        // Succeeds only when exactly one row is affected. For example, an insert
                        // that affects 0 rows returns false.
                        return DummyParent.ExecuteInsertCommand(this) == 1;

                    case DataRowState.Modified:
                        // An update that matches no row, for example because the SUID no longer
                        // exists, affects 0 rows and returns false.
                        return DummyParent.ExecuteUpdateCommand(this) == 1;

                    case DataRowState.Deleted:                   
                        // Deletion is not performed. The method logs a warning and returns false.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the command are logged as warnings and not rethrown, so the
                // caller only sees false.
                Log.Warn(ex);
            }

            return false;
        }

        /// <remarks>
        /// ATTETNTION: This method MUST return asynchronously to the caller inside of the async context.
        /// In other words, all code called by this method must return asynchronously as well until the task was
        /// put back to the thread pool !!!
        /// </remarks>
        /// <returns></returns>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                // Makes the same choice of cases as SaveItemWithoutParent, but awaits the database
                // commands instead of blocking on them.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int rc = await DummyParent.ExecuteInsertCommandAsync(this);
                            // True only for exactly one inserted row, the same rule as the
                            // blocking version.
                            return rc == 1;
                        }

                    case DataRowState.Modified:
                        {
                            int rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                            return rc == 1;
                        }

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures of the awaited commands are also caught here, so the returned task
                // completes with false rather than faulting.
                Log.Warn(ex);
            }

            return false;
        }

        public override void InitNew()
        {
            // Keeps only the bits inside 0x70 and then sets 0x8. InitRead clears the same bits but
            // sets 0xA, so new and loaded items end with different flag values.
            mbBooleanData &= 0x70; // clearing bits
            mbBooleanData |= 0x8;

            // generate primary key
            SUID = MDataAccesLayer.DAL_GetSUID();

            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // The create and user dates start out equal. USERCODE gets the fixed value "=" instead
            // of the user code that CREATECODE receives.
            USERDATE = CREATEDATE;
            USERCODE = "=";

            // Marking the row Added makes the next save run an insert.
            DataRowState = DataRowState.Added;
        }

        /// <param name="values"></param>
        internal override void InitRead(object[] values)
        {
            // The value indices must match the order of ReadColumnNames. Reordering that array
            // without changing these indices would load the wrong columns into the properties.
            if (!OptionalColumnNames.Any(p=>p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(0);
            }

            if (!OptionalColumnNames.Any(p=>p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
            {
                // Name and Description are set through the entity's own setter methods rather than
                // through the null-coalescing properties used for the other columns.
                Entity.SetName_Unsafe(values.Getstring(1));
            }

            if (!OptionalColumnNames.Any(p=>p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetDescription_Unsafe(values.Getstring(2));
            }

            // ISDELETED is read without an optional-column check, and any nonzero value counts as
            // true. False is passed along with index 3, so a missing value presumably also reads
            // as false.
            ISDELETED = values.GetNoNullBool01(3, false) != 0;

            if (!OptionalColumnNames.Any(p=>p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(4);
            }

            if (!OptionalColumnNames.Any(p=>p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(5);
            }

            if (!OptionalColumnNames.Any(p=>p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(6);
            }

            if (!OptionalColumnNames.Any(p=>p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(7);
            }

            mbBooleanData &= 0x70; // clearing bits
            mbBooleanData |= 0xA;
            // Accepting changes and then setting the state to Unchanged means that the values just
            // loaded count as no edit. A save right after the load falls through the switch and
            // returns false without writing.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        #endregion
    }
}
