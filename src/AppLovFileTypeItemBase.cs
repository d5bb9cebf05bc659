/*
 * Every column property reads and writes through the Entity object via interface casts, so the
 * item holds almost no data of its own. The static column arrays tell the shared base code which
 * columns to use for insert, update and read, and InitRead expects values in ReadColumnNames
 * order. InitNew stamps a fresh record and marks it Added, while InitRead loads a row and marks it
 * Unchanged. Saving switches on DataRowState and sends inserts and updates through a lazily
 * created parent collection object.
 */
using System;
using System.Data;
using SELRIREN.CRETA.Database.DbEntity;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System.Linq;
using System.Threading.Tasks;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [TableName("APP_LOV_FILETYPE", int.MaxValue)]
    [Serializable]
    public class AppLovFileTypeItemBase : DALItemBase, IDataTag, IDescription, IFlags, IIsDeleted, IName, IAppLovFileTypeItem
    {
        /// <summary>
        /// Starts as a fresh entity so the parameterless constructor yields a usable item;
        /// assigning another entity swaps every column value at once.
        /// </summary>
        public IAppLovFileTypeItem Entity { get; set; } = new AppLovFileTypeEntity();

        internal string msDESCRIPTION = string.Empty;

        /// <summary>
        /// Full column list of the table; the insert list is identical, so a new row writes all
        /// twelve columns including both server columns.
        /// </summary>
        internal static string[] ColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string[] InsertColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, so an update never overwrites who or
        /// when a row was created.
        /// </summary>
        internal static string[] UpdateColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Order matters: InitRead takes values by position, DATATAG at 0 through USERDATE at 9;
        /// the two server columns are not read back.
        /// </summary>
        internal static string[] ReadColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };
        /// <summary>
        /// Empty, so every guard in InitRead passes and all listed columns are loaded.
        /// </summary>
        internal static string[] OptionalColumnNames = { };

        /// <summary>
        /// %Public constructor of Entity Item
        /// </summary>
        public AppLovFileTypeItemBase(IAppLovFileTypeItem entity)
        {
            Entity = entity;
        }

        public AppLovFileTypeItemBase()
        { }

        #region Public methods

        public override string[] TableColumns { get { return ColumnNames; } }
        public override string[] InsertTableColumns { get { return InsertColumnNames; } }
        public override string[] UpdateTableColumns { get { return UpdateColumnNames; } }
        public override string[] ReadTableColumns { get { return ReadColumnNames; } }

        #endregion

        #region Column Names & internal Data

        #region Public properties of entity


        public override string TableName { get { return cmsTableName; } }
        public override string TableOwner { get { return cmsTableOwner; } }
        public override string ClassName { get { return cmsClassName; } }

        /// <summary>
        /// Finalizer path passes disposing false, so only non-managed cleanup in the base Dispose
        /// should run here.
        /// </summary>
        ~AppLovFileTypeItemBase()
        {
            Dispose(disposing: false);
        }

        private AppLovFileTypeBase<AppLovFileTypeItemBase> _dummyParent;
        /// <summary>
        /// Built on first use and then reused for every save of this item; it serves only to run
        /// the insert and update commands.
        /// </summary>
        protected AppLovFileTypeBase<AppLovFileTypeItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovFileTypeBase<AppLovFileTypeItemBase>());

        //SUID	STRING		Value allocated in Creta Server

        public override string SUID { get { return ((ISuid)Entity).SUID; } set { ((ISuid)Entity).SUID = value ?? string.Empty; } }

        /// <summary>
        /// Always null, and the setter throws, so SetSKValue below throws for any value.
        /// </summary>
        public override string SKValue { get { return null; } set { throw new NotImplementedException("Column is readonly and cannot be set!"); } }

        public override string GetSKValue() { return SKValue; }
        public override void SetSKValue(string value) { SKValue = value; }

        // DATATAG	STRING		Versioning
        public string DATATAG { get { return ((IDataTag)Entity).DATATAG; } set { ((IDataTag)Entity).DATATAG = value ?? string.Empty; } }

        // DESCRIPTION	STRING		General Property
        public string DESCRIPTION {
            get { return ((IDescription)Entity).DESCRIPTION; }
            set
            {
                ((IDescription)Entity).DESCRIPTION = value ?? string.Empty;
            }
        }

        // FLAGS	INT		General Property
        public int FLAGSInt { get { return ((IFlags)Entity).FLAGSInt; } set { ((IFlags)Entity).FLAGSInt = value; } }

        // ISDELETED	BOOLEAN		Entity marked as deleted (SoftDel)
        public bool ISDELETED { get { return ((IIsDeleted)Entity).ISDELETED; } set { ((IIsDeleted)Entity).ISDELETED = value; } }

        // NAME	STRING		General Property
        public string Name {
            get { return ((IName)Entity).Name; }
            set
            {
                ((IName)Entity).Name = value ?? string.Empty;
            }
        }


        // USERCODE	STRING	true	Change User
        public override string USERCODE { get { return ((IUsercode)Entity).USERCODE; } set { ((IUsercode)Entity).USERCODE = value ?? string.Empty; } }

        // USERDATE	DOUBLE	true	Change Date
        public override double USERDATE { get { return ((IUserdate)Entity).USERDATE; } set { ((IUserdate)Entity).USERDATE = value; } }

        // CREATECODE	STRING	true	Create User
        public override string CREATECODE { get { return ((ICreatecode)Entity).CREATECODE; } set { ((ICreatecode)Entity).CREATECODE = value ?? string.Empty; } }

        // CREATEDATE	DOUBLE	true	Create Date
        public override double CREATEDATE { get { return ((ICreatedate)Entity).CREATEDATE; } set { ((ICreatedate)Entity).CREATEDATE = value; } }

        /// <summary>
        /// Row state and change tracking live on the entity, so AcceptChanges and HasChanged
        /// reflect the entity's own bookkeeping.
        /// </summary>
        public override DataRowState DataRowState { get { return ((IEntityBase)Entity).DataRowState; } set { ((IEntityBase)Entity).DataRowState = value; } }
        public override bool HasChanged { get { return ((IEntityBase)Entity).HasChanged; } set { ((IEntityBase)Entity).HasChanged = value; } }

        public override void AcceptChanges() => ((IEntityBase)Entity).AcceptChanges();

        #endregion

        #region Public methods

        /// <summary>
        /// Refreshes the change stamp with the current user code and date as a double, leaving the
        /// create fields untouched.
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
                // Unchanged or Detached rows match no case and fall through to return false
                // without touching the database.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int rc = DummyParent.ExecuteInsertCommand(this);

                            // Success means exactly one affected row; 0 rows or more than 1 both
                            // count as failure.
                            return rc == 1;
                        }

                    case DataRowState.Modified:
                        {
                            int rc = DummyParent.ExecuteUpdateCommand(this);

                            return rc == 1;
                        }

                    case DataRowState.Deleted:
                        {
                            // Deleted rows are not removed; the method logs and returns false.
                            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                            break;
                        }
                }
            }
            catch (Exception exc)
            {
                // Any exception from the command is logged and swallowed, so callers see only a
                // false result.
                Log.Warn(exc);
            }

            return false;
        }

        /// <summary>
        /// Same dispatch as SaveItemWithoutParent, awaiting the async insert and update commands,
        /// with the same one-row rule and the same swallowing of exceptions.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int rc = await DummyParent.ExecuteInsertCommandAsync(this);

                            return rc == 1;
                        }

                    case DataRowState.Modified:
                        {
                            int rc = await DummyParent.ExecuteUpdateCommandAsync(this);

                            return rc == 1;
                        }

                    case DataRowState.Deleted:
                        {
                            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                            break;
                        }
                }
            }
            catch (Exception exc)
            {
                Log.Warn(exc);
            }

            return false;
        }

        public override void InitNew()
        {
            // Keeps only bits 0x10, 0x20 and 0x40; for example 0xFF becomes 0x70, and the next
            // line makes it 0x78.
            mbBooleanData &= 0x70;  // 01110000b (clear bit flags and deletion flag)
            mbBooleanData |= 0x08;  // 00001000b 

            // A new SUID is drawn for every new item, so calling InitNew twice gives the item a
            // different id.
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // Copies the value just stored, so a new record starts with identical create and
            // change dates.
            USERDATE = CREATEDATE;
            // Literal marker for the change user on a new record, unlike CREATECODE which holds
            // the real user code.
            USERCODE = "=";

            // Marks the item for insert, so the next save takes the Added branch.
            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            // With OptionalColumnNames empty this condition is always true; listing a column there
            // would skip its load and keep the entity's current value.
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", System.StringComparison.OrdinalIgnoreCase)))
                DATATAG = values.Getstring(0);
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", System.StringComparison.OrdinalIgnoreCase)))
                Entity.SetDescription_Unsafe(values.Getstring(1));
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", System.StringComparison.OrdinalIgnoreCase)))
                FLAGSInt = values.Getint(2);
            // Read without the optional check and turned into a bool by comparing the 0/1 result
            // with zero.
            ISDELETED = values.GetNoNullBool01(3) != 0L;
            if (!OptionalColumnNames.Any(p => p.Equals("NAME", System.StringComparison.OrdinalIgnoreCase)))
                Entity.SetName_Unsafe(values.Getstring(4));
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", System.StringComparison.OrdinalIgnoreCase)))
                SUID = values.Getstring(5);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", System.StringComparison.OrdinalIgnoreCase)))
                CREATECODE = values.Getstring(6);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", System.StringComparison.OrdinalIgnoreCase)))
                CREATEDATE = values.Getdouble(7);
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", System.StringComparison.OrdinalIgnoreCase)))
                USERCODE = values.Getstring(8);
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", System.StringComparison.OrdinalIgnoreCase)))
                USERDATE = values.Getdouble(9);

            // Same mask as InitNew but ORs 0x0A instead of 0x08, so a read item also has bit 0x02
            // set; for example 0x00 becomes 0x0A.
            mbBooleanData &= 0x70;  // (clear bit flags and deletion flag)
            mbBooleanData |= 0x0A;

            // Clears pending changes caused by the setters above, then sets the state explicitly
            // so a loaded row is not saved again as modified.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }

        #endregion

        #region Current DB stuff


        /// <summary>
        /// Returned by TableName, TableOwner and ClassName; the table name matches the TableName
        /// attribute on the class.
        /// </summary>
        internal static string cmsTableName = "APP_LOV_FILETYPE";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovFileTypeItemC";

        #endregion
        #endregion
    }
}
