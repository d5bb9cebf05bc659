/*
 * Wraps one queue-status entity and moves it between database rows and insert or update commands.
 * Every property reads and writes through Entity, and string setters turn null into an empty
 * string. Either InitNew or InitRead sets the item up first. InitNew stamps the creation data and
 * marks the item Added. InitRead fills the item from a row by position and marks it Unchanged. A
 * save then checks DataRowState and passes the item to a lazily created AppLovQueuestatusBase
 * collection, which runs the insert or update; the save reports success only when exactly one row
 * is affected.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
  using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
  using SELRIREN.CRETA.Database.DbEntity.Extensions;
  using SELRIREN.CRETA.Database.DbEntity.Interfaces;
  using SELRIREN.CRETA.Database.XDAL.DAL.Base;
  using System;
  using System.Data;
  using System.Linq;
  using System.Threading.Tasks;

  [Serializable]
[TableName("APP_LOV_QUEUESTATUS", int.MaxValue)]
public class AppLovQueuestatusItemBase : DALItemBase,   IDisposable,IName,IIsDeleted, IAppLovQueuestatusItem
  {
    #region FIELDS
    
    #endregion

    #region PROPERTIES

		/// <summary>
    /// Gets or sets the entity.
    /// </summary>
    /// <value>
    /// The entity.
    /// </value>
    public IAppLovQueuestatusItem Entity { get; set; } = new DbEntity.Entities.AppLovQueuestatusEntity();

    

    /// <summary>
    /// Holds all ten table columns, and InsertColumnNames repeats the same list, so an insert
    /// writes every column, including the three creation fields.
    /// </summary>
    internal static string[] ColumnNames = new string[]{"SUID","Name","Description","ISDELETED","USERCODE","USERDATE","UserServer","CREATECODE","CREATEDATE","CREATESERVER"};

    internal static string[] InsertColumnNames = new string[]{"SUID","Name","Description","ISDELETED","USERCODE","USERDATE","UserServer","CREATECODE","CREATEDATE","CREATESERVER"};

    /// <summary>
    /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, so the creation stamps written at insert
    /// are not sent again on update.
    /// </summary>
    internal static string[] UpdateColumnNames = new string[]{"SUID","Name","Description","ISDELETED","USERCODE","USERDATE","UserServer"};

    /// <summary>
    /// This order must match the positions InitRead uses: SUID 0, Name 1, Description 2, ISDELETED
    /// 3, USERCODE 4, USERDATE 5, CREATECODE 6 and CREATEDATE 7. UserServer and CREATESERVER are
    /// not read back.
    /// </summary>
    internal static string[] ReadColumnNames = new string[]{"SUID","Name","Description","ISDELETED","USERCODE","USERDATE","CREATECODE","CREATEDATE"};

    /// <summary>
    /// Empty, so every OptionalColumnNames check in InitRead is false and all eight read columns
    /// are loaded.
    /// </summary>
    internal static string[] OptionalColumnNames = new string[]{};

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
      get {  return ReadColumnNames; }
    }

    internal static string cmsTableName = "APP_LOV_QUEUESTATUS";
    internal static string cmsTableOwner = "CRETA2";
    internal static string cmsClassName = "AppLovQueuestatusItemClass";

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

    private AppLovQueuestatusBase<AppLovQueuestatusItemBase> _dummyParent;

    /// <summary>
    /// Created on first access and reused for the item's lifetime. The save methods use it only to
    /// run the insert and update commands for this one item.
    /// </summary>
    protected AppLovQueuestatusBase<AppLovQueuestatusItemBase> DummyParent
    {
      get { return _dummyParent ?? (_dummyParent = new AppLovQueuestatusBase<AppLovQueuestatusItemBase>()); }
    }

    
    #endregion

    #region CONSTRUCTORS

    /// <summary>
    /// Initializes a new instance of the <see cref="AppLovQueuestatusItemBase"/> class.
    /// </summary>
    public AppLovQueuestatusItemBase() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AppLovQueuestatusItemBase"/> class.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public AppLovQueuestatusItemBase(IAppLovQueuestatusItem entity)
    {
      // Replaces the default entity. Every property below dereferences Entity, so the entity
      // passed in must be non-null.
      Entity = entity;
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="AppLovQueuestatusItemBase"/> class.
    /// </summary>
    ~AppLovQueuestatusItemBase()
    {
      Dispose(false);
    }
    #endregion

    #region XDAL PROPERTIES

    /// <summary>
    /// Gets or sets the SUID.
    /// </summary>
    /// <value>
    /// The SUID.
    /// </value>
    public override string SUID
    {
      get { return Entity.SUID; }
      // Null is stored as an empty string; the Name, Description, USERCODE and CREATECODE setters
      // coerce null the same way.
      set { Entity.SUID = value ?? string.Empty; }
    }

    /// <summary>
    /// Returns a typed value of the primary key field, if exactly one such
    /// field exists. Otherwise null.
    /// </summary>
    /// 
    public override string SKValue
    {
      get
      {
        // Always null, whatever the entity holds. The setter throws NotImplementedException, so
        // SetSKValue below raises that exception on every call.
        return null;
      }

		set
      {
        throw new NotImplementedException("Column is readonly and cannot be set!");
      }
    }
    
    public override string GetSKValue()
    {
      return this.SKValue;
    }
    
    public override void SetSKValue(string value)
    {
      this.SKValue = value;
    }

    /// <summary>
    /// Gets or sets the name of the lOV queue status.
    /// 
    /// </summary>
    /// <value>
    /// The name of the lOV queue status.
    /// </value>
    public string Name
    {
      get { return Entity.Name; }
      set { Entity.Name = value ?? string.Empty; }
    }

    /// <summary>
    /// Gets or sets the description.
    /// 
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    public string Description
    {
      get { return Entity.Description; }
      set { Entity.Description = value ?? string.Empty; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="AppLovQueuestatusItemBase"/> is isdeleted.
    /// 
    /// </summary>
    /// <value>
    ///   <c>true</c> if isdeleted; otherwise, <c>false</c>.
    /// </value>
    public bool ISDELETED
    {
      get { return Entity.ISDELETED; }
      set { Entity.ISDELETED = value; }
    }

    /// <summary>
    /// Gets or sets the usercode.
    /// 
    /// </summary>
    /// <value>
    /// The usercode.
    /// </value>
    public override string USERCODE
    {
      get { return Entity.USERCODE; }
      set { Entity.USERCODE = value ?? string.Empty; }
    }

    /// <summary>
    /// Gets or sets the userdate.
    /// 
    /// </summary>
    /// <value>
    /// The userdate.
    /// </value>
    public override double USERDATE
    {
      get { return Entity.USERDATE; }
      set { Entity.USERDATE = value; }
    }

    /// <summary>
    /// Gets or sets the createcode.
    /// 
    /// </summary>
    /// <value>
    /// The createcode.
    /// </value>
    public override string CREATECODE
    {
      get { return Entity.CREATECODE; }
      set { Entity.CREATECODE = value ?? string.Empty; }
    }

    /// <summary>
    /// Gets or sets the createdate.
    /// 
    /// </summary>
    /// <value>
    /// The createdate.
    /// </value>
    public override double CREATEDATE
    {
      get { return Entity.CREATEDATE; }
      set { Entity.CREATEDATE = value; }
    }

   
    #endregion

    #region CHANGE MANAGEMENT

		

    public override DataRowState DataRowState
    {
      get { return Entity.DataRowState; }
      set { Entity.DataRowState = value; }
    }

    public override bool HasChanged
    {
      get { return Entity.HasChanged; }
      set { Entity.HasChanged = value; }
    }

    public override void AcceptChanges()
    {
      Entity.AcceptChanges();
    }

    #endregion CHANGE MANAGEMENT

    #region DATA MANAGEMENT

    #region XDAL

    protected override void SetModifiedValues()
    {
      // Stamps the current user and date on the item and leaves CREATECODE and CREATEDATE as they
      // are.
      USERCODE = MDataAccesLayer.DAL_GetUserCode();
      USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
    }

    /// <summary>
    /// Saves the item without parent.
    /// </summary>
    /// <returns></returns>
    protected override bool SaveItemWithoutParent()
    {
      try
      {
        int rc;
        // Only Added and Modified reach the database. Deleted just logs a warning, and Unchanged
        // or any other state falls through; all of these return false.
        switch (DataRowState)
        {
          case DataRowState.Added:
            rc = DummyParent.ExecuteInsertCommand(this);
            // Success means exactly one affected row, so a count of 0 or 2 also returns false.
            return rc == 1;
          case DataRowState.Modified:
            rc = DummyParent.ExecuteUpdateCommand(this);
            return rc == 1;
          case DataRowState.Deleted:
            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
            break;
        }
      }
      catch (Exception exp)
      {
        // Any exception from the command is logged and swallowed, so the caller sees only false.
        Log.Warn(exp);
      }
      return false;
    }

    /// <summary>
    /// Saves the item without parent asynchronous.
    /// </summary>
    /// <returns></returns>
    protected override async Task<bool> SaveItemWithoutParentAsync()
    {
      try
      {
        int rc;
        // Handles each state the same way as the synchronous version, but awaits the async insert
        // or update command.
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
      catch (Exception exp)
      {
        Log.Warn(exp);
      }
      return false;
    }

    /// <summary>
    /// Inits the new.
    /// </summary>
    public override void InitNew()
    {
      // delete protection, initializiation [N] = 8 only
      mbBooleanData &= 0x070;
      // The existing comment's "&= 0x070" keeps only bits 0x10, 0x20 and 0x40, and this line then
      // sets 0x08. For example, 0xFF becomes 0x70 and then 0x78.
      mbBooleanData |= 0x08;
      
      // Each new item takes a fresh SUID from MDataAccesLayer.
      SUID = MDataAccesLayer.DAL_GetSUID();
      CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
      CREATECODE = MDataAccesLayer.DAL_GetUserCode();
      // Copies CREATEDATE rather than calling the date getter again, so both date stamps of a new
      // row hold the same value. USERCODE then gets the literal "=" instead of the user code.
      USERDATE = CREATEDATE;
      USERCODE = "=";
      // Marking the item Added makes SaveItemWithoutParent send it through the insert command.
      DataRowState = DataRowState.Added;
    }

    /// <summary>
    /// Initializes the read.
    /// </summary>
    /// <param name="values">The values.</param>
    internal override void InitRead(object[] values)
    {
      // Values are read by position, not by name, so the row must follow ReadColumnNames order. A
      // column is skipped only if its name appears in OptionalColumnNames.
      if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
        SUID = DbReaderExtension.Getstring(values, 0);

      if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
        Entity.SetName_Unsafe(DbReaderExtension.Getstring(values, 1));

      if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
        Entity.SetDescription_Unsafe(DbReaderExtension.Getstring(values, 2));

      // Read without the optional-column check. The result of GetNoNullBool01 is compared with
      // zero, so any nonzero value sets ISDELETED.
      ISDELETED = DbReaderExtension.GetNoNullBool01(values, 3, false)!=0;

      if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
        USERCODE = DbReaderExtension.Getstring(values, 4);

      if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
        USERDATE = DbReaderExtension.Getdouble(values, 5);

      if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
        CREATECODE = DbReaderExtension.Getstring(values, 6);

      if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
        CREATEDATE = DbReaderExtension.Getdouble(values, 7);

      // no delete protection, no changed data, [N] = 8 only
      mbBooleanData &= 0x070;
      // Applies the same mask as InitNew, then sets 0x0A, which is 0x08 plus 0x02. For example,
      // 0xFF becomes 0x70 and then 0x7A.
      mbBooleanData |= 0x0A;
      // Calls AcceptChanges and then sets Unchanged explicitly, so a save writes nothing for a
      // freshly read item until it is modified.
      AcceptChanges();
      DataRowState = DataRowState.Unchanged;
    }

    #endregion
    #endregion

    #region IDisposable implementation

    #endregion
}
}
