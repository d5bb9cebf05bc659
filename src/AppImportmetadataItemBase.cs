/*
 * Maps one APP_IMPORTMETADATA row onto an entity object. Every column property reads and writes
 * the matching member of Entity, so the entity, not this class, holds the row's values, its
 * DataRowState and its change flag. InitNew prepares a new row: it stamps a fresh SUID and the
 * creation audit values and marks the state Added. InitRead loads a fetched row from a positional
 * value array and leaves it Unchanged. Saving switches on that state and hands the item to a
 * lazily built table-level object for an insert or an update, and it reports success only when
 * exactly one row is affected. The static column-name arrays are exposed through the column-list
 * overrides, and their order must match the indexes used in InitRead.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    #region Using directives
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;

    using SELRIREN.CRETA.Database.XDAL.DAL.Base;
    using SELRIREN.CRETA.Database.DbEntity.Interfaces;
    using SELRIREN.CRETA.Database.DbEntity.Entities;

    #endregion Using directives

    /// <summary>
    /// This class is used for accessing data from database.
    /// </summary>
    [Serializable]
    [TableName("APP_IMPORTMETADATA", int.MaxValue)]
    public class AppImportmetadataItemBase : DALItemBase, IDisposable, IAppImportmetadataItem
    {
        #region Info about columns of current wTable

        /// <summary>
        /// Full column list in table order. ReadColumnNames repeats this order, and InitRead
        /// depends on it because it reads values by position, from index 0 for SUID through index
        /// 21 for CREATESERVER.
        /// </summary>
        internal static string[] ColumnNames = {
            "SUID",
                "FileSUID",
                "Name",
                "Description",
                "QueueStatusSUID",
                "UserStatusID",
                "ForceStatus",
                "ScoreComboBox",
                "ScoreText",
                "Comment1",
                "Comment2",
                "EmployeeSUID",
                "FilterModeID",
                "ParseFileType",
                "Flags",
                "DataTag",
                "USERCODE",
                "USERDATE",
                "UserServer",
                "CREATECODE",
                "CREATEDATE",
                "CREATESERVER"
        };

        /// <summary>
        /// Identical to the full list, so a new row carries its creation stamps (CREATECODE,
        /// CREATEDATE, CREATESERVER) as well as its user stamps.
        /// </summary>
        internal static string[] InsertColumnNames = {
            "SUID",
                "FileSUID",
                "Name",
                "Description",
                "QueueStatusSUID",
                "UserStatusID",
                "ForceStatus",
                "ScoreComboBox",
                "ScoreText",
                "Comment1",
                "Comment2",
                "EmployeeSUID",
                "FilterModeID",
                "ParseFileType",
                "Flags",
                "DataTag",
                "USERCODE",
                "USERDATE",
                "UserServer",
                "CREATECODE",
                "CREATEDATE",
                "CREATESERVER"
        };

        /// <summary>
        /// Ends at UserServer: the three CREATE columns that end the other lists are left out, so
        /// the update column set exposed through UpdateTableColumns never includes the creation
        /// stamps set by InitNew.
        /// </summary>
        internal static string[] UpdateColumnNames = {
            "SUID",
                "FileSUID",
                "Name",
                "Description",
                "QueueStatusSUID",
                "UserStatusID",
                "ForceStatus",
                "ScoreComboBox",
                "ScoreText",
                "Comment1",
                "Comment2",
                "EmployeeSUID",
                "FilterModeID",
                "ParseFileType",
                "Flags",
                "DataTag",
                "USERCODE",
                "USERDATE",
                "UserServer"
        };

        /// <summary>
        /// The order must match the hard-coded indexes in InitRead. Inserting or moving a name here
        /// without shifting those indexes would load values into the wrong properties.
        /// </summary>
        internal static string[] ReadColumnNames = {
            "SUID",
                "FileSUID",
                "Name",
                "Description",
                "QueueStatusSUID",
                "UserStatusID",
                "ForceStatus",
                "ScoreComboBox",
                "ScoreText",
                "Comment1",
                "Comment2",
                "EmployeeSUID",
                "FilterModeID",
                "ParseFileType",
                "Flags",
                "DataTag",
                "USERCODE",
                "USERDATE",
                "UserServer",
                "CREATECODE",
                "CREATEDATE",
                "CREATESERVER"
        };

        /// <summary>
        /// Empty, so every check in InitRead passes and all 22 positions are read. A name added
        /// here, compared without regard to case, makes InitRead skip that column and leave its
        /// property at its current value.
        /// </summary>
        internal static string[] OptionalColumnNames = 
        {
        };

        #endregion

        #region Info about current wTable
        /// <summary>
        /// These static values back the TableName, TableOwner and ClassName overrides below, so
        /// every instance reports the same table identity.
        /// </summary>
        internal static string cmsTableName = "APP_IMPORTMETADATA";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppImportmetadataItemClass";

        /// <summary>
        /// Returns the shared static arrays themselves, so a change to an element at run time would
        /// affect every item of this class.
        /// </summary>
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

        public override string ClassName
        {
            get
            {
                return cmsClassName;
            }
        }

        #endregion

        #region Additional business methods from template business data class

        #endregion

        #region Support for data access methods

        /// <summary>
        /// Holds every column value and the row state. The default is a fresh
        /// AppImportmetadataEntity, which the entity constructor replaces.
        /// </summary>
        public IAppImportmetadataItem Entity { get; set; } = new AppImportmetadataEntity();

        #region >Events<

        #region Declaration

        #endregion

        #region Implementation

        #endregion

        #region Abstract methods that are declared in the ancestor and must be implemented in business class

        #endregion

        #endregion

        #region Support for properties

        /// <summary>
        /// Created on first access and cached in _dummyParent, so one table-level object per item
        /// serves every insert and update issued by the save methods.
        /// </summary>
        protected AppImportmetadataBase<AppImportmetadataItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppImportmetadataBase<AppImportmetadataItemBase>());

        private AppImportmetadataBase<AppImportmetadataItemBase> _dummyParent = null;


        #region LAL users special path functions

        #endregion

        #region LAL users special path functions

        #endregion

        #endregion

        #region Current instance cleanup

        #endregion

        #region Constructors

        /// <summary>
        /// Keeps the fresh entity from the property initializer, so the column values stay at that
        /// entity's defaults until InitNew or InitRead fills them.
        /// </summary>
        public AppImportmetadataItemBase()
        {
        }

        /// <summary>
        /// Wraps the given entity instead of copying it, so property writes through this item go
        /// straight to that object. Passing null leaves Entity null, and the first property access
        /// then throws NullReferenceException.
        /// </summary>
        public AppImportmetadataItemBase(IAppImportmetadataItem entity)
        {
            Entity = entity;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Finalizer path of the standard dispose pattern: false tells the disposal code that it
        /// runs from the finalizer rather than from an explicit Dispose call.
        /// </summary>
        ~AppImportmetadataItemBase()
        {
            Dispose(false);
        }

        #endregion

        #region Data properties

        public override string SUID
        {
            get => Entity.SUID;
            // Null is stored as an empty string. The same coalescing applies to every string
            // column below, so these setters never hand null to the entity.
            set => Entity.SUID = value ?? string.Empty;
        }

        /// <summary>
        /// The secondary key is not a column of its own. Reading and writing SKValue go to
        /// FileSUID, so GetSKValue and SetSKValue also read and change FileSUID.
        /// </summary>
        public override string SKValue
        {
            get
            {
                return FileSUID;
            }
            set
            {
                //  setting FileSUID value... SKValue is not permited to set here...
                FileSUID = value;
            }
        }

        public override string GetSKValue()
        {
            return SKValue;
        }

        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        /// <summary>
        /// Gets or sets the value of FileSUID column with SKeys. Do not use IndexAttribute here!!!
        /// </summary>
        public string FileSUID
        {
            // Also the storage behind SKValue, so setting either one changes both.
            get => Entity.FileSUID;
            set => Entity.FileSUID = value ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the value of Name column.
        /// </summary>
        public string Name
        {
            get => Entity.Name;
            set
            {
                Entity.Name = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the value of Description column.
        /// </summary>
        public string Description
        {
            get => Entity.Description;
            set
            {
                Entity.Description = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the value of QueueStatusSUID column.
        /// </summary>
        public string QueueStatusSUID
        {
            get => Entity.QueueStatusSUID;
            set => Entity.QueueStatusSUID = value ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the value of UserStatusID column (of type int).
        /// </summary>
        public int UserStatusID
        {
            // Integer columns are passed through unchanged because they have no null case;
            // InitRead fills them with Getint.
            get => Entity.UserStatusID;
            set => Entity.UserStatusID = value;
        }

        /// <summary>
        /// Gets or sets the value of ForceStatus column.
        /// </summary>
        public string ForceStatus
        {
            get => Entity.ForceStatus;
            set => Entity.ForceStatus = value ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the value of ScoreComboBox column.
        /// </summary>
        public string ScoreComboBox
        {
            get => Entity.ScoreComboBox;
            set => Entity.ScoreComboBox = value ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the value of ScoreText column.
        /// </summary>
        public string ScoreText
        {
            get => Entity.ScoreText;
            set => Entity.ScoreText = value ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the value of Comment1 column.
        /// </summary>
        public string Comment1
        {
            get => Entity.Comment1;
            set => Entity.Comment1 = value ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the value of Comment2 column.
        /// </summary>
        public string Comment2
        {
            get => Entity.Comment2;
            set => Entity.Comment2 = value ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the value of EmployeeSUID column.
        /// </summary>
        public string EmployeeSUID
        {
            get => Entity.EmployeeSUID;
            set => Entity.EmployeeSUID = value ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the value of FilterModeID column (of type int).
        /// </summary>
        public int FilterModeID
        {
            get => Entity.FilterModeID;
            set => Entity.FilterModeID = value;
        }

        /// <summary>
        /// Gets or sets the value of ParseFileType column (of type int).
        /// </summary>
        public int ParseFileType
        {
            get => Entity.ParseFileType;
            set => Entity.ParseFileType = value;
        }

        /// <summary>
        /// Gets or sets the value of Flags column (of type int).
        /// </summary>
        public int Flags
        {
            get => Entity.Flags;
            set => Entity.Flags = value;
        }

        /// <summary>
        /// Gets or sets the value of DataTag column.
        /// </summary>
        public string DataTag
        {
            get => Entity.DataTag;
            set => Entity.DataTag = value ?? string.Empty;
        }

        public override string USERCODE
        {
            get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? string.Empty;
        }

        /// <summary>
        /// Audit dates are held as double values, the form produced by DAL_GetUserDateAsDouble and
        /// read back with Getdouble.
        /// </summary>
        public override double USERDATE
        {
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }

        public override string USERSERVER
        {
            get => Entity.USERSERVER;
            set => Entity.USERSERVER = value ?? string.Empty;
        }

        
        public override string CREATECODE
        {
            get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? string.Empty;
        }

        public override double CREATEDATE
        {
            get => Entity.CREATEDATE;
            set => Entity.CREATEDATE = value;
        }

        public override string CREATESERVER
        {
            get => Entity.CREATESERVER;
            set => Entity.CREATESERVER = value ?? string.Empty;
        }



        #endregion Data properties

        #region Other properties
       
        /// <summary>
        /// The row state and the change flag live on Entity, so two items that wrap the same entity
        /// share them.
        /// </summary>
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
        #endregion

        #region Public methods

        public override void AcceptChanges()
        {
            Entity.AcceptChanges();
        }

        /// <summary>
        /// Overwrites the modification stamps with the current user code, server and date from the
        /// data layer, replacing whatever is stored, such as the "=" placeholders that InitNew
        /// writes.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            // The empty argument matches the call InitNew uses for CREATESERVER, so both server
            // stamps come from the same request.
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }
        #endregion Public methods

        #region SaveChanges support

        /// <summary>
        /// Chooses the command from DataRowState: Added inserts and Modified updates. The result is
        /// true only when the command reports exactly one affected row, so 0 rows or 2 rows both
        /// count as failure.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rc;
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        return rc == 1;

                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;

                    // Deleted rows are not removed. A warning is logged and the method falls
                    // through to return false; Unchanged and Detached rows also reach false
                    // without any command being run.
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or running the command is logged as a warning and
                // swallowed, so callers see only the false result.
                Log.Warn(ex);
            }
            return false;
        }

        /// <summary>
        /// Same state switch and one-row rule as SaveItemWithoutParent, but the commands are
        /// awaited. An exception from an awaited command is caught by the same handler and yields
        /// false.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                int rc;
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;

                    case DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rc == 1;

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

        #region Init support
        /// <summary>
        /// Initialize new item.
        /// </summary>
        public override void InitNew()
        {
            //  initializing booleans
            mbBooleanData &= 112;	// 0x70;
            // The mask above keeps only bits 0x10, 0x20 and 0x40, and this line then adds 8.
            // Example: a flag word of 0x7F becomes 0x70 after the mask and 0x78 after this line.
            mbBooleanData |= 8;	// eHasChanged

            // A new SUID comes from the data layer before the create stamps are set. USERDATE then
            // copies CREATEDATE, so both dates are equal on a fresh row.
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = CREATEDATE;
            // Stores "=" as the user code and server, instead of the current values that
            // CREATECODE and CREATESERVER receive.
            USERCODE = "=";
            USERSERVER = "=";
            // Set last so that the next save takes the Added branch and inserts the row.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Initialize data set from data query
        /// </summary>
        /// <param name="values"></param>
        internal override void InitRead(object[] values)
        {
            // Each column is loaded only when its name is not in OptionalColumnNames; that list is
            // scanned once per column, 22 scans per row.
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = DbReaderExtension.Getstring(values, 0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("FileSUID", StringComparison.OrdinalIgnoreCase)))
            {
                FileSUID = DbReaderExtension.Getstring(values, 1);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
            {
                // Name and Description are written to the entity through DateHelper instead of
                // through the Name and Description properties, so the null-to-empty step of those
                // setters is not run by these calls.
                SELRIREN.CRETA.Database.DbEntity.Extensions.DateHelper.SetName_Unsafe(Entity, DbReaderExtension.Getstring(values, 2));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
            {
                SELRIREN.CRETA.Database.DbEntity.Extensions.DateHelper.SetDescription_Unsafe(Entity, DbReaderExtension.Getstring(values, 3));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("QueueStatusSUID", StringComparison.OrdinalIgnoreCase)))
            {
                QueueStatusSUID = DbReaderExtension.Getstring(values, 4);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("UserStatusID", StringComparison.OrdinalIgnoreCase)))
            {
                // Integer columns use Getint at the fixed positions 5, 12, 13 and 14; USERDATE and
                // CREATEDATE use Getdouble at 17 and 20.
                UserStatusID = DbReaderExtension.Getint(values, 5);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ForceStatus", StringComparison.OrdinalIgnoreCase)))
            {
                ForceStatus = DbReaderExtension.Getstring(values, 6);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ScoreComboBox", StringComparison.OrdinalIgnoreCase)))
            {
                ScoreComboBox = DbReaderExtension.Getstring(values, 7);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ScoreText", StringComparison.OrdinalIgnoreCase)))
            {
                ScoreText = DbReaderExtension.Getstring(values, 8);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Comment1", StringComparison.OrdinalIgnoreCase)))
            {
                Comment1 = DbReaderExtension.Getstring(values, 9);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Comment2", StringComparison.OrdinalIgnoreCase)))
            {
                Comment2 = DbReaderExtension.Getstring(values, 10);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("EmployeeSUID", StringComparison.OrdinalIgnoreCase)))
            {
                EmployeeSUID = DbReaderExtension.Getstring(values, 11);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("FilterModeID", StringComparison.OrdinalIgnoreCase)))
            {
                FilterModeID = DbReaderExtension.Getint(values, 12);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ParseFileType", StringComparison.OrdinalIgnoreCase)))
            {
                ParseFileType = DbReaderExtension.Getint(values, 13);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            {
                Flags = DbReaderExtension.Getint(values, 14);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            {
                DataTag = DbReaderExtension.Getstring(values, 15);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = DbReaderExtension.Getstring(values, 16);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = DbReaderExtension.Getdouble(values, 17);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = DbReaderExtension.Getstring(values, 18);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = DbReaderExtension.Getstring(values, 19);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = DbReaderExtension.Getdouble(values, 20);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                CREATESERVER = DbReaderExtension.Getstring(values, 21);
            }

            // Same mask as InitNew, but 10 is added instead of 8. Because 10 is 8 plus 2, a loaded
            // row gets one more bit than a new one. Example: 0x7F becomes 0x70 and then 0x7A.
            mbBooleanData &= 112;	// 0x70;
            mbBooleanData |= 10;	// ePrimaryKeyLocked, eExists
            // AcceptChanges runs after every column is set, and then the state is forced to
            // Unchanged. A freshly loaded row therefore takes neither save branch until its
            // DataRowState is set to Modified or Added.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        #endregion

        #region ISDAppLovCompanyData Members

        #endregion //ISDAppLovCompanyData Members...
        #endregion
    }
}
