/*
 * Keeps every column value of one calibration-import row in an IAppImportCalibrationItem entity
 * and exposes it through pass-through properties, so replacing or sharing that entity changes what
 * the item reads and saves. Loading goes through InitRead, which fills the entity from a
 * positional value array in ColumnNames order and marks it Unchanged. New rows go through InitNew,
 * which stamps identity and creation data and marks the item Added. Saving switches on
 * DataRowState and hands the item to a lazily built AppImportCalibrationBase, which runs the
 * insert or update; the save reports success only when exactly one row was affected.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using log4net;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [TableName("APP_IMPORTCALIBRATION", Int32.MaxValue)]
    [Serializable()]
    public class AppImportCalibrationItemBase : DALItemBase, IAppImportCalibrationItem
    {
        #region Instance Fields
        // This entity only holds a pointer to an object that implements AppImportCalibrationEntity 
        // that way the object can be shared between the dal item and data object items

        #endregion

        AppImportCalibrationBase<AppImportCalibrationItemBase> _dummyParent;

        #region Access to variables in columns

        /// <summary>
        /// The four column lists returned by these properties are static, so every instance shares
        /// them. The lists hold the same eighteen names in the same order, except the update list.
        /// </summary>
        public override string[] TableColumns
        {
            get { return ColumnNames; }
        }

        public override string[] InsertTableColumns
        {
            get { return InsertColumnNames; }
        }

        /// <summary>
        /// The update list stops after USERDATE and leaves out CREATECODE and CREATEDATE. The
        /// creation stamp written by InitNew is therefore not among the columns named for an
        /// update.
        /// </summary>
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
        /// <summary>
        /// Built on first access and kept in _dummyParent, so the sync and async save paths of one
        /// item reuse the same instance; this class uses it only to run insert and update commands
        /// for itself.
        /// </summary>
        protected AppImportCalibrationBase<AppImportCalibrationItemBase> DummyParent// careful: if dummy parent is holding it's own
                                                                                    // localtable, the entities are not shared
        {
            get
            {
                if (_dummyParent == null)
                    _dummyParent = new AppImportCalibrationBase<AppImportCalibrationItemBase>();
                return _dummyParent;
            }
        }
        #endregion

        /// <summary>
        /// Starts as a fresh AppImportCalibrationEntity, and every column property below reads and
        /// writes through this reference. Two items given the same entity see each other's changes,
        /// and assigning a new entity swaps all values and the row state at once.
        /// </summary>
        public IAppImportCalibrationItem Entity { get; set; } = new AppImportCalibrationEntity();

        #region Constructors

        public AppImportCalibrationItemBase() { }
        /// <summary>
        /// Stores the passed entity as the same reference, so the caller and this item share it. It
        /// must not be null, since every property dereferences Entity.
        /// </summary>
        public AppImportCalibrationItemBase(IAppImportCalibrationItem entity)
        {
            Entity = entity;
        }

        #endregion Constructors

        #region Destructor

        /// <summary>
        /// Calls Dispose with false from the finalizer, following the standard dispose pattern in
        /// which false marks finalizer-time cleanup.
        /// </summary>
        ~AppImportCalibrationItemBase()
        {
            Dispose(false);
        }

        #endregion Destructor

        #region Skval

        /// <summary>
        /// This item has no SK value: the getter always yields null and the setter always throws
        /// NotImplementedException. As a result GetSKValue always returns null and SetSKValue
        /// always throws.
        /// </summary>
        public override string SKValue
        {
            get => null;
            set => throw new NotImplementedException("Column is readonly and cannot be set!");
        }

        public override string GetSKValue()
        {
            return SKValue;
        }

        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        #endregion

        #region Properties
        
        // This item represents an entity of type AppImportCalibrationEntity where the 
        // corrensponding value in the contained entity object is defined 
        public override string SUID
        {
            get { return Entity.SUID; }
            // Every string setter in this region turns null into an empty string before storing
            // it, so the entity never receives null through these properties. The int, double and
            // bool setters store the value unchanged.
            set { Entity.SUID = value ?? ""; }
        }
        
        public string SessionSUID
        {
            get { return Entity.SessionSUID; }
            set { Entity.SessionSUID = value ?? ""; }
        }
        
        public string PredesessorImportCalibrationSUID
        {
            get { return Entity.PredesessorImportCalibrationSUID; }
            set { Entity.PredesessorImportCalibrationSUID = value ?? ""; }
        }

        public string Name
        {
            get { return Entity.Name; }
            set { Entity.Name = value ?? ""; }
        }

        public string DESCRIPTION
        {
            get { return Entity.DESCRIPTION; }
            set { Entity.DESCRIPTION = value ?? ""; }
        }

        /// <summary>
        /// ISDELETED is the one column that InitRead reads without consulting OptionalColumnNames.
        /// </summary>
        public Boolean ISDELETED
        {
            get { return Entity.ISDELETED; }
            set { Entity.ISDELETED = value; }
        }

        public string OwnerSUID
        {
            get { return Entity.OwnerSUID; }
            set { Entity.OwnerSUID = value ?? ""; }
        }

        public string ImportAs
        {
            get { return Entity.ImportAs; }
            set { Entity.ImportAs = value ?? ""; }
        }

        public string CalibrationAttachmentSUID
        {
            get { return Entity.CalibrationAttachmentSUID; }
            set { Entity.CalibrationAttachmentSUID = value ?? ""; }
        }

        public string ImportFilterConfigurationSUID
        {
            get { return Entity.ImportFilterConfigurationSUID; }
            set { Entity.ImportFilterConfigurationSUID = value ?? ""; }
        }

        public string ImportLabelConfigurationSUID
        {
            get { return Entity.ImportLabelConfigurationSUID; }
            set { Entity.ImportLabelConfigurationSUID = value ?? ""; }
        }

        public int ImportStatus
        {
            get { return Entity.ImportStatus; }
            set { Entity.ImportStatus = value; }
        }

        public string ExecutedBy
        {
            get { return Entity.ExecutedBy; }
            set { Entity.ExecutedBy = value ?? ""; }
        }

        public int FLAGSInt
        {
            get { return Entity.FLAGSInt; }
            set { Entity.FLAGSInt = value; }
        }

        public override string USERCODE
        {
            get { return Entity.USERCODE; }
            set { Entity.USERCODE = value ?? ""; }
        }

        public override double USERDATE
        {
            get { return Entity.USERDATE; }
            set { Entity.USERDATE = value; }
        }

        public override string CREATECODE
        {
            get { return Entity.CREATECODE; }
            set { Entity.CREATECODE = value ?? ""; }
        }

        public override double CREATEDATE
        {
            get { return Entity.CREATEDATE; }
            set { Entity.CREATEDATE = value; }
        }

        #endregion Properties

        #region Implement IEntityInterface

        /// <summary>
        /// Row state and the changed flag live on the entity, not on this item, so they follow the
        /// entity if it is shared or replaced.
        /// </summary>
        public override DataRowState DataRowState
        {
            get { return Entity.DataRowState; }
            set { Entity.DataRowState = value; }
        }

        public override Boolean HasChanged
        {
            get { return Entity.HasChanged; }
            set { Entity.HasChanged = value; }
        }

        public override void AcceptChanges()
        {
            Entity.AcceptChanges();
        }

        #endregion

        #region Modifying handling

        /// <summary>
        /// Writes the current user code and date into the modification columns and leaves
        /// CREATECODE and CREATEDATE untouched.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Returns true only when the insert or update reports exactly one affected row. A count of
        /// 0 or 2, any exception (logged as a warning), and the states Deleted, Unchanged and
        /// Detached all give false.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            int rc;
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        return rc == 1;

                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;
                    // Deleted rows are not removed here; this case only logs a warning and falls
                    // through to return false.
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
        /// Uses the same dispatch as SaveItemWithoutParent but awaits the async commands.
        /// Exceptions from the awaited calls are caught by the same try block and logged, so the
        /// task completes with false instead of faulting.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            int rc;
            try
            {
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

        #region Initializing routines

        /// <summary>
        /// Prepares the member items of the object for the first save to the database
        /// ItemState is set to New.
        /// </summary>
        public override void InitNew()
        {
            // Reset the attribute-values
            // CREATED is set
            this.mbBooleanData &= 112;
            // The mask 112 keeps only the bits worth 16, 32 and 64 in mbBooleanData and clears the
            // rest; OR with 8 then sets the bit worth 8. For example, 0x7F becomes 0x70 after the
            // mask and 0x78 after the OR.
            this.mbBooleanData |= 8;

            // SUID is replaced with whatever DAL_GetSUID returns, so InitNew also discards any
            // identity the item already had.
            SUID = (MDataAccesLayer.DAL_GetSUID());
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // USERDATE copies CREATEDATE rather than asking the date source again, so a new row
            // starts with equal creation and modification dates. USERCODE, however, gets the
            // literal "=" instead of the user code that CREATECODE received.
            USERDATE = CREATEDATE;
            USERCODE = "=";

            // Marked Added, so the next save inserts the row.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Initializes the item from the database query.
        /// ItemState is set to UnChanged (by this command it can be also used to reset the state of the item)
        /// 
        /// Internal use only - should solely be called within DAL'base framework
        /// </summary>
        /// <param name="values">Column values to initialize the item from</param>
	    internal override void InitRead(object[] values)
        {
            #region Set column values

            // OptionalColumnNames is an empty array, so Any returns false and each guarded
            // assignment runs; listing a column there would skip it and keep the entity's current
            // value. Each index is the column's position in ColumnNames, e.g. Name is 3 and
            // CREATEDATE is 17, so the values array must follow that order and hold 18 entries.
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                SUID = values.Getstring(0);
            if (!OptionalColumnNames.Any(p => p.Equals("SessionSUID", StringComparison.OrdinalIgnoreCase)))
                SessionSUID = values.Getstring(1);
            if (!OptionalColumnNames.Any(p => p.Equals("PredesessorImportCalibrationSUID", StringComparison.OrdinalIgnoreCase)))
                PredesessorImportCalibrationSUID = values.Getstring(2);
            // Name and Description go through the entity's _Unsafe setters instead of the Name and
            // DESCRIPTION properties, so those properties' null-to-empty conversion is not applied
            // here. The name match is case-insensitive, so "Description" in OptionalColumnNames
            // would also match.
            if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
                Entity.SetName_Unsafe(values.Getstring(3));
            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
                Entity.SetDescription_Unsafe(values.Getstring(4));
            // GetNoNullBool01 is given false as its fallback, and its result becomes a bool by
            // comparison with 0, so any nonzero result counts as deleted.
            ISDELETED = (values.GetNoNullBool01(5, false) != 0);
            if (!OptionalColumnNames.Any(p => p.Equals("OwnerSUID", StringComparison.OrdinalIgnoreCase)))
                OwnerSUID = values.Getstring(6);
            if (!OptionalColumnNames.Any(p => p.Equals("ImportAs", StringComparison.OrdinalIgnoreCase)))
                ImportAs = values.Getstring(7);
            if (!OptionalColumnNames.Any(p => p.Equals("CalibrationAttachmentSUID", StringComparison.OrdinalIgnoreCase)))
                CalibrationAttachmentSUID = values.Getstring(8);
            if (!OptionalColumnNames.Any(p => p.Equals("ImportFilterConfigurationSUID", StringComparison.OrdinalIgnoreCase)))
                ImportFilterConfigurationSUID = values.Getstring(9);
            if (!OptionalColumnNames.Any(p => p.Equals("ImportLabelConfigurationSUID", StringComparison.OrdinalIgnoreCase)))
                ImportLabelConfigurationSUID = values.Getstring(10);
            if (!OptionalColumnNames.Any(p => p.Equals("ImportStatus", StringComparison.OrdinalIgnoreCase)))
                ImportStatus = values.Getint(11);
            if (!OptionalColumnNames.Any(p => p.Equals("ExecutedBy", StringComparison.OrdinalIgnoreCase)))
                ExecutedBy = values.Getstring(12);
            // The table column is named Flags but maps to FLAGSInt here.
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
                FLAGSInt = values.Getint(13);
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
                USERCODE = values.Getstring(14);
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                USERDATE = values.Getdouble(15);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
                CREATECODE = values.Getstring(16);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
                CREATEDATE = values.Getdouble(17);

            #endregion Set column values

            // Reset the attribute-values
            // UserRead is set
            this.mbBooleanData &= 112;
            // The same mask as in InitNew keeps the bits worth 16, 32 and 64; OR with 10 then sets
            // the bits worth 8 and 2. A freshly read item therefore differs from a new one by the
            // bit worth 2, e.g. 0x7F becomes 0x7A here and 0x78 in InitNew.
            this.mbBooleanData |= 10;
            // This assignment comes after all column setters, so the final state is Unchanged
            // whatever those setters did to it. A later save then returns false without writing
            // until the state changes.
            DataRowState = DataRowState.Unchanged;
        }

        #endregion Initializing routines

        #region Database schema definition

        //** These columns are read by the InitRead method **/
        internal static String[] ColumnNames =
            {
                "SUID",
                "SessionSUID",
                "PredesessorImportCalibrationSUID",
                "Name",
                "Description",
                "ISDELETED",
                "OwnerSUID",
                "ImportAs",
                "CalibrationAttachmentSUID",
                "ImportFilterConfigurationSUID",
                "ImportLabelConfigurationSUID",
                "ImportStatus",
                "ExecutedBy",
                "Flags",
                "USERCODE",
                "USERDATE",
                "CREATECODE",
                "CREATEDATE"
            };

        /// <summary>
        /// Columns to be used while inserting a new item in the table
        /// This array should containt at most all members of ColumnNames
        /// </summary>
        internal static String [] InsertColumnNames =
        {
                "SUID",
                "SessionSUID",
                "PredesessorImportCalibrationSUID",
                "Name",
                "Description",
                "ISDELETED",
                "OwnerSUID",
                "ImportAs",
                "CalibrationAttachmentSUID",
                "ImportFilterConfigurationSUID",
                "ImportLabelConfigurationSUID",
                "ImportStatus",
                "ExecutedBy",
                "Flags",
                "USERCODE",
                "USERDATE",
                "CREATECODE",
                "CREATEDATE"
        };

        /// <summary>
        /// Columns to be updated / used while updating an existing item in the table
        /// This array should containt at most all members of ColumnNames
        /// </summary>
        internal static string[] UpdateColumnNames =
        {
                "SUID",
                "SessionSUID",
                "PredesessorImportCalibrationSUID",
                "Name",
                "Description",
                "ISDELETED",
                "OwnerSUID",
                "ImportAs",
                "CalibrationAttachmentSUID",
                "ImportFilterConfigurationSUID",
                "ImportLabelConfigurationSUID",
                "ImportStatus",
                "ExecutedBy",
                "Flags",
                "USERCODE",
                "USERDATE"
        };

        /// <summary>
        /// This collection should containt at most all members of ColumnNames
        /// </summary>
        internal static String [] ReadColumnNames =
        {
                "SUID",
                "SessionSUID",
                "PredesessorImportCalibrationSUID",
                "Name",
                "Description",
                "ISDELETED",
                "OwnerSUID",
                "ImportAs",
                "CalibrationAttachmentSUID",
                "ImportFilterConfigurationSUID",
                "ImportLabelConfigurationSUID",
                "ImportStatus",
                "ExecutedBy",
                "Flags",
                "USERCODE",
                "USERDATE",
                "CREATECODE",
                "CREATEDATE"
        };
        #endregion

        // This constant defines which colmns are currently loaded from the database layout
        internal static string[] OptionalColumnNames = new string[]{};

        /// <summary>
        /// Tablename within database
        /// </summary>
        public static String cmsTableName = "APP_IMPORTCALIBRATION";

        /// <summary>
        /// Returned by TableOwner; it is public, static and not readonly, so assigning it changes
        /// the owner seen by every instance.
        /// </summary>
        public static String cmsTableOwner = "CRETA2";

        /// <summary>
        /// Returned by ClassName for every instance; the string is fixed here rather than taken
        /// from the type's own name.
        /// </summary>
        public static String cmsClassName = "AppImportcalibrationItemClass";

    } // public class AppImportCalibrationItemBase : DALItemBase 
} // namespace SELRIREN.CRETA.Database.XDAL.DAL
