/*
 * Wraps one row of the APP_LOV_FILECATEGORY table around an Entity object: every property reads
 * and writes straight through to it, turning null strings into empty ones. InitNew prepares a
 * fresh row with a new SUID and audit stamps and marks it Added, while InitRead fills the entity
 * from a positional value array and marks it Unchanged. Saving builds a parent collection on first
 * use and runs its insert or update command depending on DataRowState. The static column arrays
 * tell the base class which columns each kind of command reads or writes.
 */
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using System.Data;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable]
    [TableName("APP_LOV_FILECATEGORY", int.MaxValue)]
    public class AppLovFileCategoryItemBase : DALItemBase, IDisposable, IDescription, IIsDeleted, IName, IAppLovFileCategoryItem, ISuid, IEntityBase
    {
        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;
        public override string TableName => cmsTableName;
        public override string TableOwner => cmsTableOwner;
        public override string ClassName => cmsClassName;

        /// <summary>
        /// Created lazily by DummyParent on the first save, then reused for every later save of
        /// this item.
        /// </summary>
        private AppLovFileCategoryBase<AppLovFileCategoryItemBase> _dummyParent;

        /// <summary>
        /// Starts as a new empty entity, which the second constructor replaces; every property
        /// below forwards to whichever object is here.
        /// </summary>
        public IAppLovFileCategoryItem Entity { get; set; } = new AppLovFileCategoryEntity();

        protected AppLovFileCategoryBase<AppLovFileCategoryItemBase> DummyParent
        {
            get
            {
                _dummyParent = _dummyParent ?? new AppLovFileCategoryBase<AppLovFileCategoryItemBase>();
                return _dummyParent;
            }
        }


        public AppLovFileCategoryItemBase()
        {
        }

        public AppLovFileCategoryItemBase(IAppLovFileCategoryItem entity)
        {
            this.Entity = entity;
        }

        ///<summary>A finalizer. Overridden only in classes that need it.</summary>
        ~AppLovFileCategoryItemBase() => Dispose(false);

        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }

        /// <summary>
        /// Always reads as null, and its setter throws, so SetSKValue below throws on any value.
        /// </summary>
        public override string SKValue
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotImplementedException("Column is readonly and cannot be set!");
            }
        }

        public override string GetSKValue() => SKValue;
        public override void SetSKValue(string value) => SKValue = value;

        public string DESCRIPTION { get => Entity.DESCRIPTION; set { Entity.DESCRIPTION = value ?? string.Empty; } }

        public string FILEEXTENSION { get => Entity.FILEEXTENSION; set => Entity.FILEEXTENSION = value ?? string.Empty; }

        public int FORMATBACKCOLOR { get => Entity.FORMATBACKCOLOR; set => Entity.FORMATBACKCOLOR = value; }

        public int FORMATFORECOLOR { get => Entity.FORMATFORECOLOR; set => Entity.FORMATFORECOLOR = value; }

        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }

        public string Name { get => Entity.Name; set { Entity.Name = value ?? string.Empty; } }

        public string NODETYPESUIDS { get => Entity.NODETYPESUIDS; set => Entity.NODETYPESUIDS = value ?? string.Empty; }

        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }

        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }

        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }

        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }


        /// <summary>
        /// DataRowState, HasChanged and AcceptChanges go through an IEntityBase cast, so an
        /// assigned Entity that lacks that interface makes them throw InvalidCastException.
        /// </summary>
        public override DataRowState DataRowState { get => ((IEntityBase)Entity).DataRowState; set => ((IEntityBase)Entity).DataRowState = value; }

        public override bool HasChanged { get => ((IEntityBase)Entity).HasChanged; set => ((IEntityBase)Entity).HasChanged = value; }
        public override void AcceptChanges() => ((IEntityBase)Entity).AcceptChanges();

        /// <summary>
        /// Set All Modified Variables
        /// </summary>
        protected override void SetModifiedValues()
        {
            // Stamps the current user code and date as the last change; the catch rethrows
            // unchanged, so any failure reaches the caller.
            try
            {
                USERCODE = MDataAccesLayer.DAL_GetUserCode();
                USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns true only when the command reports exactly one affected row; an insert reporting
        /// 0 or 2 rows returns false. Deleted, Unchanged and Detached rows run no command and
        /// return false. Exceptions are logged as warnings and turned into false, never rethrown.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rca = DummyParent.ExecuteInsertCommand(this);
                        return rca == 1;
                    case DataRowState.Modified:
                        var rcm = DummyParent.ExecuteUpdateCommand(this);
                        return rcm == 1;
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

        /// <summary>
        /// Works like SaveItemWithoutParent, awaiting the parent's async insert or update and
        /// keeping the same one-row rule, logging and false result.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rca = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rca == 1;
                    case DataRowState.Modified:
                        var rcm = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rcm == 1;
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
            // The 0b_1000 flag is set for new items; InitRead also sets 0b_0010, so that bit is
            // what separates loaded items from new ones.
            mbBooleanData &= 0b_0111_0000; // keep only bits 5-7 of mbBooleanData
            mbBooleanData |= 0b_1000;

            SUID = MDataAccesLayer.DAL_GetSUID();
            // CREATEDATE must be set before USERDATE copies it, so both start with the same value;
            // USERCODE gets "=" instead of the user code.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = CREATEDATE;
            USERCODE = "=";
            // Marked Added, which makes the next save run an insert.
            this.DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Reads values by position in ReadColumnNames order: index 0 is DESCRIPTION, 5 is NAME, 7
        /// is SUID and 11 is USERDATE. The server columns are not in that list and are not read.
        /// Any column named in OptionalColumnNames is skipped and keeps its current value.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
                DateHelper.SetDescription_Unsafe(Entity, values.Getstring(0));
            if (!OptionalColumnNames.Any(p => p.Equals("FILEEXTENSION", StringComparison.OrdinalIgnoreCase)))
                this.FILEEXTENSION = values.Getstring(1);
            if (!OptionalColumnNames.Any(p => p.Equals("FORMATBACKCOLOR", StringComparison.OrdinalIgnoreCase)))
                this.FORMATBACKCOLOR = values.Getint(2);
            if (!OptionalColumnNames.Any(p => p.Equals("FORMATFORECOLOR", StringComparison.OrdinalIgnoreCase)))
                this.FORMATFORECOLOR = values.Getint(3);
            // ISDELETED has no optional-column check and is always read; a nonzero result from
            // GetNoNullBool01 means deleted, and false is passed as its default.
            this.ISDELETED = values.GetNoNullBool01(4, false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
                DateHelper.SetName_Unsafe(Entity, values.Getstring(5));
            if (!OptionalColumnNames.Any(p => p.Equals("NODETYPESUIDS", StringComparison.OrdinalIgnoreCase)))
                this.NODETYPESUIDS = values.Getstring(6);
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                this.SUID = values.Getstring(7);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
                this.CREATECODE = values.Getstring(8);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
                this.CREATEDATE = values.Getdouble(9);
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
                this.USERCODE = values.Getstring(10);
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                this.USERDATE = values.Getdouble(11);

            mbBooleanData &= 0b_0111_0000; // keep only bits 5-7 of mbBooleanData
            mbBooleanData |= 0b_0010 | 0b_1000;

            // Accepting changes and then setting Unchanged means a freshly loaded item is not seen
            // as changed, so a save right after loading runs no command and returns false.
            AcceptChanges();

            this.DataRowState = DataRowState.Unchanged;
        }

        /// <summary>
        /// Holds all fourteen columns, including CREATESERVER and USERSERVER, which InitRead never
        /// reads.
        /// </summary>
        internal static string[] ColumnNames = { "DESCRIPTION", "FILEEXTENSION", "FORMATBACKCOLOR", "FORMATFORECOLOR", "ISDELETED", "NAME", "NODETYPESUIDS", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Insert writes every column, including the creation audit fields.
        /// </summary>
        internal static string[] InsertColumnNames = { "DESCRIPTION", "FILEEXTENSION", "FORMATBACKCOLOR", "FORMATFORECOLOR", "ISDELETED", "NAME", "NODETYPESUIDS", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Update leaves out CREATECODE, CREATEDATE and CREATESERVER, so saving a change does not
        /// rewrite how the row was created.
        /// </summary>
        internal static string[] UpdateColumnNames = { "DESCRIPTION", "FILEEXTENSION", "FORMATBACKCOLOR", "FORMATFORECOLOR", "ISDELETED", "NAME", "NODETYPESUIDS", "SUID", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Twelve entries whose positions must match the indexes used in InitRead; adding or
        /// reordering a name here shifts every later index.
        /// </summary>
        internal static string[] ReadColumnNames = { "DESCRIPTION", "FILEEXTENSION", "FORMATBACKCOLOR", "FORMATFORECOLOR", "ISDELETED", "NAME", "NODETYPESUIDS", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };
        /// <summary>
        /// Empty, so every guarded read in InitRead takes place.
        /// </summary>
        internal static string[] OptionalColumnNames = { };

        internal static string cmsTableName = "APP_LOV_FILECATEGORY";
        internal static string cmsTableOwner = "CRETA2";
        /// <summary>
        /// Returned through ClassName.
        /// </summary>
        internal static string cmsClassName = "AppLovFileCategoryItemC";

    }
}
