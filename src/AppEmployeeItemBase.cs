/*
 * Represents one APP_EMPLOYEE row as a thin layer over an employee entity, which holds every
 * value, and the row state and change flag. Static column-name arrays tell the table layer which
 * columns to select, insert and update, and InitRead fills the entity from a value array in the
 * order of ReadColumnNames. Clone and CloneEmployee copy chosen groups of fields from another item
 * or entity. InitNew prepares a fresh record in the Added state. The save methods then use
 * DataRowState to send an insert or update through a lazily created AppEmployeeBase.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Constants;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;



namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    // AppEmployeeItemBase represents ONE dataset of table APP_EMPLOYEE
    /// <summary>AppEmployeeItemClass Class     Represents a item in the APP_EMPLOYEE table.      Provides all base functions on a table row (DALItemBase)</summary>
    [System.Serializable()]
    [TableName("APP_EMPLOYEE", int.MaxValue)]
    public class AppEmployeeItemBase : DALItemBase, IDisposable, IAppEmployeeItem
    {
        /// <summary>
        /// Backing field for DummyParent; stays null until the first save needs it.
        /// </summary>
        private AppEmployeeBase<AppEmployeeItemBase> _dummyParent;

        /// <summary>
        /// These overrides hand the static arrays below to the table layer, so every instance
        /// shares the same column lists.
        /// </summary>
        public override string[] TableColumns { get { return ColumnNames; } }
        public override string[] InsertTableColumns { get { return InsertColumnNames; } }
        public override string[] UpdateTableColumns { get { return UpdateColumnNames; } }
        public override string[] ReadTableColumns { get { return ReadColumnNames; } }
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


        /// <summary>
        /// Every property below reads and writes this object, so replacing Entity swaps all values,
        /// the row state and the change flag at once.
        /// </summary>
        public IAppEmployeeItem Entity { get; set; } = new AppEmployeeEntity();

        /// <summary>Transient member                   This column is NOT mapped to the database</summary>
        internal string msOwnerSUID = string.Empty;

        /// <summary>Transient member                   This column is NOT mapped to the database</summary>
        internal string msDeputySUID = string.Empty;

        protected AppEmployeeBase<AppEmployeeItemBase> DummyParent
        {
            get
            {
                // Created on first use and kept for the item's lifetime, so repeated saves reuse
                // one table-layer object.
                return _dummyParent ?? (_dummyParent = new AppEmployeeBase<AppEmployeeItemBase>());
            }
        }


        public AppEmployeeItemBase()
        {
        }

        /// <summary>Initializes the new instance of the ItemClass from an entity.</summary>
        /// <param name="entity">The entity.</param>
        public AppEmployeeItemBase(IAppEmployeeItem entity)
        {
            // Stores the given entity as Entity; a null entity makes the first property access
            // throw.
            Entity = entity;
        }


        /// <summary>Finalize (destructor) for the first defined class in hierarchy.</summary>
        ~AppEmployeeItemBase()
        {
            // Runs only when Dispose has not suppressed finalization, passing false to signal a
            // call from the finalizer.
            Dispose(false);
        }




#region ApplovCompanyClass_Properties

        /// <summary>
        /// A null SUID is stored as an empty string, so the entity never receives null through this
        /// setter.
        /// </summary>
        public override string SUID { get { return Entity.SUID; } set { Entity.SUID = value ?? string.Empty; } }
        /// <summary>
        /// The key is derived from EmpIdx, e.g. EmpIdx 42 gives "42"; the setter always throws, so
        /// SetSKValue throws on every call.
        /// </summary>
        public override string SKValue { get { return EmpIdx.ToString(); } set { throw new NotImplementedException("Column is readonly and cannot be set!"); } }

        public override string GetSKValue()
        {
            return SKValue;
        }

        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        /// <summary>
        /// Each string setter turns null into an empty string before writing to the entity, which
        /// keeps null out of those fields.
        /// </summary>
        public string COMPANYSUID { get { return Entity.COMPANYSUID; } set { Entity.COMPANYSUID = value ?? string.Empty; } }
        public string CORPORATIONSUID { get { return Entity.CORPORATIONSUID; } set { Entity.CORPORATIONSUID = value ?? string.Empty; } }
        public string COSTCENTERSUID { get { return Entity.COSTCENTERSUID; } set { Entity.COSTCENTERSUID = value ?? string.Empty; } }
        public string DATATAG { get { return Entity.DATATAG; } set { Entity.DATATAG = value ?? string.Empty; } }
        public string DepartmentSUID { get { return Entity.DepartmentSUID; } set { Entity.DepartmentSUID = value ?? string.Empty; } }
        public string DESCRIPTION { get { return Entity.DESCRIPTION; } set { Entity.DESCRIPTION = value ?? string.Empty; } }
        public string EMAIL { get { return Entity.EMAIL; } set { Entity.EMAIL = value ?? string.Empty; } }
        /// <summary>
        /// Numeric, boolean and enum values are passed to the entity unchanged.
        /// </summary>
        public int FLAGSInt { get { return Entity.FLAGSInt; } set { Entity.FLAGSInt = value; } }
        public bool ISDELETED { get { return Entity.ISDELETED; } set { Entity.ISDELETED = value; } }
        public string LOCATIONSUID { get { return Entity.LOCATIONSUID; } set { Entity.LOCATIONSUID = value ?? string.Empty; } }
        public string Name { get { return Entity.Name; } set { Entity.Name = value ?? string.Empty; } }
        public string PNR { get { return Entity.PNR; } set { Entity.PNR = value ?? string.Empty; } }
        public string PROJECTSUID { get { return Entity.PROJECTSUID; } set { Entity.PROJECTSUID = value ?? string.Empty; } }
        public string Username { get { return Entity.Username; } set { Entity.Username = value ?? string.Empty; } }
        public string USERPWD { get { return Entity.USERPWD; } set { Entity.USERPWD = value ?? string.Empty; } }
        public string OwnerSUID { get { return Entity.OwnerSUID; } set { Entity.OwnerSUID = value ?? string.Empty; } }
        public string DeputySUID { get { return Entity.DeputySUID; } set { Entity.DeputySUID = value ?? string.Empty; } }
        public int EmpIdx { get { return Entity.EmpIdx; } set { Entity.EmpIdx = value; } }
        public override double USERDATE { get { return Entity.USERDATE; } set { Entity.USERDATE = value; } }
        public override double CREATEDATE { get { return Entity.CREATEDATE; } set { Entity.CREATEDATE = value; } }

        public bool IsProjectMember { get { return Entity.IsProjectMember; } set { Entity.IsProjectMember = value; } }

        public AppEmployeeStatusIDEnum StatusID { get { return Entity.StatusID; } set { Entity.StatusID = value; } }
        public string STATUSSUID { get { return Entity.STATUSSUID; } set { Entity.STATUSSUID = value ?? string.Empty; } }

        /// <summary>
        /// Row state and the change flag live on the entity, so the save methods and Clone read and
        /// write the entity's tracking state.
        /// </summary>
        public override DataRowState DataRowState { get { return Entity.DataRowState; } set { Entity.DataRowState = value; } }


        public override bool HasChanged { get { return Entity.HasChanged; } set { Entity.HasChanged = value; } }

        /// <summary>Accepts the changes of the current instance which will turn the current state into 'unchanged'.     Only useful in combination with load and save logic</summary>
        public override void AcceptChanges()
        {
            // Delegates to the entity, which owns the change state; InitRead relies on this after
            // filling the fields.
            Entity.AcceptChanges();
        }
        #endregion Properties


        #region Methods


        protected override void SetModifiedValues()
        {
            // Stamps USERDATE with the current user date from the data access layer, leaving
            // CREATEDATE untouched.
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>Copies the values of another item into this instance, depending on the clone mode.</summary>
        /// <param name="existingItem">The existing item. This values will be copied to the target.</param>
        /// <param name="cloneMode"><see cref="DataLayerFieldSelectEnum"/></param>
        /// <returns>[false] on failure</returns>
        /// <seealso cref="DataRowState"/>
        public bool Clone(AppEmployeeItemBase existingItem, DataLayerFieldSelectEnum cloneMode = DataLayerFieldSelectEnum.cbNecessaryBuffers)
        {
            // Any exception, such as a null existingItem when a selected flag reads from it, is
            // logged and turns into false, and fields assigned before the failure keep their new
            // values.
            try
            {
                // cbShallowCopy copies only the key index EmpIdx.
                if (cloneMode.HasFlag(DataLayerFieldSelectEnum.cbShallowCopy))
                {

                    //Shallow cloning? => Just copy the index to the current instance
                    EmpIdx = existingItem.EmpIdx;
                }

                //Deep cloning? -> copy data buffer by buffer
                if (cloneMode.HasFlag(DataLayerFieldSelectEnum.cbAllBuffers))
                {
                    // cbAllBuffers copies every mapped field plus the transient owner and deputy
                    // members; STATUSSUID, IsProjectMember and the entity's OwnerSUID and
                    // DeputySUID are not copied here.
                    COMPANYSUID = existingItem.COMPANYSUID;
                    CORPORATIONSUID = existingItem.CORPORATIONSUID;
                    COSTCENTERSUID = existingItem.COSTCENTERSUID;
                    DATATAG = existingItem.DATATAG;
                    DepartmentSUID = existingItem.DepartmentSUID;
                    DESCRIPTION = existingItem.DESCRIPTION;
                    EMAIL = existingItem.EMAIL;
                    FLAGSInt = existingItem.FLAGSInt;
                    ISDELETED = existingItem.ISDELETED;
                    LOCATIONSUID = existingItem.LOCATIONSUID;
                    Name = existingItem.Name;
                    PNR = existingItem.PNR;
                    PROJECTSUID = existingItem.PROJECTSUID;
                    StatusID = existingItem.StatusID;
                    // The cbPKFields, cbCreateDate and cbUserDate flags exclude fields: when one
                    // is set, this item keeps its own SUID, CREATEDATE or USERDATE.
                    if (!cloneMode.HasFlag(DataLayerFieldSelectEnum.cbPKFields))
                        SUID = existingItem.SUID;
                    Username = existingItem.Username;
                    USERPWD = existingItem.USERPWD;
                    if (!cloneMode.HasFlag(DataLayerFieldSelectEnum.cbCreateDate))
                        CREATEDATE = existingItem.CREATEDATE;
                    if (!cloneMode.HasFlag(DataLayerFieldSelectEnum.cbUserDate))
                        USERDATE = existingItem.USERDATE;
                    msOwnerSUID = existingItem.msOwnerSUID;
                    msDeputySUID = existingItem.msDeputySUID;
                    EmpIdx = existingItem.EmpIdx;
                }

                //deep cloning but only required (non-auto, non-pk, non-fk) fields?
                if (cloneMode.HasFlag(DataLayerFieldSelectEnum.cbNecessaryBuffers))
                {
                    // cbNecessaryBuffers copies the business fields only, leaving out DATATAG,
                    // SUID, Username, USERPWD, both dates, the transient members and EmpIdx.
                    COMPANYSUID = existingItem.COMPANYSUID;
                    CORPORATIONSUID = existingItem.CORPORATIONSUID;
                    COSTCENTERSUID = existingItem.COSTCENTERSUID;
                    DepartmentSUID = existingItem.DepartmentSUID;
                    DESCRIPTION = existingItem.DESCRIPTION;
                    EMAIL = existingItem.EMAIL;
                    FLAGSInt = existingItem.FLAGSInt;
                    ISDELETED = existingItem.ISDELETED;
                    LOCATIONSUID = existingItem.LOCATIONSUID;
                    Name = existingItem.Name;
                    PNR = existingItem.PNR;
                    PROJECTSUID = existingItem.PROJECTSUID;
                    StatusID = existingItem.StatusID;

                }


                //Reset last bunch of booleans
                mbBooleanData &= 112;
                // With the AND with 112 before it, this keeps only bits 4 to 6 of the flag byte
                // and then sets bits 1 and 3; e.g. 255 becomes 112 and then 122. InitRead applies
                // the same two steps.
                mbBooleanData |= 10;

                //If we did NOT just changed to a new state, change tracking state to unchanged
                if (DataRowState != DataRowState.Added)
                {
                    // An item in the Added state stays Added so it is still inserted; any other
                    // state, Modified included, becomes Unchanged, so a later save skips it unless
                    // it is marked again.
                    DataRowState = DataRowState.Unchanged;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Failures are only logged; callers learn of them through the false result.
                Log.Warn(ex);
                return false;
            }
        }



        /// <summary>
        /// Copies from an entity the same field set as cbNecessaryBuffers, but leaves the flag byte
        /// as it is; a null argument is caught, logged and returns false.
        /// </summary>
        public bool CloneEmployee(AppEmployeeEntity employeeToBeCloned)
        {
            try
            {
                COMPANYSUID = employeeToBeCloned.COMPANYSUID;
                CORPORATIONSUID = employeeToBeCloned.CORPORATIONSUID;
                COSTCENTERSUID = employeeToBeCloned.COSTCENTERSUID;
                DepartmentSUID = employeeToBeCloned.DepartmentSUID;
                DESCRIPTION = employeeToBeCloned.DESCRIPTION;
                EMAIL = employeeToBeCloned.EMAIL;
                FLAGSInt = employeeToBeCloned.FLAGSInt;
                ISDELETED = employeeToBeCloned.ISDELETED;
                LOCATIONSUID = employeeToBeCloned.LOCATIONSUID;
                Name = employeeToBeCloned.Name;
                PNR = employeeToBeCloned.PNR;
                PROJECTSUID = employeeToBeCloned.PROJECTSUID;
                StatusID = employeeToBeCloned.StatusID;

                //If we did NOT just changed to a new state, change tracking state to unchanged
                if (DataRowState != DataRowState.Added)
                {
                    DataRowState = DataRowState.Unchanged;
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                return false;
            }
        }


        protected override bool SaveItemWithoutParent()
        {
            try
            {
                // Chooses the command by row state; this method does not change DataRowState after
                // a successful save.
                switch (DataRowState)
                {

                    case DataRowState.Added:
                        {
                            var rc = DummyParent.ExecuteInsertCommand(this);
                            // Counts as saved only when exactly one row was affected; 0 or more
                            // than one gives false.
                            return (rc == 1);
                        }
                    case DataRowState.Modified:
                        {
                            var rc = DummyParent.ExecuteUpdateCommand(this);
                            return (rc == 1);
                        }
                    case DataRowState.Deleted:
                        {
                            // Deleted rows are not removed here; the method logs a warning and
                            // returns false.
                            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                            break;
                        }
                    default:
                        {
                            // no need to do anything if unchanged or detached
                            break;
                        }
                }


            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
            // Reached for Deleted, Unchanged, Detached or a caught exception, so false does not
            // separate a skipped save from a failed one.
            return false;
        }

        /// <summary>
        /// Asynchronous form of SaveItemWithoutParent with the same state mapping, one-row rule and
        /// false result on skip or exception.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {

                    case DataRowState.Added:
                        {
                            var rc = await DummyParent.ExecuteInsertCommandAsync(this);
                            return (rc == 1);
                        }
                    case DataRowState.Modified:
                        {
                            var rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                            return (rc == 1);
                        }
                    case DataRowState.Deleted:
                        {
                            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                            break;
                        }
                    default:
                        {
                            // no need to do anything if unchanged or detached
                            break;
                        }
                }


            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
            return false;
        }

        /// <summary>Initializes the compleete item for a fresh creation</summary>
        public override void InitNew()
        {
            // Keeps bits 4 to 6 and then sets only bit 3 (value 8), whereas a read or clone also
            // sets bit 1.
            mbBooleanData &= 112;
            mbBooleanData |= 8;
            // A new SUID is assigned, so a record prepared this way never shares an identity with
            // the row it may later be cloned from, unless Clone copies SUID.
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            // Both dates start from one timestamp, so a new record has equal CREATEDATE and
            // USERDATE.
            USERDATE = CREATEDATE;
            // Added makes a later save issue an insert and stops Clone from resetting the state to
            // Unchanged.
            DataRowState = DataRowState.Added;
        }

        /// <summary>Returns [true] if the column is not marked as optional and therefore has to be read</summary>
        private static bool IsColumnRead(string columnName)
        {
            // Case-insensitive match against OptionalColumnNames; with that array empty as
            // declared, every column returns true.
            return !OptionalColumnNames.Any(p => p.Equals(columnName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Initializes the item from the values of a read database row (in order of ReadColumnNames)</summary>
        /// <param name="values">The row values.</param>
        internal override void InitRead(object[] values)
        {
            // Value indexes follow ReadColumnNames position by position (0 COMPANYSUID through 21
            // EmpIdx), so both lists must change together.
            if (IsColumnRead("COMPANYSUID")) COMPANYSUID = DbReaderExtension.Getstring(values, 0);
            if (IsColumnRead("CORPORATIONSUID")) CORPORATIONSUID = DbReaderExtension.Getstring(values, 1);
            if (IsColumnRead("COSTCENTERSUID")) COSTCENTERSUID = DbReaderExtension.Getstring(values, 2);
            if (IsColumnRead("DATATAG")) DATATAG = DbReaderExtension.Getstring(values, 3);
            if (IsColumnRead("DEPARTMENTSUID")) DepartmentSUID = DbReaderExtension.Getstring(values, 4);
            // DESCRIPTION and NAME are written through DateHelper straight onto the entity instead
            // of through this item's setters.
            if (IsColumnRead("DESCRIPTION")) DateHelper.SetDescription_Unsafe(Entity, DbReaderExtension.Getstring(values, 5));
            if (IsColumnRead("EMAIL")) EMAIL = DbReaderExtension.Getstring(values, 6);
            if (IsColumnRead("FLAGS")) FLAGSInt = DbReaderExtension.Getint(values, 7);
            // ISDELETED is read whatever the optional list says; a null value falls back to false,
            // and any non-zero result means deleted.
            ISDELETED = DbReaderExtension.GetNoNullBool01(values, 8, false) != 0;
            if (IsColumnRead("LOCATIONSUID")) LOCATIONSUID = DbReaderExtension.Getstring(values, 9);
            if (IsColumnRead("NAME")) DateHelper.SetName_Unsafe(Entity, DbReaderExtension.Getstring(values, 10));
            if (IsColumnRead("PNR")) PNR = DbReaderExtension.Getstring(values, 11);
            if (IsColumnRead("PROJECTSUID")) PROJECTSUID = DbReaderExtension.Getstring(values, 12);
            if (IsColumnRead("STATUSSUID")) STATUSSUID = DbReaderExtension.Getstring(values, 13);
            if (IsColumnRead("SUID")) SUID = DbReaderExtension.Getstring(values, 14);
            if (IsColumnRead("USERNAME")) Username = DbReaderExtension.Getstring(values, 15);
            if (IsColumnRead("USERPWD")) USERPWD = DbReaderExtension.Getstring(values, 16);
            if (IsColumnRead("CREATEDATE")) CREATEDATE = DbReaderExtension.Getdouble(values, 17);
            if (IsColumnRead("USERDATE")) USERDATE = DbReaderExtension.Getdouble(values, 18);
            if (IsColumnRead("OwnerSUID")) OwnerSUID = DbReaderExtension.Getstring(values, 19);
            if (IsColumnRead("DeputySUID")) DeputySUID = DbReaderExtension.Getstring(values, 20);
            if (IsColumnRead("EmpIdx")) EmpIdx = DbReaderExtension.Getint(values, 21);

            // Same flag-byte steps as in Clone, keeping bits 4 to 6 and then setting bits 1 and 3.
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            // A freshly read row must not look modified, so the entity's changes are accepted
            // before the state is forced to Unchanged.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }


        #endregion Methods

        /// <summary>
        /// Full set of 26 table columns, including the CREATECODE, CREATESERVER, USERCODE and
        /// USERSERVER columns that no property of this item maps.
        /// </summary>
        internal static string[] ColumnNames = new string[] { "COMPANYSUID", "CORPORATIONSUID", "COSTCENTERSUID", "DATATAG", "DEPARTMENTSUID", "DESCRIPTION", "EMAIL", "FLAGS", "ISDELETED", "LOCATIONSUID", "NAME", "PNR", "PROJECTSUID", "STATUSSUID", "SUID", "USERNAME", "USERPWD", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER", "OwnerSUID", "DeputySUID", "EmpIdx" };
        /// <summary>
        /// Insert columns: the full set without EmpIdx, 25 names.
        /// </summary>
        internal static string[] InsertColumnNames = new string[] { "COMPANYSUID", "CORPORATIONSUID", "COSTCENTERSUID", "DATATAG", "DEPARTMENTSUID", "DESCRIPTION", "EMAIL", "FLAGS", "ISDELETED", "LOCATIONSUID", "NAME", "PNR", "PROJECTSUID", "STATUSSUID", "SUID", "USERNAME", "USERPWD", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER", "OwnerSUID", "DeputySUID" };
        /// <summary>
        /// Update columns leave out EmpIdx and all three CREATE columns, so an update never
        /// rewrites creation data.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[] { "COMPANYSUID", "CORPORATIONSUID", "COSTCENTERSUID", "DATATAG", "DEPARTMENTSUID", "DESCRIPTION", "EMAIL", "FLAGS", "ISDELETED", "LOCATIONSUID", "NAME", "PNR", "PROJECTSUID", "STATUSSUID", "SUID", "USERNAME", "USERPWD", "USERCODE", "USERDATE", "USERSERVER", "OwnerSUID", "DeputySUID" };
        /// <summary>
        /// 22 read columns whose order sets the value indexes in InitRead; the four CODE and SERVER
        /// columns are not read.
        /// </summary>
        internal static string[] ReadColumnNames = new string[] { "COMPANYSUID", "CORPORATIONSUID", "COSTCENTERSUID", "DATATAG", "DEPARTMENTSUID", "DESCRIPTION", "EMAIL", "FLAGS", "ISDELETED", "LOCATIONSUID", "NAME", "PNR", "PROJECTSUID", "STATUSSUID", "SUID", "USERNAME", "USERPWD", "CREATEDATE", "USERDATE", "OwnerSUID", "DeputySUID", "EmpIdx" };
        /// <summary>
        /// Empty, so IsColumnRead returns true for every column.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[0];

        /// <summary>
        /// Returned through TableName, TableOwner and ClassName; only the owner is public.
        /// </summary>
        internal static string cmsTableName = "APP_EMPLOYEE";
        public static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppEmployeeItemClass";

    }

}
