/*
 * Wraps one APP_QUEUE row in an item whose column properties all read and write through the Entity
 * object, so the entity holds all row state, including DataRowState and the change flag. Four
 * static column lists describe which columns the full table, inserts, updates and reads use, and
 * the metadata overrides hand these lists to the data-access base class. A new row is prepared
 * with InitNew, which stamps an identifier and audit values and marks the row Added. A loaded row
 * is filled by InitRead from a positional value array and left Unchanged. Saving checks
 * DataRowState and sends an insert or update through a lazily built AppQueueBase helper, and
 * reports success only when exactly one row is affected.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;

    using SELRIREN.CRETA.Database.DbEntity;
    using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
    using SELRIREN.CRETA.Database.DbEntity.Entities;
    using SELRIREN.CRETA.Database.DbEntity.Extensions;
    using SELRIREN.CRETA.Database.DbEntity.Interfaces;
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;


    /// <summary>
    /// Each string property setter below stores an empty string in place of null, so string values
    /// set through this class are never null. The Boolean, Int32 and Double columns are passed
    /// through unchanged.
    /// </summary>
    [Serializable]
    [TableName("APP_QUEUE", Int32.MaxValue)]
    public class AppQueueItemBase : DALItemBase, IDisposable, IName, IIsDeleted, IAppQueueItem, ISuid,
                                    IEntityBase, IUsercode, IUserdate, ICreatecode, ICreatedate
    {
        #region Internals

        internal static String[] ColumnNames = new[]
                                               {
                                                   nameof(@SUID),
                                                   nameof(@Name),
                                                   nameof(@Description),
                                                   nameof(@ISDELETED),
                                                   nameof(@ProjectSUID),
                                                   nameof(@SoftwareSUID),
                                                   nameof(@RevisionSUID),
                                                   nameof(@CBSUID),
                                                   nameof(@AttributeValueSUID),
                                                   nameof(@AttributeValueText),
                                                   nameof(@QueueTypeSUID),
                                                   nameof(@QueueStatusSUID),
                                                   nameof(@QueueStatusInfo),
                                                   nameof(@ResultSUID),
                                                   nameof(@ResultInfo),
                                                   nameof(@DataTag),
                                                   nameof(@Flags),
                                                   nameof(@SyncTag),
                                                   nameof(@SyncFlags),
                                                   nameof(@USERCODE),
                                                   nameof(@USERDATE),
                                                   "USERSERVER",
                                                   nameof(@CREATECODE),
                                                   nameof(@CREATEDATE),
                                                   "CREATESERVER",
                                                   nameof(@VesComNr)
                                               };

        /// <summary>
        /// Holds the same 26 names in the same order as ColumnNames, so an insert also writes the
        /// creation stamp and both server columns.
        /// </summary>
        internal static String[] InsertColumnNames = new[]
                                                     {
                                                         nameof(@SUID),
                                                         nameof(@Name),
                                                         nameof(@Description),
                                                         nameof(@ISDELETED),
                                                         nameof(@ProjectSUID),
                                                         nameof(@SoftwareSUID),
                                                         nameof(@RevisionSUID),
                                                         nameof(@CBSUID),
                                                         nameof(@AttributeValueSUID),
                                                         nameof(@AttributeValueText),
                                                         nameof(@QueueTypeSUID),
                                                         nameof(@QueueStatusSUID),
                                                         nameof(@QueueStatusInfo),
                                                         nameof(@ResultSUID),
                                                         nameof(@ResultInfo),
                                                         nameof(@DataTag),
                                                         nameof(@Flags),
                                                         nameof(@SyncTag),
                                                         nameof(@SyncFlags),
                                                         nameof(@USERCODE),
                                                         nameof(@USERDATE),
                                                         "USERSERVER",
                                                         nameof(@CREATECODE),
                                                         nameof(@CREATEDATE),
                                                         "CREATESERVER",
                                                         nameof(@VesComNr)
                                                     };

        /// <summary>
        /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, giving 23 names. An update therefore
        /// cannot change the creation stamp, but it still writes USERSERVER and the modification
        /// stamp.
        /// </summary>
        internal static String[] UpdateColumnNames = new[]
                                                     {
                                                         nameof(@SUID),
                                                         nameof(@Name),
                                                         nameof(@Description),
                                                         nameof(@ISDELETED),
                                                         nameof(@ProjectSUID),
                                                         nameof(@SoftwareSUID),
                                                         nameof(@RevisionSUID),
                                                         nameof(@CBSUID),
                                                         nameof(@AttributeValueSUID),
                                                         nameof(@AttributeValueText),
                                                         nameof(@QueueTypeSUID),
                                                         nameof(@QueueStatusSUID),
                                                         nameof(@QueueStatusInfo),
                                                         nameof(@ResultSUID),
                                                         nameof(@ResultInfo),
                                                         nameof(@DataTag),
                                                         nameof(@Flags),
                                                         nameof(@SyncTag),
                                                         nameof(@SyncFlags),
                                                         nameof(@USERCODE),
                                                         nameof(@USERDATE),
                                                         "USERSERVER",
                                                         nameof(@VesComNr)
                                                     };

        /// <summary>
        /// Holds 24 names and no server columns. This order fixes the positions InitRead reads:
        /// index 0 is SUID, 3 is ISDELETED, 16 is Flags and 23 is VesComNr. Adding or reordering an
        /// entry here requires the matching index changes in InitRead.
        /// </summary>
        internal static String[] ReadColumnNames = new[]
                                                   {
                                                       nameof(@SUID),
                                                       nameof(@Name),
                                                       nameof(@Description),
                                                       nameof(@ISDELETED),
                                                       nameof(@ProjectSUID),
                                                       nameof(@SoftwareSUID),
                                                       nameof(@RevisionSUID),
                                                       nameof(@CBSUID),
                                                       nameof(@AttributeValueSUID),
                                                       nameof(@AttributeValueText),
                                                       nameof(@QueueTypeSUID),
                                                       nameof(@QueueStatusSUID),
                                                       nameof(@QueueStatusInfo),
                                                       nameof(@ResultSUID),
                                                       nameof(@ResultInfo),
                                                       nameof(@DataTag),
                                                       nameof(@Flags),
                                                       nameof(@SyncTag),
                                                       nameof(@SyncFlags),
                                                       nameof(@USERCODE),
                                                       nameof(@USERDATE),
                                                       nameof(@CREATECODE),
                                                       nameof(@CREATEDATE),
                                                       nameof(@VesComNr)
                                                   };

        /// <summary>
        /// Because this list is empty, every OptionalColumnNames.Any check in InitRead is false and
        /// every guarded column is assigned. Naming a property here would make InitRead skip it and
        /// keep that property's current value on Entity.
        /// </summary>
        internal static String[] OptionalColumnNames = new String[0];

        /// <summary>
        /// These statics back the TableName, TableOwner and ClassName overrides. They are not
        /// readonly, so changing one affects every instance.
        /// </summary>
        internal static String cmsTableName = "APP_QUEUE";
        internal static String cmsTableOwner = "CRETA2";
        internal static String cmsClassName = "AppQueueItemClass";

        #endregion

        public AppQueueItemBase()
        {
        }

        /// <summary>
        /// Wraps an existing entity, so the item reads and writes that object instead of the
        /// default AppQueueEntity. If null is passed, Entity becomes null and the first property
        /// access throws NullReferenceException.
        /// </summary>
        public AppQueueItemBase(IAppQueueItem entity)
        {
            this.Entity = entity;
        }

        #region Metadata

        /// <summary>
        /// These overrides return the shared static arrays themselves, not copies, so writing into
        /// a returned array changes it for all instances.
        /// </summary>
        public override string[] TableColumns => ColumnNames;

        public override string[] InsertTableColumns => InsertColumnNames;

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

        /// <summary>
        /// Every column property delegates to this object. The initializer runs before either
        /// constructor body, so the parameterless constructor keeps a fresh AppQueueEntity and the
        /// other constructor replaces it.
        /// </summary>
        public IAppQueueItem Entity { get; set; } = new AppQueueEntity();

        #region Overrides of DALItemBase

        ~AppQueueItemBase()
        {
            // Runs the finalizer path of the dispose pattern when the garbage collector finalizes
            // an item that was not disposed.
            Dispose(false);
        }

        public override String SUID
        {
            get { return Entity.SUID; }
            set { Entity.SUID = value ?? string.Empty; }
        }

        #region Overrides of DALItemBase

        /// <summary>
        /// This property has no backing column. The getter always returns null and the setter
        /// always throws NotImplementedException, so SetSKValue below throws on any input, null
        /// included, and GetSKValue always returns null.
        /// </summary>
        public override String SKValue
        {
            get { return null; }
            set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
        }

        #region Overrides of DALItemBase

        public override string GetSKValue() { return SKValue; }
        public override void SetSKValue(string value) { SKValue = value; }

        #endregion

        #endregion

        #endregion

        public String Name
        {
            get { return Entity.Name; }
            set { Entity.Name = value ?? string.Empty; }
        }

        public String Description
        {
            get { return Entity.Description; }
            set { Entity.Description = value ?? string.Empty; }
        }

        public Boolean ISDELETED
        {
            get { return Entity.ISDELETED; }
            set { Entity.ISDELETED = value; }
        }

        public String ProjectSUID
        {
            get { return Entity.ProjectSUID; }
            set { Entity.ProjectSUID = value ?? string.Empty; }
        }

        public String SoftwareSUID
        {
            get { return Entity.SoftwareSUID; }
            set { Entity.SoftwareSUID = value ?? string.Empty; }
        }

        public String RevisionSUID
        {
            get { return Entity.RevisionSUID; }
            set { Entity.RevisionSUID = value ?? string.Empty; }
        }

        public String CBSUID
        {
            get { return Entity.CBSUID; }
            set { Entity.CBSUID = value ?? string.Empty; }
        }

        public String AttributeValueSUID
        {
            get { return Entity.AttributeValueSUID; }
            set { Entity.AttributeValueSUID = value ?? string.Empty; }
        }

        public String AttributeValueText
        {
            get { return Entity.AttributeValueText; }
            set { Entity.AttributeValueText = value ?? string.Empty; }
        }

        public String QueueTypeSUID
        {
            get { return Entity.QueueTypeSUID; }
            set { Entity.QueueTypeSUID = value ?? string.Empty; }
        }

        public String QueueStatusSUID
        {
            get { return Entity.QueueStatusSUID; }
            set { Entity.QueueStatusSUID = value ?? string.Empty; }
        }

        public String QueueStatusInfo
        {
            get { return Entity.QueueStatusInfo; }
            set { Entity.QueueStatusInfo = value ?? string.Empty; }
        }

        public String ResultSUID
        {
            get { return Entity.ResultSUID; }
            set { Entity.ResultSUID = value ?? string.Empty; }
        }

        public String ResultInfo
        {
            get { return Entity.ResultInfo; }
            set { Entity.ResultInfo = value ?? string.Empty; }
        }

        public String DataTag
        {
            get { return Entity.DataTag; }
            set { Entity.DataTag = value ?? string.Empty; }
        }

        /// <summary>
        /// Flags and SyncFlags are not normalized, so any Int32 is stored as given. InitRead fills
        /// them from indices 16 and 18 with Getint.
        /// </summary>
        public Int32 Flags
        {
            get { return Entity.Flags; }
            set { Entity.Flags = value; }
        }

        public String SyncTag
        {
            get { return Entity.SyncTag; }
            set { Entity.SyncTag = value ?? string.Empty; }
        }

        public Int32 SyncFlags
        {
            get { return Entity.SyncFlags; }
            set { Entity.SyncFlags = value; }
        }

        /// <summary>
        /// VesComNr appears in all four column lists and is the last value InitRead reads, at index
        /// 23.
        /// </summary>
        public String VesComNr
        {
            get { return Entity.VesComNr; }
            set { Entity.VesComNr = value ?? string.Empty; }
        }

        #region Overrides of DALItemBase

        /// <summary>
        /// The audit stamps override DALItemBase members but store their values on Entity like the
        /// other columns. The code setters turn null into an empty string, and the Double dates are
        /// stored as given.
        /// </summary>
        public override String USERCODE
        {
            get { return Entity.USERCODE; }
            set { Entity.USERCODE = value ?? string.Empty; }
        }

        public override Double USERDATE
        {
            get { return Entity.USERDATE; }
            set { Entity.USERDATE = value; }
        }

        public override String CREATECODE
        {
            get { return Entity.CREATECODE; }
            set { Entity.CREATECODE = value ?? string.Empty; }
        }

        public override Double CREATEDATE
        {
            get { return Entity.CREATEDATE; }
            set { Entity.CREATEDATE = value; }
        }

        #endregion

        #region DataRowState

        /// <summary>
        /// Change tracking lives on Entity, so assigning a different Entity also replaces the
        /// DataRowState that the save methods switch on.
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
            // Delegates wholly to Entity. InitRead calls this after filling the columns.
            Entity.AcceptChanges();
        }

        #endregion

        /// <summary>
        /// Backing field for DummyParent. It stays null until the first save needs a command
        /// executor.
        /// </summary>
        private AppQueueBase<AppQueueItemBase> _dummyParent;

        /// <summary>
        /// Created on first use and then reused for the item's lifetime. It serves only to execute
        /// insert and update commands for this item.
        /// </summary>
        protected AppQueueBase<AppQueueItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppQueueBase<AppQueueItemBase>());

        #region Overrides of DALItemBase

        /// <summary>
        /// Refreshes only the modification stamp from MDataAccesLayer. The creation stamp is left
        /// alone, which matches UpdateColumnNames excluding the creation columns.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        #region SAVE

        /// <summary>Prepare a SAVE operation for Item without Parent</summary>
        /// <returns>
        ///         <c>true</c> if SAVE was successful, otherwise <c>false</c>.</returns>
        /// <remarks>
        /// SAVE... check DataRowState and creates the suitabled command InsertCommand or UpdateCommadn or DeleteCommand,
        /// executes it, handles ConcurrencyException and returns True or false
        /// </remarks>
        protected override Boolean SaveItemWithoutParent()
        {
            try
            {
                // A case succeeds only when the command reports exactly one affected row, so 0 or
                // 2 both give false. Unchanged and Detached match no case and fall through to
                // false without logging.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        return DummyParent.ExecuteInsertCommand(this) == 1;
                    case DataRowState.Modified:
                        return DummyParent.ExecuteUpdateCommand(this) == 1;
                    case DataRowState.Deleted:
                        // A Deleted row runs no command. The method logs a warning, breaks, and
                        // returns false.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception e)
            {
                // An exception from building or running a command is logged as a warning and
                // swallowed, so the caller only sees false.
                Log.Warn(e);
            }

            return false;
        }

        /// <summary>Prepare a SAVE operation for Item without Parent</summary>
        /// <returns>
        ///         <c>true</c> if SAVE was successful, otherwise <c>false</c>.</returns>
        /// <remarks>
        /// SAVE... check DataRowState and creates the suitabled command InsertCommand or UpdateCommand or DeleteCommand,
        /// executes it, handles ConcurrencyException and returns True or false
        /// </remarks>
        protected override async Task<Boolean> SaveItemWithoutParentAsync()
        {
            try
            {
                // Uses the same state dispatch and the same one-row success rule as
                // SaveItemWithoutParent, but awaits the async executors.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        // The await sits inside the try, so a faulted insert task is rethrown here
                        // and caught by the handler below instead of reaching the caller.
                        return await DummyParent.ExecuteInsertCommandAsync(this) == 1;
                    case DataRowState.Modified:
                        return await DummyParent.ExecuteUpdateCommandAsync(this) == 1;
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and falls through to false, the same way the synchronous path
                // handles it.
                Log.Warn(ex);
            }

            return false;
        }

        #endregion

        #region InitNew / InitRead

        public override void InitNew()
        {
            // Keeps only the 0x70 bits of mbBooleanData and then sets 8. For example, 0x7F becomes
            // 0x70 and then 0x78, and 0x0F becomes 0x00 and then 0x08.
            this.mbBooleanData &= 0x70;
            this.mbBooleanData |= 8;

            // The identifier comes from MDataAccesLayer, and the SUID setter turns a null result
            // into an empty string.
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // USERDATE copies CREATEDATE instead of calling the clock again, so a new row starts
            // with identical creation and modification dates.
            USERDATE = CREATEDATE;
            // USERCODE gets the literal "=" rather than the user code, while CREATECODE holds the
            // user code.
            USERCODE = "=";

            // Added is set last, so a following SaveItemWithoutParent takes the insert branch with
            // InsertColumnNames.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Expects values in ReadColumnNames order and reads positions 0 to 23 one by one,
        /// converting each with the Getstring, Getint, Getdouble or GetNoNullBool01 extensions.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            // ReSharper disable once SuggestVarOrType_SimpleTypes
            // ReSharper disable AssignNullToNotNullAttribute

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(SUID), StringComparison.OrdinalIgnoreCase)))
                this.SUID = values.Getstring(0);

            // Name and Description go through SetName_Unsafe and SetDescription_Unsafe on Entity
            // rather than this class's setters, so the null-to-empty coalescing of those setters
            // does not apply to them here.
            if (!OptionalColumnNames.Any(p => p.Equals(nameof(Name), StringComparison.OrdinalIgnoreCase)))
                this.Entity.SetName_Unsafe(values.Getstring(1));

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(Description), StringComparison.OrdinalIgnoreCase)))
                this.Entity.SetDescription_Unsafe(values.Getstring(2));

            // ISDELETED is read without the optional-column check. A nonzero result from
            // GetNoNullBool01 at index 3 gives true, and zero gives false.
            this.ISDELETED = values.GetNoNullBool01(3, false) != 0L;

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(ProjectSUID), StringComparison.OrdinalIgnoreCase)))
                this.ProjectSUID = values.Getstring(4);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(SoftwareSUID), StringComparison.OrdinalIgnoreCase)))
                this.SoftwareSUID = values.Getstring(5);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(RevisionSUID), StringComparison.OrdinalIgnoreCase)))
                this.RevisionSUID = values.Getstring(6);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(CBSUID), StringComparison.OrdinalIgnoreCase)))
                this.CBSUID = values.Getstring(7);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(AttributeValueSUID), StringComparison.OrdinalIgnoreCase)))
                this.AttributeValueSUID = values.Getstring(8);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(AttributeValueText), StringComparison.OrdinalIgnoreCase)))
                this.AttributeValueText = values.Getstring(9);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(QueueTypeSUID), StringComparison.OrdinalIgnoreCase)))
                this.QueueTypeSUID = values.Getstring(10);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(QueueStatusSUID), StringComparison.OrdinalIgnoreCase)))
                this.QueueStatusSUID = values.Getstring(11);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(QueueStatusInfo), StringComparison.OrdinalIgnoreCase)))
                this.QueueStatusInfo = values.Getstring(12);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(ResultSUID), StringComparison.OrdinalIgnoreCase)))
                this.ResultSUID = values.Getstring(13);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(ResultInfo), StringComparison.OrdinalIgnoreCase)))
                this.ResultInfo = values.Getstring(14);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(DataTag), StringComparison.OrdinalIgnoreCase)))
                this.DataTag = values.Getstring(15);

            // Flags uses Getint, and USERDATE and CREATEDATE further down use Getdouble, matching
            // their property types. Every other column is read as a string.
            if (!OptionalColumnNames.Any(p => p.Equals(nameof(Flags), StringComparison.OrdinalIgnoreCase)))
                this.Flags = values.Getint(16);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(SyncTag), StringComparison.OrdinalIgnoreCase)))
                this.SyncTag = values.Getstring(17);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(SyncFlags), StringComparison.OrdinalIgnoreCase)))
                this.SyncFlags = values.Getint(18);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(USERCODE), StringComparison.OrdinalIgnoreCase)))
                this.USERCODE = values.Getstring(19);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(USERDATE), StringComparison.OrdinalIgnoreCase)))
                this.USERDATE = values.Getdouble(20);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(CREATECODE), StringComparison.OrdinalIgnoreCase)))
                this.CREATECODE = values.Getstring(21);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(CREATEDATE), StringComparison.OrdinalIgnoreCase)))
                this.CREATEDATE = values.Getdouble(22);

            if (!OptionalColumnNames.Any(p => p.Equals(nameof(VesComNr), StringComparison.OrdinalIgnoreCase)))
                this.VesComNr = values.Getstring(23);

            // ReSharper restore AssignNullToNotNullAttribute
            this.mbBooleanData &= 0x70;
            // Applies the same mask as InitNew but sets 10 instead of 8. For example, 0x7F becomes
            // 0x70 and then 0x7A.
            this.mbBooleanData |= 10;

            // Runs after every assignment, so the item ends Unchanged no matter what the setters
            // recorded. A save right after loading then matches no case and returns false without
            // running a command.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }

        #endregion

        #endregion
    }
}
