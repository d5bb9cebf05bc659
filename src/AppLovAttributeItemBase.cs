/*
 * Maps one APP_LOV_ATTRIBUTE row onto an entity object and persists it through a parent collection
 * that is created on first use. Every column property reads and writes straight through to Entity,
 * so the item keeps no column values of its own, and replacing Entity replaces all of its data. A
 * row enters through either InitNew, which stamps the id, creator and dates and marks the row
 * Added, or InitRead, which copies a positional value array and marks it Unchanged. Saving picks
 * an insert or an update from DataRowState, and that command must affect exactly one row.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Database.DbEnums.BusinessLogic;
using System.Data;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable]
    [TableName("APP_LOV_ATTRIBUTE", 2147483647)]
    public class AppLovAttributeItemBase : DALItemBase,IDisposable ,SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IDataTag, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IDescription, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IFlags, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IIsDeleted, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IName, SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLovAttributeItem, SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic.ILovItem, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.ISuid, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.ICreatedate, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IUserdate, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.ICreatecode, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IUsercode, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IEntityBase
    {
        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;

        /// <summary>
        /// Full column set of the table, including the two server columns that no property on this
        /// item maps.
        /// </summary>
        internal static string[] ColumnNames = new string[] { "ATTRIBUTETYPESUID", "DATATAG", "DESCRIPTION", "FLAGS", "GROUPSUID", "ISDELETED", "NAME", "SORTORDER", "SUID", "USEDIN", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string[] InsertColumnNames = new string[] { "ATTRIBUTETYPESUID", "DATATAG", "DESCRIPTION", "FLAGS", "GROUPSUID", "ISDELETED", "NAME", "SORTORDER", "SUID", "USEDIN", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Leaves out the CREATECODE, CREATEDATE and CREATESERVER columns, so an update built from
        /// this list cannot change the creation stamp written at insert.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[] { "ATTRIBUTETYPESUID", "DATATAG", "DESCRIPTION", "FLAGS", "GROUPSUID", "ISDELETED", "NAME", "SORTORDER", "SUID", "USEDIN", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Has 14 columns with no server columns, and its order defines the positions 0 to 13 that
        /// InitRead reads by index. Reordering or adding a name here needs the same change in
        /// InitRead.
        /// </summary>
        internal static string[] ReadColumnNames = new string[] { "ATTRIBUTETYPESUID", "DATATAG", "DESCRIPTION", "FLAGS", "GROUPSUID", "ISDELETED", "NAME", "SORTORDER", "SUID", "USEDIN", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };
        /// <summary>
        /// Empty, so every guarded read in InitRead runs. Adding a name here skips that column in
        /// InitRead but does not shift the indices of the others.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] {  };
        internal static string cmsTableName = "APP_LOV_ATTRIBUTE";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovAttributeItemC";

        public override string TableName { get { return cmsTableName; } }

        public override string TableOwner { get { return cmsTableOwner; } }

        public override string ClassName { get { return cmsClassName; } }

        private AppLovAttributeBase<AppLovAttributeItemBase> _dummyParent;

        /// <summary>
        /// Built on first access and used only to run the insert and update commands for this
        /// single item.
        /// </summary>
        protected AppLovAttributeBase<AppLovAttributeItemBase> DummyParent { get { return _dummyParent ?? (_dummyParent = new AppLovAttributeBase<AppLovAttributeItemBase>()); } }

        /// <summary>
        /// Default entity for items made with the parameterless constructor.
        /// </summary>
        public IAppLovAttributeItem Entity { get; set; } = new AppLovAttributeEntity();

        public AppLovAttributeItemBase() { }

        /// <summary>
        /// Keeps the caller's entity reference, so every property set through this item is visible
        /// on that same object.
        /// </summary>
        public AppLovAttributeItemBase(IAppLovAttributeItem entity)
        {
            Entity = entity;
        }

        ~AppLovAttributeItemBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// No column list contains this value, so InitRead never sets it and the save paths do not
        /// name it.
        /// </summary>
        public AppAttributeTypeIDEnum ATTRIBUTETYPEID { get => Entity.ATTRIBUTETYPEID; set => Entity.ATTRIBUTETYPEID = value; }
        public string ATTRIBUTETYPESUID { get => Entity.ATTRIBUTETYPESUID; set => Entity.ATTRIBUTETYPESUID = value; }
        /// <summary>
        /// A null is stored as an empty string. The other string setters below follow the same
        /// rule.
        /// </summary>
        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }
        /// <summary>
        /// Always returns null. Setting it throws, so SetSKValue on the line after next always
        /// throws too.
        /// </summary>
        public override string SKValue { get { return null; } set { throw new NotImplementedException("Column is readonly and cannot be set!"); } }
        public override string GetSKValue() => SKValue;
        public override void SetSKValue(string value) => SKValue = value;
        public string DATATAG { get => Entity.DATATAG; set => Entity.DATATAG = value ?? string.Empty; }
        public string DESCRIPTION { get => Entity.DESCRIPTION; set => Entity.DESCRIPTION = value ?? string.Empty; }
        public int FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }
        public string GROUPSUID { get => Entity.GROUPSUID; set => Entity.GROUPSUID = value ?? string.Empty; }
        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }
        public string Name { get => Entity.Name; set => Entity.Name = value ?? string.Empty; }
        public int SortOrder { get => Entity.SortOrder; set => Entity.SortOrder = value; }
        public string USEDIN { get => Entity.USEDIN; set => Entity.USEDIN = value ?? string.Empty; }
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }


        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Refreshes only the user code and date on a change and leaves the creation fields as they
        /// are.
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
                // Any state other than Added or Modified leaves the switch and returns false
                // without touching the database.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rc = DummyParent.ExecuteInsertCommand(this);
                        // Success means exactly one affected row. Zero rows, or more than one, is
                        // reported as false.
                        return rc == 1;
                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;
// Table with only user keys so no delete command exists
                    case DataRowState.Deleted:
                        // A deleted row is only logged and returns false, so the row stays in the
                        // table.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }

            catch (Exception e)
            {
                // Exceptions from building or running the command are logged and turned into
                // false, so callers see failure as a return value, not as an exception.
                Log.Warn(e);
            }
            return false;
        }

        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                // Same dispatch and results as SaveItemWithoutParent, but it awaits the async
                // commands.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;
                    case DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rc == 1;
// Table with only user keys so no delete command exists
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
            // 112 is 64 + 32 + 16, so this keeps only those three bits and then sets the 8 bit.
            // For example, 127 becomes 112 and then 120.
            mbBooleanData &= 112;
            mbBooleanData |= 8;
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // Copies CREATEDATE instead of reading the clock again, so a new row has identical
            // creation and user dates.
            USERDATE = CREATEDATE;
            USERCODE = "=";
            // Added makes the next save take the insert path.
            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            // Each column is copied only when it is not listed as optional, and its position in
            // values is fixed by ReadColumnNames.
            if (!OptionalColumnNames.Any(p => p.Equals("ATTRIBUTETYPESUID", StringComparison.OrdinalIgnoreCase)))
                ATTRIBUTETYPESUID = values.Getstring(0);
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
                DATATAG = values.Getstring(1);
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
                Entity.SetDescription_Unsafe(values.Getstring(2));
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
                FLAGSInt = values.Getint(3);
            if (!OptionalColumnNames.Any(p => p.Equals("GROUPSUID", StringComparison.OrdinalIgnoreCase)))
                GROUPSUID = values.Getstring(4);
           // Has no optional-column check, so index 5 is always read. The helper's default is
           // false, and any nonzero result becomes true.
           ISDELETED = values.GetNoNullBool01(5, false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
                Entity.SetName_Unsafe(values.Getstring(6));
            if (!OptionalColumnNames.Any(p => p.Equals("SORTORDER", StringComparison.OrdinalIgnoreCase)))
                SortOrder = values.Getint(7);
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                SUID = values.Getstring(8);
            if (!OptionalColumnNames.Any(p => p.Equals("USEDIN", StringComparison.OrdinalIgnoreCase)))
                USEDIN = values.Getstring(9);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
                CREATECODE = values.Getstring(10);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
                CREATEDATE = values.Getdouble(11);
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
                USERCODE = values.Getstring(12);
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                USERDATE = values.Getdouble(13);

            // Clears the same bits as InitNew but then ORs in 10, which is 8 + 2. A read item
            // therefore ends with the 2 bit set, where a new one does not: starting from 0 gives
            // 10 here and 8 in InitNew.
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            // Clears the change tracking caused by the property sets above, then forces Unchanged,
            // so saving right after a read writes nothing until a property is changed.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
    }
}
