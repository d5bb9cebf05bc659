/*
 * Maps rows of the APP_LOV_PROJECTTRB table to an item whose properties all forward to a
 * replaceable Entity object, storing empty strings in place of null. Rows arrive as object arrays
 * in InitRead, which assigns fields by fixed index in ReadColumnNames order and then marks the
 * item Unchanged. InitNew gives a fresh item an id and matching creation and change stamps and
 * marks it Added. The save methods choose insert or update from DataRowState and hand the command
 * to a lazily built collection object. Deleted rows and every other state only return false, and
 * deleted rows also log a warning.
 */
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using log4net;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// APP_LOV_PROJECTTRB APP_LOV_PROJECTTRB
    /// </summary>
    [TableName("APP_LOV_PROJECTTRB", Int32.MaxValue)]
    [Serializable]
    public class AppLovProjectTrbItemBase : DALItemBase, IAppLovProjectTrbItem
    {
        /// <summary>
        /// Full list of 15 column names. InsertColumnNames matches it name for name, so an insert
        /// writes every column, including both server columns.
        /// </summary>
        internal static String[] ColumnNames = new String[]
        {
            "SUID",
            "ProjectSUID",
            "EmpSUID",
            "ISDELETED",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
            "ValuePart1",
            "ValuePart2",
            "ValuePart3",
            "ValuePart4",
            "NodeTypeSUID",
        };

        internal static String[] InsertColumnNames = new String[]
        {
            "SUID",
            "ProjectSUID",
            "EmpSUID",
            "ISDELETED",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
            "ValuePart1",
            "ValuePart2",
            "ValuePart3",
            "ValuePart4",
            "NodeTypeSUID",
        };

        /// <summary>
        /// Leaves out the three CREATE columns, so an update never rewrites the creation stamps set
        /// by InitNew or loaded by InitRead.
        /// </summary>
        internal static String[] UpdateColumnNames = new String[]
        {
            "SUID",
            "ProjectSUID",
            "EmpSUID",
            "ISDELETED",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "ValuePart1",
            "ValuePart2",
            "ValuePart3",
            "ValuePart4",
            "NodeTypeSUID",
        };

        /// <summary>
        /// InitRead relies on the order here for its indexes: SUID is 0, ISDELETED is 3 and
        /// NodeTypeSUID is 12. UserServer and CREATESERVER are left out, so those columns are
        /// written but never loaded back. Reordering this list, or adding a name to it, shifts
        /// every later index that InitRead reads.
        /// </summary>
        internal static String[] ReadColumnNames = new String[]
        {
            "SUID",
            "ProjectSUID",
            "EmpSUID",
            "ISDELETED",
            "USERCODE",
            "USERDATE",
            "CREATECODE",
            "CREATEDATE",
            "ValuePart1",
            "ValuePart2",
            "ValuePart3",
            "ValuePart4",
            "NodeTypeSUID",
        };

        /// <summary>
        /// Empty, so every guard in InitRead passes and all properties are assigned. A name listed
        /// here makes InitRead skip that property, while the indexes of the others stay the same.
        /// </summary>
        internal static String[] OptionalColumnNames = new String[]
        {
        };

        /// <summary>
        /// These return the shared static arrays, so every instance exposes the same array objects.
        /// </summary>
        public override String[] TableColumns { get { return ColumnNames; } }
        public override String[] InsertTableColumns { get { return InsertColumnNames; } }
        public override String[] UpdateTableColumns { get { return UpdateColumnNames; } }
        public override String[] ReadTableColumns { get { return ReadColumnNames; } }

        internal static String cmsTableName = "APP_LOV_PROJECTTRB";
        internal static String cmsTableOwner = "CRETA2";
        internal static String cmsClassName = "AppLovProjectTrbItemClass";
        public override String TableName { get { return cmsTableName; } }
        public override String TableOwner { get { return cmsTableOwner; } }
        public override String ClassName { get { return cmsClassName; } }

        /// <summary>
        /// Collection object used only to run the insert and update commands for this item. It is
        /// built on first access and then reused.
        /// </summary>
        private AppLovProjectTrbBase<AppLovProjectTrbItemBase> _dummyParent;
        protected AppLovProjectTrbBase<AppLovProjectTrbItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovProjectTrbBase<AppLovProjectTrbItemBase>());

        #region [public] {properties} Entity

        /// <summary>
        /// Class that represents the original RDBMS columns within the result set
        /// </summary>
        /// <remarks>
        /// Simplifies unit testing by allowing us to mock the data layer
        /// </remarks>
        public IAppLovProjectTrbItem Entity { get; set; } = new AppLovProjectTrbEntity();

        #endregion [public] {properties} Entity

        #region constructors + destructors

        public AppLovProjectTrbItemBase()
        {
        }

        /// <summary>
        /// Replaces the default entity with the given one. Every property below reads and writes
        /// through this reference, so two items built on the same entity see each other's values.
        /// </summary>
        public AppLovProjectTrbItemBase(IAppLovProjectTrbItem entity)
        {
            Entity = entity;
        }

        ~AppLovProjectTrbItemBase()
        {
            Dispose(false);
        }

        #endregion constructors + destructors

        #region interface IAppLovProjectTrbItem

        /// <summary>
        /// String setters store String.Empty in place of null, so reading a property after
        /// assigning null returns an empty string.
        /// </summary>
        public override String SUID { get => Entity.SUID; set => Entity.SUID = value ?? String.Empty; }
        /// <summary>
        /// The getter returns null, the default for String, and the setter always throws. As a
        /// result, SetSKValue always throws and GetSKValue always returns null.
        /// </summary>
        public override String SKValue { get { return default; } set { throw new NotImplementedException("Column is readonly and cannot be set!"); } }
        public override String GetSKValue() { return SKValue; }
        public override void SetSKValue(String value) { SKValue = value; }
        public String ProjectSUID { get => Entity.ProjectSUID; set => Entity.ProjectSUID = value ?? String.Empty; }
        public String EmpSUID { get => Entity.EmpSUID; set => Entity.EmpSUID = value ?? String.Empty; }
        public Boolean ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }
        public String ValuePart1 { get => Entity.ValuePart1; set => Entity.ValuePart1 = value ?? String.Empty; }
        public String ValuePart2 { get => Entity.ValuePart2; set => Entity.ValuePart2 = value ?? String.Empty; }
        public String ValuePart3 { get => Entity.ValuePart3; set => Entity.ValuePart3 = value ?? String.Empty; }
        public String ValuePart4 { get => Entity.ValuePart4; set => Entity.ValuePart4 = value ?? String.Empty; }
        public String NodeTypeSUID { get => Entity.NodeTypeSUID; set => Entity.NodeTypeSUID = value ?? String.Empty; }
        public override String USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? String.Empty; }
        public override Double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
        public override String CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? String.Empty; }
        public override Double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }

        #endregion interface IAppLovProjectTrbItem

        #region interface IEntityBase

        /// <summary>
        /// Row state and the change flag also live on Entity, so assigning a different Entity also
        /// changes the state that the save methods switch on.
        /// </summary>
        public override System.Data.DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
        public override Boolean HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }

        public override void AcceptChanges() => Entity.AcceptChanges();

        #endregion interface IEntityBase

        #region protected override

        /// <summary>
        /// Refreshes only the change stamp. The creation stamp keeps the value set by InitNew or
        /// loaded by InitRead.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Returns true only when the command reports exactly one affected row. Zero rows, several
        /// rows, an exception, a Deleted row, or any other state such as Unchanged all return
        /// false. Exceptions are logged as warnings and are not rethrown.
        /// </summary>
        protected override Boolean SaveItemWithoutParent()
        {
            try
            {
                Int32 rc;
                switch (DataRowState)
                {
                    case System.Data.DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        return rc == 1;
                    case System.Data.DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;
                    // Deleted items are not removed from the table. This case only logs a warning,
                    // then leaves the switch and returns false.
                    case System.Data.DataRowState.Deleted:
                        Log.Warn($"CreateDeleteCommand() is no longer available for AppLovCompanyClass");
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
        /// Uses the same branching and the same single-row rule as SaveItemWithoutParent, but
        /// awaits the async commands. An exception raised while a command is awaited is caught
        /// here, logged, and turned into false.
        /// </summary>
        protected override async Task<Boolean> SaveItemWithoutParentAsync()
        {
            try
            {
                Int32 rc;
                switch (DataRowState)
                {
                    case System.Data.DataRowState.Added:
                        rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;
                    case System.Data.DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rc == 1;
                    case System.Data.DataRowState.Deleted:
                        Log.Warn($"CreateDeleteCommand() is no longer available for AppLovCompanyClass");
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
            // Keeps only the bits of mbBooleanData that fall inside mask 112, then sets the 8 bit.
            // InitRead applies the same mask but sets 10, which is 8 plus 2.
            mbBooleanData &= 112;
            mbBooleanData |= 8;
            // The new id and the current user and time become the creation data. USERDATE copies
            // CREATEDATE, so both dates are equal on a new item, while USERCODE gets the literal
            // "=" rather than the user code.
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = CREATEDATE;
            USERCODE = "=";
            // Added sends the next save down the insert branch.
            DataRowState = System.Data.DataRowState.Added;
        }

        /// <summary>
        /// Reads indexes 0 to 12 of values, in ReadColumnNames order. Each assignment goes through
        /// the property setters, so null strings become empty strings here as well.
        /// </summary>
        internal override void InitRead(Object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase)))
            {
                ProjectSUID = values.Getstring(1);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("EmpSUID", StringComparison.OrdinalIgnoreCase)))
            {
                EmpSUID = values.Getstring(2);
            }
            // ISDELETED is not checked against OptionalColumnNames and is always read. Any nonzero
            // result from the helper counts as deleted.
            ISDELETED = values.GetNoNullBool01(3, false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(4);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(5);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(6);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(7);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ValuePart1", StringComparison.OrdinalIgnoreCase)))
            {
                ValuePart1 = values.Getstring(8);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ValuePart2", StringComparison.OrdinalIgnoreCase)))
            {
                ValuePart2 = values.Getstring(9);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ValuePart3", StringComparison.OrdinalIgnoreCase)))
            {
                ValuePart3 = values.Getstring(10);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ValuePart4", StringComparison.OrdinalIgnoreCase)))
            {
                ValuePart4 = values.Getstring(11);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("NodeTypeSUID", StringComparison.OrdinalIgnoreCase)))
            {
                NodeTypeSUID = values.Getstring(12);
            }
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            // Runs only after all assignments. Setting the state to Unchanged means that saving a
            // just-read item returns false without running any command for as long as the state
            // stays Unchanged.
            AcceptChanges();
            DataRowState = System.Data.DataRowState.Unchanged;
        }

        #endregion protected override
    }
}
