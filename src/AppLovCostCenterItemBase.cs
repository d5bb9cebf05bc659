/*
 * Represents one row of the APP_LOV_COSTCENTER table, with every column property stored on and
 * read from a swappable Entity object. InitRead fills a record from a row of values in
 * ReadColumnNames order and marks it Unchanged, while InitNew gives a new record its key and
 * creation audit data and marks it Added. The save methods pick an insert or an update from
 * DataRowState and run it through a lazily created parent list object. The static column arrays
 * decide which columns each insert, update and read command uses.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using Extension = SELRIREN.CRETA.Database.DbEntity.Extensions.DateHelper;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using System.Data;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using System.Linq;
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable]
    [TableName("APP_LOV_COSTCENTER", int.MaxValue)]
    public  class AppLovCostCenterItemBase : DALItemBase, IAppLovCostCenterItem
    {
        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;

        public override string TableName { get { return cmsTableName; } }
        public override string TableOwner { get { return cmsTableOwner; } }
        public override string ClassName { get { return cmsClassName; } }

        private AppLovCostCenterBase<AppLovCostCenterItemBase> _dummyParent;
        /// <summary>
        /// Created on first use and then reused for every save by this item; it only runs insert
        /// and update commands for this record.
        /// </summary>
        protected AppLovCostCenterBase<AppLovCostCenterItemBase> DummyParent => _dummyParent ??
                                                            (_dummyParent =
                                                            new AppLovCostCenterBase<AppLovCostCenterItemBase>());

        /// <summary>
        /// Every column property reads and writes through this object, so a null passed to the
        /// second constructor makes later property access throw.
        /// </summary>
        public IAppLovCostCenterItem Entity { get; set; } = new AppLovCostCenterEntity();

        #region CTOR's

        /// <summary>
        /// Initializes a new instance of the <see cref="AppLovCostCenterItemBase"/> class.
        /// </summary>
        public AppLovCostCenterItemBase() 
        {
           
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="AppLovCostCenterItemBase"/> class.
        /// </summary>
        public AppLovCostCenterItemBase(IAppLovCostCenterItem entity)
        {
            Entity = entity;
        }

        /// <summary>
        /// The finalizer passes false so the base Dispose can tell it was not called explicitly.
        /// </summary>
        ~AppLovCostCenterItemBase()
        {
            Dispose(false);
        }
        #endregion

        #region BaseProperties

        /// <summary>
        /// A null SUID is stored as an empty string, so the entity never holds a null key.
        /// </summary>
        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }
        /// <summary>
        /// The getter always returns null and the setter always throws, so GetSKValue returns null
        /// and SetSKValue always throws NotImplementedException.
        /// </summary>
        public override string SKValue
        {
            get
            {
                return null;
            }
            set
            {
                throw new System.NotImplementedException("Column is readonly and cannot be set!");
            }
        }
        public override string GetSKValue()
        {
            return SKValue;
        }
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }
        #endregion

        #region DALProperties

        public string DATATAG { get => Entity.DATATAG; set => Entity.DATATAG = value ?? string.Empty; }
        public string DESCRIPTION { get => Entity.DESCRIPTION; set { Entity.DESCRIPTION = value ?? string.Empty; } }
        public int FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }
        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }
        public string Name { get => Entity.Name; set { Entity.Name = value ?? string.Empty; } }
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }
        #endregion

        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Records the current user code and timestamp as the last-change audit values, leaving the
        /// creation values as they are.
        /// </summary>
        protected override void SetModifiedValues()
        {
            Entity.USERCODE = MDataAccesLayer.DAL_GetUserCode();
            Entity.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        protected override  bool SaveItemWithoutParent()
        {
            try
            {
                // Only Added and Modified records reach the database; Unchanged and Detached
                // records fall through and return false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rc = DummyParent.ExecuteInsertCommand(this);
                        // Success means exactly one row was affected, so a count of 0 or 2 also
                        // returns false.
                        return rc == 1;
                    case DataRowState.Modified:
                        var rm = DummyParent.ExecuteUpdateCommand(this);
                        return rm == 1;
                    case DataRowState.Deleted:
                        // Deleted records are only logged and return false, so nothing is removed.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the command is logged and swallowed, and the method returns
                // false instead of rethrowing.
                Log.Warn(ex);
            }
            return false;
        }

        /// <summary>
        /// Mirrors SaveItemWithoutParent: the same state choice, the same one-row success rule and
        /// the same swallowing of exceptions, but with awaited commands.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;
                    case DataRowState.Modified:
                        var rm = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rm == 1;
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
            // Keeps only the bits present in 112, then sets 8; starting from 255, for example, 255
            // & 112 = 112 and 112 | 8 = 120.
            mbBooleanData &= 112;
            mbBooleanData |= 8;

            Entity.SUID = MDataAccesLayer.DAL_GetSUID();
            Entity.CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            Entity.CREATECODE = MDataAccesLayer.DAL_GetUserCode();

            // Reading CREATEDATE returns the Entity value set two lines above, so the creation and
            // change timestamps of a new record are equal.
            Entity.USERDATE = CREATEDATE;
            // The change user code is the literal "=", not the current user code.
            Entity.USERCODE = "=";

            DataRowState = DataRowState.Added;
        }
        /// <summary>
        /// values must follow ReadColumnNames order: indexes 0 to 9 hold DATATAG, DESCRIPTION,
        /// FLAGS, ISDELETED, NAME, SUID, CREATECODE, CREATEDATE, USERCODE and USERDATE.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            // OptionalColumnNames is empty, so every one of these checks passes; listing a column
            // there skips its assignment, but the fixed indexes of the other columns stay the
            // same.
            if(!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
            {
                DATATAG = DbReaderExtension.Getstring(values, 0);
            }
            if(!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
            {
                // Goes through the helper instead of the DESCRIPTION setter, so the setter's
                // null-to-empty substitution is not applied here; NAME below is read the same way.
                Extension.SetDescription_Unsafe(Entity, DbReaderExtension.Getstring(values, 1));
            }
            if(!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                FLAGSInt = DbReaderExtension.Getint(values, 2);
            }
            // Unlike the other columns, ISDELETED is always read, with false as the default, and
            // any value other than 0 becomes true.
            ISDELETED = DbReaderExtension.GetNoNullBool01(values, 3, false) != 0;
            if(!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
            {
                Extension.SetName_Unsafe(Entity, DbReaderExtension.Getstring(values, 4));
            }
            if(!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = DbReaderExtension.Getstring(values, 5);
            }
            if(!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = DbReaderExtension.Getstring(values, 6);
            }
            if(!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = DbReaderExtension.Getdouble(values, 7);
            }
            if(!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = DbReaderExtension.Getstring(values, 8);
            }
            if(!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = DbReaderExtension.Getdouble(values, 9);
            }
            // The mask is 112 as in InitNew, but the bit value set here is 10 instead of 8;
            // starting from 0 the result is 10.
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            AcceptChanges();
            // Set after AcceptChanges so that a freshly read record is always Unchanged and a save
            // does nothing until something changes.
            DataRowState = DataRowState.Unchanged;
        }
        
        #region TableObjects
        /// <summary>
        /// The full column list, including CREATESERVER and USERSERVER, which are not mapped to any
        /// property of this record.
        /// </summary>
        internal static string[] ColumnNames = {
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

        internal static string[] InsertColumnNames = {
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
        /// CREATECODE, CREATEDATE and CREATESERVER are left out, so an update never overwrites the
        /// creation audit values.
        /// </summary>
        internal static string[] UpdateColumnNames = {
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
        /// Leaves out both server columns; the order here is the index order InitRead depends on,
        /// so reordering it shifts every value read.
        /// </summary>
        internal static string[] ReadColumnNames = {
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
        /// Empty, so every column is required when a row is read.
        /// </summary>
        internal static string[] OptionalColumnNames = { };
        #endregion

        internal static string cmsTableName = @"APP_LOV_COSTCENTER";
        internal static string cmsTableOwner = @"CRETA2";
        internal static string cmsClassName = @"AppLovCostCenterItemC";
    }
}
