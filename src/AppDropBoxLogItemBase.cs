/*
 * Wraps an APP_DROPBOXLOG entity so the generic data-access base can read, create and save log
 * rows. Every property reads and writes straight through to Entity, and the setters of the string
 * columns turn null into an empty string. InitRead fills the entity from a row array whose
 * positions follow ReadColumnNames. InitNew stamps a fresh key and creation data and marks the row
 * Added. SaveItemWithoutParent and its async twin choose insert or update from DataRowState and
 * hand the item to a lazily created AppDropBoxLogBase, which runs the command.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Entities;


namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable]
    [TableName("APP_DROPBOXLOG", 2147483647)]
    public class AppDropBoxLogItemBase : DALItemBase, IAppDropBoxLogItem
    {
        #region Constructor
        public AppDropBoxLogItemBase()
        {
        }

        /// <summary>
        /// Wraps the given entity instead of the empty default, so reads and writes through this
        /// item change the same instance the caller holds.
        /// </summary>
        public AppDropBoxLogItemBase(IAppDropBoxLogItem entity)
        {
            Entity = entity;
        } 

        /// <summary>
        /// The finalizer passes false to Dispose, following the Dispose(bool) pattern in which only
        /// cleanup that needs no other managed objects should run from a finalizer.
        /// </summary>
        ~ AppDropBoxLogItemBase()
        {
            Dispose(false);
        }
        #endregion //Constructor

        #region WoodstockProperties
        /// <summary>
        /// Every instance returns the same shared static arrays, so editing one of them affects
        /// every item of this class.
        /// </summary>
        public override string[] TableColumns => ColumnNames;

        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;

        public override string[] ReadTableColumns => ReadColumnNames;

        public override string TableName => AppDropBoxLogItemBase.cmsTableName;
        public override string TableOwner => AppDropBoxLogItemBase.cmsTableOwner;
        public override string ClassName => AppDropBoxLogItemBase.cmsClassName;
        #endregion // WoodstockProperties

        // Dummy Parent:
        protected AppDropBoxLogBase<AppDropBoxLogItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppDropBoxLogBase<AppDropBoxLogItemBase>());
        /// <summary>
        /// Backing field for DummyParent, created on first access and then kept; in this class it
        /// is used only to run the insert and update commands for this single item.
        /// </summary>
        private AppDropBoxLogBase<AppDropBoxLogItemBase> _dummyParent;

        /// <summary>
        /// Each item starts with its own empty entity; the entity-taking constructor replaces it.
        /// </summary>
        public IAppDropBoxLogItem Entity { get; set; } = new AppDropBoxLogEntity();   // create empty entity

        /// <summary>
        /// Full list of 17 column names, the same names in the same order as InsertColumnNames.
        /// </summary>
        internal static string[] ColumnNames = new string[]
       {
            "SUID"
,           "Name"
,           "Description"
,           "PARENTSUID"
,           "REVISIONSUID"
,           "SOFTWARESUID"
,           "VARIANTSUID"
,           "FILESUID"
,           "ISDELETED"
,           "DATATAG"
,           "FLAGS"
,           "USERCODE"
,           "USERDATE"
,           "USERSERVER"
,           "CREATECODE"
,           "CREATEDATE"
,           "CREATESERVER"
       };

        internal static string[] InsertColumnNames = new string[]
        {
            "SUID"
,           "Name"
,           "Description"
,           "PARENTSUID"
,           "REVISIONSUID"
,           "SOFTWARESUID"
,           "VARIANTSUID"
,           "FILESUID"
,           "ISDELETED"
,           "DATATAG"
,           "FLAGS"
,           "USERCODE"
,           "USERDATE"
,           "USERSERVER"
,           "CREATECODE"
,           "CREATEDATE"
,           "CREATESERVER"
        };

        /// <summary>
        /// Update list with the 13 writable columns first and SUID last; CREATECODE, CREATEDATE and
        /// CREATESERVER do not appear in it.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[]
        {
             "Name"
,            "Description"
,            "PARENTSUID"
,            "REVISIONSUID"
,            "SOFTWARESUID"
,            "VARIANTSUID"
,            "FILESUID"
,            "ISDELETED"
,            "DATATAG"
,            "FLAGS"
,            "USERCODE"
,            "USERDATE"
,            "USERSERVER"
,            "SUID"
        };

        /// <summary>
        /// Read list of 15 columns whose positions are the indices InitRead uses, for example
        /// USERDATE at 12 and CREATEDATE at 14. Reordering it without changing InitRead would put
        /// values into the wrong properties. USERSERVER and CREATESERVER are not read.
        /// </summary>
        internal static string[] ReadColumnNames = new string[]
        {
            "SUID"
,           "Name"
,           "Description"
,           "PARENTSUID"
,           "REVISIONSUID"
,           "SOFTWARESUID"
,           "VARIANTSUID"
,           "FILESUID"
,           "ISDELETED"
,           "DATATAG"
,           "FLAGS"
,           "USERCODE"
,           "USERDATE"
,           "CREATECODE"
,           "CREATEDATE"
        };
        /// <summary>
        /// Empty, so every check in InitRead passes and each column is read. Adding a name here
        /// makes InitRead skip that column and leave the entity's current value.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[]
        {
        };


        internal static string cmsTableName = "APP_DROPBOXLOG";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppDropBoxLogItemClass";

        #region Properties

        /// <summary>
        /// db type="STRING" property="SUID" access="READWRITE" initial="GenerateSUID" description="cns:AppDropBoxLog.sh_SUID" ref="AppDropBoxLog"
        /// <para>AppDropBoxLog.sh_SUID</para>
        /// </summary>
        public override string SUID
        {
            get => Entity.SUID;
            // A null key is stored as an empty string, the same coalescing the other string
            // columns below use.
            set => Entity.SUID = value ?? string.Empty;
        }


        /// <summary>
        /// if the PrimaryKey consists of a single string column, access ist as SKValue
        /// <para>Not allowed for unkey classes</para>
        /// </summary>
        public override string SKValue
        {
            // Always null, and the setter throws, so GetSKValue returns null and SetSKValue always
            // throws NotImplementedException.
            get => null;
            set => throw new NotImplementedException("Column is readonly and cannot be set!");
        }

        public override string GetSKValue()
        {
            return SKValue;
        }

        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        /// <summary>
        /// db type="STRING" property="Name" access="READWRITE" maxLength="4000"  description="cns:AppDropBoxLog.sh_Name" ref="AppDropBoxLog"
        /// <para>AppDropBoxLog.sh_Name</para>
        /// </summary>
        public string Name
        {
            get => Entity.Name;
            set
            {
                Entity.Name = value ?? string.Empty;
            }
        }



        /// <summary>
        /// db type="STRING" property="Description" access="READWRITE" maxLength="4000"  description="cns:AppDropBoxLog.sh_Description" ref="AppDropBoxLog"
        /// <para>AppDropBoxLog.sh_Description</para>
        /// </summary>
        public string Description
        {
            get => Entity.Description;
            set
            {
                Entity.Description = value ?? string.Empty;
            }
        }


        /// <summary>
        /// db type="STRING" property="ParentSUID" access="READWRITE" maxLength="38"  description="cns:AppDropBoxLog.sh_ParentSUID" ref="AppDropBoxLog"
        /// <para>AppDropBoxLog.sh_ParentSUID</para>
        /// </summary>
        public string ParentSUID
        {
            get => Entity.ParentSUID;
            set => Entity.ParentSUID = value ?? string.Empty;
        }

        /// <summary>
        /// db type="STRING" property="RevisionSUID" access="READWRITE" maxLength="38"  description="cns:AppDropBoxLog.sh_RevisionSUID" ref="AppDropBoxLog"
        /// <para>AppDropBoxLog.sh_RevisionSUID</para>
        /// </summary>
        public string RevisionSUID
        {
            get => Entity.RevisionSUID;
            set => Entity.RevisionSUID = value ?? string.Empty;
        }

        /// <summary>
        /// db type="STRING" property="SOFTWARESUID" access="READWRITE" maxLength="38"  description="cns:AppDropBoxLog.sh_SOFTWARESUID" ref="AppDropBoxLog"
        /// <para>AppDropBoxLog.sh_SOFTWARESUID</para>
        /// </summary>
        public string SOFTWARESUID
        {
            get => Entity.SOFTWARESUID;
            set => Entity.SOFTWARESUID = value ?? string.Empty;
        }

        /// <summary>
        /// db type="STRING" property="VARIANTSUID" access="READWRITE" maxLength="38"  description="cns:AppDropBoxLog.sh_VARIANTSUID" ref="AppDropBoxLog"
        /// <para>AppDropBoxLog.sh_VARIANTSUID</para>
        /// </summary>
        public string VARIANTSUID
        {
            get => Entity.VARIANTSUID;
            set => Entity.VARIANTSUID = value ?? string.Empty;
        }

        /// <summary>
        /// db type="STRING" property="FILESUID" access="READWRITE" maxLength="38"  description="cns:AppDropBoxLog.sh_FILESUID" ref="AppDropBoxLog"
        /// <para>AppDropBoxLog.sh_FILESUID</para>
        /// </summary>
        public string FILESUID
        {
            get => Entity.FILESUID;
            set => Entity.FILESUID = value ?? string.Empty;
        }



        /// <summary>
        /// db type="NOBOOLEAN01" property="ISDELETED" access="READWRITE" maxLength="1" initial="no" description="cns:AppDropBoxLog.sh_ISDELETED" ref="AppDropBoxLog"
        /// <para>AppDropBoxLog.sh_ISDELETED</para>
        /// </summary>
        public bool ISDELETED
        {
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }



        /// <summary>
        /// db type="STRING" property="DATATAG" access="READWRITE" maxLength="50"  description="cns:AppDropBoxLog.sh_DATATAG" ref="AppDropBoxLog"
        /// <para>AppDropBoxLog.sh_DATATAG</para>
        /// </summary>
        public string DATATAG
        {
            get => Entity.DATATAG;
            set => Entity.DATATAG = value ?? string.Empty;
        }


        /// <summary>
        /// db type="NOINTEGER" property="FLAGS" access="READWRITE" initial="0" description="cns:AppDropBoxLog.sh_FLAGS" ref="AppDropBoxLog"
        /// <para>AppDropBoxLog.sh_FLAGS</para>
        /// </summary>
        public int FLAGSInt
        {
            // Exposed as FLAGSInt but mapped to the FLAGS column, which InitRead reads at index
            // 10.
            get => Entity.FLAGSInt;
            set => Entity.FLAGSInt = value;
        }


     
        /// <summary>
        /// db type="STRING" property="UserCode" access="READWRITE" initial="userlogin" description="cns:AppDropBoxLog.sh_UserCode"
        /// <para>AppDropBoxLog.sh_UserCode</para>
        /// </summary>
        public override string USERCODE
        {
            get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? string.Empty;
        }        
        
        
        /// <summary>
        /// db type="DATETIME" property="UserDate" access="READWRITE" initial="GetActDateTime" description="cns:AppDropBoxLog.sh_UserDate"
        /// <para>AppDropBoxLog.sh_UserDate</para>
        /// </summary>
        public override double USERDATE
        {
            // Dates are held as double values; InitNew and SetModifiedValues take them from
            // MDataAccesLayer.DAL_GetUserDateAsDouble.
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }               

        /// <summary>
        /// db type="STRING" property="CreateCode" access="READ" initial="userlogin" description="cns:AppDropBoxLog.sh_CreateCode"
        /// <para>AppDropBoxLog.sh_CreateCode</para>
        /// </summary>
        public override string CREATECODE
        {
            // Although the summary marks it READ, the setter is public; in this class InitNew and
            // InitRead are the places that assign it.
            get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? string.Empty;
        }        
        
        
        /// <summary>
        /// db type="DATETIME" property="CreateDate" access="READ" initial="GetActDateTime" description="cns:AppDropBoxLog.sh_CreateDate"
        /// <para>AppDropBoxLog.sh_CreateDate</para>
        /// </summary>
        public override double CREATEDATE
        {
            get => Entity.CREATEDATE;
            set => Entity.CREATEDATE = value;
        }              


        /// <summary>
        /// DataRowState and HasChanged live in the entity, so two items wrapping one entity share
        /// them.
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

        /// <summary>
        /// Delegates to the entity; InitRead calls it after filling every column.
        /// </summary>
        public override void AcceptChanges() => Entity.AcceptChanges();

        #endregion Properties




        #region IDALItem
        /// <summary>
        /// Stamps the current user code and time onto USERCODE and USERDATE, leaving the CREATE
        /// columns untouched.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rc;
                // The row state picks the action: Added inserts, Modified updates, and every other
                // state reaches the false at the end without touching the database.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = this.DummyParent.ExecuteInsertCommand(this);
                        // True only when exactly one row was affected; 0 rows, for example, gives
                        // false.
                        return (rc == 1);
                    case DataRowState.Modified:
                        rc = this.DummyParent.ExecuteUpdateCommand(this);
                        return (rc == 1);
                    case DataRowState.Deleted:
                        // Deletion is not carried out here; a warning is logged and the method
                        // returns false.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                    case DataRowState.Detached:
                    case DataRowState.Unchanged:
                        break;
                }

            }
            catch (Exception e)
            {
                // Any exception from the command is logged as a warning and swallowed, so the
                // caller sees only false.
                Log.Warn(e);
            }

            return false;
        }

        /// <summary>
        /// Same branching and results as SaveItemWithoutParent, but awaiting the async insert and
        /// update commands.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                int rc;
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = await this.DummyParent.ExecuteInsertCommandAsync(this);
                        return (rc == 1);
                    case DataRowState.Modified:
                        rc = await this.DummyParent.ExecuteUpdateCommandAsync(this);
                        return (rc == 1);
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                    case DataRowState.Detached:
                    case DataRowState.Unchanged:
                        break;
                }

            }
            catch (Exception e)
            {
                // As in the synchronous version, a failure ends in false instead of propagating.
                Log.Warn(e);
            }

            return false;
        }

        /// <summary>
        /// Initializes the data object with default values in DataAcessLayer.
        /// Sets the flag IsNew to true
        /// </summary>
        public override void InitNew()
        {
            // Keeps only the bits of mbBooleanData that are set in 112 and clears the rest before
            // IsNew is added.
            mbBooleanData &= 112;
            mbBooleanData |= (Byte)BooleanData.IsNew;

            // A fresh key from MDataAccesLayer, so each new item gets its own SUID.
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // Copying CREATEDATE instead of asking again makes USERDATE exactly equal to the
            // creation time for a new row.
            USERDATE = CREATEDATE;
            USERCODE = "=";
            // Added makes the next SaveItemWithoutParent run an insert.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Fills the data object with data
        /// </summary>
        /// <param name="values"></param>
        internal override void InitRead(object[] values)
        {
            // Each column is read only when it is not listed in OptionalColumnNames, compared
            // without case; with that list empty, all of them are read.
            if (!OptionalColumnNames.Any(p => string.Equals(p, "SUID", StringComparison.OrdinalIgnoreCase)))
            { SUID = values.Getstring(0); }
            // Name and Description go through the entity's _Unsafe setters, bypassing this class's
            // Name and Description properties and their null-to-empty coalescing.
            if (!OptionalColumnNames.Any(p => string.Equals(p, "Name", StringComparison.OrdinalIgnoreCase)))
            { Entity.SetName_Unsafe(values.Getstring(1)); }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "Description", StringComparison.OrdinalIgnoreCase)))
            { Entity.SetDescription_Unsafe(values.Getstring(2)); }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "PARENTSUID", StringComparison.OrdinalIgnoreCase)))
            { ParentSUID = values.Getstring(3); }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "REVISIONSUID", StringComparison.OrdinalIgnoreCase)))
            { RevisionSUID = values.Getstring(4); }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "SOFTWARESUID", StringComparison.OrdinalIgnoreCase)))
            { SOFTWARESUID = values.Getstring(5); }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "VARIANTSUID", StringComparison.OrdinalIgnoreCase)))
            { VARIANTSUID = values.Getstring(6); }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "FILESUID", StringComparison.OrdinalIgnoreCase)))
            { FILESUID = values.Getstring(7); }

            // ISDELETED is read at index 8 without the optional check, with false passed as the
            // second argument; any nonzero result from GetNoNullBool01 sets it to true.
            ISDELETED = values.GetNoNullBool01(8, false) != 0;
            if (!OptionalColumnNames.Any(p => string.Equals(p, "DATATAG", StringComparison.OrdinalIgnoreCase)))
            { DATATAG = values.Getstring(9); }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "FLAGS", StringComparison.OrdinalIgnoreCase)))
            { FLAGSInt = values.Getint(10); }

            if (!OptionalColumnNames.Any(p => string.Equals(p, "USERCODE", StringComparison.OrdinalIgnoreCase)))
            { USERCODE = values.Getstring(11); }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "USERDATE", StringComparison.OrdinalIgnoreCase)))
            { USERDATE = values.Getdouble(12); }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "CREATECODE", StringComparison.OrdinalIgnoreCase)))
            { CREATECODE = values.Getstring(13); }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            { CREATEDATE = values.Getdouble(14); }

            // Same mask as InitNew, after which both IsNew and Initialized are set.
            mbBooleanData &= 112;
            mbBooleanData |= (Byte)BooleanData.IsNew | (Byte)BooleanData.Initialized;
            AcceptChanges();
            // Ending in Unchanged means SaveItemWithoutParent skips a freshly read item until its
            // state is set to Added or Modified.
            DataRowState = System.Data.DataRowState.Unchanged;
        }
        #endregion
    }
}
