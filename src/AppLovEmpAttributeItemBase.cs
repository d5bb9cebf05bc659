/*
 * Keeps one APP_LOV_EMPATTRIBUTE row as an item whose properties read and write an
 * IAppLovEmpAttributeItem entity, so the entity holds both the values and the change state.
 * InitNew prepares a new row with a fresh SUID and creation stamps, then marks it Added. InitRead
 * fills the entity from a query's value array in ReadColumnNames order and leaves it Unchanged.
 * Saving looks at DataRowState and hands the item to a lazily built AppLovEmpAttributeBase helper,
 * whose insert or update command must report exactly one affected row for the save to succeed.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// The TableName attribute and the cmsTableName field below both carry APP_LOV_EMPATTRIBUTE, so
    /// a rename has to change both.
    /// </summary>
    [Serializable]
    [DAL.Base.TableName("APP_LOV_EMPATTRIBUTE", Int32.MaxValue)]
    public class AppLovEmpAttributeItemBase : DALItemBase, IDisposable, DbEntity.BaseInterfaces.IDataTag, DbEntity.BaseInterfaces.IDescription, DbEntity.BaseInterfaces.IFlags, DbEntity.BaseInterfaces.IIsDeleted, DbEntity.BaseInterfaces.IName, DbEntity.Interfaces.IAppLovEmpAttributeItem, DbEntity.Interfaces.BusinessLogic.ILovItem, DbEntity.BaseInterfaces.ISuid, DbEntity.BaseInterfaces.ICreatedate, DbEntity.BaseInterfaces.IUserdate, DbEntity.BaseInterfaces.ICreatecode, DbEntity.BaseInterfaces.IUsercode, DbEntity.BaseInterfaces.IEntityBase
    {
        /// <summary>
        /// TableColumns and InsertTableColumns return the same sixteen names. UpdateColumnNames
        /// drops the three CREATE columns, and ReadColumnNames drops both SERVER columns.
        /// </summary>
        internal static String[] ColumnNames = new[] { "ATTRIBUTETYPESUID", "DATATAG", "DATEVALUE", "DESCRIPTION", "FLAGS", "ISDELETED", "LONGVALUE", "NAME", "STRINGVALUE", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static String[] InsertColumnNames = new[] { "ATTRIBUTETYPESUID", "DATATAG", "DATEVALUE", "DESCRIPTION", "FLAGS", "ISDELETED", "LONGVALUE", "NAME", "STRINGVALUE", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static String[] UpdateColumnNames = new[] { "ATTRIBUTETYPESUID", "DATATAG", "DATEVALUE", "DESCRIPTION", "FLAGS", "ISDELETED", "LONGVALUE", "NAME", "STRINGVALUE", "SUID", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// InitRead takes values by position, so index 0 is ATTRIBUTETYPESUID and index 13 is
        /// USERDATE; reordering or inserting a name here shifts every read after it.
        /// </summary>
        internal static String[] ReadColumnNames = new[] { "ATTRIBUTETYPESUID", "DATATAG", "DATEVALUE", "DESCRIPTION", "FLAGS", "ISDELETED", "LONGVALUE", "NAME", "STRINGVALUE", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };
        /// <summary>
        /// Empty, so every optional-column check in InitRead passes and all fourteen read columns
        /// are loaded; a name listed here makes InitRead skip that column, except ISDELETED, which
        /// is read regardless.
        /// </summary>
        internal static String[] OptionalColumnNames = new String[]{};

        public override String[] TableColumns => ColumnNames;
        public override String[] InsertTableColumns => InsertColumnNames;
        public override String[] UpdateTableColumns => UpdateColumnNames;
        public override String[] ReadTableColumns => ReadColumnNames;

        internal static string cmsTableName = "APP_LOV_EMPATTRIBUTE";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovEmpAttributeItemC";

        public override String TableName => cmsTableName;
        public override String TableOwner => cmsTableOwner;
        public override String ClassName => cmsClassName;

        /// <summary>
        /// Created on first use by DummyParent and then reused for every save of this item; in this
        /// class it is used only to run the insert and update commands.
        /// </summary>
        private AppLovEmpAttributeBase<AppLovEmpAttributeItemBase> _dummyParent = null;

        protected AppLovEmpAttributeBase<AppLovEmpAttributeItemBase> DummyParent
        {
          get => _dummyParent ?? (_dummyParent = new AppLovEmpAttributeBase<AppLovEmpAttributeItemBase>());
        }

        /// <summary>
        /// Starts as a fresh AppLovEmpAttributeEntity, and the entity constructor replaces it. The
        /// properties below, apart from SKValue, read and write through whatever entity is set
        /// here.
        /// </summary>
        public DbEntity.Interfaces.IAppLovEmpAttributeItem Entity { get; set; } = new DbEntity.Entities.AppLovEmpAttributeEntity();

        public AppLovEmpAttributeItemBase() : base() { }

        public AppLovEmpAttributeItemBase(DbEntity.Interfaces.IAppLovEmpAttributeItem entity) : this()
        {
          this.Entity = entity;
        }

        ~AppLovEmpAttributeItemBase()
        {
            Dispose(false);
        }
    #region item properties
        /// <summary>
        /// String setters store String.Empty in place of null, so these properties never pass null
        /// to the entity; numeric and Boolean values pass through unchanged.
        /// </summary>
        public override String SUID { get => Entity.SUID; set => Entity.SUID = value ?? String.Empty; }
        /// <summary>
        /// SKValue always reads as null and throws NotImplementedException on set, so SetSKValue
        /// throws for any argument.
        /// </summary>
        public override String SKValue { get => null; set => throw new NotImplementedException("Column is readonly and cannot be set!"); }
        public override String GetSKValue() => SKValue;
        public override void SetSKValue(String value) => SKValue = value;
        public String ATTRIBUTETYPESUID { get => Entity.ATTRIBUTETYPESUID; set => Entity.ATTRIBUTETYPESUID = value ?? String.Empty; }
        public String DATATAG { get => Entity.DATATAG; set => Entity.DATATAG = value ?? String.Empty; }
        public Double DATEVALUE { get => Entity.DATEVALUE; set => Entity.DATEVALUE = value; }
        public String DESCRIPTION { get => Entity.DESCRIPTION; set => Entity.DESCRIPTION = value ?? String.Empty; }
        public Int32 FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }
        public Boolean ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }
        public Int32 LONGVALUE { get => Entity.LONGVALUE; set => Entity.LONGVALUE = value; }
        public String Name { get => Entity.Name; set => Entity.Name = value ?? String.Empty; }
        public String StringValue { get => Entity.StringValue; set => Entity.StringValue = value ?? String.Empty; }
        public override String USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? String.Empty; }
        public override Double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
        public override String CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? String.Empty; }
        public override Double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
        /// <summary>
        /// Row state and the change flag live on the entity, so swapping Entity also swaps the
        /// state that the save methods switch on.
        /// </summary>
        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
        public override Boolean HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }
        public override void AcceptChanges() => Entity.AcceptChanges();
    #endregion item properties

        protected override void SetModifiedValues()
        {
            // Stamps the current user code and time onto the change columns; CREATECODE and
            // CREATEDATE are left alone.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        protected override Boolean SaveItemWithoutParent()
        {
          int rc = 0;
          try
          {
            // Added rows insert and Modified rows update. Deleted, Unchanged, Detached and any
            // other state fall through to return false without writing.
            switch (DataRowState)
            {
            case DataRowState.Added:
              rc = DummyParent.ExecuteInsertCommand(this);
              // Success means the command reported exactly one row; 0 or 2 affected rows both give
              // false.
              return (1 == rc);
            case DataRowState.Modified:
              rc = DummyParent.ExecuteUpdateCommand(this);
              return (1 == rc);
            // Deletion is not carried out here: the state is only logged as a warning and the
            // method returns false.
            case DataRowState.Deleted:
              Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
              break;
            default:
              break;
            }
          }
          catch(Exception ex)
          {
            // Any exception from the command is logged as a warning and swallowed, so callers see
            // only the false result.
            Log.Warn(ex);
          }
          return false;
        }

        /// <summary>
        /// Async twin of SaveItemWithoutParent, with the same state dispatch, one-row success rule
        /// and exception handling.
        /// </summary>
        protected override async Task<Boolean> SaveItemWithoutParentAsync()
        {
          int rc = 0;
          try
          {
            switch (DataRowState)
            {
            case DataRowState.Added:
              rc = await DummyParent.ExecuteInsertCommandAsync(this);
              return (1 == rc);
            case DataRowState.Modified:
              rc = await DummyParent.ExecuteUpdateCommandAsync(this);
              return (1 == rc);
            case DataRowState.Deleted:
              Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
              break;
            default:
              break;
            }
          }
          catch(Exception ex)
          {
            Log.Warn(ex);
          }
          return false;
        }

        public override void InitNew()
        {
            // Keeps only bits 16, 32 and 64 of mbBooleanData and then sets bit 8; for example 127
            // becomes 112 and then 120.
            mbBooleanData &= 112;
            mbBooleanData |= 8;
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // USERDATE copies CREATEDATE, so a new row starts with both dates equal. USERCODE is
            // set to "=" rather than to the user code held in CREATECODE.
            USERDATE = CREATEDATE;
            USERCODE = "=";
            // Setting Added last makes SaveItemWithoutParent choose the insert command for this
            // item.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// values must hold at least fourteen entries in ReadColumnNames order, because indexes 0
        /// to 13 are read by position.
        /// </summary>
        internal override void InitRead(Object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("ATTRIBUTETYPESUID", StringComparison.OrdinalIgnoreCase)))
                ATTRIBUTETYPESUID = values.Getstring(0);
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
                DATATAG = values.Getstring(1);
            if (!OptionalColumnNames.Any(p => p.Equals("DATEVALUE", StringComparison.OrdinalIgnoreCase)))
                DATEVALUE = values.Getdouble(2);
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
                DbEntity.Extensions.DateHelper.SetDescription_Unsafe(Entity, values.Getstring(3));
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
                FLAGSInt = values.Getint(4);
            // ISDELETED is read even if it is listed as optional. It is true whenever
            // GetNoNullBool01 returns anything but 0, with false passed as its default.
            ISDELETED = 0 != values.GetNoNullBool01(5, false);
            if (!OptionalColumnNames.Any(p => p.Equals("LONGVALUE", StringComparison.OrdinalIgnoreCase)))
                LONGVALUE = values.Getint(6);
            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
                DbEntity.Extensions.DateHelper.SetName_Unsafe(Entity, values.Getstring(7));
            if (!OptionalColumnNames.Any(p => p.Equals("STRINGVALUE", StringComparison.OrdinalIgnoreCase)))
                StringValue = values.Getstring(8);
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                SUID = values.Getstring(9);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
                CREATECODE = values.Getstring(10);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
                CREATEDATE = values.Getdouble(11);
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
                USERCODE = values.Getstring(12);
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                USERDATE = values.Getdouble(13);
            mbBooleanData &= 112;
            // Same mask as InitNew, but sets bits 2 and 8 instead of 8 alone; 127 becomes 112 and
            // then 122.
            mbBooleanData |= 10;
            // Accepting changes and forcing Unchanged after all the setters leaves a freshly read
            // row in the Unchanged state. SaveItemWithoutParent then returns false for it without
            // writing for as long as that state holds.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
    }
}
