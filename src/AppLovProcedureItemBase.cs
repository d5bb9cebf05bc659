/*
 * Maps one row of a lookup table onto an entity object: each column property forwards to Entity,
 * and string setters turn null into an empty string. The static column arrays tell the base class
 * which columns to insert, update and read, and InitRead takes its values in the order of
 * ReadColumnNames. InitNew stamps a new record and marks it Added, SetModifiedValues stamps an
 * edit, and InitRead loads a row and marks it Unchanged. When the item has no parent list,
 * SaveItemWithoutParent chooses an insert or update command from DataRowState and runs it through
 * a lazily built parent list.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable]
    [DAL.Base.TableName("APP_LOV_PROCEDURE", Int32.MaxValue)]
    public class AppLovProcedureItemBase : DALItemBase, IDisposable, IDataTag, IDescription, IFlags, IIsDeleted, IName, IAppLovProcedureItem, ILovItem, ISuid, ICreatedate, IUserdate, ICreatecode, IUsercode, IEntityBase
    {
        /// <summary>
        /// These arrays are static, so every instance shares them. ColumnNames and
        /// InsertColumnNames hold the same thirteen names, including CREATESERVER and USERSERVER,
        /// which this class has no properties for.
        /// </summary>
        internal static string[] ColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER", "AttributeListSUID" };
        internal static string[] InsertColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER", "AttributeListSUID" };
        /// <summary>
        /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, so the update column set holds none
        /// of the creation stamps.
        /// </summary>
        internal static string[] UpdateColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "USERCODE", "USERDATE", "USERSERVER", "AttributeListSUID" };
        /// <summary>
        /// The positions here must match the indexes in InitRead, for example DATATAG at 0 and
        /// AttributeListSUID at 10. Reordering this list without changing InitRead would put values
        /// into the wrong properties.
        /// </summary>
        internal static string[] ReadColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE", "AttributeListSUID" };
        /// <summary>
        /// While this is empty, every guard in InitRead passes and all columns are assigned. Adding
        /// a name here makes InitRead skip that column and leave the entity's current value.
        /// </summary>
        internal static string[] OptionalColumnNames = { };
        internal static string cmsTableName = "APP_LOV_PROCEDURE";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovProcedureItemClass";
        /// <summary>
        /// Each override returns the shared static array itself, not a copy.
        /// </summary>
        public override string[] TableColumns { get { return ColumnNames; } }
        public override string[] InsertTableColumns { get { return InsertColumnNames; } }
        public override string[] UpdateTableColumns { get { return UpdateColumnNames; } }
        public override string[] ReadTableColumns { get { return ReadColumnNames; } }
        public override string TableName { get { return cmsTableName; } }
        public override string TableOwner { get { return cmsTableOwner; } }
        public override string ClassName { get { return cmsClassName; } }

        /// <summary>
        /// Entity Instance
        /// </summary>
        public IAppLovProcedureItem Entity { get; set; } = new AppLovProcedureEntity();

        private AppLovProcedureBase<AppLovProcedureItemBase> _dummyParent;
        /// <summary>
        /// Built on first access and kept for later saves of this item. Here it is only used to run
        /// the insert and update commands.
        /// </summary>
        protected AppLovProcedureBase<AppLovProcedureItemBase> DummyParent { get { return _dummyParent ?? (_dummyParent = new AppLovProcedureBase<AppLovProcedureItemBase>()); } }

        /// <summary>
        /// Entity ctor 
        /// </summary>
        public AppLovProcedureItemBase() : base()
        {
            // This empty ctor is necessary to make serializer work.
        }

        /// <summary>
        /// Entity ctor 
        /// </summary>
        /// <param name="entity"></param>
        public AppLovProcedureItemBase(IAppLovProcedureItem entity) : base()
        {
            // The given object becomes Entity, so later property sets on this item write into it.
            Entity = entity;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~AppLovProcedureItemBase()
        {
            // Passes false, the finalizer form of the dispose pattern.
            Dispose(false);
        }

        #region ISuid
        /// <summary>
        /// A null SUID is stored as an empty string. The other string setters below follow the same
        /// rule.
        /// </summary>
        public override string SUID { get { return Entity.SUID; } set { Entity.SUID = value ?? string.Empty; } }
        #endregion ISuid

        /// <summary>
        /// Auto increment column, service is not supporting group or master keys 
        /// </summary>
        public override string SKValue { get => null; set => throw new NotImplementedException("Column is readonly and cannot be set!"); }

        /// <summary>
        /// Readonly
        /// </summary>
        /// <returns></returns>
        public override string GetSKValue()
        {
            // Always returns null, because the SKValue getter is fixed to null.
            return SKValue;
        }

        /// <summary>
        /// The column is readonly, setting it throws.
        /// </summary>
        /// <param name="value"></param>
        public override void SetSKValue(string value)
        {
            // Always throws NotImplementedException, because it goes through the SKValue setter.
            SKValue = value;
        }

        #region IDataTag
        public string DATATAG { get { return Entity.DATATAG; } set { Entity.DATATAG = value ?? string.Empty; } }
        #endregion IDataTag

        #region IDescription
        public string DESCRIPTION { get { return Entity.DESCRIPTION; } set { Entity.DESCRIPTION = value ?? string.Empty; } }
        #endregion IDescription

        #region IFlags
        public int FLAGSInt { get { return Entity.FLAGSInt; } set { Entity.FLAGSInt = value; } }
        #endregion IFlags

        #region IIsDeleted
        public bool ISDELETED { get { return Entity.ISDELETED; } set { Entity.ISDELETED = value; } }
        #endregion IIsDeleted

        #region IName
        public string Name { get { return Entity.Name; } set { Entity.Name = value ?? string.Empty; } }
        #endregion IName

        #region IAppLovProcedureItem
        public string AttributeListSUID { get { return Entity.AttributeListSUID; } set { Entity.AttributeListSUID = value ?? string.Empty; } }
        #endregion IAppLovProcedureItem

        #region IUsercode
        public override string USERCODE { get { return Entity.USERCODE; } set { Entity.USERCODE = value ?? string.Empty; } }
        #endregion IUsercode

        #region IUserdate
        public override double USERDATE { get { return Entity.USERDATE; } set { Entity.USERDATE = value; } }
        #endregion IUserdate

        #region ICreatecode
        public override string CREATECODE { get { return Entity.CREATECODE; } set { Entity.CREATECODE = value ?? string.Empty; } }
        #endregion ICreatecode

        #region ICreatedate
        public override double CREATEDATE { get { return Entity.CREATEDATE; } set { Entity.CREATEDATE = value; } }
        #endregion ICreatedate

        #region IEntityBase
        /// <summary>
        /// Row state and the change flag live on the entity, so code holding the entity sees the
        /// same state as this item.
        /// </summary>
        public override DataRowState DataRowState { get { return Entity.DataRowState; } set { Entity.DataRowState = value; } }
        public override bool HasChanged { get { return Entity.HasChanged; } set { Entity.HasChanged = value; } }
        public override void AcceptChanges() => Entity.AcceptChanges();
        #endregion IEntityBase

        /// <summary>
        /// Set UserCode and UserDate
        /// </summary>
        protected override void SetModifiedValues()
        {
            // Only the USER stamps are refreshed. CREATECODE and CREATEDATE keep the values set by
            // InitNew or InitRead.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// In this case we haven't any master, so er have to call the command 
        /// by our self. This method is only used by items.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rc;

                // Added runs an insert and Modified runs an update. Either one succeeds only when
                // the command returns exactly 1, so a return of 0 gives false. Unchanged, Detached
                // and Deleted write nothing and return false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        return rc == 1;

                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;

                    case DataRowState.Deleted:
                        // Deleted items are not removed from the table: a warning is logged and
                        // the method falls through to return false.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from a command is logged as a warning, not rethrown, so callers
                // see only false.
                Log.Warn(ex);
            }
            return false;
        }

        /// <summary>
        /// In this case we haven't any master, so er have to call the command 
        /// by our self. This method is only used by items.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                int rc;

                // Follows the same branches as SaveItemWithoutParent. Faults from the awaited
                // commands are caught by the same try block.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;

                    case DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rc == 1;

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                    default: break;
                }
            }
            catch(Exception ex)
            {
                Log.Warn(ex);
            }
            return false;
        }
        public override void InitNew()
        {
            // Keeps only the bits with values 16, 32 and 64, then sets bit value 8. For example,
            // 255 becomes 112, then 120.
            mbBooleanData &= 112;
            mbBooleanData |= 8;
            // Gets a fresh SUID and stamps the creation code and date from the data access layer.
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // Copies CREATEDATE, so a new record starts with equal create and user dates. USERCODE
            // is set to the literal "=".
            USERDATE = CREATEDATE;
            USERCODE = "=";
            // Set last, so a later SaveItemWithoutParent takes the insert branch.
            DataRowState = DataRowState.Added;
        }
        /// <summary>
        /// Auto generated by Read().
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => string.Equals(p, "DATATAG", StringComparison.OrdinalIgnoreCase))) {
                DATATAG = values.Getstring(0); 
            }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "DESCRIPTION", StringComparison.OrdinalIgnoreCase))) {
                // Description and name are set through the entity's SetDescription_Unsafe and
                // SetName_Unsafe, not through the property setters that replace null.
                Entity.SetDescription_Unsafe(values.Getstring(1)); 
            }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "FLAGS", StringComparison.OrdinalIgnoreCase))) {
                FLAGSInt = values.Getint(2); 
            }
            // Read with no OptionalColumnNames guard. The value at index 3 is compared with zero,
            // and any nonzero result sets ISDELETED.
            ISDELETED = values.GetNoNullBool01(3, false) != 0;
            if (!OptionalColumnNames.Any(p => string.Equals(p, "NAME", StringComparison.OrdinalIgnoreCase))) {
                Entity.SetName_Unsafe(values.Getstring(4)); 
            }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "SUID", StringComparison.OrdinalIgnoreCase))) {
                SUID = values.Getstring(5); 
            }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "CREATECODE", StringComparison.OrdinalIgnoreCase))) {
                CREATECODE = values.Getstring(6); 
            }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "CREATEDATE", StringComparison.OrdinalIgnoreCase))) {
                CREATEDATE = values.Getdouble(7); 
            }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "USERCODE", StringComparison.OrdinalIgnoreCase))) {
                USERCODE = values.Getstring(8); 
            }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "USERDATE", StringComparison.OrdinalIgnoreCase))) {
                USERDATE = values.Getdouble(9); 
            }
            if (!OptionalColumnNames.Any(p => string.Equals(p, "AttributeListSUID", StringComparison.OrdinalIgnoreCase))) {
                AttributeListSUID = values.Getstring(10); 
            }
            // Uses the same mask as InitNew but ORs 10 instead of 8, so it also sets bit value 2.
            // For example, 0 becomes 10.
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            // Clears the changes made by the assignments above and marks the row Unchanged. A save
            // right after reading then takes the default branch and writes nothing.
            AcceptChanges();
            DataRowState = System.Data.DataRowState.Unchanged;
        }
    }
}
