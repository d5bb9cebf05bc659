/*
 * Maps one row of the APP_LOV_PERMISSION table onto an IAppLovPermissionItem entity, and every
 * property reads and writes through that entity. InitRead fills the entity from a positional value
 * array and marks it unchanged. InitNew stamps identity and creation data on a new row and marks
 * it Added. Saving switches on DataRowState and sends an insert or an update through a parent
 * collection built on first use, and it succeeds only when exactly one row is affected.
 */
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System;
using System.Data;
using System.Linq;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
  #region Classes

  [Serializable]
  [TableName("APP_LOV_PERMISSION", 2147483647)]
  public class AppLovPermissionItemBase : DALItemBase, IAppLovPermissionItem
  {
    /// <summary>
    /// Full column set of the table, twelve names including both the CREATE* and the USER* audit
    /// columns.
    /// </summary>
    internal static string[] ColumnNames = {
            "DATATAG",
            "DESCRIPTION",
            "FLAGS",
            "ISDELETED",
            "NAME",
            "SUID",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
            "USERCODE",
            "USERDATE",
            "USERSERVER",
    };
    internal static string[] InsertColumnNames = {
            "DATATAG",
            "DESCRIPTION",
            "FLAGS",
            "ISDELETED",
            "NAME",
            "SUID",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
            "USERCODE",
            "USERDATE",
            "USERSERVER",
    };
    /// <summary>
    /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, so an update keeps the creation stamp
    /// written at insert time.
    /// </summary>
    internal static string[] UpdateColumnNames = {
            "DATATAG",
            "DESCRIPTION",
            "FLAGS",
            "ISDELETED",
            "NAME",
            "SUID",
            "USERCODE",
            "USERDATE",
            "USERSERVER",
        };
    /// <summary>
    /// Drops CREATESERVER and USERSERVER. The indexes 0 to 9 in InitRead follow this order exactly,
    /// so reordering these names needs the same change there.
    /// </summary>
    internal static string[] ReadColumnNames = {
            "DATATAG",
            "DESCRIPTION",
            "FLAGS",
            "ISDELETED",
            "NAME",
            "SUID",
            "CREATECODE",
            "CREATEDATE",
        "USERCODE",
        "USERDATE",
    };
    /// <summary>
    /// Empty, so every guard in InitRead passes and all ten read columns are loaded.
    /// </summary>
    internal static string[] OptionalColumnNames = {
    };
    internal static string cmsTableName = "APP_LOV_PERMISSION";
    internal static string cmsTableOwner = "CRETA2";
    internal static string cmsClassName = "AppLovPermissionItemC";

    #region Private Fields

    private AppLovPermissionBase<AppLovPermissionItemBase> _dummyParent;

    #endregion Private Fields

    #region Public Properties

    public override string[] TableColumns { get { return ColumnNames; } }

    public override string[] InsertTableColumns { get { return InsertColumnNames; } }

    public override string[] UpdateTableColumns { get { return UpdateColumnNames; } }

    public override string[] ReadTableColumns { get { return ReadColumnNames; } }

    public override string TableName { get { return cmsTableName; } }

    public override string TableOwner { get { return cmsTableOwner; } }

    public override string ClassName { get { return cmsClassName; } }
    #endregion Public Properties
    #region Protected Properties

    /// <summary>
    /// Created on first access and then reused. It is used only as the runner for this item's
    /// insert and update commands.
    /// </summary>
    protected AppLovPermissionBase<AppLovPermissionItemBase> DummyParent
    {
      get { return _dummyParent ?? (_dummyParent = new AppLovPermissionBase<AppLovPermissionItemBase>()); }
    }

    #endregion Protected Properties

    #region Public Constructors

    public AppLovPermissionItemBase() { }

    /// <summary>
    /// Wraps an existing entity in place of the default new AppLovPermissionEntity, so changes made
    /// through this item land on the caller's object.
    /// </summary>
    public AppLovPermissionItemBase(IAppLovPermissionItem entity)
    {
      Entity = entity;
    }
    #endregion Public Constructors

    #region Protected Functions

    /// <summary>
    /// A null value is stored as an empty string. The DATATAG, DESCRIPTION, Name, USERCODE and
    /// CREATECODE setters below do the same.
    /// </summary>
    public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }

    /// <summary>
    /// There is no surrogate key value: the getter always yields null and any set throws, so
    /// SetSKValue always throws too.
    /// </summary>
    public override string SKValue
    {
      get { return null; }
      set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
    }

    public override string GetSKValue()
    {
      return SKValue;
    }

    public override void SetSKValue(string value)
    {
      SKValue = value;
    }

    public string DATATAG { get => Entity.DATATAG; set => Entity.DATATAG = value ?? string.Empty; }

    public string DESCRIPTION { get => Entity.DESCRIPTION; set { Entity.DESCRIPTION = value ?? string.Empty; } }

    public int FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }

    public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }

    public string Name { get => Entity.Name; set { Entity.Name = value ?? string.Empty; } }

    public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }

    public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }

    public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }

    public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }

    public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }

    public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }

    public override void AcceptChanges() => Entity.AcceptChanges();

    /// <summary>
    /// Stamps the current user code and date as the last-modifier audit values.
    /// </summary>
    protected override void SetModifiedValues()
    {
      USERCODE = MDataAccesLayer.DAL_GetUserCode();
      USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
    }

    /// <summary>
    /// Returns true only when the command reports exactly one affected row. Deleted rows are
    /// refused with a warning. Unchanged or Detached rows fall through to false. Any exception is
    /// logged as a warning and also gives false, so callers see a failed save rather than an
    /// exception.
    /// </summary>
    protected override bool SaveItemWithoutParent()
    {
      try
      {
        switch (DataRowState)
        {
          case DataRowState.Added:
            var rc = DummyParent.ExecuteInsertCommand(this);
            return rc == 1;
          case DataRowState.Modified:
            var rc2 = DummyParent.ExecuteUpdateCommand(this);
            return rc2 == 1;
          case DataRowState.Deleted:
            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
            return false;
        }
      }
      catch (Exception e)
      {
        Log.Warn(e);
      }
      return false;
    }

    /// <summary>
    /// Same dispatch as the synchronous save, with the insert and update commands awaited.
    /// </summary>
    protected override async System.Threading.Tasks.Task<bool> SaveItemWithoutParentAsync()
    {
      try
      {
        switch (DataRowState)
        {
          case DataRowState.Added:
            var rc = await DummyParent.ExecuteInsertCommandAsync(this);
            return rc == 1;
          case DataRowState.Modified:
            var rc2 = await DummyParent.ExecuteUpdateCommandAsync(this);
            return rc2 == 1;
          case DataRowState.Deleted:
            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
            return false;
        }
      }
      catch (Exception ex)
      {
        Log.Warn(ex);
      }
      return false;
    }

    /// <summary>
    /// Keeps only the mbBooleanData bits inside mask 112 and then sets bit 8. For example, 127
    /// becomes 112 and then 120. It then gives the row a fresh SUID and a creation stamp. USERDATE
    /// copies CREATEDATE, so a new row starts with equal creation and user times.
    /// </summary>
    public override void InitNew()
    {
      mbBooleanData &= 112;
      mbBooleanData |= 8;
      SUID = MDataAccesLayer.DAL_GetSUID();
      CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
      CREATECODE = MDataAccesLayer.DAL_GetUserCode();
      USERDATE = CREATEDATE;
      USERCODE = "=";
      // Marking the row Added makes a later save take the insert path.
      DataRowState = DataRowState.Added;
    }

    /// <summary>
    /// Reads values positionally, so the array must hold at least ten entries in ReadColumnNames
    /// order.
    /// </summary>
    internal override void InitRead(object[] values)
    {
      if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
      {
        DATATAG = DbReaderExtension.Getstring(values, 0);
      }
      if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
      {
        // Goes through the entity's unsafe setter instead of the DESCRIPTION property, so a null
        // read from the database is not turned into an empty string here. The same applies to NAME
        // below.
        Entity.SetDescription_Unsafe(DbReaderExtension.Getstring(values, 1));
      }
      if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
      {
        FLAGSInt = DbReaderExtension.Getint(values, 2);
      }
      // Not guarded by OptionalColumnNames, so this column is always read. Any nonzero result from
      // GetNoNullBool01 means deleted.
      ISDELETED = DbReaderExtension.GetNoNullBool01(values, 3, false) != 0L;
      if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
      {
        Entity.SetName_Unsafe(DbReaderExtension.Getstring(values, 4));
      }
      if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
      {
        SUID = DbReaderExtension.Getstring(values, 5);
      }
      if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
      {
        CREATECODE = DbReaderExtension.Getstring(values, 6);
      }
      if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
      {
        CREATEDATE = DbReaderExtension.Getdouble(values, 7);
      }
      if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
      {
        USERCODE = DbReaderExtension.Getstring(values, 8);
      }
      if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
      {
        USERDATE = DbReaderExtension.Getdouble(values, 9);
      }
      // Mask 112 is kept and bits 10 are ORed in, which differs from InitNew's 8. For example, 0
      // ends as 10.
      mbBooleanData &= 112;
      mbBooleanData |= 10;
      // The changes are accepted and the state is forced to Unchanged last, so filling the
      // properties above does not leave the row looking modified.
      AcceptChanges();
      DataRowState = DataRowState.Unchanged;
    }

    #endregion Protected Functions

    #region Public Functions
    #endregion Public Functions

    #region Destructors

    /// <summary>
    /// The finalizer passes false to Dispose.
    /// </summary>
    ~AppLovPermissionItemBase()
    {
      Dispose(false);
    }

    #endregion Destructors

    #region Private Functions

    #endregion Private Functions

    #region Event Handling Functions
    #endregion Event Handling Functions
    #region Public Interface IAppLovPermissionItem

    /// <summary>
    /// Defaults to a fresh entity, so a parameterless item is usable before InitNew or InitRead.
    /// </summary>
    public IAppLovPermissionItem Entity { get; set; } = new AppLovPermissionEntity();

    #endregion Public Interface IAppLovPermissionItem

  }

  #endregion Classes

}
