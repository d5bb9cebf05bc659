/*
 * Maps one row of the CRETA2.APP_LOV_LABELSTATUSUSER table onto a wrapped entity object, and every
 * column property reads from and writes to that entity. Column name arrays drive which columns are
 * written on insert, written on update and read back. InitRead loads values by position from a row
 * array, and InitNew prepares a fresh row with creation and user stamps. Saving dispatches on the
 * entity's DataRowState to insert or update commands run through a lazily created parent
 * collection, and the result is reported as a bool.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [TableName("APP_LOV_LABELSTATUSUSER", int.MaxValue), Serializable]
    public class AppLovLblStatUserItemBase : DALItemBase, IAppLovLblStatUserItem, ILovItem
    {
        internal static string[] ColumnNames = "DESCRIPTION,DISPLAYFLAGS,FLAGS,FORMATFLAGS,ISDELETED,NAME,NEXTSUID,SUID,CREATECODE,CREATEDATE,CREATESERVER,USERCODE,USERDATE,USERSERVER".Split(',');
        internal static string[] InsertColumnNames = "DESCRIPTION,DISPLAYFLAGS,FLAGS,FORMATFLAGS,ISDELETED,NAME,NEXTSUID,SUID,CREATECODE,CREATEDATE,CREATESERVER,USERCODE,USERDATE,USERSERVER".Split(',');
        /// <summary>
        /// The update list leaves out CREATECODE, CREATEDATE and CREATESERVER, so the creation
        /// stamps written on insert are not rewritten on update.
        /// </summary>
        internal static string[] UpdateColumnNames = "DESCRIPTION,DISPLAYFLAGS,FLAGS,FORMATFLAGS,ISDELETED,NAME,NEXTSUID,SUID,USERCODE,USERDATE,USERSERVER".Split(',');
        /// <summary>
        /// The order here must match the indexes used in InitRead, from DESCRIPTION at 0 to
        /// USERDATE at 11. The two *SERVER columns are written but not read back.
        /// </summary>
        internal static string[] ReadColumnNames = "DESCRIPTION,DISPLAYFLAGS,FLAGS,FORMATFLAGS,ISDELETED,NAME,NEXTSUID,SUID,CREATECODE,CREATEDATE,USERCODE,USERDATE".Split(',');
        /// <summary>
        /// Empty, so every OptionalColumnNames.Any check in InitRead is false and every guarded
        /// column is read.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { };
        internal static string cmsTableName = "APP_LOV_LABELSTATUSUSER";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovLblStatUserItemC";

        #region variables

        /// <summary>
        /// Backing field for DummyParent; it stays null until a save first needs the parent.
        /// </summary>
        private AppLovLblStatUserBase<AppLovLblStatUserItemBase> _dummyParent;

        #endregion variables

        #region overrides

        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;

        public override string TableName => cmsTableName;
        public override string TableOwner => cmsTableOwner;
        public override string ClassName => cmsClassName;

        /// <summary>
        /// Created on first use. The save methods use it only to run the insert and update commands
        /// for this single item.
        /// </summary>
        protected AppLovLblStatUserBase<AppLovLblStatUserItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovLblStatUserBase<AppLovLblStatUserItemBase>());

        #endregion overrides

        #region constructors

        public AppLovLblStatUserItemBase()
        {
        }

        /// <summary>
        /// The property initializer first creates a default entity, which this assignment then
        /// replaces with the caller's instance.
        /// </summary>
        public AppLovLblStatUserItemBase(IAppLovLblStatUserItem entity)
        {
            Entity = entity;
        }

        /// <summary>
        /// All column properties below delegate to this object, so replacing it swaps every value
        /// at once, including DataRowState and HasChanged.
        /// </summary>
        public IAppLovLblStatUserItem Entity { get; set; } = new AppLovLblStatUserEntity();

        #endregion constructors

        #region destructor

        /// <summary>
        /// Passes false so that disposal run from the finalizer is told it is not an explicit
        /// Dispose call.
        /// </summary>
        ~AppLovLblStatUserItemBase()
        {
            Dispose(false);
        }
        #endregion destructor
        #region properties

        public override string SUID
        {
            get => Entity.SUID;
            // String setters here turn null into string.Empty, so the entity never receives null
            // through these properties.
            set => Entity.SUID = value ?? string.Empty;
        }

        public override string SKValue
        {
            // Always null, and the setter throws NotImplementedException, so SetSKValue below
            // always throws.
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
        public string DESCRIPTION
        {
            get => Entity.DESCRIPTION;
            set => Entity.DESCRIPTION = value ?? string.Empty;
        }

        public int DISPLAYFLAGS
        {
            get => Entity.DISPLAYFLAGS;
            set => Entity.DISPLAYFLAGS = value;
        }

        public string DATATAG
        {
            get => Entity.DATATAG;
            set => Entity.DATATAG = value ?? string.Empty;
        }

        /// <summary>
        /// Holds the FLAGS column, which InitRead reads from index 2.
        /// </summary>
        public int FLAGSInt
        {
            get => Entity.FLAGSInt;
            set => Entity.FLAGSInt = value;
        }

        public int FORMATFLAGS
        {
            get => Entity.FORMATFLAGS;
            set => Entity.FORMATFLAGS = value;
        }

        public bool ISDELETED
        {
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }

        public string Name
        {
            get => Entity.Name;
            set => Entity.Name = value ?? string.Empty;
        }

        public string NEXTSUID
        {
            get => Entity.NEXTSUID;
            set => Entity.NEXTSUID = value ?? string.Empty;
        }

        public override string USERCODE
        {
            get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? string.Empty;
        }
        public override double USERDATE
        {
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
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

        #region row state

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

        #endregion row state

        #endregion properties
        #region methods

        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Stamps the current user code and date as a double from MDataAccesLayer. CREATECODE and
        /// CREATEDATE are left unchanged.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        #region Save

        /// <summary>
        /// Returns true only when the command reports exactly one affected row. Deleted only logs a
        /// warning, Unchanged and other states fall through, and any exception is logged and
        /// swallowed, so all of these return false.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        return DummyParent.ExecuteInsertCommand(this) == 1;
                    case DataRowState.Modified:
                        return DummyParent.ExecuteUpdateCommand(this) == 1;
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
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
        /// Same dispatch as SaveItemWithoutParent, awaiting the async commands. Exceptions are
        /// caught and logged here rather than faulting the returned task.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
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
                Log.Warn(ex);
            }

            return false;
        }

        #endregion Save

        public override void InitNew()
        {
            // Keeps only the mbBooleanData bits in 0x70 and then sets 0x08. InitRead applies the
            // same mask but sets 0x0a, so new and loaded items differ only in bit 0x02.
            mbBooleanData &= 0x70;
            mbBooleanData |= 0x08;

            // Each new entry gets a SUID generated by MDataAccesLayer before the creation stamps
            // are taken.
            SUID = MDataAccesLayer.DAL_GetSUID();

            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();

            // Copying CREATEDATE makes the create and user timestamps identical on a new row,
            // instead of asking for the date a second time.
            USERDATE = CREATEDATE;
            // Set to the literal "=" rather than to the user code that was just stored in
            // CREATECODE.
            USERCODE = "=";

            // Marks the row as Added, so a later save goes down the insert branch.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// values is read by position, so it must follow ReadColumnNames order. Each guarded column
        /// would be skipped if its name were listed in OptionalColumnNames.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
                Entity.SetDescription_Unsafe(values.Getstring(0));
            if (!OptionalColumnNames.Any(p => p.Equals("DISPLAYFLAGS", StringComparison.OrdinalIgnoreCase)))
                DISPLAYFLAGS = values.Getint(1);
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
                FLAGSInt = values.Getint(2);
            if (!OptionalColumnNames.Any(p => p.Equals("FORMATFLAGS", StringComparison.OrdinalIgnoreCase)))
                FORMATFLAGS = values.Getint(3);
            // ISDELETED has no optional-column guard and is always read. GetNoNullBool01 gets
            // false as its default, and any non-zero result becomes true.
            ISDELETED = (values.GetNoNullBool01(4, false) != 0L);
            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
                Entity.SetName_Unsafe(values.Getstring(5));
            if (!OptionalColumnNames.Any(p => p.Equals("NEXTSUID", StringComparison.OrdinalIgnoreCase)))
                NEXTSUID = values.Getstring(6);
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                SUID = values.Getstring(7);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
                CREATECODE = values.Getstring(8);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
                CREATEDATE = values.Getdouble(9);
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
                USERCODE = values.Getstring(10);
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                USERDATE = values.Getdouble(11);

            mbBooleanData &= 0x70;
            mbBooleanData |= 0x0a;

            // AcceptChanges runs on the entity after loading, and the state is then forced to
            // Unchanged. Without this, the values just assigned could leave the row looking
            // modified, and a save would issue an update.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }

        #endregion methods
    }
}
