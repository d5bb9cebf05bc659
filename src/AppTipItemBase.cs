/*
 * Maps one row of the APP_TIP table onto an IAppTipItem entity and saves it. Every data property
 * reads and writes straight through to Entity, so row values, DataRowState and HasChanged all live
 * in the entity, and the string setters turn null into an empty string. A new tip goes through
 * InitNew, which stamps a fresh SUID and audit values and marks the row Added. A loaded tip goes
 * through InitRead, which fills the entity from a positional value array and marks it Unchanged.
 * Saving then runs an insert or an update command on a lazily created AppTipBase, chosen by
 * DataRowState.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Base Group Class for single row read from table APP_TIP
    /// </summary>
    [Serializable]
    [TableName("APP_TIP", 2147483647)]
    public class AppTipItemBase : DALItemBase, IDisposable, IDescription, IIsDeleted, IName, IAppTipItem, ITipItem
    {
        /// <summary>
        /// Full column list of the table, with the same thirteen names in the same order as
        /// InsertColumnNames and ReadColumnNames.
        /// </summary>
        internal static string[] ColumnNames = new string[]
        {
            "DESCRIPTION",
            "DIALOGNAMES",
            "FORMATICON",
            "ISDELETED",
            "NAME",
            "SORTORDER",
            "SUID",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
            "USERCODE",
            "USERDATE",
            "USERSERVER"
        };

        /// <summary>
        /// An insert writes every column, including the creation audit columns set by InitNew.
        /// </summary>
        internal static string[] InsertColumnNames = new string[]
        {
            "DESCRIPTION",
            "DIALOGNAMES",
            "FORMATICON",
            "ISDELETED",
            "NAME",
            "SORTORDER",
            "SUID",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
            "USERCODE",
            "USERDATE",
            "USERSERVER"
        };

        /// <summary>
        /// Leaves out CREATECODE, CREATEDATE and CREATESERVER so an update never overwrites the
        /// creation audit of an existing row; the remaining ten columns carry the changes.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[]
        {
            "DESCRIPTION",
            "DIALOGNAMES",
            "FORMATICON",
            "ISDELETED",
            "NAME",
            "SORTORDER",
            "SUID",
            "USERCODE",
            "USERDATE",
            "USERSERVER"
        };

        /// <summary>
        /// The position of each name is the index InitRead reads from its values array; for example
        /// SORTORDER is sixth and is read from index 5. Reordering this list without changing
        /// InitRead would shift values into the wrong properties.
        /// </summary>
        internal static string[] ReadColumnNames = new string[]
        {
            "DESCRIPTION",
            "DIALOGNAMES",
            "FORMATICON",
            "ISDELETED",
            "NAME",
            "SORTORDER",
            "SUID",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
            "USERCODE",
            "USERDATE",
            "USERSERVER"
        };

        /// <summary>
        /// InitRead skips any column named here. As listed, all six audit columns are skipped, so
        /// indexes 7 to 12 of the read values are never copied and those properties keep what the
        /// entity already holds.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[]
        {
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
            "USERCODE",
            "USERDATE",
            "USERSERVER"
        };

        internal static string cmsTableName = "APP_TIP";

        internal static string cmsTableOwner = "CRETA2";

        internal static string cmsClassName = "AppTipItemClass";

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

        #region DAL - Interface

        /// <summary>
        /// Backing field for DummyParent, created only on first use.
        /// </summary>
        private AppTipBase<AppTipItemBase> _dummyParent;

        #endregion

        #region Properties

        /// <summary>
        /// TableName of the AccessWrapper.
        /// </summary>
        public override string TableName
        {
            get { return cmsTableName; }
        }

        /// <summary>
        /// Tabelleneigentümer.
        /// </summary>
        public override string TableOwner
        {
            get { return cmsTableOwner; }
        }

        /// <summary>
        /// Klassenname soweit korrekt ermittelbar.
        /// </summary>
        public override string ClassName
        {
            get { return cmsClassName; }
        }

        #endregion Properties

        #region Constructors

        protected AppTipBase<AppTipItemBase> DummyParent
        {
            // The first save builds an empty AppTipBase, and later saves reuse it to run the
            // insert and update commands for this single item.
            get { return _dummyParent ?? (_dummyParent = new AppTipBase<AppTipItemBase>()); }
        }
        /// <summary>
        /// Gets/sets the: Entity
        /// </summary>
        public IAppTipItem Entity { get; set; } = new AppTipEntity();

        public AppTipItemBase()
        {
        }

        /// <summary>
        /// Replaces the default AppTipEntity with the given one. Because every property delegates
        /// to Entity, the item then reflects that entity's values and row state, and a null
        /// argument would make each property access throw.
        /// </summary>
        public AppTipItemBase(IAppTipItem entity)
        {
            Entity = entity;
        }

        #endregion

        #region Destructors

        /// <summary>
        /// Runs Dispose(false) when the item is collected without an explicit Dispose call.
        /// </summary>
        ~AppTipItemBase()
        {
            Dispose(false);
        }

        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after Dispose(true) keeps the finalizer from calling
            // Dispose a second time.
            GC.SuppressFinalize(this);
        }


        #endregion Destructors

        #region IDALItem

        /// <summary>
        /// Datensatz ID.
        /// </summary>
        public override String SUID
        {
            get { return Entity.SUID; }
            // Null becomes an empty string, so an SUID set through this property is never read
            // back as null.
            set { Entity.SUID = value ?? string.Empty; }
        }

        /// <inheritdoc/>
        public override string SKValue
        {
            // The getter always returns null and the setter always throws, so SetSKValue below
            // throws for any argument.
            get { return null; }
            set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
        }

        /// <inheritdoc/>
        public override string GetSKValue()
        {
            return SKValue;
        }

        /// <inheritdoc/>
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }


        /// <summary>
        /// Gets/sets the description of the tip
        /// </summary>
        public string DESCRIPTION { get => Entity.DESCRIPTION; set { Entity.DESCRIPTION = value ?? string.Empty; } }

        /// <summary>
        /// Gets/sets the Dialog name where TIP can be shown
        /// </summary>
        public string DIALOGNAMES { get => Entity.DIALOGNAMES; set => Entity.DIALOGNAMES = value ?? string.Empty; }

        /// <summary>
        /// Gets/sets the icon number defined in another table FORMATICON
        /// </summary>
        public int FORMATICON { get => Entity.FORMATICON; set => Entity.FORMATICON = value; }

        /// <summary>
        /// Gets/sets the messure if the value is deleted or not
        /// </summary>
        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }

        /// <summary>
        /// Gets/sets the name of the tip
        /// </summary>
        public string Name { get => Entity.Name; set { Entity.Name = value ?? string.Empty; } }

        /// <summary>
        /// Gets/sets the sort order index of the tip
        /// </summary>
        public int SortOrder { get => Entity.SortOrder; set => Entity.SortOrder = value; }

        /// <summary>
        /// Gets/sets the username of the last modifying user
        /// </summary>
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }

        /// <summary>
        /// Gets/sets the current date/time of the last modifying user
        /// </summary>
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }

        /// <summary>
        /// Gets/sets the current user server of the last modifying user
        /// </summary>
        public override string USERSERVER { get => Entity.USERSERVER; set => Entity.USERSERVER = value ?? string.Empty; }

        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }

        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }

        public override string CREATESERVER { get => Entity.CREATESERVER; set => Entity.CREATESERVER = value ?? string.Empty; }

        /// <summary>
        /// Row state and the change flag are stored on Entity, not on this item, so they follow the
        /// entity if it is shared or swapped.
        /// </summary>
        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }

        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }

        public override void AcceptChanges() => Entity.AcceptChanges();

        protected override void SetModifiedValues()
        {
            // Only the last-change audit fields are refreshed; the creation fields set by InitNew
            // are left as they are.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
        }

        protected override bool SaveItemWithoutParent()
        {
            try
            {
                // Added rows are inserted and Modified rows updated, and success means exactly one
                // affected row. Deleted only logs a warning, and any other state, such as
                // Unchanged, falls through to return false without touching the database.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int rc = this.DummyParent.ExecuteInsertCommand(this);
                            return rc == 1;
                        }
                    case DataRowState.Modified:
                        {
                            int rc = this.DummyParent.ExecuteUpdateCommand(this);
                            return rc == 1;
                        }
                    case DataRowState.Deleted:
                        {
                            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                            break;
                        }
                }
            }
            catch (Exception exc)
            {
                // Any exception from the command is logged and swallowed, so callers see only
                // false.
                Log.Warn(exc);
            }
            return false;
        }

        protected async override Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                // Same branching as SaveItemWithoutParent, but awaiting the asynchronous insert
                // and update commands.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int rc = await this.DummyParent.ExecuteInsertCommandAsync(this);
                            return rc == 1;
                        }
                    case DataRowState.Modified:
                        {
                            int rc = await this.DummyParent.ExecuteUpdateCommandAsync(this);
                            return rc == 1;
                        }
                    case DataRowState.Deleted:
                        {
                            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                            break;
                        }
                }
            }
            catch (Exception exc)
            {
                Log.Warn(exc);
            }
            return false;
        }

        public override void InitNew()
        {
            // Masking with 0x70 keeps only bits 4 to 6 and clears the others, then bit 3 is set;
            // for example 0xFF becomes 0x70 and then 0x78.
            this.mbBooleanData &= 0x70;
            this.mbBooleanData |= (0x01 << 3);

            // A new record gets a fresh SUID from the data access layer before any audit values
            // are stamped.
            this.SUID = MDataAccesLayer.DAL_GetSUID();

            this.CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            this.CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            this.CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");

            // The last-change code and server are set to the literal "=", and USERDATE copies
            // CREATEDATE, so both dates of a new record are equal.
            this.USERCODE = "=";
            this.USERDATE = this.CREATEDATE;
            this.USERSERVER = "=";

            // Marking the row Added sends the next save down the insert branch.
            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            // Each column is copied only when its name is not in OptionalColumnNames, matched
            // case-insensitively; the values array is indexed in ReadColumnNames order.
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
            {
                // Description and name go through the entity's own setter methods rather than this
                // class's properties, so those properties' null-to-empty conversion is not applied
                // here.
                Entity.SetDescription_Unsafe(values.Getstring(0));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("DIALOGNAMES", StringComparison.OrdinalIgnoreCase)))
            {
                DIALOGNAMES = values.Getstring(1);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FORMATICON", StringComparison.OrdinalIgnoreCase)))
            {
                FORMATICON = values.Getint(2);
            }

            // ISDELETED is read without the optional-column check. The value from index 3 counts
            // as deleted whenever it is not zero, with false passed as the default.
            ISDELETED = values.GetNoNullBool01(3, false) != 0;

            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetName_Unsafe(values.Getstring(4));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SORTORDER", StringComparison.OrdinalIgnoreCase)))
            {
                SortOrder = values.Getint(5);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(6);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(7);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(8);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                CREATESERVER = values.Getstring(9);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(10);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(11);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERSERVER", StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = values.Getstring(12);
            }

            // Same mask as InitNew, but bits 1 and 3 are set; for example 0x05 becomes 0x00 and
            // then 0x0A.
            this.mbBooleanData &= 0x70;
            this.mbBooleanData |= (0x01 << 1) | (0x01 << 3);

            // Accepting changes and setting Unchanged last means the property writes above do not
            // count as edits. Saving a freshly read row that has no changes therefore takes no
            // branch and returns false.
            this.AcceptChanges();
            this.DataRowState = DataRowState.Unchanged;
        }
        #endregion

    }
}
