/*
 * Maps one APP_FEATURE row onto an IAppFeatureItem entity that holds the field values, with the
 * data properties reading and writing straight through Entity. InitRead fills that entity from a
 * positional value array laid out as ReadColumnNames and then marks it unchanged. InitNew stamps
 * creation audit values and marks the item Added. The save methods then choose insert or update
 * from DataRowState and run the command through a lazily created AppFeatureBase. The static column
 * arrays at the end set the column order for reads and the column sets for inserts and updates.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEnums.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable]
    [TableName("APP_FEATURE")]
    public class AppFeatureItemBase : DALItemBase, IName, IIsDeleted, IAppFeatureItem
    {
        /// <summary>
        /// Backing field for DummyParent; stays null until the first save needs it.
        /// </summary>
        private AppFeatureBase<AppFeatureItemBase> _dummyParent;

        #region Interface IAppFeatureItem fields mapped properties

        /// <inheritdoc />
        public FeatureType Feature
        {
            get => Entity.Feature;
            set => Entity.Feature = value;
        }

        /// <inheritdoc />
        public PermissionType Permission
        {
            get => Entity.Permission;
            set => Entity.Permission = value;
        }

        /// <inheritdoc />
        public StatusFlags Status
        {
            get => Entity.Status;
            set => Entity.Status = value;
        }

        #endregion Interface IAppFeatureItem fields mapped properties

        #region TableColumns

        /// <summary>
        /// Each column property returns the shared static array itself, so changing an element of
        /// the returned array changes the column list for every instance of this class.
        /// </summary>
        public override string[] TableColumns
        {
            get => ColumnNames;
        }

        public override string[] InsertTableColumns
        {
            get => InsertColumnNames;
        }

        public override string[] UpdateTableColumns
        {
            get => UpdateColumnNames;
        }

        public override string[] ReadTableColumns
        {
            get => ReadColumnNames;
        }

        #endregion TableColumns

        #region DAL-base properties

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
        /// Created on first access and reused for later saves of this item, so it serves as a
        /// command executor without a real parent collection.
        /// </summary>
        protected AppFeatureBase<AppFeatureItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppFeatureBase<AppFeatureItemBase>());

        /// <summary>
        /// Defaults to a fresh AppFeatureEntity so a parameterless instance has storage. The casts
        /// in SUID and the audit properties require the entity to also implement ISuid, IUsercode
        /// and the other interfaces; an entity that does not throws InvalidCastException on access.
        /// </summary>
        public IAppFeatureItem Entity { get; set; } = new AppFeatureEntity();

        #endregion DAL-base properties

        #region Constructors

        public AppFeatureItemBase() { }

        /// <summary>
        /// Stores the reference without copying, so edits made through this item are visible in the
        /// caller's entity object; a null entity makes later property access throw.
        /// </summary>
        public AppFeatureItemBase(IAppFeatureItem entity)
        {
            Entity = entity;
        }

        /// <summary>
        /// Finalizer runs the inherited Dispose with false, the disposing flag used when the object
        /// is collected without an explicit Dispose.
        /// </summary>
        ~AppFeatureItemBase()
        {
            Dispose(false);
        }

        #endregion Constructors

        #region Core Properties

        public override string SUID
        {
            get => ((ISuid)Entity).SUID;
            // A null SUID is stored as an empty string, so this setter never hands null to the
            // entity.
            set => ((ISuid)Entity).SUID = value ?? string.Empty;
        }

        /// <summary>
        /// This is a readonly column here
        /// </summary>
        public override string SKValue
        {
            // The getter always returns null, and the setter below always throws, so SetSKValue
            // can never succeed for this class.
            get { return null; } //just a dummy to cover the abstract
            set
            {
                throw new NotImplementedException("Column is readonly and cannot be set!");
            }
        }

        public override string GetSKValue()
        {
            // Always null, because it reads the SKValue getter.
            return SKValue;
        }

        public override void SetSKValue(string value)
        {
            // Always throws NotImplementedException through the SKValue setter.
            SKValue = value;
        }

        /// <summary> Core field maps directly to database field FeatureID. </summary>
        public int FeatureID
        {
            get => Entity.FeatureID;
            set => Entity.FeatureID = value;
        }

        /// <summary> Core field maps directly to database field Name. </summary>
        public string Name
        {
            get => Entity.Name;
            set
            {
                // Null becomes an empty string; InitRead bypasses this setter, so that conversion
                // does not apply to loaded rows.
                Entity.Name = value ?? string.Empty;
            }
        }

        /// <summary> Core field maps directly to database field Description. </summary>
        public string Description
        {
            get => Entity.Description;
            set
            {
                Entity.Description = value ?? string.Empty;
            }
        }

        /// <summary> Core field maps directly to database field MinCretaVersion. </summary>
        public int MinCretaVersion
        {
            get => Entity.MinCretaVersion;
            set => Entity.MinCretaVersion = value;
        }

        /// <inheritdoc />
        public ExistTableEnum[] ExistTableRequirements
        {
            get => Entity.ExistTableRequirements;
            // Null passes through unchanged, unlike the string setters, so ExistTableRequirements
            // can be null; it is in none of the column lists and InitRead does not set it.
            set => Entity.ExistTableRequirements = value ?? null;
        }

        /// <summary> Core field maps directly to database field DBRequirement. </summary>
        public string DBRequirement
        {
            get => Entity.DBRequirement;
            set => Entity.DBRequirement = value ?? string.Empty;
        }

        /// <summary> Core field maps directly to database field DependentFeatures. </summary>
        public string DependentFeatures
        {
            get => Entity.DependentFeatures;
            set => Entity.DependentFeatures = value ?? string.Empty;
        }

        /// <summary> Core field maps directly to database field FeatureTypeID. </summary>
        public int FeatureTypeID
        {
            get => Entity.FeatureTypeID;
            set => Entity.FeatureTypeID = value;
        }

        /// <summary> Core field maps directly to database field PermissionTypeID. </summary>
        public int PermissionTypeID
        {
            get => Entity.PermissionTypeID;
            set => Entity.PermissionTypeID = value;
        }

        /// <summary> Core field maps directly to database field ActivationToken. </summary>
        public string ActivationToken
        {
            get => Entity.ActivationToken;
            set => Entity.ActivationToken = value ?? string.Empty;
        }

        public bool ISDELETED
        {
            // Read from position 10 without the optional-column check that guards the other
            // columns.
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }

        /// <summary> Core field maps directly to database field Flags. </summary>
        public int Flags
        {
            get => Entity.Flags;
            set => Entity.Flags = value;
        }

        /// <inheritdoc />
        public string DataTag
        {
            get => Entity.DataTag;
            set => Entity.DataTag = value ?? string.Empty;
        }

        #endregion Core Properties

        #region non core Props

        public override string USERCODE
        {
            get => ((IUsercode)Entity).USERCODE;
            set => ((IUsercode)Entity).USERCODE = value ?? string.Empty;
        }

        public override double USERDATE
        {
            get => ((IUserdate)Entity).USERDATE;
            set => ((IUserdate)Entity).USERDATE = value;
        }

        public override string USERSERVER
        {
            get => ((IUserserver)Entity).USERSERVER;
            set => ((IUserserver)Entity).USERSERVER = value ?? string.Empty;
        }

        public override string CREATECODE
        {
            get => ((ICreatecode)Entity).CREATECODE;
            set => ((ICreatecode)Entity).CREATECODE = value ?? string.Empty;
        }

        public override double CREATEDATE
        {
            get => ((ICreatedate)Entity).CREATEDATE;
            set => ((ICreatedate)Entity).CREATEDATE = value;
        }

        public override string CREATESERVER
        {
            get => ((ICreateserver)Entity).CREATESERVER;
            set => ((ICreateserver)Entity).CREATESERVER = value ?? string.Empty;
        }

        #endregion non core Props

        #region extended property methods

        public override void AcceptChanges() => ((IEntityBase)Entity).AcceptChanges();

        public override DataRowState DataRowState
        {
            get => ((IEntityBase)Entity).DataRowState;
            set => ((IEntityBase)Entity).DataRowState = value;
        }

        public override bool HasChanged
        {
            get => ((IEntityBase)Entity).HasChanged;
            set => ((IEntityBase)Entity).HasChanged = value;
        }

        #endregion extended property methods

        #region DAL-base methods

        protected override void SetModifiedValues()
        {
            // Overwrites the modification audit fields with the current user code, server and
            // date; the creation fields are left as they were.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Returns true only when the command reports exactly one affected row. Zero or several
        /// rows, any state other than Added or Modified, and any exception all give false.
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
                        // Deleted items are not removed; a warning is logged and the method falls
                        // through to return false.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged as a warning and swallowed, so callers learn of the
                // failure only from the false result.
                Log.Warn(ex);
            }

            return false;
        }

        /// <summary>
        /// Same decisions as SaveItemWithoutParent, but awaits the asynchronous insert and update
        /// commands. Exceptions thrown while awaiting are caught by the same handler and give
        /// false.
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

        public override void InitNew()
        {
            // Keeps only the bits inside mask 0x070 and then sets 0x008; for example 0x07F becomes
            // 0x070 and then 0x078.
            mbBooleanData &= 0x070;
            mbBooleanData |= 0x008;

            // Assigns a new SUID and stamps the creation date, user code and server from the
            // data-access layer.
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");

            // The modification date starts equal to the creation date, while USERCODE and
            // USERSERVER are set to the literal "=" rather than the current user values.
            USERDATE = CREATEDATE;
            USERCODE = "=";
            USERSERVER = "=";

            // Marks the item Added so the save methods take the insert path.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Expects values ordered as ReadColumnNames: index 0 is FeatureID and index 18 is
        /// CREATESERVER. A column listed in OptionalColumnNames is skipped and keeps the entity's
        /// current value. That list is empty, so every position is read.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("FeatureID", StringComparison.OrdinalIgnoreCase)))
            {
                FeatureID = values.Getint(0);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(1);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
            {
                // The _Unsafe setters go around the Name and Description properties, so a null
                // from Getstring is not turned into an empty string here.
                Entity.SetName_Unsafe(values.Getstring(2));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetDescription_Unsafe(values.Getstring(3));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("MinCretaVersion", StringComparison.OrdinalIgnoreCase)))
            {
                MinCretaVersion = values.Getint(4);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("DBRequirement", StringComparison.OrdinalIgnoreCase)))
            {
                DBRequirement = values.Getstring(5);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("DependentFeatures", StringComparison.OrdinalIgnoreCase)))
            {
                DependentFeatures = values.Getstring(6);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FeatureTypeID", StringComparison.OrdinalIgnoreCase)))
            {
                FeatureTypeID = values.Getint(7);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("PermissionTypeID", StringComparison.OrdinalIgnoreCase)))
            {
                PermissionTypeID = values.Getint(8);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("ActivationToken", StringComparison.OrdinalIgnoreCase)))
            {
                ActivationToken = values.Getstring(9);
            }

            // Any nonzero value from GetNoNullBool01 counts as deleted.
            ISDELETED = values.GetNoNullBool01(10) != 0;

            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            {
                Flags = values.Getint(11);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            {
                DataTag = values.Getstring(12);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(13);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(14);
            }

            // The name check ignores case, so "UserServer" matches the column name whatever its
            // casing.
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = values.Getstring(15);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(16);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(17);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                CREATESERVER = values.Getstring(18);
            }

            // Same mask as InitNew but sets 0x00A, which is bits 0x008 and 0x002; for example
            // 0x07F becomes 0x070 and then 0x07A.
            mbBooleanData &= 0x070;
            mbBooleanData |= 0x00A;

            // Clears change tracking and sets Unchanged so the assignments above do not count as
            // edits. A freshly loaded item therefore makes the save methods return false without
            // running a command.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }

        #endregion DAL-base methods

        #region internal table definition

        /// <summary>
        /// Lists 19 names in the positional order InitRead relies on, and is identical to
        /// ReadColumnNames. Reordering either list without changing InitRead's indexes would load
        /// values into the wrong fields.
        /// </summary>
        internal static string[] ColumnNames = { "FeatureID", "SUID", "Name", "Description", "MinCretaVersion", "DBRequirement", "DependentFeatures", "FeatureTypeID", "PermissionTypeID", "ActivationToken", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };

        /// <summary>
        /// Omits FeatureID, leaving 18 columns, so an insert never writes the FeatureID value held
        /// in the entity.
        /// </summary>
        internal static string[] InsertColumnNames = { "SUID", "Name", "Description", "MinCretaVersion", "DBRequirement", "DependentFeatures", "FeatureTypeID", "PermissionTypeID", "ActivationToken", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };

        /// <summary>
        /// Omits FeatureID and the three CREATE audit columns, leaving 15 columns, so an update
        /// built from UpdateTableColumns leaves the identity and creation audit values as stored.
        /// </summary>
        internal static string[] UpdateColumnNames = { "SUID", "Name", "Description", "MinCretaVersion", "DBRequirement", "DependentFeatures", "FeatureTypeID", "PermissionTypeID", "ActivationToken", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer" };

        internal static string[] ReadColumnNames = { "FeatureID", "SUID", "Name", "Description", "MinCretaVersion", "DBRequirement", "DependentFeatures", "FeatureTypeID", "PermissionTypeID", "ActivationToken", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };

        /// <summary>
        /// Adding a column name here makes InitRead skip that position for every instance, except
        /// ISDELETED, which is always read.
        /// </summary>
        internal static string[] OptionalColumnNames = { };

        /// <summary>
        /// Returned by TableName, TableOwner and ClassName; the table name matches the TableName
        /// attribute on the class.
        /// </summary>
        internal static string cmsTableName = "APP_FEATURE";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppFeatureItemClass";

        #endregion internal table definition
    }
}
