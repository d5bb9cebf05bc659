/*
 * Wraps an entity record of the node-relation table so that shared data-access base code can read,
 * create and save it. Every field property reads and writes the wrapped entity, and the string
 * setters turn null into an empty string. The static column lists tell the base class which
 * columns to use for each kind of statement. InitNew sets up a new record by stamping a SUID and
 * dates and marking it Added, while InitRead fills fields from positional values and marks the
 * record Unchanged. The save methods branch on that row state, run an insert or update through a
 * lazily built parent collection, and report success only when exactly one row is affected.
 */
using System;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System.Data;
using System.Threading.Tasks;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Summary Description for  AppNodeRelItemBase
    /// </summary>
    [TableName("APP_NODEREL", Int32.MaxValue)]
    [Serializable]
    public class AppNodeRelItemBase : DALItemBase, IAppNodeRelItem
    {
        /// <summary>
        /// Created on first use by DummyParent; it serves only as the object that runs insert and
        /// update commands for this single item.
        /// </summary>
        private AppNodeRelBase<AppNodeRelItemBase> _dummyParent;
        /// <summary>
        /// Backing store for every field property, so this class holds no column values of its own.
        /// It starts as a fresh entity unless a constructor or the Entity setter replaces it.
        /// </summary>
        private IAppNodeRelItem _entity = new AppNodeRelEntity();

        /// <summary>
        /// The 20 columns of the table. The `new` modifier hides the base class fields, and the
        /// override properties below return these arrays so that base code sees this table's lists.
        /// </summary>
        internal static new string[] ColumnNames = { "CHANGEPACKAGESUID", "DATATAG", "FLAGS", "ISDELETED", "NAME", "NODEPROJECTSUID", "NODESUID", "PROJECTSUID", "RELATIONTAG", "RELTYPESUID", "REVISIONSUID", "SOFTWARESUID", "SUID", "VARIANTSUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Same as ColumnNames, so an insert writes the creation columns (CREATECODE, CREATEDATE,
        /// CREATESERVER) as well as the user columns.
        /// </summary>
        internal static new string[] InsertColumnNames = { "CHANGEPACKAGESUID", "DATATAG", "FLAGS", "ISDELETED", "NAME", "NODEPROJECTSUID", "NODESUID", "PROJECTSUID", "RELATIONTAG", "RELTYPESUID", "REVISIONSUID", "SOFTWARESUID", "SUID", "VARIANTSUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Leaves out the three CREATE columns (17 of the 20), so an update keeps the row's
        /// creation stamp and only refreshes the USER columns.
        /// </summary>
        internal static new string[] UpdateColumnNames = { "CHANGEPACKAGESUID", "DATATAG", "FLAGS", "ISDELETED", "NAME", "NODEPROJECTSUID", "NODESUID", "PROJECTSUID", "RELATIONTAG", "RELTYPESUID", "REVISIONSUID", "SOFTWARESUID", "SUID", "VARIANTSUID", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Sixteen columns whose order must match the indexes 0 to 15 used in InitRead. For
        /// example, NAME is fifth here and is read from values[4], so reordering this array without
        /// changing InitRead would put values into the wrong fields.
        /// </summary>
        internal static new string[] ReadColumnNames = { "CHANGEPACKAGESUID", "DATATAG", "FLAGS", "ISDELETED", "NAME", "NODEPROJECTSUID", "NODESUID", "PROJECTSUID", "RELATIONTAG", "RELTYPESUID", "REVISIONSUID", "SOFTWARESUID", "SUID", "VARIANTSUID", "CREATEDATE", "USERDATE" };

        /// <summary>
        /// Empty, so every "is this column optional" check in InitRead is false and every read
        /// column is assigned.
        /// </summary>
        internal static new string[] OptionalColumnNames = { };

        internal static new string cmsTableName = "APP_NODEREL";

        internal static new string cmsTableOwner = "CRETA2";
        internal static new string cmsClassName = "AppNodeRelItemClass";

        public override string[] TableColumns
        {
            get
            {
                return ColumnNames;
            }
        }

        public override string[] InsertTableColumns
        {
            get
            {
                return InsertColumnNames;
            }
        }

        public override string[] UpdateTableColumns
        {
            get
            {
                return UpdateColumnNames;
            }
        }

        public override string[] ReadTableColumns
        {
            get
            {
                return ReadColumnNames;
            }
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
            get { return cmsClassName; }
        }

        protected AppNodeRelBase<AppNodeRelItemBase> DummyParent
        {
            get
            {
                // Built on the first access and reused for every later save of this item.
                return _dummyParent ?? (_dummyParent = new AppNodeRelBase<AppNodeRelItemBase>());
            }
        }

        /// <summary>
        /// IEntity
        /// </summary>
        public IAppNodeRelItem Entity
        {
            get => _entity;
            set => _entity = value;
        }

        /// <summary>
        /// ctor
        /// </summary>
        public AppNodeRelItemBase()
        { }

        /// <summary>
        /// ctor
        /// </summary>
        public AppNodeRelItemBase(IAppNodeRelItem entity)
        {
            // Stores the given reference as the backing entity, so changes made through this item
            // show up in that same entity object.
            _entity = entity;
        }

        ~AppNodeRelItemBase()
        {
            // Passes false so that only the finalizer path of the base Dispose runs.
            Dispose(false);
        }

        public override string SUID { get => Entity.SUID;
            // SUID is written through Entity, which is the same object as _entity.
            set => Entity.SUID = value ?? string.Empty; }

        /// <summary>
        /// The secondary key is another name for NodeSUID. Reading or writing SKValue reads or
        /// writes the node SUID, and a null value is stored as an empty string.
        /// </summary>
        public override string SKValue { get => NodeSUID;
            set => NodeSUID = value ?? string.Empty; }

        public override string GetSKValue()
        {
            return SKValue;
        }

        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        /// <summary>
        /// property for accessing Changepackagesuid element
        /// </summary>
        public string CHANGEPACKAGESUID { get => _entity.CHANGEPACKAGESUID;
            set => _entity.CHANGEPACKAGESUID = value ?? string.Empty; }

        /// <summary>
        /// property for accessing Datatag element
        /// </summary>
        public string DATATAG { get => _entity.DATATAG;
            set => _entity.DATATAG = value ?? string.Empty; }

        /// <summary>
        /// property for accessing Isdeleted element
        /// </summary>
        public bool ISDELETED { get => _entity.ISDELETED;
            set => _entity.ISDELETED = value; }

        /// <summary>
        /// property for accessing Name element
        /// </summary>
        public string Name { get => _entity.Name;
            set { _entity.Name = value ?? string.Empty; } }

        /// <summary>
        /// property for accessing Nodeprojectsuid element
        /// </summary>
        public string NODEPROJECTSUID { get => _entity.NODEPROJECTSUID;
            set => _entity.NODEPROJECTSUID = value ?? string.Empty; }

        /// <summary>
        /// property for accessing Nodesuid element
        /// </summary>
        public string NodeSUID { get => _entity.NodeSUID;
            set => _entity.NodeSUID = value ?? string.Empty; }

        /// <summary>
        /// property for accessing Projectsuid element
        /// </summary>
        public string PROJECTSUID { get => _entity.PROJECTSUID;
            set => _entity.PROJECTSUID = value ?? string.Empty; }

        /// <summary>
        /// property for accessing RELATIONTAG element
        /// </summary>
        public string RELATIONTAG { get => _entity.RELATIONTAG;
            set => _entity.RELATIONTAG = value ?? string.Empty; }

        /// <summary>
        /// property for accessing Revisionsuid element
        /// </summary>
        public string RevisionSUID { get => _entity.RevisionSUID;
            set => _entity.RevisionSUID = value ?? string.Empty; }

        /// <summary>
        /// property for accessing Softwaresuid element
        /// </summary>
        public string SOFTWARESUID { get => _entity.SOFTWARESUID;
            set => _entity.SOFTWARESUID = value ?? string.Empty; }

        /// <summary>
        /// property for accessing Variantsuid element
        /// </summary>
        public string VARIANTSUID { get => _entity.VARIANTSUID;
            set => _entity.VARIANTSUID = value ?? string.Empty; }

        public override double USERDATE { get => _entity.USERDATE;
            set => _entity.USERDATE = value; }
        public override double CREATEDATE { get => _entity.CREATEDATE;
            set => _entity.CREATEDATE = value; }

        public override DataRowState DataRowState { get => _entity.DataRowState;
            set => _entity.DataRowState = value; }

        public override bool HasChanged { get => _entity.HasChanged;
            set => _entity.HasChanged = value; }

        /// <summary>
        /// Hands change acceptance to the entity, which keeps the change tracking.
        /// </summary>
        public override void AcceptChanges() => _entity.AcceptChanges();

        protected override void SetModifiedValues()
        {
            // Refreshes only USERDATE; CREATEDATE is left unchanged, in line with
            // UpdateColumnNames leaving out the creation columns.
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rc;
                // The row state decides the statement: Added inserts and Modified updates. Any
                // other state runs no command and returns false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        // Success means exactly one affected row. An insert or update that reports
                        // 0 rows, or more than one, returns false.
                        return rc == 1;
                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;
                    case DataRowState.Deleted:
                        // A row marked Deleted is never removed here. It only logs a warning and
                        // falls through to return false.
                        Log.Warn(
                            "CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                    default:
                        return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions from the command are logged and swallowed, so callers see a plain
                // false result rather than an error.
                Log.Warn(e);
            }
            return false;
        }

        /// <summary>
        /// The asynchronous version of SaveItemWithoutParent with the same rules. Here the Deleted
        /// case and every unlisted state break out to the final return false.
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
                        Log.Warn(
                            "CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Warn(e);
            }
            return false;
        }

        /// <summary>
        /// property for accessing the enum Flags
        /// </summary>
        public NodeRelFlagEnum FLAGS
        {
            get
            {
                // The stored int is cast with no range check, so any value held in FLAGSInt comes
                // back as a NodeRelFlagEnum value, even one that matches no named member.
                return (NodeRelFlagEnum)FLAGSInt;
            }
            set
            {
                FLAGSInt = (int)value;
            }
        }

        /// <summary>
        /// property for accessing the base int32 FlagsInt
        /// </summary>
        public int FLAGSInt
        {
            get
            {
                return _entity.FLAGSInt;
            }
            set
            {
                _entity.FLAGSInt = value;
            }
        }

        /// <summary>
        /// cecks the Flags for changes
        /// </summary>
        protected void CheckDirty(NodeRelFlagEnum currentValue, NodeRelFlagEnum newValue)
        {
            // Only a real difference between the flag values marks the item as modified, so
            // assigning the same flags leaves the change state as it was.
            if (currentValue == newValue) return;
            MarkAsModified(true);
        }

        /// <summary>
        /// Read-only and taken straight from the entity. It has no setter here, so the type can be
        /// changed only through RelTypeSUID or the entity.
        /// </summary>
        public AppNodeRelTypeIDEnum RELTYPEID => _entity.RELTYPEID;

        /// <summary>
        /// property for accessing Reltypesuid element
        /// </summary>
        public string RelTypeSUID { get => _entity.RelTypeSUID;
            set => _entity.RelTypeSUID = value ?? string.Empty; }

        public override void InitNew()
        {
            // 112 keeps only the bits worth 16, 32 and 64 and clears the rest; the next line then
            // sets the bit worth 8. For example, 127 becomes 112 and then 120.
            mbBooleanData &= 112;
            mbBooleanData |= 8;
            SUID = MDataAccesLayer.DAL_GetSUID();
            // One call supplies both dates, so a new record starts with CREATEDATE and USERDATE
            // equal.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            USERDATE = CREATEDATE;
            // Marks the record Added so that the next save takes the insert branch.
            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {

            // Each check below asks whether the column appears in OptionalColumnNames. With that
            // list empty, every field is assigned from its fixed index in values.
            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("CHANGEPACKAGESUID",
                StringComparison.OrdinalIgnoreCase)))
                CHANGEPACKAGESUID = values.Getstring(0);

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("DATATAG",
                StringComparison.OrdinalIgnoreCase)))
                DATATAG = values.Getstring(1);

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("FLAGS",
                StringComparison.OrdinalIgnoreCase)))
                FLAGSInt = (int)values.GetEnumValue<NodeRelFlagEnum>(2);

            // ISDELETED skips the optional check and is always set. A nonzero result from the
            // helper means true, and the false argument is passed as the helper's fallback.
            ISDELETED = values.GetNoNullBool01(3, false) != 0;

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("NAME",
                StringComparison.OrdinalIgnoreCase)))
                _entity.SetName_Unsafe(values.Getstring(4));

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("NODEPROJECTSUID",
                StringComparison.OrdinalIgnoreCase)))
                NODEPROJECTSUID = values.Getstring(5);

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("NODESUID",
                StringComparison.OrdinalIgnoreCase)))
                NodeSUID = values.Getstring(6);

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("PROJECTSUID",
                StringComparison.OrdinalIgnoreCase)))
                PROJECTSUID = values.Getstring(7);

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("RELATIONTAG",
                StringComparison.OrdinalIgnoreCase)))
                RELATIONTAG = values.Getstring(8);

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("RELTYPESUID",
                StringComparison.OrdinalIgnoreCase)))
                RelTypeSUID = values.Getstring(9);

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("REVISIONSUID",
                StringComparison.OrdinalIgnoreCase)))
                RevisionSUID = values.Getstring(10);

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("SOFTWARESUID",
                StringComparison.OrdinalIgnoreCase)))
                SOFTWARESUID = values.Getstring(11);

            // The record's SUID comes from the read values, not from DAL_GetSUID as in InitNew.
            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("SUID",
                StringComparison.OrdinalIgnoreCase)))
                SUID = values.Getstring(12);

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("VARIANTSUID",
                StringComparison.OrdinalIgnoreCase)))
                VARIANTSUID = values.Getstring(13);

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("CREATEDATE",
                StringComparison.OrdinalIgnoreCase)))
                CREATEDATE = values.Getdouble(14);

            if (!System.Linq.Enumerable.Any(OptionalColumnNames, p => p.Equals("USERDATE",
                StringComparison.OrdinalIgnoreCase)))
                USERDATE = values.Getdouble(15);

            // Clears the same bits as in InitNew and then sets the bits worth 2 and 8. For
            // example, 127 becomes 112 and then 122, so a read record ends up with one more bit
            // set than a new one.
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            // AcceptChanges runs after all the fields are assigned, and the state is then set to
            // Unchanged. A record that has just been read therefore takes no save branch and
            // returns false until it is edited or initialised again.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
    }
}
