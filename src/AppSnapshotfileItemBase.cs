/*
 * Holds one row of APP_SNAPSHOTFILE in an entity object and exposes each column through properties
 * that forward to that entity, turning null strings into empty strings. The column arrays fix the
 * column order for reads, inserts and updates. The update list leaves out the three CREATE
 * columns. InitNew prepares a new Added row with a fresh SUID and creation audit values. InitRead
 * fills the item from a value array indexed in ReadColumnNames order and marks it Unchanged.
 * Saving is done through a parent object created on first use, which runs an insert or update
 * chosen by DataRowState and reports success only when exactly one row is affected.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;
    using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
    using SELRIREN.CRETA.Database.DbEntity.Entities;
    using SELRIREN.CRETA.Database.DbEntity.Interfaces;
    using log4net;
    using System;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// This Item Class is the Base Class for table APP_SNAPSHOTFILE
    /// </summary>
    /// <remarks>
    /// This class should not be changed directly because it can be overwritten during the update of class.
    /// </remarks>
    [Serializable]
    [TableName("APP_SNAPSHOTFILE", int.MaxValue)]
    public class AppSnapshotfileItemBase
         : DALItemBase,
          IDisposable,
	  IIsDeleted,
          IAppSnapshotfileItem
    {
        /// <summary>
        /// Created on the first read of DummyParent and then reused for every later save of this
        /// instance, so repeated saves do not build a new parent each time.
        /// </summary>
        private AppSnapshotfileBase<AppSnapshotfileItemBase> _dummyParent;

        /// <summary>
        /// Provides an empty instance of class
        /// </summary>
        public AppSnapshotfileItemBase() {}

        /// <summary>
        /// Provides access the current entity
        /// </summary>
        public IAppSnapshotfileItem Entity { get; set; } = new AppSnapshotfileEntity();

        /// <summary>
        /// Intializes a new instance..
        /// </summary>
        /// <param name="entity">Entity to be set.</param>
        public AppSnapshotfileItemBase(IAppSnapshotfileItem entity) => Entity = entity;

        /// <summary>
        /// The Destructor
        /// </summary>
        ~AppSnapshotfileItemBase()=> Dispose(false);

        /// <summary>
        /// Table Columns for the read and insert operation
        /// </summary>
        internal static string[] ColumnNames = {
                @"SUID","FileSUID","SnapshotSUID","FileHash","ISDELETED","DataTag","Flags","USERCODE","USERDATE",
                @"UserServer","CREATECODE","CREATEDATE","CREATESERVER"};

        /// <summary>
        /// Table Columns for the insert operation
        /// </summary>
        internal static string[] InsertColumnNames = {
                @"SUID","FileSUID","SnapshotSUID","FileHash","ISDELETED","DataTag","Flags","USERCODE","USERDATE",
                @"UserServer","CREATECODE","CREATEDATE","CREATESERVER"};

        /// <summary>
        /// Table Columns for the update operation
        /// </summary>
        internal static string[] UpdateColumnNames = {
                @"SUID","FileSUID","SnapshotSUID","FileHash","ISDELETED","DataTag","Flags","USERCODE","USERDATE",
                @"UserServer"};

        /// <summary>
        /// Table Columns for the read operation
        /// </summary>
        internal static string[] ReadColumnNames = {
                @"SUID","FileSUID","SnapshotSUID","FileHash","ISDELETED","DataTag","Flags","USERCODE","USERDATE",
                @"UserServer","CREATECODE","CREATEDATE","CREATESERVER"};

        /// <summary>
        /// Some Columns are optional if database is an older version
        /// </summary>
        internal static string[] OptionalColumnNames = {};

        /// <summary>
        /// Get an array for the columns of the table
        /// </summary>
        public override string[] TableColumns => ColumnNames;

        /// <summary>
        /// Get an array for the columns used in the insert operation of the table
        /// </summary>
        public override string[] InsertTableColumns => InsertColumnNames;

        /// <summary>
        /// Get an array for the columns used in the update operation of the table
        /// </summary>
        public override string[] UpdateTableColumns => UpdateColumnNames;

        /// <summary>
        /// Get an array for the columns used in the read operation of the table
        /// </summary>
        public override string[] ReadTableColumns => ReadColumnNames;

        /// <summary>
        /// Get the name of the table in the database 
        /// </summary>
        public override string TableName => cmsTableName;

        /// <summary>
        /// Get the owner of the table in the database 
        /// </summary>
        public override string TableOwner => cmsTableOwner;

        /// <summary>
        /// returns the  DummyParent
        /// </summary>
        protected AppSnapshotfileBase<AppSnapshotfileItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppSnapshotfileBase<AppSnapshotfileItemBase>());

        /// <summary>
        /// name of associated class
        /// </summary>
        public override string ClassName => cmsClassName;

        /// <summary>
        /// name of the table in the database - has to be in sync with the TableName attribute
        /// </summary>
        internal static string cmsTableName = @"APP_SNAPSHOTFILE";

        /// <summary>
        /// name of the table owner in the database
        /// </summary>
        internal static string cmsTableOwner = @"CRETA2";

        /// <summary>
        /// name of the associated class
        /// </summary>
        internal static string cmsClassName = @"AppSnapshotfileItemClass";


        /// <summary>
        /// the suid of this item
        /// </summary>
        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }

        /// <summary>
        /// the sk value of this item
        /// </summary>
        public override string SKValue { get => null; set => throw new NotImplementedException("Column is readonly and cannot be set!");
        }

        /// <summary>
        /// Gets the SKValue from the item
        /// </summary>
        public override string GetSKValue() { return SKValue; }

        /// <summary>
        /// Sets the SKValue for the item
        /// </summary>
        /// <param name="value">The sk value to set</param>            
        public override void SetSKValue(string value) { SKValue = value; }

        /// <summary>
        /// the FileSUID of this item
        /// </summary>
        public string FileSUID { get => Entity.FileSUID; set => Entity.FileSUID = value ?? string.Empty; }

        /// <summary>
        /// the SnapshotSUID of this item
        /// </summary>
        public string SnapshotSUID { get => Entity.SnapshotSUID; set => Entity.SnapshotSUID = value ?? string.Empty; }

        /// <summary>
        /// the FileHash of this item
        /// </summary>
        public string FileHash { get => Entity.FileHash; set => Entity.FileHash = value ?? string.Empty; }

        /// <summary>
        /// the ISDELETED of this item
        /// </summary>
        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }

        /// <summary>
        /// the DataTag of this item
        /// </summary>
        public string DataTag { get => Entity.DataTag; set => Entity.DataTag = value ?? string.Empty; }

        /// <summary>
        /// the Flags of this item
        /// </summary>
        public int Flags { get => Entity.Flags; set => Entity.Flags = value; }

        /// <summary>
        /// the USERCODE of this item
        /// </summary>
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }

        /// <summary>
        /// the USERDATE of this item
        /// </summary>
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }

        /// <summary>
        /// the USERSERVER of this item
        /// </summary>
        public override string USERSERVER { get => Entity.USERSERVER; set => Entity.USERSERVER = value ?? string.Empty; }

        /// <summary>
        /// the CREATECODE of this item
        /// </summary>
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }

        /// <summary>
        /// the CREATEDATE of this item
        /// </summary>
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }

        /// <summary>
        /// the CREATESERVER of this item
        /// </summary>
        public override string CREATESERVER { get => Entity.CREATESERVER; set => Entity.CREATESERVER = value ?? string.Empty; }




        /// <summary>
        /// Get/set the current not-modified ItemData.DataRowState property
        /// </summary>
        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState=value; }
        /// <summary>
        /// Get/set HasChanged flag whether any value has been modified
        /// </summary>
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }

	/// <summary> Sets HasChanged = false </summary>
        public override void AcceptChanges() => Entity.AcceptChanges();


        /// <summary>
        /// Set Values of former not-modified item.
        /// </summary>
        protected override void SetModifiedValues()
        {
            // Stamps only the change audit fields with the current user, server and time. The
            // CREATE fields stay as InitNew or InitRead left them.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            // USERDATE uses the same double representation that InitNew gives CREATEDATE.
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }


        /// <summary>
        /// Save current item (without parent) depending on the DataRowState
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            // Any exception from building or running the command is logged and turned into a false
            // result instead of reaching the caller.
            try
            {
                // Only Added, Modified and Deleted have cases. Unchanged, Detached and any other
                // state fall through to the final return false without touching the database.
                switch(DataRowState)
                {
                case DataRowState.Added:
                    {
                        var rc = DummyParent.ExecuteInsertCommand(this);
                        // Success means exactly one affected row. An insert or update that affects
                        // 0 rows, or more than one, returns false.
                        return (rc==1);
                    }
                case DataRowState.Modified:
                    {
                        // The update runs with UpdateTableColumns, which has no CREATE columns, so
                        // an update cannot overwrite the creation audit values.
                        var rc = DummyParent.ExecuteUpdateCommand(this);
                        return (rc==1);
                    }
                // A deleted item is not removed from the table here. The method only logs a
                // warning, leaves the switch and returns false.
                case DataRowState.Deleted:
                    {
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
            // Reached for Deleted, for states without a case, and after a logged exception. In
            // every one of these paths the caller only sees false.
            return false;
        }

        /// <summary>
        /// Save current item (without parent) depending on the DataRowState
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            // Follows the same steps as SaveItemWithoutParent. Because the calls are awaited
            // inside the try, exceptions from the insert or update tasks are caught and logged
            // here too.
            try
            {
                switch(DataRowState)
                {
                case DataRowState.Added:
                    {
                        // Awaiting inside the try makes a faulted insert task end in the catch
                        // block instead of reaching the caller.
                        var rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return (rc==1);
                    }
                case DataRowState.Modified:
                    {
                        var rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        // Same rule as the synchronous update: only a count of exactly 1 gives
                        // true.
                        return (rc==1);
                    }
                case DataRowState.Deleted:
                    {
                        // As in the synchronous version, a Deleted item only produces a warning,
                        // and the method returns false.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
            // The asynchronous counterpart of the final false result, for the same set of cases.
            return false;
        }

        /// <summary>
        /// Init a new instance
        /// </summary>
        public override void InitNew()
        {
            /* Semantical Flags of the item
             * mbBooleanData.0 Item has modified values  
             * mbBooleanData.1 Item has valid values  
             * mbBooleanData.2 AcceptChanges() has been called  
             * mbBooleanData.3 Dispose() has been called - Object is not useable anymore  
             * mbBooleanData.4 SetModifiedValue() is disabled, indicated the import mode is on  
             * mbBooleanData.5 IsCached 
             */
            mbBooleanData &= 0b_0111_0000;  //reset all semantic flags
            mbBooleanData |= 0b_0000_1000;  //set flag "AcceptChanges() has been called"

		// A new identifier is fetched for every new item, before any save, so the SUID is fixed
		// from the moment InitNew runs.
		SUID = MDataAccesLayer.DAL_GetSUID();
            // The timestamp is read once and copied to USERDATE below, so a new item starts with
            // equal creation and change dates.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = CREATEDATE;
            // USERCODE and USERSERVER get the literal "=" here, while the CREATE fields get real
            // values from the data access layer.
            USERCODE = "=";
            USERSERVER = "=";
            // Added makes the next SaveItemWithoutParent call run an insert.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Init a new instance depending on the values of the given DataRow
        /// </summary>
        internal override void InitRead(object[] values)
        {
            // Each column is read only when its name is not in OptionalColumnNames. That list is
            // empty here, so every guarded column is read. The indexes 0 to 12 follow
            // ReadColumnNames, for example SUID at 0 and CREATESERVER at 12. Reordering that array
            // without changing the indexes would load values into the wrong properties.
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            SUID = values.Getstring(0); //SUID
            if (!OptionalColumnNames.Any(p => p.Equals("FileSUID", StringComparison.OrdinalIgnoreCase)))
            FileSUID = values.Getstring(1); //FileSUID
            if (!OptionalColumnNames.Any(p => p.Equals("SnapshotSUID", StringComparison.OrdinalIgnoreCase)))
            SnapshotSUID = values.Getstring(2); //SnapshotSUID
            if (!OptionalColumnNames.Any(p => p.Equals("FileHash", StringComparison.OrdinalIgnoreCase)))
            FileHash = values.Getstring(3); //FileHash
            // ISDELETED is read without the optional check. GetNoNullBool01 is given false as its
            // default, and any nonzero result counts as deleted, so 1 gives true and 0 gives
            // false.
            ISDELETED = values.GetNoNullBool01( 4, false) != 0L; //ISDELETED
            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            DataTag = values.Getstring(5); //DataTag
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            Flags = values.Getint(6); //Flags
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            USERCODE = values.Getstring(7); //USERCODE
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            USERDATE = values.Getdouble(8); //USERDATE
            // The array spells this column "UserServer". The case-insensitive comparison still
            // matches it however it is written in OptionalColumnNames.
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
            USERSERVER = values.Getstring(9); //USERSERVER
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            CREATECODE = values.Getstring(10); //CREATECODE
            // CREATEDATE at index 11 keeps the value stored in the database. Updates never send
            // this column, so it is not rewritten on save.
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            CREATEDATE = values.Getdouble(11); //CREATEDATE
            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            CREATESERVER = values.Getstring(12); //CREATESERVER

            /* Semantical Flags of the item
             * mbBooleanData.0 Item has modified values  
             * mbBooleanData.1 Item has valid values  
             * mbBooleanData.2 AcceptChanges() has been called  
             * mbBooleanData.3 Dispose() has been called - Object is not useable anymore  
             * mbBooleanData.4 SetModifiedValue() is disabled, indicated the import mode is on  
             * mbBooleanData.5 IsCached 
             */
            mbBooleanData &= 0b_0111_0000;  //reset all semantic flags
            // After the mask above keeps only the upper bits, this sets 0b_0000_1010. InitNew sets
            // only 0b_0000_1000.
            mbBooleanData |= 0b_0000_1010;  //set flags "item is valid" and "item has been constructed on database values"

            // Called after every property has been assigned, so the loaded values become the
            // baseline and HasChanged does not report the loading itself as a change.
            AcceptChanges();
            // Unchanged means a save with no later edits runs no command and returns false.
            DataRowState=DataRowState.Unchanged;
        }


        #pragma warning disable 1591
    }
}
