/*
 * Wraps an employee-to-task-master record so that its columns can be read from a row array,
 * started as a new record, or written back as an insert or update. Every data property reads and
 * writes the inner Entity object, and string setters turn null into an empty string. InitNew and
 * InitRead set the row state, which SaveItemWithoutParent and its async twin then use to choose
 * between an insert and an update. Both save paths run their SQL through a lazily built
 * DummyParent collection, and audit values come from MDataAccesLayer helpers.
 */
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
  [System.Serializable]
  [TableName("APP_EMPTASKMASTER", int.MaxValue)]
  public class AppEmpTaskMasterItemBase : DALItemBase, System.IDisposable, IAppEmpTaskMasterItem
  {
    #region [ RegionBaseInterfaces ]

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
    /// Built on first use and then kept in _dummyParent, so each item reuses one collection
    /// instance only to run its insert and update commands.
    /// </summary>
    protected AppEmpTaskMasterBase<AppEmpTaskMasterItemBase> DummyParent
    {
      get { return _dummyParent ?? (_dummyParent = new AppEmpTaskMasterBase<AppEmpTaskMasterItemBase>()); }
    }
    #endregion

    /// <summary>
    /// Holds the actual column values, so the properties below only forward to it; without an
    /// argument, a fresh AppEmpTaskMasterEntity is used.
    /// </summary>
    public IAppEmpTaskMasterItem Entity { get; set; } = new AppEmpTaskMasterEntity();

    public AppEmpTaskMasterItemBase()
    {
    }

    /// <summary>
    /// Wraps the caller's entity rather than copying it, so setting a property on this item changes
    /// that same entity object.
    /// </summary>
    public AppEmpTaskMasterItemBase(IAppEmpTaskMasterItem entity)
    {
      Entity = entity;
    }

    ~AppEmpTaskMasterItemBase()
    {
      Dispose(false);
    }

    #region [ RegionBaseInterfaces ]
    /// <summary>
    /// A null SUID is stored as an empty string, as with the other string columns.
    /// </summary>
    public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }
    /// <summary>
    /// The getter always returns null and the setter always throws, so SetSKValue below throws
    /// NotImplementedException for any input.
    /// </summary>
    public override string SKValue { get => null; set => throw new System.NotImplementedException("Column is readonly and cannot be set!"); }
    public override string GetSKValue() => SKValue;
    public override void SetSKValue(string value) => SKValue = value;
    #endregion

    #region [ txt_EmpSUID_Char10 ]
    public string EmpSUID { get => Entity.EmpSUID; set => Entity.EmpSUID = value ?? string.Empty; }

    #endregion

    #region [ chk_IsDeleted ]
    /// <summary>
    /// ISDELETED is the only boolean column and, unlike the strings, is passed to the entity
    /// without any null handling.
    /// </summary>
    public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }
    #endregion

    #region [ txt_MasterSUID_Char10 ]
    public string MASTERSUID { get => Entity.MASTERSUID; set => Entity.MASTERSUID = value ?? string.Empty; }

    #endregion

    #region [ txt_NodeTypeSUID_Char10 ]
    public string NodeTypeSUID { get => Entity.NodeTypeSUID; set => Entity.NodeTypeSUID = value ?? string.Empty; }

    #endregion

    #region [ txt_ProjectSUID_Char10 ]

    public string PROJECTSUID { get => Entity.PROJECTSUID; set => Entity.PROJECTSUID = value ?? string.Empty; }
    #endregion

    #region [ txt_UserCode_Char30 ]

    public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }

    #endregion

    #region [ txt_UserDate_Number ]
    public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
    #endregion

    #region [ txt_UserServer_Char50 ]

    public override string USERSERVER { get => Entity.USERSERVER; set => Entity.USERSERVER = value ?? string.Empty; }

    #endregion

    #region [ txt_CreateCode_Char30 ]

    public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }

    #endregion

    #region [ txt_CreateDate_Number ]
    public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
    #endregion

    #region [ txt_CreateServer_Char50 ]

    public override string CREATESERVER { get => Entity.CREATESERVER; set => Entity.CREATESERVER = value ?? string.Empty; }

    #endregion

    /// <summary>
    /// Row state and change tracking live on the entity too, so swapping Entity also swaps the
    /// state that decides between insert and update.
    /// </summary>
    public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
    public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }
    public override void AcceptChanges() => Entity.AcceptChanges();

    /// <summary>
    /// Only the three USER audit columns are refreshed here; the CREATE columns set by InitNew stay
    /// as they are.
    /// </summary>
    protected override void SetModifiedValues()
    {
      USERCODE = MDataAccesLayer.DAL_GetUserCode();
      USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
      USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
    }

    /// <summary>
    /// Returns true only when the command reports exactly one affected row; zero or several rows, a
    /// Deleted or Unchanged state, or any exception all give false.
    /// </summary>
    protected override bool SaveItemWithoutParent()
    {
      try
      {
        switch (DataRowState)
        {
          case DataRowState.Added:
            {
              var rc = DummyParent.ExecuteInsertCommand(this);
              return (rc == 1);
            }
          case DataRowState.Modified:
            {
              var rc = DummyParent.ExecuteUpdateCommand(this);
              return (rc == 1);
            }
          // A Deleted row sends no command: it only writes a warning and falls through to return
          // false.
          case DataRowState.Deleted:
            {
              Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
              break;
            }
        }
      }
      catch (System.Exception ex)
      {
        // Exceptions are logged and swallowed, so callers see only the false result.
        Log.Warn(ex);
      }
      return false;
    }

    /// <summary>
    /// Same state switch and one-row success rule as SaveItemWithoutParent, but it awaits the async
    /// insert and update commands.
    /// </summary>
    protected override async Task<bool> SaveItemWithoutParentAsync()
    {
      try
      {
        switch (DataRowState)
        {
          case DataRowState.Added:
            {
              int rc = await DummyParent.ExecuteInsertCommandAsync(this);
              return (rc == 1);
            }
          case DataRowState.Modified:
            {
              int rc = await DummyParent.ExecuteUpdateCommandAsync(this);
              return (rc == 1);
            }
          case DataRowState.Deleted:
            {
              Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
              break;
            }
        }
      }
      catch (System.Exception ex)
      {
        Log.Warn(ex);
      }
      return false;
    }


    /// <summary>
    /// Prepares a brand-new record: it gets a new SUID, stamps the creation audit fields and marks
    /// the row Added so a later save runs an insert.
    /// </summary>
    public override void InitNew()
    {
      // The AND keeps only the bits in 0x70 and clears all the others, then the OR sets 0x08;
      // InitRead uses the same mask but sets 0x0A.
      mbBooleanData &= 0x70;
      mbBooleanData |= 0x08;

      {
        SUID = MDataAccesLayer.DAL_GetSUID();
        CREATECODE = MDataAccesLayer.DAL_GetUserCode();
        CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");

        // USERCODE and USERSERVER get the literal "=" and USERDATE copies CREATEDATE, so the
        // modification stamp matches creation until SetModifiedValues overwrites it.
        USERCODE = "=";
        USERDATE = CREATEDATE;
        USERSERVER = "=";

        DataRowState = DataRowState.Added;
      }
    }

    /// <summary>
    /// Reads by position, so values must follow ReadColumnNames order: index 0 is EMPSUID, 1 is
    /// ISDELETED, and 11 is USERSERVER. A column is read only when its name is not in
    /// OptionalColumnNames, compared without regard to case.
    /// </summary>
    internal override void InitRead(object[] values)
    {
      if (!OptionalColumnNames.Any(p => p.Equals("EMPSUID", System.StringComparison.OrdinalIgnoreCase)))
        EmpSUID = values.Getstring(0);

      // ISDELETED is read without the optional-column check, with false as the default, and any
      // nonzero result from GetNoNullBool01 makes it true.
      ISDELETED = (values.GetNoNullBool01(1, false) != 0);

      if (!OptionalColumnNames.Any(p => p.Equals("MASTERSUID", System.StringComparison.OrdinalIgnoreCase)))
        MASTERSUID = values.Getstring(2);

      if (!OptionalColumnNames.Any(p => p.Equals("NODETYPESUID", System.StringComparison.OrdinalIgnoreCase)))
        NodeTypeSUID = values.Getstring(3);

      if (!OptionalColumnNames.Any(p => p.Equals("PROJECTSUID", System.StringComparison.OrdinalIgnoreCase)))
        PROJECTSUID = values.Getstring(4);

      // The five key columns EMPSUID, MASTERSUID, NODETYPESUID, PROJECTSUID and SUID are not in
      // OptionalColumnNames, so the check passes and they are always read.
      if (!OptionalColumnNames.Any(p => p.Equals("SUID", System.StringComparison.OrdinalIgnoreCase)))
        SUID = values.Getstring(5);

      if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", System.StringComparison.OrdinalIgnoreCase)))
        CREATECODE = values.Getstring(6);

      if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", System.StringComparison.OrdinalIgnoreCase)))
        CREATEDATE = values.Getdouble(7);

      if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", System.StringComparison.OrdinalIgnoreCase)))
        CREATESERVER = values.Getstring(8);

      if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", System.StringComparison.OrdinalIgnoreCase)))
        USERCODE = values.Getstring(9);

      if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", System.StringComparison.OrdinalIgnoreCase)))
        USERDATE = values.Getdouble(10);

      if (!OptionalColumnNames.Any(p => p.Equals("USERSERVER", System.StringComparison.OrdinalIgnoreCase)))
        USERSERVER = values.Getstring(11);

      mbBooleanData &= 0x70;
      mbBooleanData |= 0x0A;

      // AcceptChanges comes before forcing Unchanged, so a freshly read row is neither dirty nor
      // picked up by a later save until a property changes.
      AcceptChanges();
      DataRowState = DataRowState.Unchanged;

    }

    /// <summary>
    /// The order here must match the indexes InitRead uses; inserting or reordering a name shifts
    /// every later position.
    /// </summary>
    internal static string[] ColumnNames = new string[]
    {
      "EMPSUID",
      "ISDELETED",
      "MASTERSUID",
      "NODETYPESUID",
      "PROJECTSUID",
      "SUID",
      "CREATECODE",
      "CREATEDATE",
      "CREATESERVER",
      "USERCODE",
      "USERDATE",
      "USERSERVER",
    };

    internal static string[] InsertColumnNames = new string[]
    {
      "EMPSUID",
      "ISDELETED",
      "MASTERSUID",
      "NODETYPESUID",
      "PROJECTSUID",
      "SUID",
      "CREATECODE",
      "CREATEDATE",
      "CREATESERVER",
      "USERCODE",
      "USERDATE",
      "USERSERVER",

    };

    /// <summary>
    /// Unlike the insert list, this leaves out CREATECODE, CREATEDATE and CREATESERVER, so it names
    /// nine columns instead of twelve.
    /// </summary>
    internal static string[] UpdateColumnNames = new string[]
    {
      "EMPSUID",
      "ISDELETED",
      "MASTERSUID",
      "NODETYPESUID",
      "PROJECTSUID",
      "SUID",
      "USERCODE",
      "USERDATE",
      "USERSERVER",

    };

    internal static string[] ReadColumnNames = new string[]
    {
      "EMPSUID",
      "ISDELETED",
      "MASTERSUID",
      "NODETYPESUID",
      "PROJECTSUID",
      "SUID",
      "CREATECODE",
      "CREATEDATE",
      "CREATESERVER",
      "USERCODE",
      "USERDATE",
      "USERSERVER",
    };

    /// <summary>
    /// Lists the six audit columns; InitRead skips any name found here.
    /// </summary>
    internal static string[] OptionalColumnNames = new string[]
    {
      "CREATECODE",
      "CREATEDATE",
      "CREATESERVER",
      "USERCODE",
      "USERDATE",
      "USERSERVER",
    };

    #region [ Declaration ]
    /// <summary>
    /// TableName, TableOwner and ClassName return these static values, so every instance shares
    /// them.
    /// </summary>
    internal static string cmsTableName = "APP_EMPTASKMASTER";
    internal static string cmsTableOwner = "CRETA2";
    internal static string cmsClassName = "AppEmpTaskMasterItemC";

    // ## dummy class
    private AppEmpTaskMasterBase<AppEmpTaskMasterItemBase> _dummyParent;
    #endregion

  }
}
