/*
 * Maps one APP_SNAPSHOTCONTENT row onto an entity object: each column property reads and writes
 * through `Entity`, and string setters turn null into an empty string. `InitNew` prepares an
 * unsaved row by setting its SUID and create/user stamps and marking it Added. `InitRead` fills
 * the item from a positional value array whose order must match `ColumnNames`, then marks it
 * Unchanged. Saving an item that is not part of a collection depends on `DataRowState`: the item
 * is passed to the insert or update command of a collection instance that it creates lazily and
 * keeps.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.TELRELIX.Database.DbEntity.Entities;
using SELRIREN.TELRELIX.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.TELRELIX.Database.XDAL.DAL
{
    /// GENERATED CLASS
    /// base item class for AppSnapshotcontentItem
    [Serializable]
    [TableName("APP_SNAPSHOTCONTENT", 2147483647)]
    public class AppSnapshotcontentItemBase : DALItemBase, IDisposable, IIsDeleted
    {
        /// <summary>
        /// Backing field for `DummyParent`; it stays null until the first standalone save needs it,
        /// and the item then keeps that same instance.
        /// </summary>
        private AppSnapshotcontentBase<AppSnapshotcontentItemBase> _dummyParent;

        #region Overrides

        /// <summary>
        /// Returns the shared static array itself, so any change to its elements affects every
        /// instance of this class.
        /// </summary>
        public override string[] TableColumns => ColumnNames;

        public override string[] InsertTableColumns => InsertColumnNames;

        /// <summary>
        /// `UpdateColumnNames` leaves out CREATECODE, CREATEDATE and CREATESERVER, unlike the
        /// insert and read lists.
        /// </summary>
        public override string[] UpdateTableColumns => UpdateColumnNames;

        public override string[] ReadTableColumns => ReadColumnNames;

        public override string TableName
        {
            get { return cmsTableName; }
        }

        public override string TableOwner
        {
            get { return cmsTableOwner; }
        }

        public override string ClassName
        {
            get { return cmsClassName; }
        }

        #endregion

        #region Properties of base class

        /// <summary>
        /// Creates the collection object on first use and reuses it for every later synchronous or
        /// asynchronous save of this item.
        /// </summary>
        protected AppSnapshotcontentBase<AppSnapshotcontentItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppSnapshotcontentBase<AppSnapshotcontentItemBase>());

        /// column data as entity
        public IAppSnapshotcontentItem Entity { get; set; } = new AppSnapshotcontentEntity();
        #endregion

        #region Constructors and Destructors

        /// item constructor> needs to be public because of PageManager (reflection)
        public AppSnapshotcontentItemBase()
        {
        }

        /// <summary>
        /// Wraps an existing entity instead of the default empty one; the properties then read and
        /// write that object directly.
        /// </summary>
        public AppSnapshotcontentItemBase(IAppSnapshotcontentItem entity)
        {
            Entity = entity;
        }

        /// <summary>
        /// Runs only on finalization and passes false to `Dispose`.
        /// </summary>
        ~AppSnapshotcontentItemBase() { Dispose(false); }

        #endregion

        #region Properties

        public override string SUID
        {
            get => Entity.SUID;
            // The null-to-empty coalescing means the setter never stores null, and the other
            // string column setters below do the same.
            set => Entity.SUID = value ?? String.Empty;
        }

        public override string SKValue
        {
            get
            {
                // This table defines no secondary key value, so the getter always yields null.
                return null;
            }
            set
            {
                // Any attempt to assign a secondary key fails here, including through
                // `SetSKValue`.
                throw new NotImplementedException("Column is readonly and cannot be set!");
            }
        }

        #endregion

        public override string GetSKValue()
        {
            return SKValue;
        }

        public override void SetSKValue(string value)
        {
            // Goes through the property setter, so this call always throws
            // `NotImplementedException`.
            SKValue = value;
        }

        #region objects with properties

        public String SoftwareSUID
        {
            get => Entity.SoftwareSUID;
            set => Entity.SoftwareSUID = value ?? String.Empty;
        }

        public String SoftwareName
        {
            get => Entity.SoftwareName;
            set => Entity.SoftwareName = value ?? String.Empty;
        }

        public String RevisionSUID
        {
            get => Entity.RevisionSUID;
            set => Entity.RevisionSUID = value ?? String.Empty;
        }

        public String RevisionName
        {
            get => Entity.RevisionName;
            set => Entity.RevisionName = value ?? String.Empty;
        }

        public String SoftwarePartNumber
        {
            get => Entity.SoftwarePartNumber;
            set => Entity.SoftwarePartNumber = value ?? String.Empty;
        }

        public String SoftwareVersion
        {
            get => Entity.SoftwareVersion;
            set => Entity.SoftwareVersion = value ?? String.Empty;
        }

        public bool ISDELETED
        {
            get => Entity.ISDELETED;
            // Stored as a bool here; `InitRead` converts the column with the helper's result
            // tested against zero.
            set => Entity.ISDELETED = value;
        }

        public String DataTag
        {
            get => Entity.DataTag;
            set => Entity.DataTag = value ?? String.Empty;
        }

        public Int32 Flags
        {
            get => Entity.Flags;
            set => Entity.Flags = value;
        }
        #endregion

        #region 'User'-accessible properties

        public override String USERCODE
        {
            get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? String.Empty;
        }

        public override Double USERDATE
        {
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }

        public override String USERSERVER
        {
            get => Entity.USERSERVER;
            set => Entity.USERSERVER = value ?? String.Empty;
        }

        #endregion

        #region 'SELRIREN internal'-access only properties

        public override String CREATECODE
        {
            get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? String.Empty;
        }

        public override Double CREATEDATE
        {
            get => Entity.CREATEDATE;
            set => Entity.CREATEDATE = value;
        }

        public override String CREATESERVER
        {
            get => Entity.CREATESERVER;
            set => Entity.CREATESERVER = value ?? String.Empty;
        }
        #endregion

        #region rowstate handling stuff (will we ever use it?)

        public override DataRowState DataRowState
        {
            get => Entity.DataRowState;
            set => Entity.DataRowState = value;
        }

        /// <summary> if true, item has had other values assigned to it since last <see cref="AcceptChanges()">AcceptChanges</see> </summary>
        public override bool HasChanged
        {
            get => Entity.HasChanged;
            set => Entity.HasChanged = value;
        }

        public override void AcceptChanges() => Entity.AcceptChanges();
        #endregion rowstate handling stuff (will we ever use it?)

        /// <summary> set user parameters on save method </summary>
        protected override void SetModifiedValues()
        {
            // Sets only the USER stamps; the CREATE stamps written by `InitNew` are left as they
            // are.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        //concurrency, use this to save stuff (if item isn't part of collection class)
        //ATTENTION: if refactoring produced any errors, remove this method
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rc;
                // Added rows are inserted and Modified rows are updated; Deleted, Unchanged and
                // any other state fall through to return false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        // Success means exactly one affected row; for example, an insert that
                        // reports 0 rows returns false.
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
                // Exceptions are logged rather than rethrown, so a caller only sees false.
                Log.Warn(ex);
            }

            return false;
        }

        //concurrency, use this to save stuff (if item isn't part of collection class)
        //ATTENTION: if refactoring produced any errors, remove this method
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                int rc;
                // Follows the same state dispatch as the synchronous version but awaits the
                // command calls.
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
                // An exception thrown while awaiting is caught here as well, so the task completes
                // with false and does not fault.
                Log.Warn(ex);
            }

            return false;
        }

        #region Implement custom base class methods (change only if you know what you do!)
        /// specific InitNew
        public override void InitNew()
        {
            // set alle flags of boolean property data
            mbBooleanData &= 112;
            // set only flags (and init value!) for bool properties that are not default(false)
            mbBooleanData |= 0x00000008;

            // initialize properties
            SUID = MDataAccesLayer.DAL_GetSUID();
            // CREATEDATE must be set before USERDATE, because USERDATE copies it a few lines below
            // and so starts equal to it.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");
            //Set values like CREATEDDATE on clients a valid value to prevent the server from setting
            //wrong values. Server cannot determine whether value has been set or not!
            USERDATE = CREATEDATE;
            // Both USER text stamps get the same fixed placeholder while USERDATE gets a real
            // timestamp.
            USERCODE = "=";
            USERSERVER = "=";

            //-------begin own init code:---------

            //--------end own init code:----------
            DataRowState = DataRowState.Added;
        }

        // row initialization (called from item manager)
        internal override void InitRead(object[] values)
        {
            //when initializing the base contents via reflection, check for optional columns
            //==> only if column exists in current table, we initialize the item base property
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                // Each index is the column's position in `ColumnNames`/`ReadColumnNames` (SUID is
                // 0, CREATESERVER is 15), so reordering either list needs these indexes changed
                // too.
                SUID = values.Getstring(0);
            }
            // With `OptionalColumnNames` empty, every one of these guards passes and every guarded
            // column is read.
            if (!OptionalColumnNames.Any(p => p.Equals("SoftwareSUID", StringComparison.OrdinalIgnoreCase)))
            {
                SoftwareSUID = values.Getstring(1);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SoftwareName", StringComparison.OrdinalIgnoreCase)))
            {
                SoftwareName = values.Getstring(2);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("RevisionSUID", StringComparison.OrdinalIgnoreCase)))
            {
                RevisionSUID = values.Getstring(3);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("RevisionName", StringComparison.OrdinalIgnoreCase)))
            {
                RevisionName = values.Getstring(4);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SoftwarePartNumber", StringComparison.OrdinalIgnoreCase)))
            {
                SoftwarePartNumber = values.Getstring(5);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SoftwareVersion", StringComparison.OrdinalIgnoreCase)))
            {
                SoftwareVersion = values.Getstring(6);
            }
            // Unlike the other columns, this one is read without an optional-column check; any
            // nonzero value from the helper becomes true.
            ISDELETED = values.GetNoNullBool01(7, false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            {
                DataTag = values.Getstring(8);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            {
                Flags = values.Getint(9);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(10);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(11);
            }
            // The check ignores case, so the list spelling "UserServer" still matches the
            // USERSERVER property.
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = values.Getstring(12);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(13);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(14);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                CREATESERVER = values.Getstring(15);
            }

            // set all flags of boolean property data
            mbBooleanData &= 112;
            // set only flags (and init value!) for bool properties that ARE default(false)
            mbBooleanData |= 0x0000000A;

            //-------begin own init code:---------

            //--------end own init code:----------

            // object is freshly read from DB, so no changes yet
            AcceptChanges();
            // Set after `AcceptChanges` so the item ends in Unchanged, and a standalone save of an
            // unmodified item returns false.
            DataRowState = DataRowState.Unchanged;
        }

        #endregion Implement custom base class methods (change only if you know what you do!)

        /// <summary>
        /// Full column order, which also sets the value positions that `InitRead` expects.
        /// </summary>
        internal static string[] ColumnNames = new string[]
        {
            "SUID",
            "SoftwareSUID",
            "SoftwareName",
            "RevisionSUID",
            "RevisionName",
            "SoftwarePartNumber",
            "SoftwareVersion",
            "ISDELETED",
            "DataTag",
            "Flags",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
        };

        /// <summary>
        /// Same columns as `ColumnNames`, so an insert can also write the creation stamps.
        /// </summary>
        internal static string[] InsertColumnNames = new string[]
        {
            "SUID",
            "SoftwareSUID",
            "SoftwareName",
            "RevisionSUID",
            "RevisionName",
            "SoftwarePartNumber",
            "SoftwareVersion",
            "ISDELETED",
            "DataTag",
            "Flags",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
        };

        /// <summary>
        /// Holds the first thirteen columns; the three CREATE columns are left out.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[]
        {
            "SUID",
            "SoftwareSUID",
            "SoftwareName",
            "RevisionSUID",
            "RevisionName",
            "SoftwarePartNumber",
            "SoftwareVersion",
            "ISDELETED",
            "DataTag",
            "Flags",
            "USERCODE",
            "USERDATE",
            "UserServer",
        };

        /// <summary>
        /// Must stay in the same order as the indexes used in `InitRead`.
        /// </summary>
        internal static string[] ReadColumnNames = new string[]
        {
            "SUID",
            "SoftwareSUID",
            "SoftwareName",
            "RevisionSUID",
            "RevisionName",
            "SoftwarePartNumber",
            "SoftwareVersion",
            "ISDELETED",
            "DataTag",
            "Flags",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
        };

        /// <summary>
        /// Any name added here makes `InitRead` skip that column and leave its property unchanged.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { };
        internal static string cmsTableName = "APP_SNAPSHOTCONTENT";
        internal static string cmsTableOwner = "TELRELIX2";
        internal static string cmsClassName = "AppSnapshotcontentItemClass";
    }
}
