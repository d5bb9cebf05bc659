/*
 * Maps one APP_FILTER row onto an entity object. Every property reads and writes through Entity,
 * and most string setters turn null into an empty string. A filter expression is compressed with
 * NetZip, cut into slices of up to 3800 characters and stored in Expression1 to Expression4;
 * reading the Expression property joins the slices and unzips them. InitNew stamps a new SUID and
 * creation values and marks the item Added, while InitRead fills it from a value array in
 * ReadColumnNames order and marks it Unchanged. The save methods pick insert or update from
 * DataRowState through a lazily created AppFilterBase parent.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Linq;
  using System.Threading.Tasks;

  using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
  using SELRIREN.CRETA.Database.DbEntity.Entities;
  using SELRIREN.CRETA.Database.DbEntity.Extensions;
  using SELRIREN.CRETA.Database.DbEntity.Interfaces;
  using SELRIREN.CRETA.Database.XDAL.DAL.Base;
  using SELRIREN.CRETA.Utils.CommonUtils;
  using SELRIREN.CRETA.Utils.Enums;
  using SELRIREN.CRETA.Utils.Zip;

  /// <summary> Class AppFilterItemBase. </summary>
  /// <seealso cref="DALItemBase" />
  /// <seealso cref="IAppFilterItem" />
  [Serializable]
  [TableName("APP_FILTER")]
  public class AppFilterItemBase : DALItemBase
                                 , IDisposable
                                 , IName
                                 , IIsDeleted
                                 , IAppFilterItem
                                 , IStyleContext
  {
    #region CONSTRUCTOR

    /// <summary>Initializes a new instance of the <see cref="AppFilterItemBase"/> class.</summary>
    public AppFilterItemBase()
    {
    }

    /// <summary>Initializes a new instance of the <see cref="AppFilterItemBase"/> class.</summary>
    /// <param name="entity">The entity.</param>
    public AppFilterItemBase(IAppFilterItem entity) => Entity = entity;

    /// <summary> Finalizes an instance of the <see cref="AppFilterItemBase"/> class. </summary>
    ~AppFilterItemBase() => this.Dispose(false);

    #endregion

    #region IDisposable

    /// <summary> Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources. </summary>
    public void Dispose()
    {
      // Dispose(true) runs first, then SuppressFinalize stops the finalizer from running
      // Dispose(false) again for this instance.
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion

    #region BASE IMPLEMENTATION

    /// <summary>
    /// Gets and sets SUID;
    /// </summary>
    public override string SUID
    {
      // Stored on Entity. The setter maps null to an empty string, so this property never writes a
      // null SUID.
      get => Entity.SUID;
      set => Entity.SUID = value ?? string.Empty;
    }

    /// <summary>
    /// Gets and sets SKValue;
    /// </summary>
    public override string SKValue
    {
      // SKValue always reads as null, and any assignment throws. SetSKValue therefore throws for
      // every value, including null.
      get => null;
      set => throw new NotImplementedException("Column is readonly and cannot be set!");
    }

    /// <summary>Gets the SKValue as string.</summary>
    /// <returns>The unique key as string.</returns>
    public override string GetSKValue() => SKValue;
    /// <summary>Sets the SKValue to the given value.</summary>
    /// <param name="value">The value to set.</param>
    public override void SetSKValue(string value) => SKValue = value;

    #endregion

    #region INterface imp.

    /// <summary>Gets or sets the ProjectSUID.</summary>
    /// <value>The ProjectSUID.</value>
    public string ProjectSUID
    {
      get => Entity.ProjectSUID;
      set => Entity.ProjectSUID = value ?? string.Empty;
    }


    /// <summary>Gets or sets the Name.</summary>
    /// <value>The Name.</value>
    public virtual string Name
    {
      get => Entity.Name;
      set => Entity.Name = value ?? string.Empty;
    }



    /// <summary>Gets or sets the Description.</summary>
    /// <value>The Description.</value>
    public virtual string Description
    {
      get => Entity.Description;
      set => Entity.Description = value ?? string.Empty;
    }


    /// <summary>Gets or sets the Expression1.</summary>
    /// <value>The Expression1.</value>
    public virtual string Expression1
    {
      // Expression1 to Expression4 each hold one slice of the compressed filter text. Setting them
      // directly skips compression, and the Expression getter later joins whatever they contain.
      get => Entity.Expression1;
      set => Entity.Expression1 = value ?? string.Empty;
    }


    /// <summary>Gets or sets the Expression2.</summary>
    /// <value>The Expression2.</value>
    public virtual string Expression2
    {
      get => Entity.Expression2;
      set => Entity.Expression2 = value ?? string.Empty;
    }


    /// <summary>Gets or sets the Expression3.</summary>
    /// <value>The Expression3.</value>
    public virtual string Expression3
    {
      get => Entity.Expression3;
      set => Entity.Expression3 = value ?? string.Empty;
    }


    /// <summary>Gets or sets the Expression4.</summary>
    /// <value>The Expression4.</value>
    public virtual string Expression4
    {
      get => Entity.Expression4;
      set => Entity.Expression4 = value ?? string.Empty;
    }


    /// <summary>Gets or sets the IsActive.</summary>
    /// <value>The IsActive.</value>
    public virtual bool IsActive
    {
      get => Entity.IsActive;
      set => Entity.IsActive = value;
    }


    /// <summary>Gets or sets the ISDELETED.</summary>
    /// <value>The ISDELETED.</value>
    public bool ISDELETED
    {
      get => Entity.ISDELETED;
      set => Entity.ISDELETED = value;
    }


    /// <summary>Gets or sets the IsPublic.</summary>
    /// <value>The IsPublic.</value>
    public virtual bool IsPublic
    {
      get => Entity.IsPublic;
      set => Entity.IsPublic = value;
    }


    /// <summary>Gets or sets the OwnerSUID.</summary>
    /// <value>The OwnerSUID.</value>
    public virtual string OwnerSUID
    {
      get => Entity.OwnerSUID;
      set => Entity.OwnerSUID = value ?? string.Empty;
    }


    /// <summary>Gets or sets the TargetUser.</summary>
    /// <value>The TargetUser.</value>
    public string TargetUser
    {
      get => Entity.TargetUser;
      set => Entity.TargetUser = value ?? string.Empty;
    }


    /// <summary>Gets or sets the VisibleType.</summary>
    /// <value>The VisibleType.</value>
    public virtual int VisibleType
    {
      get => Entity.VisibleType;
      set => Entity.VisibleType = value;
    }


    /// <summary>Gets or sets the NodePicture.</summary>
    /// <value>The NodePicture.</value>
    public virtual int NodePicture
    {
      get => Entity.NodePicture;
      set => Entity.NodePicture = value;
    }


    /// <summary>Gets or sets the USERCODE.</summary>
    /// <value>The USERCODE.</value>
    public override string USERCODE
    {
      get => Entity.USERCODE;
      set => Entity.USERCODE = value ?? string.Empty;
    }

    /// <summary>Gets or sets the USERDATE.</summary>
    /// <value>The USERDATE.</value>
    public override double USERDATE
    {
      get => Entity.USERDATE;
      set => Entity.USERDATE = value;
    }


    /// <summary>Gets or sets the CREATECODE.</summary>
    /// <value>The CREATECODE.</value>
    public override string CREATECODE
    {
      get => Entity.CREATECODE;
      set => Entity.CREATECODE = value ?? string.Empty;
    }

    /// <summary>Gets or sets the CREATEDATE.</summary>
    /// <value>The CREATEDATE.</value>
    public override double CREATEDATE
    {
      get => Entity.CREATEDATE;
      set => Entity.CREATEDATE = value;
    }


    #endregion

    #region DATE SAVE

    /// <summary>Gets or sets the data row state.</summary>
    /// <value>The data row state.</value>
    public override DataRowState DataRowState
    {
      // Kept on Entity. This value picks the branch in SaveItemWithoutParent and
      // SaveItemWithoutParentAsync.
      get => Entity.DataRowState;
      set => Entity.DataRowState = value;
    }

    /// <summary>Gets or sets a value indicating whether this instance has changed.</summary>
    /// <value>
    /// <c>true</c> if this instance has changed; otherwise, <c>false</c>.</value>
    public override bool HasChanged
    {
      get => Entity.HasChanged;
      set => Entity.HasChanged = value;
    }

    /// <summary>Accepts the changes.</summary>
    public override void AcceptChanges() => Entity.AcceptChanges();

    /// <summary>Sets the modified values.</summary>
    protected override void SetModifiedValues()
    {
      // Stamps the current user code and date as the change values. Only USERCODE and USERDATE are
      // touched, so the creation stamps stay as set in InitNew or InitRead.
      this.USERCODE = MDataAccesLayer.DAL_GetUserCode();
      this.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
    }

    /// <summary>Gets or sets the Expression.</summary>
    /// <value>The Expression.</value>
    public virtual string Expression
    {
      // The getter does not read Entity.Expression. It rebuilds the text from Expression1 to
      // Expression4 on every call.
      get => this.GetFilterExpression();
      // SetFilterExpression fills Expression1 to Expression4 as a side effect. Entity.Expression
      // receives the original text on success, or null if zipping failed.
      set => Entity.Expression = this.SetFilterExpression(value);
    }

    #region DB SAVE
    /// <summary>Saves the item without parent.</summary>
    /// <returns><c>true</c> if the item saved, <c>false</c> otherwise</returns>
    protected override bool SaveItemWithoutParent()
    {
      try
      {
        // Only Added and Modified reach the database. Each returns true only when exactly one row
        // is affected, so a count of 0 or 2 gives false. Unchanged, Detached and Deleted fall
        // through to the false at the end.
        switch (this.DataRowState)
        {
          case DataRowState.Added:
            int cnt = DummyParent.ExecuteInsertCommand(this);
            return cnt == 1;

          case DataRowState.Modified:
            int rc = DummyParent.ExecuteUpdateCommand(this);
            return rc == 1;

          // Deleted rows are never removed here. The case logs a warning and breaks, so the method
          // returns false.
          case DataRowState.Deleted:
            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
            break;
        }
      }
      catch (Exception e)
      {
        // Any exception from the command is logged and swallowed. The caller sees only the false
        // result.
        Log.Warn(e);
      }

      return false;
    }

    /// <summary>Saves the item without parent.</summary>
    /// <returns><c>true</c> if the item saved, <c>false</c> otherwise</returns>
    protected override async Task<bool> SaveItemWithoutParentAsync()
    {
      try
      {
        // Mirrors SaveItemWithoutParent with awaited insert and update calls, and follows the same
        // one-row success rule.
        switch (this.DataRowState)
        {
          case DataRowState.Added:
            int cnt = await DummyParent.ExecuteInsertCommandAsync(this);
            return cnt == 1;

          case DataRowState.Modified:
            int rc = await DummyParent.ExecuteUpdateCommandAsync(this);
            return rc == 1;

          case DataRowState.Deleted:
            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
            break;
        }
      }
      catch (Exception e)
      {
        // As in the synchronous version, failures are logged and turned into false instead of
        // being rethrown.
        Log.Warn(e);
      }

      return false;
    }
    #endregion

    #endregion

    #region Communication with DataAccess

    /// <summary>Initializes a new instance.</summary>
    /// <remarks>This method is invoked when a new instance is created.</remarks>
    public override void InitNew()
    {
      // The mask 112 keeps only the bits worth 16, 32 and 64, and the OR then sets the bit worth
      // 8. For example, 127 becomes 112 and then 120. InitRead applies the same mask but ORs 10.
      this.mbBooleanData &= 112;
      this.mbBooleanData |= 8;

      // Each call draws a fresh SUID, so calling InitNew twice on one item gives it a different
      // key.
      this.SUID = MDataAccesLayer.DAL_GetSUID();

      this.CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();

      this.CREATECODE = MDataAccesLayer.DAL_GetUserCode();

      // The change date is copied from the creation date, so both match on a new row. USERCODE is
      // set to "=" rather than to the creating user's code.
      this.USERDATE = this.CREATEDATE;
      this.USERCODE = "=";

      // Added routes the next save to the insert command.
      this.DataRowState = DataRowState.Added;
    }

    /// <summary>Initializes the item from the values read from the database.</summary>
    /// <param name="values">The column values in read column order.</param>
    internal override void InitRead(object[] values)
    {
      // SUID
      if (OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)) == false)
      {
        // Each column is read only when its name is absent from OptionalColumnNames, compared
        // without regard to case. That array is empty, so every column is read. The indexes 0 to
        // 18 follow ReadColumnNames exactly.
        SUID = values.Getstring(0);
      }

      // ProjectSUID
      if (OptionalColumnNames.Any(p => p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase)) == false)
      {
        ProjectSUID = values.Getstring(1);
      }

      // Name
      if (OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)) == false)
      {
        // Name and Description go through the entity's SetName_Unsafe and SetDescription_Unsafe.
        // The property setters, with their null-to-empty mapping, are bypassed here.
        Entity.SetName_Unsafe(values.Getstring(2));
      }

      // Description
      if (OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)) == false)
      {
        Entity.SetDescription_Unsafe(values.Getstring(3));
      }

      // Expression1
      if (OptionalColumnNames.Any(p => p.Equals("Expression1", StringComparison.OrdinalIgnoreCase)) == false)
      {
        // The four expression slices are loaded raw. Decompression happens only when Expression is
        // read.
        Expression1 = values.Getstring(4);
      }

      // Expression2
      if (OptionalColumnNames.Any(p => p.Equals("Expression2", StringComparison.OrdinalIgnoreCase)) == false)
      {
        Expression2 = values.Getstring(5);
      }

      // Expression3
      if (OptionalColumnNames.Any(p => p.Equals("Expression3", StringComparison.OrdinalIgnoreCase)) == false)
      {
        Expression3 = values.Getstring(6);
      }

      // Expression4
      if (OptionalColumnNames.Any(p => p.Equals("Expression4", StringComparison.OrdinalIgnoreCase)) == false)
      {
        Expression4 = values.Getstring(7);
      }

      // IsActive
      if (OptionalColumnNames.Any(p => p.Equals("IsActive", StringComparison.OrdinalIgnoreCase)) == false)
      {
        IsActive = values.Getbool(8);
      }

      // ISDELETED
      this.ISDELETED = values.GetNoNullBool01(9, false) != 0;
      
      // Index 10 is IsPublic because ISDELETED took index 9 just above.
      if (OptionalColumnNames.Any(p => p.Equals("IsPublic", StringComparison.OrdinalIgnoreCase)) == false)
      {
        IsPublic = values.Getbool(10);
      }

      if (OptionalColumnNames.Any(p => p.Equals("OwnerSUID", StringComparison.OrdinalIgnoreCase)) == false)
      {
        OwnerSUID = values.Getstring(11);
      }

      if (OptionalColumnNames.Any(p => p.Equals("TargetUser", StringComparison.OrdinalIgnoreCase)) == false)
      {
        TargetUser = values.Getstring(12);
      }

      if (OptionalColumnNames.Any(p => p.Equals("VisibleType", StringComparison.OrdinalIgnoreCase)) == false)
      {
        VisibleType = values.Getint(13);
      }

      if (OptionalColumnNames.Any(p => p.Equals("NodePicture", StringComparison.OrdinalIgnoreCase)) == false)
      {
        NodePicture = values.Getint(14);
      }


      // USERCODE
      if (OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)) == false)
      {
        // ReadColumnNames leaves out UserServer and CREATESERVER. That is why CREATECODE and
        // CREATEDATE sit at indexes 17 and 18 rather than 18 and 20.
        USERCODE = values.Getstring(15);
      }

      // USERDATE
      if (OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)) == false)
      {
        USERDATE = values.Getdouble(16);
      }

      // CREATECODE
      if (OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)) == false)
      {
        CREATECODE = values.Getstring(17);
      }

      // CREATEDATE
      if (OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)) == false)
      {
        CREATEDATE = values.Getdouble(18);
      }

      // The mask 112 keeps the bits worth 16, 32 and 64, and the OR 10 sets the bits worth 8 and
      // 2. InitNew sets only 8.
      this.mbBooleanData &= 112;
      this.mbBooleanData |= 10;
      // AcceptChanges runs after every column is assigned, and the state is then forced to
      // Unchanged. A freshly read row therefore saves as false until something marks it Modified.
      AcceptChanges();
      this.DataRowState = DataRowState.Unchanged;
    }
    #endregion

    #region HELPER

    /// <summary>Gets the filter expression.</summary>
    /// <returns>Expression</returns>
    private string GetFilterExpression()
    {
      string versaEx = null;
      try
      {
        // Concatenation treats a null slice as empty, so missing slices do not throw here.
        versaEx = Expression1 + Expression2 + Expression3 + Expression4;

        // If UnzipText returns null, the joined raw text is returned unchanged.
        return NetZip.UnzipText(versaEx) ?? versaEx;
      }
      catch (Exception)
      {
        // If unzipping throws, the raw text is returned with each "<~br~>" marker replaced by a
        // newline.
        return versaEx?.Replace("<~br~>", Environment.NewLine);
      }
    }

    /// <summary>Sets the filter expression.</summary>
    /// <param name="expression">The expression.</param>
    private string SetFilterExpression(string expression)
    {
      string versaEx = null;
      try
      {
        // The zipped text is spread over four columns of at most 3800 characters each. For a
        // length of 9000, Expression1 gets 0–3799, Expression2 gets 3800–7599, Expression3 gets
        // the last 1400 characters, and Expression4 is empty. Only the first 15200 characters are
        // kept.
        versaEx = NetZip.ZipText(expression);
        Expression1 = versaEx.Length > 0 ? versaEx.Substring(0, Math.Min(3800, versaEx.Length)) : "";
        // The strict "> 0" test makes a zipped length of exactly 3800 leave Expression2 empty
        // rather than taking an empty substring.
        Expression2 = versaEx.Length - 3800 > 0 ? versaEx.Substring(3800, Math.Min(3800, versaEx.Length - 3800)) : "";
        Expression3 = versaEx.Length - 7600 > 0 ? versaEx.Substring(7600, Math.Min(3800, versaEx.Length - 7600)) : "";
        Expression4 = versaEx.Length - 11400 > 0 ? versaEx.Substring(11400, Math.Min(3800, versaEx.Length - 11400)) : "";

        // On success the uncompressed input is returned, so Entity.Expression holds readable text.
        versaEx = expression;
      }
      catch (Exception e)
      {
        // On failure the method returns whatever versaEx held when the exception was raised. If
        // ZipText threw, or returned null so that .Length failed, that value is null.
        Log.Warn(e);
      }

      return versaEx;
    }

    #endregion

    /// <summary>Gets the table columns array.</summary>
    internal static string[] ColumnNames = new string[]
    {
        "SUID",
        "ProjectSUID",
        "Name",
        "Description",
        "Expression1",
        "Expression2",
        "Expression3",
        "Expression4",
        "IsActive",
        "ISDELETED",
        "IsPublic",
        "OwnerSUID",
        "TargetUser",
        "VisibleType",
        "NodePicture",
        "USERCODE",
        "USERDATE",
        "UserServer",
        "CREATECODE",
        "CREATEDATE",
        "CREATESERVER" ,
    };


    /// <summary>Gets the columns for insert exclusive identity columns array.</summary>
    internal static string[] InsertColumnNames = new string[]
    {
        "SUID",
        "ProjectSUID",
        "Name",
        "Description",
        "Expression1",
        "Expression2",
        "Expression3",
        "Expression4",
        "IsActive",
        "ISDELETED",
        "IsPublic",
        "OwnerSUID",
        "TargetUser",
        "VisibleType",
        "NodePicture",
        "USERCODE",
        "USERDATE",
        "UserServer",
        "CREATECODE",
        "CREATEDATE",
        "CREATESERVER" ,
     };

    /// <summary>Gets columns for update command. The last item in array is the unique key!</summary>
    internal static string[] UpdateColumnNames = new string[]
    {
        "ProjectSUID",
        "Name",
        "Description",
        "Expression1",
        "Expression2",
        "Expression3",
        "Expression4",
        "IsActive",
        "ISDELETED",
        "IsPublic",
        "OwnerSUID",
        "TargetUser",
        "VisibleType",
        "NodePicture",
        "USERCODE",
        "USERDATE",
        "UserServer" ,
        "SUID" ,
     };

    /// <summary>Gets the columns used for read command.</summary>
    internal static string[] ReadColumnNames = new string[]
    {
        "SUID",
        "ProjectSUID",
        "Name",
        "Description",
        "Expression1",
        "Expression2",
        "Expression3",
        "Expression4",
        "IsActive",
        "ISDELETED",
        "IsPublic",
        "OwnerSUID",
        "TargetUser",
        "VisibleType",
        "NodePicture",
        "USERCODE",
        "USERDATE",
        "CREATECODE",
        "CREATEDATE" ,
     };
    /// <summary>
    /// Names listed here make InitRead skip that column, leaving the property at its current value.
    /// The other read indexes stay fixed. The array is empty, so nothing is skipped.
    /// </summary>
    internal static string[] OptionalColumnNames = new string[]
    {
    };


    #region  #  Database / Class Informations

    /// <summary>Gets the table columns array.</summary>
    public override string[] TableColumns
    {
      // Returns the shared static array itself, so any change made through it affects every
      // instance.
      get { return ColumnNames; }
    }

    /// <summary>Gets the columns for insert exclusive identity columns array.</summary>
    public override string[] InsertTableColumns
    {
      get { return InsertColumnNames; }
    }

    /// <summary>Gets the columns for update exclusive identity columns array.</summary>
    public override string[] UpdateTableColumns
    {
      // SUID comes last as the key for the WHERE clause. The creation columns are absent, so an
      // update never changes creation stamps.
      get { return UpdateColumnNames; }
    }

    /// <summary>Gets the columns used for create select clause.</summary>
    public override string[] ReadTableColumns
    {
      // This order defines the value indexes that InitRead expects.
      get { return ReadColumnNames; }
    }



    /// <summary>Gets the cmsTable name.</summary>
    public override string TableName
    {
      // cmsTableName is a public static field, so assigning it changes TableName for every
      // instance.
      get { return AppFilterItemBase.cmsTableName; }
    }


    /// <summary> The table name of the Database (sub) Schema or $empty string.</summary>
    public static string cmsTableName = "APP_FILTER";

    /// <summary> The Database (sub) Schema or empty string.</summary>
    public static string cmsTableOwner = "CRETA2";

    /// <summary>Gets the table owner.</summary>
    /// <value> The table owner.</value>
    public override string TableOwner
    {
      // Backed by the public static cmsTableOwner, which is shared by all instances in the same
      // way.
      get { return AppFilterItemBase.cmsTableOwner; }
    }


    /// <summary> The Item or Class Name. </summary>
    public static string cmsClassName = "AppFilterItemClass";

    /// <summary>Gets the item Name.</summary>
    public override string ClassName
    {
      // Returns the shared static value "AppFilterItemClass".
      get { return AppFilterItemBase.cmsClassName; }
    }
    #endregion

    #region Local non CreTa table accessors

    /// <summary>
    /// Created on the first access to DummyParent, then reused by every later save of this item.
    /// </summary>
    private AppFilterBase<AppFilterItemBase> _dummyParent;
    protected AppFilterBase<AppFilterItemBase> DummyParent
    {
      get =>  this._dummyParent ?? (this._dummyParent = new AppFilterBase<AppFilterItemBase>());
    }


    /// <summary>
    /// Every property reads and writes through this entity. The parameterless constructor gets a
    /// new AppFilterEntity; the other constructor replaces it with the one passed in. Two items
    /// holding the same entity share all values, and a null Entity makes each property throw
    /// NullReferenceException.
    /// </summary>
    public IAppFilterItem Entity { get; set; } = new AppFilterEntity();

    #endregion

  }
}
