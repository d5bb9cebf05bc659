/*
 * Maps rows of the APP_EMPNODE table to an item whose values live in a separate entity object,
 * which every column property reads and writes through. InitRead loads a row by position, in the
 * order of ReadColumnNames. InitNew gives a fresh item a new SUID and the Added state. The row
 * state then picks the path in SaveItemWithoutParent or its async twin: Added rows are inserted
 * and Modified rows updated, both through a lazily created parent object, and success means
 * exactly one affected row.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
    using SELRIREN.CRETA.Database.DbEntity.Entities;
    using SELRIREN.CRETA.Database.DbEntity.Interfaces;
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;
    using SELRIREN.CRETA.Utils.Enums;
    using System;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Add own functions to AppEmpNodeItem by editing AppEmpNodeItem.cs
    /// This file will not be affected by table changes
    /// </summary>
    [Serializable]
    [TableName("APP_EMPNODE", int.MaxValue)]
    public class AppEmpNodeItemBase : DALItemBase, IDisposable, IFlags, IIsDeleted, IProjectSuid, IAppEmpNodeItem, ISuid, IEntityBase
    {
        #region Column Name Constants
        /// <summary>
        /// ColumnNames lists the full table layout and matches InsertColumnNames, so inserts write
        /// every column, including the CREATE and USER columns.
        /// </summary>
        internal static string[] ColumnNames = { "EMPSUID", "FLAGS", "ISDELETED", "NODESUID", "PERMISSION", "PERMISSIONCHILD", "PROJECTSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string[] InsertColumnNames = { "EMPSUID", "FLAGS", "ISDELETED", "NODESUID", "PERMISSION", "PERMISSIONCHILD", "PROJECTSUID", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Updates leave out CREATECODE, CREATEDATE and CREATESERVER, so values written at insert
        /// time are not rewritten, while the USER columns are still sent.
        /// </summary>
        internal static string[] UpdateColumnNames = { "EMPSUID", "FLAGS", "ISDELETED", "NODESUID", "PERMISSION", "PERMISSIONCHILD", "PROJECTSUID", "SUID", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Only the eight entity columns are read, and their order sets the indexes InitRead uses:
        /// EMPSUID is index 0 and SUID index 7. Reordering this array without changing InitRead
        /// would load values into the wrong properties.
        /// </summary>
        internal static string[] ReadColumnNames = { "EMPSUID", "FLAGS", "ISDELETED", "NODESUID", "PERMISSION", "PERMISSIONCHILD", "PROJECTSUID", "SUID" };
        /// <summary>
        /// Empty, so no OptionalColumnNames check in InitRead finds a match and each guarded column
        /// is read.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[0];
        #endregion

        public override string[] TableColumns => ColumnNames;

        public override string[] InsertTableColumns => InsertColumnNames;

        public override string[] UpdateTableColumns => UpdateColumnNames;

        public override string[] ReadTableColumns => ReadColumnNames;

        internal static string cmsTableName = "APP_EMPNODE";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppEmpNodeItemClass";

        public override string TableName => cmsTableName;

        public override string TableOwner => cmsTableOwner;

        public override string ClassName => cmsClassName;

        /// <summary>
        /// Created on the first access of DummyParent and reused by this item for every later save.
        /// </summary>
        private AppEmpNodeBase<AppEmpNodeItemBase> _dummyParent;

        /// <summary>
        /// This is just to be downwards compatible with existing function in system
        /// </summary>
        protected AppEmpNodeBase<AppEmpNodeItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppEmpNodeBase<AppEmpNodeItemBase>());

        /// <summary>
        /// Holds all column values and the row state. The properties below only forward to it, so
        /// replacing Entity replaces the item's whole data.
        /// </summary>
        public IAppEmpNodeItem Entity { get; set; } = new AppEmpNodeEntity();
        /// <summary>
        /// Constructor
        /// </summary>
        public AppEmpNodeItemBase() : base()
        {
        }

        /// <summary>
        /// Uses the given entity in place of the default new AppEmpNodeEntity, so the item wraps
        /// existing data.
        /// </summary>
        public AppEmpNodeItemBase(IAppEmpNodeItem entity) : base()
        {
            this.Entity = entity;
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~AppEmpNodeItemBase()
        {
            // The finalizer path passes false to Dispose.
            Dispose(false);
        }

        #region Primary Key
        public override string SUID
        {
            get => Entity.SUID;
            // Null is stored as an empty string, and the other string properties follow the same
            // rule.
            set => Entity.SUID = value ?? string.Empty;
        }
        #endregion
        #region Foreign Key (SortKey)
        /// <summary>
        /// The sort key is the node key: reading or writing SKValue reads or writes NodeSUID.
        /// </summary>
        public override string SKValue
        {
            get { return NodeSUID; }
            set { NodeSUID = value; }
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
        #region Column Properties
        public string EmpSUID
        {
            get => Entity.EmpSUID;
            set => Entity.EmpSUID = value ?? string.Empty;
        }

        /// <summary>
        /// Flags
        /// </summary>
        public int FLAGSInt
        {
            get => Entity.FLAGSInt;
            set => Entity.FLAGSInt = value;
        }

        public bool ISDELETED
        {
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }

        /// <summary>
        /// Sort Key
        /// </summary>
        public string NodeSUID
        {
            get => Entity.NodeSUID;
            set => Entity.NodeSUID = value ?? string.Empty;
        }

        public string PROJECTSUID
        {
            get => Entity.PROJECTSUID;
            set => Entity.PROJECTSUID = value ?? string.Empty;
        }
        #endregion
        #region DataBase Relevant Part
        /// <summary>
        /// Row state is kept on the entity, so items sharing one entity also share its state.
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

        public override void AcceptChanges() => Entity.AcceptChanges();

        protected override void SetModifiedValues()
        {
        }

        protected override bool SaveItemWithoutParent()
        {
            try
            {
                // Only Added and Modified rows issue a command. Unchanged rows fall through to
                // return false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            var rowsAffected = DummyParent.ExecuteInsertCommand(this);
                            // True only if exactly one row was inserted; zero or several rows
                            // count as failure.
                            return rowsAffected == 1;
                        }

                    case DataRowState.Modified:
                        {
                            var rowsAffected = DummyParent.ExecuteUpdateCommand(this);
                            // An update that matches no row, for example because the SUID is not
                            // in the table, returns 0 and so gives false.
                            return rowsAffected == 1;
                        }

                    case DataRowState.Deleted:
                        // Deleted rows are not removed from the database; this case only logs and
                        // then returns false.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Insert, Update, Delete didn't work
                Log.Warn(ex);
            }
            // Reached for states without a command and after a logged exception, so the caller
            // cannot tell these cases apart from the result.
            return false;
        }

        // now used on save if no parent exists (normally for itemBase)
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            // Same state dispatch, one-row rule and exception handling as SaveItemWithoutParent,
            // with the commands awaited.
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            var rc = await DummyParent.ExecuteInsertCommandAsync(this);
                            return rc == 1;
                        }

                    case DataRowState.Modified:
                        {
                            var rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                            return rc == 1;
                        }

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Insert, Update, Delete didn't work
                Log.Warn(ex);
            }
            return false;
        }
        #endregion
        #region Edit Last File From Here
        /// <summary>
        /// InitRead fills PERMISSION from index 4 and PERMISSIONCHILD from index 5 through
        /// GetEnumValue.
        /// </summary>
        public PermissionEnum PERMISSION { get => Entity.PERMISSION; set => Entity.PERMISSION = value; }
        public PermissionEnum PERMISSIONCHILD { get => Entity.PERMISSIONCHILD; set => Entity.PERMISSIONCHILD = value; }
        /// <summary>
        /// Inits the new item.
        /// </summary>
        public override void InitNew()
        {
            //RecordInformationStarts
            mbBooleanData &= 112;
            // The mask with 112 above keeps only those bits, then 8 is set; InitRead applies the
            // same mask but sets 10.
            mbBooleanData = mbBooleanData | 8;
            // Each new item gets a fresh key from DAL_GetSUID, and the Added state below sends a
            // later save without a parent down the insert path with this SUID.
            SUID = MDataAccesLayer.DAL_GetSUID();
            DataRowState = DataRowState.Added;
            //RecordInformationEnds
        }

        /// <summary>
        /// Initializes the read row.
        /// </summary>
        /// <param name="values"></param>
        internal override void InitRead(object[] values)
        {
            //RecordInformationStarts
            if (!OptionalColumnNames.Any(p => p.Equals("EMPSUID", StringComparison.OrdinalIgnoreCase)))
            {
                // With OptionalColumnNames empty, each guard is true, so all eight values are
                // taken from positions 0 to 7.
                EmpSUID = values.Getstring(0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                FLAGSInt = values.Getint(1);
            }
            // ISDELETED has no optional check and is always read from index 2. A non-zero result
            // of GetNoNullBool01 becomes true, with false passed as its default.
            ISDELETED = values.GetNoNullBool01(2, false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("NODESUID", StringComparison.OrdinalIgnoreCase)))
            {
                NodeSUID = values.Getstring(3);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("PERMISSION", StringComparison.OrdinalIgnoreCase)))
            {
                PERMISSION = values.GetEnumValue<PermissionEnum>(4);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("PERMISSIONCHILD", StringComparison.OrdinalIgnoreCase)))
            {
                PERMISSIONCHILD = values.GetEnumValue<PermissionEnum>(5);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("PROJECTSUID", StringComparison.OrdinalIgnoreCase)))
            {
                PROJECTSUID = values.Getstring(6);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(7);
            }
            // Same mask as InitNew, followed by 10 rather than 8 ORed in below.
            mbBooleanData &= 112;
            //RecordInformationEnds
            mbBooleanData = mbBooleanData | 10;
            // Accepting changes and then setting Unchanged leaves a freshly read row in a state
            // for which SaveItemWithoutParent issues neither an insert nor an update.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        #endregion Edit Last File From Here
    }

}
