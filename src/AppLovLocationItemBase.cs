/*
 * Maps one row of the APP_LOV_LOCATION table onto an entity object and writes it back. Every
 * column property forwards to Entity, and the string setters turn null into an empty string.
 * InitNew prepares an unsaved row with a fresh SUID and creation stamps and marks it Added.
 * InitRead fills the properties from a positional value array ordered like ReadColumnNames and
 * marks the row Unchanged. The save methods pick insert or update from DataRowState and run the
 * command through a lazily created parent object, counting exactly one affected row as success.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Gives access to table APP_LOV_LOCATION
    /// </summary>
    [Serializable]
    [TableName("APP_LOV_LOCATION", Int32.MaxValue)]
    public class AppLovLocationItemBase : DALItemBase, IAppLovLocationItem
    {
        /// <summary>
        /// The entity item
        /// </summary>
        public IAppLovLocationItem Entity { get; set; } = new DbEntity.Entities.AppLovLocationEntity();

        /// <summary>
        /// Backing field for DummyParent; it stays null until the getter first needs it.
        /// </summary>
        private AppLovLocationBase<AppLovLocationItemBase> _dummyParent;

        /// <summary>
        /// The dummy parent for the static binding methods
        /// </summary>
		protected AppLovLocationBase<AppLovLocationItemBase> DummyParent 
        { 
            get 
            {
                // Creates the parent object on first access and returns that same instance
                // afterwards. The save methods use it only to run the insert and update commands
                // for this item.
                return _dummyParent ?? (_dummyParent = new AppLovLocationBase<AppLovLocationItemBase>());
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AppLovLocationItemBase"/> class.
        /// </summary>
        public AppLovLocationItemBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AppLovLocationItemBase"/> class.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public AppLovLocationItemBase(IAppLovLocationItem entity)
        {
            // Replaces the default entity created by the property initializer. Every property of
            // this item then reads and writes the supplied object, so changes made here are
            // visible to anyone else holding that entity.
            this.Entity = entity;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="AppLovLocationItemBase"/> class.
        /// </summary>
        /// <remarks>
        /// A destructor to enable the garbage collection to collect unreferenced instances
        /// </remarks>
        ~AppLovLocationItemBase()
        {
            // Passes false, as in the standard dispose pattern, to mark that the call comes from
            // the finalizer and not from an explicit Dispose.
            this.Dispose(false); // :Instance should not be re-used and thus disposing of all stuff
        }


        /// <summary>
        /// Lists all twelve columns. The two SERVER columns appear here and in the insert list but
        /// are not among the columns InitRead assigns.
        /// </summary>
        internal static String[] ColumnNames = new String[]{"DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER"};

        /// <summary>
        /// Insert writes the same twelve columns, which includes the creation stamps set by
        /// InitNew.
        /// </summary>
        internal static String[] InsertColumnNames = new String[]{"DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER"};

        /// <summary>
        /// Update leaves out CREATECODE, CREATEDATE and CREATESERVER. Saving a modified row
        /// therefore keeps its original creation stamps, and among the stamps only the USER columns
        /// are rewritten.
        /// </summary>
        internal static String[] UpdateColumnNames = new String[]{"DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "USERCODE", "USERDATE", "USERSERVER"};

        /// <summary>
        /// InitRead takes values by position in this order: DATATAG is 0, FLAGS is 2, ISDELETED is
        /// 3, SUID is 5 and USERDATE is 9. Reordering this list without changing those indices
        /// would put values into the wrong properties.
        /// </summary>
        internal static String[] ReadColumnNames = new String[]{"DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE"};

        /// <summary>
        /// This list is empty, so every column guard in InitRead passes and all ten read columns
        /// are assigned.
        /// </summary>
        internal static String[] OptionalColumnNames = new String[]{};

        /// <summary>
        /// Returned by the TableName, TableOwner and ClassName overrides below.
        /// </summary>
        internal static String cmsTableName = "APP_LOV_LOCATION";
        internal static String cmsTableOwner = "CRETA2";
        internal static String cmsClassName = "AppLovLocationItemC";

        /// <summary>
        /// column names from select and insert statement
        /// </summary>
        public override String[] TableColumns { get { return ColumnNames; } }

        /// <summary>
        /// column names for insert statememt 
        /// </summary>
        public override String[] InsertTableColumns { get { return InsertColumnNames; } }

        /// <summary>
        /// column names for update statement 
        /// </summary>
        public override String[] UpdateTableColumns { get { return UpdateColumnNames; } }

        /// <summary>
        /// column names for select statement
        /// </summary>
        public override String[] ReadTableColumns { get { return ReadColumnNames; } }

        /// <summary>
        /// name of the table from the databse
        /// </summary>
        public override String TableName { get { return cmsTableName; } }

        /// <summary>
        /// name of the owner from the databse
        /// </summary>
        public override String TableOwner { get { return cmsTableOwner; } }

        /// <summary>
        /// name of this class
        /// </summary>
        public override String ClassName { get { return cmsClassName; } }

        #region IAppLovLocationItem Members

        /// <summary>
        /// cSUID
        /// <para>Business_Notes Serial user identifier  | The serial user identifier (SUID) is a primary key field that is generated automatically by CRETA.  |  </para>
        /// </summary>            
        public override String SUID { get { return Entity.SUID; } set { Entity.SUID = value ?? String.Empty; } }

        /// <exception cref="NotImplementedException">setter has been not implemented.</exception>
        /// <summary>
        /// SKValue
        /// </summary>
        public override String SKValue
        {
            // None of the column lists holds an SK column. The getter returns null and the setter
            // throws.
            get { return null; }
            set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
        }

        public override String GetSKValue()
        {
            // Always null, because the SKValue getter returns null.
            return this.SKValue;
        }

        /// <exception cref="NotImplementedException">setter has been not implemented.</exception>
        public override void SetSKValue(String value)
        {
            // Routes through the SKValue setter, so this call always throws
            // NotImplementedException.
            this.SKValue = value;
        }

        /// <summary>
        /// cDATATAG
        /// <para>Business_Notes Data tag  | A timestamp indicating when a record was created, changed, or deleted. Any read or write operation (for example with Creta) automatically changes the timestamp. However, if a batch process uses PL/SQL to access the database, then that batch process must update the DATATAG field itself.  |  </para>
        /// </summary>            
        public String DATATAG { get { return Entity.DATATAG; } set { Entity.DATATAG = value ?? String.Empty; } }

        /// <summary>
        /// cDESCRIPTION
        /// <para>Business_Notes Description  | A descriptive text for this record.  |  </para>
        /// </summary>            
        public String DESCRIPTION { get { return Entity.DESCRIPTION; } set { Entity.DESCRIPTION = value ?? String.Empty; } }

        /// <summary>
        /// cFLAGS
        /// <para>Business_Notes Flags  | A numeric flags field that can be used depending on the requirements.  |  </para>
        /// </summary>            
        public Int32 FLAGSInt { get { return Entity.FLAGSInt; } set { Entity.FLAGSInt = value; } }

        /// <summary>
        /// cISDELETED
        /// <para>Business_Notes Deleted  | If the checkbox is marked, the object or record has been deleted. After the system administrator deletes an object or object record, it is no longer displayed. Deleted objects or object records are removed from the GUI on a daily basis. Special approval from the system administrator is required to remove deleted objects or object records before this occurs.  |  </para>
        /// </summary>            
        public Boolean ISDELETED { get { return Entity.ISDELETED; } set { Entity.ISDELETED = value; } }

        /// <summary>
        /// cNAME
        /// <para>Business_Notes Name  | The name of the object. Name text must be unique for all objects of the same object type (order, test bench, car etc.). Objects of different types can have the same name (eg order AX5435 and car AX5435 are allowed).  |  </para>
        /// </summary>            
        public String Name { get { return Entity.Name; } set { Entity.Name = value ?? String.Empty; } }

        /// <summary>
        /// cUSERCODE
        /// <para>Business_Notes User code  | The user code is used to identify the user (that is, the person) making the last change to a record. The user code field is filled automatically by the system and cannot be changed manually. Usually, the user code corresponds to the user name.  |  </para>
        /// </summary>            
        public override String USERCODE { get { return Entity.USERCODE; } set { Entity.USERCODE = value ?? String.Empty; } }

        /// <summary>
        /// cUSERDATE
        /// <para>Business_Notes User date  | A timestamp indicating when the last change was made to a record.  |  </para>
        /// </summary>            
        public override Double USERDATE { get { return Entity.USERDATE; } set { Entity.USERDATE = value; } }

        /// <summary>
        /// cCREATECODE
        /// <para>Business_Notes Create user  | The user code is used to identify the user (that is, the person) who created the record. The user code field is filled automatically by the system and cannot be changed manually. Usually, the user code corresponds to the user name.  |  </para>
        /// </summary>            
        public override String CREATECODE { get { return Entity.CREATECODE; } set { Entity.CREATECODE = value ?? String.Empty; } }

        /// <summary>
        /// cCREATEDATE
        /// <para>Business_Notes Create date  | A timestamp indicating when the record was created.  |  </para>
        /// </summary>            
        public override Double CREATEDATE { get { return Entity.CREATEDATE; } set { Entity.CREATEDATE = value; } }


        #endregion

        #region Methodes
        /// <summary>
        /// Gets or sets the state of the <see cref="T:SELRIREN.CRETA.Database.XDAL.DAL.Base.DALItemBase" />.
        /// </summary>
        /// <value>
        /// The state of the <see cref="T:SELRIREN.CRETA.Database.XDAL.DAL.Base.DALItemBase" />.
        /// </value>
        public override DataRowState DataRowState { get { return Entity.DataRowState; } set { Entity.DataRowState = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has changed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has changed; otherwise, <c>false</c>.
        /// </value>
        public override Boolean HasChanged { get { return Entity.HasChanged; } set { Entity.HasChanged = value; } }

        /// <summary>
        /// Accepts the changes.
        /// </summary>
        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Sets the values for columns that are changed per save
        /// </summary>
        protected override void SetModifiedValues()
        {
            // Stamps the current user code and date. Both are in UpdateColumnNames, so an update
            // that follows this call writes them.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }


		
        /// <summary>
        /// Saves the item without parent
        /// </summary>
        /// <returns></returns>
        protected override Boolean SaveItemWithoutParent()
        {
            try
            {
                // Only Added and Modified reach the database. Unchanged, Detached and Deleted all
                // end in a false result.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        // Success means exactly one inserted row; zero or several affected rows
                        // return false.
                        return DummyParent.ExecuteInsertCommand(this) == 1;
                    case DataRowState.Modified:
                        // Modified rows are written with the nine update columns, and again only
                        // one affected row counts as success.
                        return DummyParent.ExecuteUpdateCommand(this) == 1;
                    case DataRowState.Deleted:
                        // No delete is executed, so the row stays in the table and the method
                        // reports false.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or running the command is logged and turned into
                // false, so callers get a result instead of an exception.
                Log.Warn(ex);
            }

            return false;
        }

        /// <summary>
        /// Saves the item without parent asynchronous.
        /// </summary>
        /// <returns></returns>
        protected override async Task<Boolean> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        // Follows the same rules as the synchronous version: the awaited insert or
                        // update must affect exactly one row.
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
                // As in the synchronous path, a failure is logged and returned as false.
                Log.Warn(ex);
            }

            return false;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="AppLovLocationItemBase"/> class.
        /// </summary>
        public override void InitNew()
        {

            #region Set the backing field booleans
		    // RemoveAllItemFlags works as an AND mask that clears the item flags, after which only
		    // InitNew is set. InitRead uses the same mask before it sets its own flags.
		    mbBooleanData &= (Int32)ItemBooleanData.RemoveAllItemFlags;
            mbBooleanData |= (Int32)ItemBooleanData.InitNew;
            #endregion Set the backing field booleans
		    
            //generate a suid
            SUID = MDataAccesLayer.DAL_GetSUID();
            // The creation stamps come from the same helpers that SetModifiedValues uses for the
            // change stamps.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // Copying the value instead of calling the helper again makes both dates identical, so
            // a new row starts with CREATEDATE equal to USERDATE.
            USERDATE = CREATEDATE;
            // USERCODE gets a fixed literal here, not the current user code used for CREATECODE.
            // SetModifiedValues replaces it with the current user code whenever it runs before a
            // save.
            USERCODE = "=";　

            // Marks the item for insert, so the save methods pick ExecuteInsertCommand.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Initializes the read.
        /// </summary>
        /// <param name="values">The values.</param>
        internal override void InitRead(Object[] values)
        {
            // Each guard skips a column listed in OptionalColumnNames. Any returns false on the
            // empty list, so the negation lets every assignment run.
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
            {
                this.DATATAG = values.Getstring(0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
            {
                // Description and Name are assigned through the entity's _Unsafe methods instead
                // of this class's properties. That bypasses the null-to-empty coalescing those
                // properties apply.
                Entity.SetDescription_Unsafe(values.Getstring(1));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                this.FLAGSInt = values.Getint(2);
            }

            //very special part -> no string conversion
            Int64? lnISDELETED = values.GetNoNullBool01(3, false);
            // ISDELETED has no OptionalColumnNames guard. The column at index 3 is read as a
            // number with false as the default, and any non-zero result counts as deleted, so 1
            // gives true and 0 gives false.
            ISDELETED = lnISDELETED != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetName_Unsafe(values.Getstring(4));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                // SUID comes from index 5 and goes through the coalescing setter, so a null value
                // becomes an empty string.
                this.SUID = values.Getstring(5);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                this.CREATECODE = values.Getstring(6);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                // Dates are stored as doubles and read with Getdouble at indices 7 and 9.
                this.CREATEDATE = values.Getdouble(7);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                this.USERCODE = values.Getstring(8);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                this.USERDATE = values.Getdouble(9);
            }
            #region Set the backing field booleans
		    // Clears the item flags, then marks the item read-only and tagged for update.
		    mbBooleanData &= (Int32)ItemBooleanData.RemoveAllItemFlags;
            mbBooleanData |= (Int32)(ItemBooleanData.IsReadOnly | ItemBooleanData.IsTaggedForUpdate);
            #endregion Set the backing field booleans
		    
            // Accepting the changes and then forcing Unchanged leaves a freshly read row with no
            // pending state. A save before any edit therefore falls past both cases and returns
            // false.
            this.AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }

        #endregion
    }
}
