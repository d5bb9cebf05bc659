/*
 * Maps one APP_LOV_COMPANY row onto an IAppLovCompanyItem entity, and every column property reads
 * and writes straight through to Entity. Rows arrive through InitRead as an object array in
 * ReadColumnNames order, while InitNew prepares a fresh row; both set the entity's DataRowState.
 * The save methods pick insert or update from that state and run it through a lazily built parent.
 * A save reports success only when exactly one row is affected.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
  using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
  using SELRIREN.CRETA.Database.DbEntity.Entities;
  using SELRIREN.CRETA.Database.DbEntity.Extensions;
  using SELRIREN.CRETA.Database.DbEntity.Interfaces;
  using SELRIREN.CRETA.Database.XDAL.DAL.Base;
  using System;
  using System.Data;
  using System.Linq;
  using System.Threading.Tasks;

  #region [Class definition]
  [Serializable]
  [TableName("APP_LOV_COMPANY", int.MaxValue)]
  public class AppLovCompanyItemBase : DALItemBase, IAppLovCompanyItem
  {
    /// <summary>
    /// The four lists differ on purpose: inserts write every column, updates leave out the CREATE*
    /// columns so the creation stamp is never rewritten, and reads skip both *SERVER columns.
    /// </summary>
    internal static string[] ColumnNames = new string[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
    internal static string[] InsertColumnNames = new string[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
    internal static string[] UpdateColumnNames = new string[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "USERCODE", "USERDATE", "USERSERVER" };
    internal static string[] ReadColumnNames = new string[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };
    /// <summary>
    /// Columns named here are skipped by InitRead; as initialized the list is empty, so every
    /// guarded column is read.
    /// </summary>
    internal static string[] OptionalColumnNames = new string[0];
    internal static string cmsTableName = "APP_LOV_COMPANY";
    internal static string cmsTableOwner = "CRETA2";
    internal static string cmsClassName = "AppLovCompanyItemClass";

    public override string[] TableColumns { get => ColumnNames; }
    public override string[] InsertTableColumns { get => InsertColumnNames; }
    public override string[] UpdateTableColumns { get => UpdateColumnNames; }
    public override string[] ReadTableColumns { get => ReadColumnNames; }
    public override string TableName { get { return cmsTableName; } }
    public override string TableOwner { get { return cmsTableOwner; } }
    public override string ClassName { get { return cmsClassName; } }

    // As of V4.5.0: lazy initialization because delay decreases the first load time of CRETA-S
    private AppLovCompanyBase<AppLovCompanyItemBase> _dummyParent = null;
    /// <summary>
    /// Built on first access and then reused for every later save of this item; it only executes
    /// the insert and update commands.
    /// </summary>
    protected AppLovCompanyBase<AppLovCompanyItemBase> DummyParent { get => _dummyParent ?? (_dummyParent = new AppLovCompanyBase<AppLovCompanyItemBase>()); }

    /// <summary>
    /// Holds all column values and the row state; the entity constructor swaps in the caller's
    /// instance by reference, so changes show up in both places.
    /// </summary>
    public IAppLovCompanyItem Entity { get; set; } = new AppLovCompanyEntity();

    public AppLovCompanyItemBase() : base() { }

    public AppLovCompanyItemBase(IAppLovCompanyItem entity)
    {
      this.Entity = entity;
    }

    ~AppLovCompanyItemBase()
    {
      this.Dispose(disposing: false);
    }

    #region [Properties]

    #region [SUID]:
    /// <summary>
    /// Null is stored as an empty string, as in the other string setters below, so these setters
    /// never put null into the entity.
    /// </summary>
    public override string SUID { get => this.Entity.SUID; set => this.Entity.SUID = value ?? string.Empty; }
    #endregion

    #region [SKValue] made read-only on 2008-01-29
    /// <summary>
    /// The getter always returns null and the setter always throws, so SetSKValue below throws on
    /// every call.
    /// </summary>
    public override string SKValue { get { return null; } set { throw new NotImplementedException("Column is readonly and cannot be set!"); } }
    #endregion

    #region [Other methods modified (2008-01-29)]
    public override string GetSKValue()
    {
      return SKValue;
    }

    public override void SetSKValue(string value)
    {
      SKValue = value;
    }
    #endregion

    #region [DataTag]
    public string DATATAG { get => this.Entity.DATATAG; set => this.Entity.DATATAG = value ?? string.Empty; }
    #endregion

    #region [Description]
    public string DESCRIPTION { get => this.Entity.DESCRIPTION; set { this.Entity.DESCRIPTION = value ?? string.Empty; } }
    #endregion

    #region [Flags]
    /// <summary>
    /// FLAGS and FLAGSInt are two names for the same entity value.
    /// </summary>
    public int FLAGS { get => this.Entity.FLAGSInt; set => this.Entity.FLAGSInt = value; }
    public int FLAGSInt { get => this.Entity.FLAGSInt; set => this.Entity.FLAGSInt = value; }
    #endregion

    #region [IsDeleted]
    public bool ISDELETED { get => this.Entity.ISDELETED; set => this.Entity.ISDELETED = value; }
    #endregion

    #region [Name]
    public string Name { get => this.Entity.Name; set { this.Entity.Name = value ?? string.Empty; } }
    #endregion

    #region [UserCode] modified (2008-08-01)
    public override string USERCODE { get => this.Entity.USERCODE; set => this.Entity.USERCODE = value ?? string.Empty; }
    #endregion

    #region [UserDate] modified (2008-08-01)
    public override double USERDATE { get => this.Entity.USERDATE; set => this.Entity.USERDATE = value; }
    #endregion

    #region [CreateCode] modified (2008-08-01)
    public override string CREATECODE { get => this.Entity.CREATECODE; set => this.Entity.CREATECODE = value ?? string.Empty; }
    #endregion

    #region [CreateDate] modified (2008-08-01)
    public override double CREATEDATE { get => this.Entity.CREATEDATE; set => this.Entity.CREATEDATE = value; }
    #endregion

    #region [IEntityBase]
    /// <summary>
    /// Row state and change tracking live on the entity, so replacing Entity also replaces them.
    /// </summary>
    public override DataRowState DataRowState { get => this.Entity.DataRowState; set => this.Entity.DataRowState = value; }
    public override bool HasChanged { get => this.Entity.HasChanged; set => this.Entity.HasChanged = value; }
    public override void AcceptChanges() => this.Entity.AcceptChanges();
    #endregion

    #endregion

    #region [Other methods modified (2008-08-01)]
    /// <summary>
    /// Stamps only the modifier fields; the creator fields set by InitNew stay as they are.
    /// </summary>
    protected override void SetModifiedValues()
    {
      this.Entity.USERCODE = MDataAccesLayer.DAL_GetUserCode();
      this.Entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
    }

    /// <summary>
    /// Returns true only when the insert or update affects exactly one row. Deleted logs a warning
    /// and returns false. Unchanged and Detached fall through to false. Any exception is logged and
    /// swallowed, so callers see false rather than a throw.
    /// </summary>
    protected override bool SaveItemWithoutParent()
    {
      try
      {
        switch (DataRowState)
        {
          case DataRowState.Added: { var rc = DummyParent.ExecuteInsertCommand(this); return rc == 1; }
          case DataRowState.Modified: { var rc = DummyParent.ExecuteUpdateCommand(this); return rc == 1; }
          case DataRowState.Deleted: Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass"); break;
        }
      }
      catch (Exception ex) { Log.Warn(ex); }
      return false;
    }

    /// <summary>
    /// Same decisions and results as SaveItemWithoutParent, but it awaits the parent's async
    /// commands.
    /// </summary>
    protected override async Task<bool> SaveItemWithoutParentAsync()
    {
      try
      {
        switch (DataRowState)
        {
          case DataRowState.Added: { var rc = await DummyParent.ExecuteInsertCommandAsync(this); return rc == 1; }
          case DataRowState.Modified: { var rc = await DummyParent.ExecuteUpdateCommandAsync(this); return rc == 1; }
          case DataRowState.Deleted: Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass"); break;
        }
      }
      catch (Exception ex) { Log.Warn(ex); }
      return false;
    }
    #endregion

    #region [Initialization methods]

    public override void InitNew()
    {
      // Keeps only the bits selected by the mask 112 and then sets 8; InitRead applies the same
      // mask but sets 10, so new and loaded items end with different flag bits.
      mbBooleanData &= 112;
      mbBooleanData |= 8;
      this.Entity.SUID = MDataAccesLayer.DAL_GetSUID();
      this.Entity.CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
      this.Entity.CREATECODE = MDataAccesLayer.DAL_GetUserCode();
      // Reads the CREATEDATE property just assigned above, so a new row starts with equal create
      // and user dates.
      this.Entity.USERDATE = CREATEDATE;
      // The user code gets the literal "=" instead of a real user code until SetModifiedValues
      // stamps one.
      this.Entity.USERCODE = "=";
      // Marks the row as Added, so the next save inserts it.
      this.Entity.DataRowState = DataRowState.Added;
    }

    /// <summary>
    /// values must be ordered like ReadColumnNames: index 0 is DATATAG, 4 is NAME, 9 is USERDATE.
    /// </summary>
    internal override void InitRead(object[] values)
    {
      if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase))) { DATATAG = values.Getstring(0); }
      // Description and name go through the entity's _Unsafe setters rather than the properties,
      // so their null-to-empty step is bypassed.
      if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase))) { Entity.SetDescription_Unsafe(values.Getstring(1)); }
      if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase))) { FLAGSInt = values.Getint(2); }
      // ISDELETED has no optional-column check; index 3 is always read, with false as the default,
      // and any nonzero result means deleted.
      ISDELETED = values.GetNoNullBool01(3, false) != 0;
      if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase))) { Entity.SetName_Unsafe(values.Getstring(4)); }
      if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase))) { SUID = values.Getstring(5); }
      if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase))) { CREATECODE = values.Getstring(6); }
      if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase))) { CREATEDATE = values.Getdouble(7); }
      if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase))) { USERCODE = values.Getstring(8); }
      if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase))) { USERDATE = values.Getdouble(9); }
      mbBooleanData &= 112;
      mbBooleanData |= 10;
      // The setters above may have changed the tracking state; accepting changes and then forcing
      // Unchanged means an untouched loaded item saves nothing, and SaveItemWithoutParent returns
      // false.
      AcceptChanges();
      DataRowState = DataRowState.Unchanged;
    }
    #endregion
  }
  #endregion
}
