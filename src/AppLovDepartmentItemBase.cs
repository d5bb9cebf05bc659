/*
 * Maps one row of the APP_LOV_DEPARTMENT table onto an entity object. Every column property reads
 * from and writes to the wrapped Entity, so the item holds no column values of its own. InitRead
 * fills a row from a positional value array and marks it unchanged. InitNew stamps a new row with
 * a fresh SUID and creation values and marks it Added. SaveItemWithoutParent and its async twin
 * then send the row through a lazily built parent collection as an insert or an update, depending
 * on DataRowState.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.Extensions;


namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable]
    [DAL.Base.TableName("APP_LOV_DEPARTMENT", int.MaxValue)]
    public class AppLovDepartmentItemBase : DALItemBase
        , IAppLovDepartmentItem
    {
        #region Internal member variables declarations
        /// <summary>
        /// Contains all column names of table APP_LOV_DEPARTMENT
        /// </summary>
        internal static string[] ColumnNames = { "DATATAG",  "DESCRIPTION",  "FLAGS",  "ISDELETED",  "NAME",  "SUID",  "CREATECODE",  "CREATEDATE",  "CREATESERVER",  "USERCODE",  "USERDATE",  "USERSERVER"  };
        /// <summary>
        /// Contains table column names for Insert command
        /// </summary>
        internal static string[] InsertColumnNames = { "DATATAG",  "DESCRIPTION",  "FLAGS",  "ISDELETED",  "NAME",  "SUID",  "CREATECODE",  "CREATEDATE",  "CREATESERVER",  "USERCODE",  "USERDATE",  "USERSERVER"  };
        /// <summary>
        /// Contains table column names for Update command
        /// </summary>
        internal static string[] UpdateColumnNames = { "DATATAG",  "DESCRIPTION",  "FLAGS",  "ISDELETED",  "NAME",  "SUID",  "USERCODE",  "USERDATE",  "USERSERVER"  };
        /// <summary>
        /// Contains table column names without the skipped columns for the read command
        /// </summary>
        internal static string[] ReadColumnNames = { "DATATAG",  "DESCRIPTION",  "FLAGS",  "ISDELETED",  "NAME",  "SUID",  "CREATECODE",  "CREATEDATE",  "USERCODE",  "USERDATE"  };
        /// <summary>
        /// List of optional Columns in command statements. The client of this class must fill this array with appropriate values.  
        /// This array represents the optional Columns of the database, that don't are destined to be included in any command.
        /// </summary>
        internal static string[] OptionalColumnNames = { };
        internal static string cmsTableName = "APP_LOV_DEPARTMENT";
        internal static string cmsTableOwner = "CRETA2";
        #endregion Internal member variables declarations

        public override string[] TableColumns
        {
            get
            {
                return ColumnNames;
            }
        }

        public override string[] InsertTableColumns
        {
            get
            {
                return InsertColumnNames;
            }
        }

        public override string[] UpdateTableColumns
        {
            get
            {
                return UpdateColumnNames;
            }
        }

        public override string[] ReadTableColumns
        {
            get
            {
                return ReadColumnNames;
            }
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

        internal static string cmsClassName = "AppLovDepartmentItemC";
        public override string ClassName
        {
            get
            {
                return cmsClassName;
            }
        }

        #region Class Interface

        /// <summary>
        /// Create a new instance of the class
        /// everything is initialized with the contants.
        /// </summary>
        public AppLovDepartmentItemBase()
        {
        }

        /// <summary>
        /// The deconstructor should prevent from leaking memory. 
        /// It's the class safety net, and keeps the class fundamentally save. 
        /// </summary>
        ~AppLovDepartmentItemBase()
        {
            // Runs only when the object is finalized, and passes false to the Dispose overload.
            Dispose(false);
        }

        private AppLovDepartmentBase<AppLovDepartmentItemBase> _dummyParent;
        /// <summary>
        /// Built on first access and then reused for every later save of this item. It only serves
        /// as the object that runs insert and update commands for a single item.
        /// </summary>
        protected AppLovDepartmentBase<AppLovDepartmentItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovDepartmentBase<AppLovDepartmentItemBase>());

        /// <summary>
        /// Each column property below forwards to this object. The constructor taking an entity
        /// replaces it, and passing null there makes every column property throw
        /// NullReferenceException.
        /// </summary>
        public IAppLovDepartmentItem Entity { get; set; } = new AppLovDepartmentEntity();
        #endregion Class Interface

        #region BLOCKCODE 010 -- Column Section Public
        public AppLovDepartmentItemBase(IAppLovDepartmentItem entity)
        {
            Entity = entity;
        }

        //------------------------ Column Data Section ---------------------------
        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }
        /// <summary>
        /// The getter always returns null and the setter always throws, so SetSKValue below also
        /// always throws.
        /// </summary>
        public override string SKValue { get { return null; } set { throw new NotImplementedException("Column is readonly and cannot be set!"); } }
        public override string GetSKValue() { return SKValue; }
        public override void SetSKValue(string value) { SKValue = value; }
        /// <summary>
        /// The string setters turn null into string.Empty, so a null assignment reads back as "".
        /// </summary>
        public string DATATAG { get => Entity.DATATAG; set => Entity.DATATAG = value ?? string.Empty; }
        public string DESCRIPTION { get => Entity.DESCRIPTION; set { Entity.DESCRIPTION = value ?? string.Empty; } }
        public int FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }
        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }
        public string Name { get => Entity.Name; set { Entity.Name = value ?? string.Empty; } }
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value;}
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }
        public override void AcceptChanges() => Entity.AcceptChanges();
        #endregion BLOCKCODE 010 -- Column Section Public

        #region BLOCKCODE 020 -- Column Section Protected

        #endregion BLOCKCODE 020  

        #region BLOCKCODE 030 -- Common Functions

        //-----------------------------------------------------------------------------
        // ModifiedValues
        // Called when this item is added / updated.
        // Set all values that should / must be updated.
        //-----------------------------------------------------------------------------
        protected override void SetModifiedValues()
        {
            // Only the change stamp is refreshed here. The creation stamp is set once, in InitNew.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Save without parent
        /// </summary>
        /// <returns></returns>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rc;
                // Only Added and Modified reach the database. Unchanged and Detached fall out of
                // the switch and return false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        // True only when exactly one row was affected. A count of 0 or more than 1
                        // yields false.
                        return rc == 1;
                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;
                    case DataRowState.Deleted:
                        // Delete is not carried out. The method logs and falls through to return
                        // false.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or running the command is logged and swallowed, so
                // callers see only a false result.
                Log.Warn(ex);
            }
            return false;
        }

        /// <summary>
        /// Save without parent
        /// </summary>
        /// <returns></returns>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                int rc;
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        // Same flow as SaveItemWithoutParent, but the command runs asynchronously
                        // and the result is awaited.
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

        //-----------------------------------------------------------------------------
        // InitNew (for new items)
        // Called when this item is created (added)
        // Set all values on first creation of this item. 
        //-----------------------------------------------------------------------------
        public override void InitNew()
        {
            // Keeps only the bits in 0x70 and sets bit 8. For example, 0xFF becomes 0x70 | 8 =
            // 0x78, and 0x00 becomes 0x08.
            mbBooleanData = (mbBooleanData & 0x70) | 8;
            
            SUID = MDataAccesLayer.DAL_GetSUID();

            // CREATEDATE is assigned before USERDATE copies it, so both stamps of a new row hold
            // exactly the same value.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = CREATEDATE;
            USERCODE = "=";

            // Set last, after the stamps, so SaveItemWithoutParent chooses the insert path for
            // this item.
            DataRowState = DataRowState.Added;
        }
        #endregion BLOCKCODE 030

        #region BLOCKCODE 040 -- Create methods
        //-----------------------------------------------------------------------------
        // Init read from db
        // Read get all data items (after one item is read from the database) 
        //-----------------------------------------------------------------------------
        internal override void InitRead(Object[] values)
        {
            // Each column is read from a fixed index, so skipping an optional column does not
            // shift the positions of the later ones.
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
            {
                DATATAG = DbReaderExtension.Getstring(values, 0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
            {
                // Goes through the entity's SetDescription_Unsafe rather than the DESCRIPTION
                // setter, so that setter's null-to-empty substitution is not applied here.
                Entity.SetDescription_Unsafe(DbReaderExtension.Getstring(values, 1));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                FLAGSInt = DbReaderExtension.Getint(values, 2);
            }
            // Not guarded by OptionalColumnNames, so ISDELETED is always read from index 3. Any
            // nonzero result becomes true.
            ISDELETED = DbReaderExtension.GetNoNullBool01(values, 3, false) != 0L;
            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
            {
                // Like DESCRIPTION, Name is set through an entity method rather than through the
                // property setter.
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
                // The dates come back as doubles, matching the double values that
                // MDataAccesLayer.DAL_GetUserDateAsDouble supplies in InitNew and
                // SetModifiedValues.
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

            // Keeps the bits in 0x70 and sets bits 2 and 8, giving 10. For example, 0x7F becomes
            // 0x70 | 10 = 0x7A. This differs from InitNew, which sets 8 only.
            mbBooleanData = (mbBooleanData & 0x70) | 10;
            // Values loaded from the database must not count as edits. The state is then forced to
            // Unchanged explicitly, so a save right after a read returns false without running a
            // command.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        #endregion BLOCKCODE 040
    }
}
