/*
 * Maps one row of APP_CBDOCUMENTATIONPOLICY onto a wrapped entity object, and every column
 * property reads and writes through that entity. An item is set up either by InitNew, which stamps
 * a fresh SUID and creation audit values and marks the row Added, or by InitRead, which copies a
 * positional value array and marks the row Unchanged. The save methods switch on DataRowState and
 * hand the item to a lazily created parent collection, which runs the insert or update. The static
 * column-name arrays fix the column order, and InitRead's array indexes depend on that order.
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
    [TableName("APP_CBDOCUMENTATIONPOLICY")]
    public class AppCbdocumentationPolicyItemBase : DALItemBase, IIsDeleted, IAppCbdocumentationPolicyItem
    {
        public const long FILE_VERSION = 636481568731197871;

        #region Member Variables

        /// <summary>
        /// Backing field for DummyParent; stays null until the first save needs a parent to run
        /// commands through.
        /// </summary>
        private AppCbdocumentationPolicyBase<AppCbdocumentationPolicyItemBase> _dummyParent;

        #endregion

        #region Properties

        /// <summary>
        /// These four properties return the static arrays below, so every instance shares the same
        /// array objects and a change to one array affects all items.
        /// </summary>
        public override string[] TableColumns => ColumnNames;

        public override string[] InsertTableColumns => InsertColumnNames;

        public override string[] UpdateTableColumns => UpdateColumnNames;

        public override string[] ReadTableColumns => ReadColumnNames;

        public override string TableName => cmsTableName;

        public override string TableOwner => cmsTableOwner;

        public override string ClassName => cmsClassName;

        /// <summary>
        /// Holds every column value; the properties below only forward to it, so assigning a
        /// different Entity swaps all values of the item at once.
        /// </summary>
        public IAppCbdocumentationPolicyItem Entity { get; set; } = new AppCbdocumentationPolicyEntity();

        /// <summary>
        /// Built on first access and then reused for every later insert or update made by this
        /// item.
        /// </summary>
        protected AppCbdocumentationPolicyBase<AppCbdocumentationPolicyItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppCbdocumentationPolicyBase<AppCbdocumentationPolicyItemBase>());
        
        #endregion

        #region C'tors and D'tors

        public AppCbdocumentationPolicyItemBase()
        {
        }

        /// <summary>
        /// Replaces the default empty entity with the given one, so the item wraps existing values
        /// instead of starting blank.
        /// </summary>
        public AppCbdocumentationPolicyItemBase(IAppCbdocumentationPolicyItem entity)
        {
            Entity = entity;
        }

        ~AppCbdocumentationPolicyItemBase()
        {
            Dispose(false);
        }

        #endregion

        #region Public Methods


        /// <summary>
        /// Reaches the entity through its ISuid interface; a null assignment is stored as an empty
        /// string.
        /// </summary>
        public override string SUID
        {
            get => ((ISuid) Entity).SUID;
            set => ((ISuid) Entity).SUID = value ?? string.Empty;
        }

        #region SKValue

        public override string SKValue
        {
            get { return null; }
            set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
        }

        /// <summary>
        /// Always returns null, because the SKValue getter is fixed to null.
        /// </summary>
        public override string GetSKValue()
        {
            return SKValue;
        }

        /// <summary>
        /// Always throws NotImplementedException, because it goes through the SKValue setter, which
        /// throws on every call.
        /// </summary>
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        #endregion

        #region CBDocumentationSUID

        /// <summary>
        /// Like most string setters in this class, this one turns null into an empty string before
        /// storing it.
        /// </summary>
        public string CBDocumentationSUID 
        { 
            get => Entity.CBDocumentationSUID; 
            set => Entity.CBDocumentationSUID = value ?? string.Empty; 
        }

        #endregion

        #region PolicySUID

        public string PolicySUID 
        { 
            get => Entity.PolicySUID; 
            set => Entity.PolicySUID = value ?? string.Empty; 
        }

        #endregion

        #region NumberOfLabels

        public virtual int NumberOfLabels 
        { 
            get => Entity.NumberOfLabels;
            set => Entity.NumberOfLabels = value;
        }

        #endregion

        #region PolicyComment

        public virtual string PolicyComment 
        { 
            get => Entity.PolicyComment;
            set => Entity.PolicyComment = value ?? string.Empty; 
        }

        #endregion

        #region Description

        public virtual string Description 
        { 
            get => Entity.Description;
            set
            {
                Entity.Description = value ?? string.Empty;
            }
        }

        #endregion

        #region ISDELETED

        public bool ISDELETED
        {
            get => Entity.ISDELETED; 
            set => Entity.ISDELETED = value;
        }

        #endregion

        #region Flags

        public int Flags 
        { 
            get => Entity.Flags; 
            set => Entity.Flags = value;
        }

        #endregion

        #region DataTag

        /// <summary>
        /// Unlike the other string setters here, this one passes null through to the entity
        /// unchanged.
        /// </summary>
        public string DataTag 
        { 
            get => Entity.DataTag; 
            set => Entity.DataTag = value;
        }

        #endregion

        #region USERCODE

        public override string USERCODE
        {
            get => ((IUsercode) Entity).USERCODE;
            set => ((IUsercode) Entity).USERCODE = value ?? string.Empty;
        }

        #endregion

        #region USERDATE

        public override double USERDATE
        {
            get => ((IUserdate) Entity).USERDATE;
            set => ((IUserdate) Entity).USERDATE = value;
        }

        #endregion

        #region USERSERVER

        public override string USERSERVER
        {
            get => ((IUserserver) Entity).USERSERVER;
            set => ((IUserserver) Entity).USERSERVER = value ?? string.Empty;
        }

        #endregion

        #region CREATECODE

        public override string CREATECODE
        {
            get => ((ICreatecode) Entity).CREATECODE;
            set => ((ICreatecode) Entity).CREATECODE = value ?? string.Empty;
        }

        #endregion

        #region CREATEDATE

        public override double CREATEDATE
        {
            get => ((ICreatedate) Entity).CREATEDATE;
            set => ((ICreatedate) Entity).CREATEDATE = value;
        }

        #endregion

        #region CREATESERVER

        public override string CREATESERVER
        {
            get => ((ICreateserver) Entity).CREATESERVER;
            set => ((ICreateserver) Entity).CREATESERVER = value ?? string.Empty;
        }

        #endregion

        #region Change Tracking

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

        public override void AcceptChanges()
            => ((IEntityBase)Entity).AcceptChanges();

        #endregion

        #endregion

        #region Protected Methods

        /// <summary>
        /// Stamps the current user code, server and date as the last-change audit values; the
        /// CREATE* fields are left as they are.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        protected override bool SaveItemWithoutParent()
        {
            try
            {
                // Only Added and Modified reach the database; Unchanged, Detached and any other
                // state skip the switch and end at return false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rc = DummyParent.ExecuteInsertCommand(this);
                        // Success means exactly one affected row; 0 rows, or 2 rows, returns
                        // false.
                        return rc == 1;
                    case DataRowState.Modified:
                        var rm = DummyParent.ExecuteUpdateCommand(this);
                        return rm == 1;
                    // For a deleted row this only logs a warning and then falls through to return
                    // false.
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or running the command is logged and swallowed, so
                // the caller only sees false.
                Log.Warn(ex);
            }

            return false;
        }

        /// <summary>
        /// Same state rules as SaveItemWithoutParent; the awaited command calls keep the exception
        /// handling inside this try block.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;
                    case DataRowState.Modified:
                        var rm = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rm == 1;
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

        #region DAL Connectivity

        public override void InitNew()
        {
            // Set the IsNew_flag
            mbBooleanData &= 112;
            // After the mask only bits 16, 32 and 64 can stay set, and then bit 8 is added; for
            // example 27 becomes 16 after the mask and 24 after the OR.
            mbBooleanData |= 8;

            // Initialize any fields to their default values
            SUID = MDataAccesLayer.DAL_GetSUID();
            // CREATEDATE must be set before USERDATE copies it below; if the order were swapped,
            // USERDATE would get the old value.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");

            // Pass down to DALItemBase the userdate/usercode to make sure it is always newer and thus the userdate/usercode will NEVER stay empty on the inserted data
            USERDATE = CREATEDATE;
            USERCODE = "=";
            USERSERVER = "=";

            // Marking the row Added makes the next save take the insert path.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Values are positional and follow ReadColumnNames (index 0 is SUID, index 14 is
        /// CREATESERVER). Because OptionalColumnNames is empty, every guard passes and every index
        /// is read.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            { SUID = values.Getstring(0); }

            if (!OptionalColumnNames.Any(p => p.Equals("CBDocumentationSUID", StringComparison.OrdinalIgnoreCase)))
            { CBDocumentationSUID = values.Getstring(1); }

            if (!OptionalColumnNames.Any(p => p.Equals("PolicySUID", StringComparison.OrdinalIgnoreCase)))
            { PolicySUID = values.Getstring(2); }

            if (!OptionalColumnNames.Any(p => p.Equals("NumberOfLabels", StringComparison.OrdinalIgnoreCase)))
            { NumberOfLabels = values.Getint(3); }

            if (!OptionalColumnNames.Any(p => p.Equals("PolicyComment", StringComparison.OrdinalIgnoreCase)))
            { PolicyComment = values.Getstring(4); }

            // Description goes through the entity's SetDescription_Unsafe method rather than the
            // Description property setter used elsewhere.
            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
            { Entity.SetDescription_Unsafe(values.Getstring(5)); }

            // Read with no optional-column guard and with a default of false; a nonzero result
            // such as 1 gives true, and 0 gives false.
            ISDELETED = values.GetNoNullBool01(6, false) != 0;

            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            { Flags = values.Getint(7); }

            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            { DataTag = values.Getstring(8); }

            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            { USERCODE = values.Getstring(9); }

            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            { USERDATE = values.Getdouble(10); }

            // The name is spelled with mixed case here, as in the column arrays; the match is
            // case-insensitive, so ISDELETED-style casing makes no difference.
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
            { USERSERVER = values.Getstring(11); }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            { CREATECODE = values.Getstring(12); }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            { CREATEDATE = values.Getdouble(13); }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            { CREATESERVER = values.Getstring(14); }

            // Set the Is_Read_Only flag
            mbBooleanData &= 112;
            // The value 10 sets bits 2 and 8 after the same mask; for example 16 left after the
            // mask becomes 26.
            mbBooleanData |= 10; // This makes the Object ReadOnly !!
            // Entity change tracking is accepted first, and then the state is forced to Unchanged,
            // so a save without further edits matches neither the Added nor the Modified case.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }

        #endregion

        #region Metadata

        /// <summary>
        /// The order here matches the indexes used in InitRead; moving a name without also changing
        /// those indexes would read the wrong values into the properties.
        /// </summary>
        internal static string[] ColumnNames = {"SUID", "CBDocumentationSUID", "PolicySUID", "NumberOfLabels", "PolicyComment", "Description", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER"};

        internal static string[] InsertColumnNames = {"SUID", "CBDocumentationSUID", "PolicySUID", "NumberOfLabels", "PolicyComment", "Description", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER"};

        /// <summary>
        /// Holds 12 of the 15 column names; it leaves out CREATECODE, CREATEDATE and CREATESERVER,
        /// which the other three lists include.
        /// </summary>
        internal static string[] UpdateColumnNames = {"SUID", "CBDocumentationSUID", "PolicySUID", "NumberOfLabels", "PolicyComment", "Description", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer"};

        internal static string[] ReadColumnNames = {"SUID", "CBDocumentationSUID", "PolicySUID", "NumberOfLabels", "PolicyComment", "Description", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER"};
        
        /// <summary>
        /// A name added here makes InitRead skip that column's index, so the property keeps its
        /// earlier value; ISDELETED is read even if it is listed here.
        /// </summary>
        internal static string[] OptionalColumnNames = {};

        /// <summary>
        /// These public static fields back TableName, TableOwner and ClassName for every instance;
        /// reassigning one changes what all items report.
        /// </summary>
        public static string cmsTableName = "APP_CBDOCUMENTATIONPOLICY";
        public static string cmsTableOwner = "CRETA2";
        public static string cmsClassName = "AppCbdocumentationpolicyItemClass";

        #endregion
    }
}
