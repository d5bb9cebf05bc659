/*
 * Maps one row of the CRETA2 APP_IMPORTATTACHMENT table onto an entity object. Every data
 * property, DataRowState and HasChanged read and write Entity. InitNew prepares a fresh record
 * with a new SUID, while InitRead fills the properties from a row's value array by position and
 * marks the record unchanged. Saving goes through a lazily created parent collection that runs the
 * insert or update command chosen by DataRowState, either blocking or awaited. Both save paths
 * report success only when exactly one row is affected, and they turn any exception into a logged
 * warning and false.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
  [Serializable]
  [TableName("APP_IMPORTATTACHMENT")]
  public class AppImportAttachmentItemBase : DALItemBase, IDisposable, IAppImportAttachmentItem
  {
    /// <summary>
    /// Column name constants
    /// </summary>
    internal static string[] ColumnNames = new string[] {
      "SUID"
      ,
      "ImportCalibrationSUID"
      ,
      "AttachmentSUID"
      ,
      "AttachmentLink"
      }
    ;

    /// <summary>
    /// Column name constants for insert
    /// </summary>
    internal static string[] InsertColumnNames = new string[] {
      "SUID"
      ,
      "ImportCalibrationSUID"
      ,
      "AttachmentSUID"
      ,
      "AttachmentLink"
      }
    ;

    /// <summary>
    /// Column name constants for update
    /// </summary>
    internal static string[] UpdateColumnNames = new string[] {
      "SUID"
      ,
      "ImportCalibrationSUID"
      ,
      "AttachmentSUID"
      ,
      "AttachmentLink"
      }
    ;

    /// <summary>
    /// Column name constants for select
    /// </summary>
    internal static string[] ReadColumnNames = new string[] {
      "SUID"
      ,
      "ImportCalibrationSUID"
      ,
      "AttachmentSUID"
      ,
      "AttachmentLink"
      }
    ;

    /// <summary>
    /// Empty, so InitRead assigns all four properties; a name added here makes InitRead skip that
    /// column and leave the property at its prior value.
    /// </summary>
    internal static string[] OptionalColumnNames = new string[] { };

    /// <summary>
    /// Table name constant
    /// </summary>
    public static string cmsTableName = "APP_IMPORTATTACHMENT";

    /// <summary>
    /// Table owner constant
    /// </summary>
    public static string cmsTableOwner = "CRETA2";

    /// <summary>
    /// Class name constant
    /// </summary>
    public static string cmsClassName = "AppImportattachmentItemClass";

    /// <summary>
    /// Created on first use through DummyParent and then kept for the life of the item; it serves
    /// only to run this item's insert and update commands.
    /// </summary>
    private AppImportAttachmentBase<AppImportAttachmentItemBase> _dummyParent;

    /// <summary>
    /// Each of these overrides returns the shared static array itself, so changing an element
    /// through one instance changes it for every instance.
    /// </summary>
    public override string[] TableColumns
    {
      get => ColumnNames;
    }

    public override string[] InsertTableColumns
    {
      get => InsertColumnNames;
    }

    public override string[] UpdateTableColumns
    {
      get => UpdateColumnNames;
    }

    public override string[] ReadTableColumns
    {
      get => ReadColumnNames;
    }

    public override string TableName
    {
      get => cmsTableName;
    }

    public override string TableOwner
    {
      get => cmsTableOwner;
    }

    public override string ClassName
    {
      get => cmsClassName;
    }
    protected AppImportAttachmentBase<AppImportAttachmentItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppImportAttachmentBase<AppImportAttachmentItemBase>());

    /// <summary>
    /// The item holds no column values of its own; replacing this object changes what every data
    /// property returns.
    /// </summary>
    public IAppImportAttachmentItem Entity { get; set; } = new AppImportAttachmentEntity();

    public AppImportAttachmentItemBase()
    {
    }

    public AppImportAttachmentItemBase(IAppImportAttachmentItem entity)
    {
      // Stores the given object as is, so later property sets write into it.
      Entity = entity;
    }

    ~AppImportAttachmentItemBase()
    {
      Dispose(false);
    }
    /// <summary>
    /// Autoinc Column
    /// </summary>
    public override string SUID
    {
      get => Entity.SUID;
      // A null value is stored as an empty string; the same coercion holds for the other three
      // string properties.
      set => Entity.SUID = value ?? string.Empty;
    }

    /// <summary>
    /// Autoinc Column
    /// </summary>
    public override string SKValue
    {
      // Always null, and any set, including through SetSKValue, throws NotImplementedException.
      get => null;
      set => throw new NotImplementedException("Column is readonly and cannot be set!");
    }

    /// <summary>
    /// Returns the autoinc column value.
    /// </summary>
    /// <returns>Autoinc column value</returns>
    public override string GetSKValue()
    {
      return SKValue;
    }

    /// <summary>
    /// Sets the autoinc column value.
    /// </summary>
    /// <param name="value">Autoinc column value.</param>
    public override void SetSKValue(string value)
    {
      // Always throws, because it goes through the SKValue setter.
      SKValue = value;
    }

    public string ImportCalibrationSUID
    {
      get => Entity.ImportCalibrationSUID;
      set => Entity.ImportCalibrationSUID = value ?? string.Empty;
    }

    public string AttachmentSUID
    {
      get => Entity.AttachmentSUID;
      set => Entity.AttachmentSUID = value ?? string.Empty;
    }

    public virtual string AttachmentLink
    {
      get => Entity.AttachmentLink;
      set => Entity.AttachmentLink = value ?? string.Empty;
    }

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

    protected override void SetModifiedValues()
    {
    }

    protected override bool SaveItemWithoutParent()
    {
      try
      {
        // Only Added and Modified write to the database; Deleted, Unchanged and Detached reach the
        // final return false, so a record straight from InitNew is not written until its state
        // changes.
        switch (DataRowState)
        {
          case DataRowState.Added:
            var rc1 = DummyParent.ExecuteInsertCommand(this);
            // Exactly one affected row counts as success; 0 or 2 affected rows both give false.
            return rc1 == 1;
          case DataRowState.Modified:
            var rc2 = DummyParent.ExecuteUpdateCommand(this);
            return rc2 == 1;
          case DataRowState.Deleted:
            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
            break;
        }
      }
      catch (Exception e)
      {
        // Exceptions are logged and not rethrown, so callers learn of a failure only through the
        // false result.
        Log.Warn(e);
      }

      return false;
    }

    protected override async Task<bool> SaveItemWithoutParentAsync()
    {
      try
      {
        switch (DataRowState)
        {
          case DataRowState.Added:
            // Same state rules and one-row test as the synchronous save, with the commands
            // awaited.
            var rc1 = await DummyParent.ExecuteInsertCommandAsync(this);
            return rc1 == 1;
          case DataRowState.Modified:
            var rc2 = await DummyParent.ExecuteUpdateCommandAsync(this);
            return rc2 == 1;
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
    /// InitNew implementation
    /// </summary>
    public override void InitNew()
    {
      // Clear flags
      mbBooleanData &= 112;
      // Keeps only the bits of value 16, 32 and 64, then sets 8; a prior value of 255 becomes 112,
      // then 120. InitRead sets 10 instead, so the two results differ only in the bit of value 2.
      mbBooleanData |= 8;

      // A fresh SUID from the data access layer replaces the entity's default before the state is
      // set to Detached.
      SUID = MDataAccesLayer.DAL_GetSUID();

      DataRowState = DataRowState.Detached;
    }

    /// <summary>
    /// InitRead implementation
    /// </summary>
    /// <param name="values">Object array</param>
    internal override void InitRead(object[] values)
    {
      // Initialize data section
      if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase))) SUID = DbReaderExtension.Getstring(values, 0);
      // Each column is read by fixed position through DbReaderExtension.Getstring; the string
      // setters turn any null result into an empty string.
      if (!OptionalColumnNames.Any(p => p.Equals("ImportCalibrationSUID", StringComparison.OrdinalIgnoreCase))) ImportCalibrationSUID = DbReaderExtension.Getstring(values, 1);
      if (!OptionalColumnNames.Any(p => p.Equals("AttachmentSUID", StringComparison.OrdinalIgnoreCase))) AttachmentSUID = DbReaderExtension.Getstring(values, 2);
      if (!OptionalColumnNames.Any(p => p.Equals("AttachmentLink", StringComparison.OrdinalIgnoreCase))) AttachmentLink = DbReaderExtension.Getstring(values, 3);

      // Clear flags
      mbBooleanData &= 112;
      mbBooleanData |= 10;

      // Unchanged after loading, so both save methods return false for this record until its state
      // becomes Added or Modified.
      DataRowState = DataRowState.Unchanged;
    }
  }
}
