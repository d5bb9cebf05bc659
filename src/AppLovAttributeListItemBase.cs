/*
 * Wraps an IAppLovAttributeListItem entity so that each column property reads and writes through
 * it, with null strings stored as empty. InitRead fills the entity from a value array ordered like
 * ReadColumnNames and marks it clean. InitNew stamps a new SUID and creation values and marks it
 * Added. Saving picks insert or update from DataRowState, runs it through a lazily built
 * AppLovAttributeListBase, and counts as success only when exactly one row is affected. The static
 * column arrays and table names reach the base class through the overridden name properties.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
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


  /// <summary>
  ///   Summary places holder for Class AppLovAttributeListItemBase that is mapped to Table APP_LOV_ATTRIBUTELIST
  /// </summary>
  [Serializable]
  [TableName("APP_LOV_ATTRIBUTELIST", int.MaxValue)]
  public class AppLovAttributeListItemBase
    : DALItemBase, IAppLovAttributeListItem, ILovItem, IAttributeListValue, ILookUpValue
  {
    /// <summary>
    /// Backing field for DummyParent; it stays null until the first save needs it.
    /// </summary>
    AppLovAttributeListBase<AppLovAttributeListItemBase> _dummyParent;

    #region C'tors

    /// <summary> Initializes a new instance of the AppLovAttributeListItemBase class. </summary>
    public AppLovAttributeListItemBase() { }

    /// <summary>
    ///   Initializes a new instance of the AppLovAttributeListItemBase class using a <see cref="IAppLovAttributeListItem" />
    /// </summary>
    /// <param name="entity"> The <see cref="IAppLovAttributeListItem" /> to use as data </param>
    public AppLovAttributeListItemBase(IAppLovAttributeListItem entity) { Entity = entity; }

    /// <summary>
    /// Runs the Dispose(false) path when the object is collected without an explicit dispose.
    /// </summary>
    ~AppLovAttributeListItemBase()
    {
      Dispose(false);
    }

    #endregion C'tors

    public override string[] TableColumns   => ColumnNames;
    public override string[] InsertTableColumns => InsertColumnNames;
    public override string[] UpdateTableColumns => UpdateColumnNames;
    public override string[] ReadTableColumns   => ReadColumnNames;
    public override string TableName                   => cmsTableName;
    public override string TableOwner                  => cmsTableOwner;
    public override string ClassName                   => cmsClassName;

    protected AppLovAttributeListBase<AppLovAttributeListItemBase> DummyParent
    {
      // Built on first access and then reused, so repeated saves of one item share a single list
      // instance to run their commands.
      get => _dummyParent ?? (_dummyParent = new AppLovAttributeListBase<AppLovAttributeListItemBase>());
    }

    /// <summary>
    /// Starts as a fresh entity and is replaced by the entity passed to the second constructor. All
    /// column properties below read and write this object, so assigning a new Entity swaps every
    /// value at once.
    /// </summary>
    public IAppLovAttributeListItem Entity { get; set; } = new AppLovAttributeListEntity();

    #region Properties

    public override string SUID
    {
      get => Entity.SUID;
      // A null assignment is stored as an empty string, so the getter returns "" rather than null;
      // the other string columns follow the same rule.
      set => Entity.SUID = value ?? string.Empty;
    }

    public override string SKValue { get => null;
      set => throw new NotImplementedException("Column is readonly and cannot be set!"); }

    public override string GetSKValue()
    {
      return SKValue;
    }

    public override void SetSKValue(string value)
    {
      SKValue = value;
    }

    public string AttributeSUID
    {
      get => Entity.AttributeSUID;
      set => Entity.AttributeSUID = value ?? string.Empty;
    }

    public string DATATAG
    {
      get => Entity.DATATAG;
      set => Entity.DATATAG = value?? string.Empty;
    }

    public string DESCRIPTION
    {
      get => Entity.DESCRIPTION;
      set { Entity.DESCRIPTION = value?? string.Empty; }
    }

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

    public string Name
    {
      get => Entity.Name;
      set { Entity.Name = value ?? string.Empty; }
    }

    public override string USERCODE
    {
      get => Entity.USERCODE;
      set => Entity.USERCODE = value?? string.Empty;
    }

    public override double USERDATE
    {
      get => Entity.USERDATE;
      set => Entity.USERDATE = value;
    }

    public override string CREATECODE
    {
      get => Entity.CREATECODE;
      set => Entity.CREATECODE = value?? string.Empty;
    }

    public override double CREATEDATE
    {
      get => Entity.CREATEDATE;
      set => Entity.CREATEDATE = value;
    }

    #endregion Properties

    #region // Additional code

    /// <summary>
    /// Row state and the change flag live on Entity, not on this wrapper, so they move with the
    /// entity when it is replaced.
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

    /// <summary>
    /// Stamps the current user code and date as the last modifier; CREATECODE and CREATEDATE are
    /// left as they are.
    /// </summary>
    protected override void SetModifiedValues()
    {
      USERCODE = MDataAccesLayer.DAL_GetUserCode();
      USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
    }

    /// <summary>
    /// Returns true only when the insert or update reports exactly one affected row. A row count of
    /// 0 or 2 returns false, as do Deleted, Unchanged and Detached states. Exceptions are logged as
    /// warnings and also yield false rather than propagating.
    /// </summary>
    protected override bool SaveItemWithoutParent()
    {
      try
      {
        int rc;

        switch (DataRowState)
        {
          case DataRowState.Added:
            rc = DummyParent.ExecuteInsertCommand(this);

            return rc == 1;

          case DataRowState.Modified:
            rc = DummyParent.ExecuteUpdateCommand(this);

            return rc == 1;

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
    /// Follows the same state dispatch and return rules as the synchronous save, awaiting the
    /// command instead.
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
    
    public override void InitNew()
    {
      // Clears every bit not present in 112 and then sets 8. InitRead does the same clear but sets
      // 10, so new and loaded items differ in these low bits.
      mbBooleanData &= 112;
      mbBooleanData |= 8;

      SUID = MDataAccesLayer.DAL_GetSUID();

      CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
      CREATECODE = MDataAccesLayer.DAL_GetUserCode();

      // Copies CREATEDATE so that a new row's creation and modification dates are identical.
      USERDATE   = CREATEDATE;
      USERCODE   = "=";

      // Added routes the next save to the insert command.
      DataRowState = DataRowState.Added;
    }

    /// <summary>
    /// The positions in values follow ReadColumnNames: for example index 8 is CREATEDATE and index
    /// 10 is USERDATE. A column is skipped when its name appears in OptionalColumnNames, compared
    /// case-insensitively; while that list is empty, every column is read.
    /// </summary>
    internal override void InitRead(object[] values)
    {
      if (!OptionalColumnNames.Any(p => p.Equals("ATTRIBUTESUID", StringComparison.OrdinalIgnoreCase)))
        AttributeSUID = values.Getstring(0);
      if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
        DATATAG = values.Getstring(1);
      if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
        Entity.SetDescription_Unsafe(values.Getstring(2));
      if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
        FLAGSInt = values.Getint(3);

      // ISDELETED is read even if it is listed as optional, and any nonzero result marks the item
      // deleted.
      ISDELETED = values.GetNoNullBool01(4, false) != 0;

      if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
        Entity.SetName_Unsafe(values.Getstring(5));
      if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
        SUID = values.Getstring(6);
      if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
        CREATECODE = values.Getstring(7);
      if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
        CREATEDATE = values.Getdouble(8);
      if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
        USERCODE = values.Getstring(9);
      if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
        USERDATE = values.Getdouble(10);

      mbBooleanData &= 112;
      mbBooleanData |= 10;

      // Runs after every setter, so whatever change marks those assignments left behind are
      // cleared, and the loaded row does not look modified.
      AcceptChanges();

      // Unchanged makes a later save do nothing and return false until a property change moves the
      // state on.
      DataRowState = DataRowState.Unchanged;
    }

    #endregion // Additional code

    #region Member Variables



    // ReSharper disable InconsistentNaming
    internal static string[] ColumnNames =
    {
      "ATTRIBUTESUID",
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
      "USERSERVER"
    };

    /// <summary>
    /// Holds the same columns in the same order as ColumnNames, including both the creation and
    /// modification stamps.
    /// </summary>
    internal static string[] InsertColumnNames =
    {
      "ATTRIBUTESUID",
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
      "USERSERVER"
    };

    /// <summary>
    /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, so an update never overwrites an
    /// existing creation stamp.
    /// </summary>
    internal static string[] UpdateColumnNames =
    {
      "ATTRIBUTESUID",
      "DATATAG",
      "DESCRIPTION",
      "FLAGS",
      "ISDELETED",
      "NAME",
      "SUID",
      "USERCODE",
      "USERDATE",
      "USERSERVER"
    };

    /// <summary>
    /// Omits the two SERVER columns; its order fixes the value indices InitRead uses, so any
    /// reordering here must be matched there.
    /// </summary>
    internal static string[] ReadColumnNames =
    {
      "ATTRIBUTESUID",
      "DATATAG",
      "DESCRIPTION",
      "FLAGS",
      "ISDELETED",
      "NAME",
      "SUID",
      "CREATECODE",
      "CREATEDATE",
      "USERCODE",
      "USERDATE"
    };

    /// <summary>
    /// Names of columns InitRead may skip; it is empty, so none are skipped.
    /// </summary>
    internal static string[] OptionalColumnNames = new string[0];

    // ReSharper restore InconsistentNaming

    internal static string cmsTableName = "APP_LOV_ATTRIBUTELIST";
    /// <summary>
    /// Returned through TableOwner alongside the table name.
    /// </summary>
    internal static string cmsTableOwner = "CRETA2";
    internal static string cmsClassName = "AppLovAttributeListItemC";

    #endregion
  }
}
