/*
 * Maps one row of the APP_TRBFLAVOR table to an item whose every column property reads and writes
 * a separate entity object, so the item itself holds no column values. Rows come in through
 * InitRead, which copies an object array by position into those properties and then marks the item
 * unchanged. New records go through InitNew, which stamps a fresh SUID and equal creation and user
 * dates and marks the item Added. Saving looks at DataRowState to choose an insert or an update,
 * which runs through a lazily created AppTrbflavorBase instance, and it reports success only when
 * exactly one row was affected.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Data;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.DbEntity.Extensions;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// The four static column arrays below share one order, SUID first and CREATESERVER last, and
    /// InitRead depends on that order by index. The update list has 11 names and stops at
    /// UserServer, so CREATECODE, CREATEDATE and CREATESERVER are not among the update columns.
    /// OptionalColumnNames is empty, so every column is read.
    /// </summary>
    [Serializable]
    [TableName("APP_TRBFLAVOR", int.MaxValue)]
    public class AppTrbflavorItemBase : DALItemBase, IDisposable, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IName, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IIsDeleted, SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppTrbflavorItem, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.ISuid, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IEntityBase, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IUsercode, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IUserdate, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IUserserver, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.ICreatecode, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.ICreatedate, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.ICreateserver
    {

        /** @brief  COLUMNS Name */
        internal static string[] ColumnNames = new string[]
                                                                        {
                                                                        "SUID", 
                                                                        "Name", 
                                                                        "Description", 
                                                                        "EmpSUID", 
                                                                        "ProjectSUID", 
                                                                        "ISDELETED", 
                                                                        "DataTag", 
                                                                        "Flags", 
                                                                        "USERCODE", 
                                                                        "USERDATE", 
                                                                        "UserServer", 
                                                                        "CREATECODE", 
                                                                        "CREATEDATE", 
                                                                        "CREATESERVER" 
                                                                        };
                                                                        
       /** @brief  COLUMNS Which are used in Insert operations */
        internal static string[] InsertColumnNames = new string[]
                                                                        {
                                                                        "SUID", 
                                                                        "Name", 
                                                                        "Description", 
                                                                        "EmpSUID", 
                                                                        "ProjectSUID", 
                                                                        "ISDELETED", 
                                                                        "DataTag", 
                                                                        "Flags", 
                                                                        "USERCODE", 
                                                                        "USERDATE", 
                                                                        "UserServer", 
                                                                        "CREATECODE", 
                                                                        "CREATEDATE", 
                                                                        "CREATESERVER" 
                                                                        };
       /** @brief  COLUMNS Which are used in Update operations */
        internal static string[] UpdateColumnNames = new string[]
                                                                        {
                                                                        "SUID", 
                                                                        "Name", 
                                                                        "Description", 
                                                                        "EmpSUID", 
                                                                        "ProjectSUID", 
                                                                        "ISDELETED", 
                                                                        "DataTag", 
                                                                        "Flags", 
                                                                        "USERCODE", 
                                                                        "USERDATE", 
                                                                        "UserServer" 
                                                                        };
        
        /** @brief  COLUMNS Which are used in Read operations */
        internal static string[] ReadColumnNames = new string[]
                                                                        {
                                                                        "SUID", 
                                                                        "Name", 
                                                                        "Description", 
                                                                        "EmpSUID", 
                                                                        "ProjectSUID", 
                                                                        "ISDELETED", 
                                                                        "DataTag", 
                                                                        "Flags", 
                                                                        "USERCODE", 
                                                                        "USERDATE", 
                                                                        "UserServer", 
                                                                        "CREATECODE", 
                                                                        "CREATEDATE", 
                                                                        "CREATESERVER" 
                                                                        };
                                                                       
                                                                        
                                                                        
        /** @brief  If the underlying database is severly monolithic, like the CRETA3 database, which contains every item in one large table, we need to filter by some columns */
        internal static string[] OptionalColumnNames = new string[]
                                                                      {
                                                                      
                                                                      };

        /** @brief  Returns the collection of column names, suitable for INSERT, UPDATE and READ operations */
        public override string[] TableColumns
        {
           get 
            {
                // Returns the shared static array itself, not a copy, so a caller that writes into
                // it changes the column list for every instance of this class.
                return ColumnNames;
            }
        }

        /** @brief  Returns the collection of column names, suitable for INSERT operations */
        public override string[] InsertTableColumns
        {
           get 
            {
                // Holds the same 14 names in the same order as ColumnNames, so an insert names
                // every column, including the three CREATE stamps.
                return InsertColumnNames;
            }
        }

        /** @brief  Returns the collection of column names, suitable for UPDATE operations */
        public override string[] UpdateTableColumns
        {
           get 
            {
                // Holds only 11 names, ending at UserServer, so CREATECODE, CREATEDATE and
                // CREATESERVER are not named for updates.
                return UpdateColumnNames;
            }
        }

        /** @brief  Returns the collection of column names, suitable for READ operations */
        public override string[] ReadTableColumns
        {
           get 
            {
                // The order must match the indices in InitRead: SUID is at index 0, USERDATE at 9
                // and CREATESERVER at 13, and both lists hold 14 names.
                return ReadColumnNames;
            }
        }
        /** @brief  Database table name */
        internal static string cmsTableName = "APP_TRBFLAVOR";
        /** @internal Name of the database table which is the base for this item. Not used in code but used for pattern generation. */
        public override string TableName
        {
            get
            {
                // Gives the same string that the TableName attribute on the class carries, so the
                // two must be kept in step if the table is renamed.
                return cmsTableName;
            }
        }
        /** @brief  Table owner name */
        internal static string cmsTableOwner = "CRETA2"; 
        /** @internal Behalter des Datenbankschemas. Wird momentan nicht verwendet */
        public override string TableOwner
        {
            get
            {
                // Backed by an internal static field that is not readonly, so any assignment to it
                // changes the owner for every instance.
                return cmsTableOwner;
            }
        }
      
      /** @brief  Item class name name */
        internal static string cmsClassName = "AppTrbflavorItemClass";
        /** @internal Names of this class for code generation */
        public override string ClassName
        {
            get
            {
                return cmsClassName;
            }
        }

       /** @brief  Stores the Base with no parent */
        private AppTrbflavorBase<AppTrbflavorItemBase> _dummyParent;
        /** @brief Implements a internal table class to use all the base functions for INSERT, etc. */
        protected AppTrbflavorBase<AppTrbflavorItemBase> DummyParent
        {
            // The instance is created on first access and then reused for every later save of this
            // item, so an item that is only read never constructs one.
            get => _dummyParent ?? (_dummyParent = new AppTrbflavorBase<AppTrbflavorItemBase>());
        }

        /** @brief Interface to the corresponding ORM entity */
        public SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppTrbflavorItem Entity { get; set; } = new SELRIREN.CRETA.Database.DbEntity.Entities.AppTrbflavorEntity();

        /** @brief Constructor */
        public AppTrbflavorItemBase()
        {
        }

        /** @brief Constructor 2 */
        public AppTrbflavorItemBase(SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppTrbflavorItem entity) : base()
        {
            // The property initializer has already created a default entity, and this line
            // replaces it. If null is passed, every later column property access throws
            // NullReferenceException.
            Entity = entity;
        }


        /** @brief Destructor. */
        ~AppTrbflavorItemBase()
        {
            // Passes false, following the standard dispose pattern for calls made from a
            // finalizer.
            Dispose(false);
        }

        
        /** @brief Implements the primary key - SUID - getter and setter */
        public override string SUID
        {
             
            get => Entity.SUID;
            // Null becomes an empty string, so this setter never stores null. The getter still
            // returns whatever the entity holds.
            set => Entity.SUID = value ?? string.Empty;
        }
        /** @brief Implements the combined primary keys getter - SKValue. In the case of single value key, the string representation of the key is returned. */
        public override string SKValue
        {
            get
            {
                // Always returns null, not the SUID, and GetSKValue passes that null on to its
                // caller.
                return null;
            }

            set
            {
                // Every assignment throws, whatever the value, including null.
                throw new NotImplementedException("Column is readonly and cannot be set!");
            }

        }
        /** @brief Returns a JSON String stored in the SKValue */
        public override string GetSKValue()
        {
            return SKValue;
        }
        /** @brief Sets a JSON String to be stored in the SKValue */
        public override void SetSKValue(System.String value)
        {
            // Goes through the SKValue setter, so this method throws NotImplementedException for
            // every input.
            SKValue = value;
        }

        /** @brief Gets / sets the related database column Name */
        public string Name
        {
            get => Entity.Name;
            set
            {
                // InitRead fills Name and Description through SetName_Unsafe and
                // SetDescription_Unsafe on the entity, so row values for these two columns do not
                // pass through this null-to-empty mapping.
                Entity.Name = value ?? string.Empty;
            }
        }
        
        /** @brief Gets / sets the related database column Description */
        public string Description
        {
            get => Entity.Description;
            set
            {
                Entity.Description = value ?? string.Empty;
            }
        }
        
        /** @brief Gets / sets the related database column EmpSUID */
        public string EmpSUID
        {
            get => Entity.EmpSUID;
            // Like the other string columns, null becomes an empty string before it reaches the
            // entity.
            set => Entity.EmpSUID = value ?? string.Empty;
        }
        
        /** @brief Gets / sets the related database column ProjectSUID */
        public string ProjectSUID
        {
            get => Entity.ProjectSUID;
            set => Entity.ProjectSUID = value ?? string.Empty;
        }
        
        /** @brief Gets / sets the related database column ISDELETED */
        public bool ISDELETED
        {
            get => Entity.ISDELETED;
            // This is a value type, so no null mapping is needed. InitRead sets it from a 0/1
            // helper.
            set => Entity.ISDELETED = value;
        }
        
        /** @brief Gets / sets the related database column DataTag */
        public string DataTag
        {
            get => Entity.DataTag;
            set => Entity.DataTag = value ?? string.Empty;
        }
        
        /** @brief Gets / sets the related database column Flags */
        public int Flags
        {
            get => Entity.Flags;
            // Passed straight to the entity. InitRead fills it with Getint from index 7.
            set => Entity.Flags = value;
        }
        
        /** @brief Implements the explicitly given database column USERCODE */
        public override string USERCODE
        {
             
            get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? string.Empty;
        }
        
        /** @brief Implements the explicitly given database column USERDATE */
        public override double USERDATE
        {
             
            get => Entity.USERDATE;
            // This is a date stored as a double, from DAL_GetUserDateAsDouble. InitNew sets it
            // equal to CREATEDATE, and SetModifiedValues refreshes it.
            set => Entity.USERDATE = value;
        }
        
        /** @brief Implements the explicitly given database column USERSERVER */
        public override string USERSERVER
        {
             
            get => Entity.USERSERVER;
            set => Entity.USERSERVER = value ?? string.Empty;
        }
        
        /** @brief Implements the explicitly given database column CREATECODE */
        public override string CREATECODE
        {
             
            get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? string.Empty;
        }
        
        /** @brief Implements the explicitly given database column CREATEDATE */
        public override double CREATEDATE
        {
             
            get => Entity.CREATEDATE;
            // Set only from InitNew or from a read row. This class never changes it afterwards.
            set => Entity.CREATEDATE = value;
        }
        
        /** @brief Implements the explicitly given database column CREATESERVER */
        public override string CREATESERVER
        {
             
            get => Entity.CREATESERVER;
            set => Entity.CREATESERVER = value ?? string.Empty;
        }
        

        /** @brief Gets or sets the boolean flag if the performed save was "fresh" or "updated". Implents the virtual function inherited from DAL-Baseclass. */
        public override DataRowState DataRowState
        {
            get => Entity.DataRowState;
            // The state lives on the entity, so assigning a different Entity also swaps the state
            // that the save methods switch on.
            set => Entity.DataRowState = value;
        }

        /** @brief Gets or sets the Has Changed boolean flag.Implents the virtual function inherited from DAL-Baseclass */
        public override bool HasChanged
        {
            get => Entity.HasChanged;
            // Also lives on the entity, so it moves together with the column values when Entity is
            // replaced.
            set => Entity.HasChanged = value;
        }


        /** @brief Sets a flag that no changes have been made to the local data that need to be saved to the database. Overrideable in derived classes. */
        public override void AcceptChanges() => Entity.AcceptChanges();
        
        /** @brief Standard DAL method - must be overriden by tables containing a SUID!
           @return false if the command threw an exception.
        */
        protected override bool SaveItemWithoutParent()
        {
            // Exceptions from the insert or update are caught and logged at Warn level, never
            // rethrown, so a caller sees a failure only as false.
            try
            {
                // Only three states have a case. Unchanged and Detached fall through to return
                // false without touching the database.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int value = DummyParent.ExecuteInsertCommand(this);
                            // Exactly one affected row counts as success. For example, an update
                            // that matches 0 rows, or an insert that reports 2, both give false.
                            return (value == 1);
                        }
                    case DataRowState.Modified:
                        {
                            int value = DummyParent.ExecuteUpdateCommand(this);
                            return (value == 1);
                        }
                    // No delete statement exists here. The item is only logged at Warn level, the
                    // switch is left, and the method returns false, so the row stays in the
                    // database.
                    case DataRowState.Deleted:
                    {
                            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                     break;
                    }
                }
                    
            }
            catch (Exception Ex)
            {
                Log.Warn(Ex);
               
            }
            // Reached for Deleted, Unchanged and Detached items and after any caught exception.
            return false;

        }
        /// @sa
        /// @link SaveItemWithoutParent() @endlink
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            // Maps states to commands in the same way as SaveItemWithoutParent. Exceptions thrown
            // while awaiting the insert or update are caught, logged and turned into false.
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int rc=await DummyParent.ExecuteInsertCommandAsync(this);
                            // The same one-row rule as the synchronous path applies to the awaited
                            // result.
                            return (rc == 1);
                        }
                    case DataRowState.Modified:
                        {
                            int rc =await DummyParent.ExecuteUpdateCommandAsync(this);
                            return (rc == 1);
                        }
                    case DataRowState.Deleted:
                        {
                            // Like the synchronous path, this only logs and leads to false. No
                            // delete is issued.
                            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                            break;
                        }
                }
            }
            catch (Exception Ex)
            {
                Log.Warn(Ex);
               
            }
            // Returned for every state other than a successful Added or Modified save.
            return false;

        }
    
         /** @brief  Init for a new Database Item.  */
        public override void InitNew()
        {
            // The AND clears every bit of mbBooleanData outside the mask 112, and the OR then sets
            // the bit of value 8. For example, 127 becomes 112 and then 120, and 0 becomes 8.
            this.mbBooleanData &= 112;
            this.mbBooleanData |= 8; // New

            // Replaces any SUID the item already had, so calling InitNew on a read item gives it a
            // new identity and later marks it Added.
            SUID = MDataAccesLayer.DAL_GetSUID();
            // One date call feeds both stamps, so CREATEDATE and USERDATE start out exactly equal.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            // The line after this sets the state to Added, which makes SaveItemWithoutParent
            // choose an insert that names all 14 columns.
            USERDATE = CREATEDATE;

            // New item not saved yet
            this.DataRowState = DataRowState.Added;
        }

        
        /// @sa InitNew()
        /// @param[input] values Values to read. Does NOT increment the DB reader!
        internal override void InitRead(object[] values)
        {
            // Reads values by position in ReadColumnNames order and expects at least 14 entries,
            // at indices 0 to 13. The reader is not advanced here, so the caller must supply each
            // row separately.
            int uiField=0;
            
            // OptionalColumnNames is empty, so this test is true for every column. If a name were
            // added to that list, the property would keep its current value while the index still
            // moves past the column.
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                this.SUID = values.Getstring(uiField);
            }
            // The increment sits outside the if, so a skipped column still uses up its slot and
            // later columns stay aligned.
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
            {
               // Name is set through SetName_Unsafe on the entity rather than through the Name
               // property, so the property's null-to-empty mapping does not take part here.
               this.Entity.SetName_Unsafe(values.Getstring(uiField));
            }
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
            {
               this.Entity.SetDescription_Unsafe(values.Getstring(uiField));
            }
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("EmpSUID", StringComparison.OrdinalIgnoreCase)))
            {
                this.EmpSUID = values.Getstring(uiField);
            }
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase)))
            {
                this.ProjectSUID = values.Getstring(uiField);
            }
            uiField++;
            
            // This is the only column read without the optional-column test. It becomes true when
            // the helper's result, with default false, is non-zero.
            this.ISDELETED = values.GetNoNullBool01(uiField, false) != 0;
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            {
                this.DataTag = values.Getstring(uiField);
            }
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            {
                // Index 7 holds Flags and is read as an int.
                this.Flags = values.Getint(uiField);
            }
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                this.USERCODE = values.Getstring(uiField);
            }
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                // Index 9 holds USERDATE and is read as a double, which matches the double that
                // InitNew stores.
                this.USERDATE = values.Getdouble(uiField);
            }
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
            {
                this.USERSERVER = values.Getstring(uiField);
            }
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                this.CREATECODE = values.Getstring(uiField);
            }
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                this.CREATEDATE = values.Getdouble(uiField);
            }
            uiField++;
            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                // Index 13 is the last column, so values needs at least 14 entries.
                this.CREATESERVER = values.Getstring(uiField);
            }
            

            // Item read from a database, but no changes made yet
            this.mbBooleanData &= 112;
            // Uses the same 112 mask as InitNew but ORs in 10 (8 plus 2) instead of 8. For
            // example, 127 becomes 112 and then 122, so read items differ from new ones by the bit
            // of value 2.
            this.mbBooleanData |= 10;
            // Runs after all the setter calls above, so filling the item from a row is not left as
            // a pending change.
            AcceptChanges();
            // Unchanged matches no case in SaveItemWithoutParent, so a freshly read item writes
            // nothing until its state is set to Modified.
            this.DataRowState = DataRowState.Unchanged;
        
        }
    
     /** @brief Implements the virtual function SetModifiedValues of the base class  */
     protected override void SetModifiedValues()
        {
            // Only USERDATE is refreshed here. USERCODE, USERSERVER and the CREATE stamps keep
            // their values.
            this.USERDATE=SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

    } //EOC
}
