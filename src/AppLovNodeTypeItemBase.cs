/*
 * Wraps one row of the APP_LOV_NODETYPE table, and every column property reads and writes through
 * the Entity object, with string setters turning null into an empty string. A new row is started
 * by InitNew, which stamps the identifier, creation and user fields and marks the row Added. A row
 * read from the database is filled by InitRead from a value array in ReadColumnNames order and
 * marked Unchanged. SetModifiedValues restamps the user code and date, and the save methods pick
 * insert or update from DataRowState and hand the item to a lazily built parent collection that
 * runs the command. A row in the Deleted state is not written; only a warning is logged.
 */
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using static SELRIREN.CRETA.Database.XDAL.DAL.Base.MDataAccesLayer;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
  /// <summary>
  /// This class represents a table row within the <c>App_Lov_Node_Type</c> table.
  /// </summary>
  [Serializable]
  [TableName("APP_LOV_NODETYPE", 2147483647)]
    public class AppLovNodeTypeItemBase : DALItemBase, IAppLovNodeTypeItem
    {
        #region properties

        #region public properties

        /// <summary>
        /// Get the table columns
        /// </summary>
        public override string[] TableColumns => ColumnNames;

        /// <summary>
        /// Get the table insert columns
        /// </summary>
        public override string[] InsertTableColumns => InsertColumnNames;

        /// <summary>
        /// Get the table update columns
        /// </summary>
        public override string[] UpdateTableColumns => UpdateColumnNames;

        /// <summary>
        /// Get the table read columns
        /// </summary>
        public override string[] ReadTableColumns => ReadColumnNames;

        /// <summary>
        /// Gets the name of the table.
        /// </summary>
        public override string TableName => cmsTableName;

        /// <summary>
        /// Gets the name of the table owner.
        /// </summary>
        public override string TableOwner => cmsTableOwner;

        /// <summary>
        /// Gets the class name.
        /// </summary>
        public override string ClassName => cmsClassName;
        #endregion

        #region protected properties

        /// <summary>
        /// For design time
        /// </summary>
        protected AppLovNodeTypeBase<AppLovNodeTypeItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovNodeTypeBase<AppLovNodeTypeItemBase>());

        #endregion protected properties

        #region fields
        /// <summary>
        /// Backing field for DummyParent, created on first access and then reused; the save methods
        /// use that parent only to execute insert and update commands for this single item.
        /// </summary>
        AppLovNodeTypeBase<AppLovNodeTypeItemBase> _dummyParent;

        #endregion fields

        #region  general stuff

        /// <summary>
        /// The underlying entity holding the values
        /// </summary>
        public IAppLovNodeTypeItem Entity { get; set; } = new DbEntity.Entities.AppLovNodeTypeEntity();

        #region constructors & destructor

        /// <summary>
        /// This is the default constructor of the DAL item.
        /// </summary>
        public AppLovNodeTypeItemBase()
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="entity"> The object to be copied</param>
        public AppLovNodeTypeItemBase(IAppLovNodeTypeItem entity)
        {
            // Stores the given reference rather than copying its values, so this item and the
            // caller share one entity and changes made through either are seen by both.
            Entity = entity;
        }

        /// <summary>
        /// This is the destructor of the DAL item.
        /// </summary>
        ~AppLovNodeTypeItemBase()
        {
            // Passes false so the base Dispose knows it runs from the finalizer and not from an
            // explicit dispose call.
            Dispose(false);
        }
        #endregion

        #endregion

        #region functions

        #region public functions

        /// <inheritdoc/>
        public override string SUID
        {
            get => Entity.SUID;
            // Null becomes an empty string here, so code setting SUID through this property never
            // writes null into the entity.
            set => Entity.SUID = value ?? string.Empty;
        }

        /// <inheritdoc/>
        public override string SKValue
        {
            get
            {
                // The sort key is simply the Name column, so any ordering or lookup by SKValue
                // follows the node type name.
                return Name;
            }
            set
            {
                // Goes through the Name setter, so a null key is stored as an empty name.
                Name = value;
            }
        }

        /// <inheritdoc/>
        public override string GetSKValue()
        {
            // Method form of the SKValue property; both routes end at Entity.Name.
            return SKValue;
        }

        /// <inheritdoc/>
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        #region IAppLovNodeType:IDataLab Members

        /// <inheritdoc cref="IDataTag.DATATAG"/>
        public string DATATAG
        {
            get => Entity.DATATAG;
            set => Entity.DATATAG = value ?? string.Empty;
        }

        #endregion

        #region IAppLovNodeType:IDescription Members

        /// <inheritdoc cref="IDescription.DESCRIPTION"/>
        public string DESCRIPTION
        {
            get => Entity.DESCRIPTION;
            set => Entity.DESCRIPTION = value ?? string.Empty;
        }

        #endregion

        #region IAppLovNodeType:IFlags Members

        /// <inheritdoc cref="IFlags.FLAGSInt"/>
        public int FLAGSInt
        {
            get => Entity.FLAGSInt;
            set => Entity.FLAGSInt = value;
        }


        #endregion

        #region IAppLovNodeType:IIsDeleted Members

        /// <inheritdoc cref="IIsDeleted.ISDELETED"/>
        public bool ISDELETED
        {
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }


        #endregion

        #region IAppLovNodeType:IName Members

        /// <inheritdoc cref="IName.Name"/>
        public string Name
        {
            get => Entity.Name;
            set => Entity.Name = value ?? string.Empty;
        }


        #endregion

        #region IAppLovNodeType:IAppLovNodeType Members

        /// <inheritdoc cref="IAppLovNodeTypeItem.PERMISSION"/>
        public int PERMISSION
        {
            get => Entity.PERMISSION;
            set => Entity.PERMISSION = value;
        }

        /// <inheritdoc cref="IAppLovNodeTypeItem.PERMISSIONCHILD"/>
        public int PERMISSIONCHILD
        {
            get => Entity.PERMISSIONCHILD;
            set => Entity.PERMISSIONCHILD = value;
        }

        /// <inheritdoc cref="IAppLovNodeTypeItem.SortOrder"/>
        public int SortOrder
        {
            get => Entity.SortOrder;
            set => Entity.SortOrder = value;
        }

        #endregion

        #region ISuid, ICreatedate, IUserdate, ICreatecode, IUsercode, IEntityBase Members

        /// <inheritdoc cref="IUsercode.USERCODE"/>
        public override string USERCODE
        {
            get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? string.Empty;
        }

        /// <inheritdoc cref="IUserdate.USERDATE"/>
        public override double USERDATE
        {
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }

        /// <inheritdoc cref="ICreatecode.CREATECODE"/>
        public override string CREATECODE
        {
            get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? string.Empty;
        }

        /// <inheritdoc cref="ICreatedate.CREATEDATE"/>
        public override double CREATEDATE
        {
            get => Entity.CREATEDATE;
            set => Entity.CREATEDATE = value;
        }

        /// <inheritdoc cref="IEntityBase.DataRowState"/>
        public override DataRowState DataRowState
        {
            // This state chooses the branch in both save methods: Added inserts, Modified updates,
            // and any other state writes nothing.
            get => Entity.DataRowState;
            set => Entity.DataRowState = value;
        }

        /// <inheritdoc cref="IEntityBase.HasChanged"/>
        public override bool HasChanged
        {
            get => Entity.HasChanged;
            set => Entity.HasChanged = value;
        }

        /// <inheritdoc cref="IEntityBase.AcceptChanges"/>
        public override void AcceptChanges() => Entity.AcceptChanges();


        #endregion

        #endregion

        #region protected functions 
        /// <summary>
        /// Adapting certain properties before saving
        /// </summary>
        protected override void SetModifiedValues()
        {
            // Only the user stamps are refreshed; the creation stamps are left as they were, and
            // UpdateColumnNames holds no CREATE column, so an update cannot change them anyway.
            USERCODE = DAL_GetUserCode();
            USERDATE = DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Save the changes to the database, without having a parent.
        /// </summary>
        /// <returns><c>true</c> if the save operation was successfull</returns>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                // Success means exactly one affected row: if the insert or update reports 0 rows
                // (or 2), the method returns false even though no exception was raised.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        int rc= DummyParent.ExecuteInsertCommand(this);
                        return rc == 1;
                        
                    case DataRowState.Modified:
                        int rc1 = DummyParent.ExecuteUpdateCommand(this);
                        return rc1 == 1;
                        
                    case DataRowState.Deleted:
                        // A deleted row is never sent to the database from here; after this
                        // warning the method falls through and returns false.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception exc)
            {
                // Any exception from building or running the command is logged as a warning and
                // swallowed, so the caller sees only the false result below.
                Log.Warn(exc);
            }
            // Reached for Unchanged and Detached rows, for the Deleted case, and after a caught
            // exception.
            return false;
        }

        /// <summary>
        /// Save the changes to the database, without having a parent - ASYNCHRONOUSLY!
        /// </summary>
        /// <returns><c>true</c> if the save operation was successfull</returns>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                // Mirrors the synchronous version branch for branch; because each command is
                // awaited inside the try, a faulted task is caught below as well.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        int resultCode = await DummyParent.ExecuteInsertCommandAsync(this);
                        return (resultCode == 1);

                    case DataRowState.Modified:
                        int resultCode2 = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return (resultCode2 == 1);
                    case DataRowState.Deleted:
                        this.Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception exc)
            {
                Log.Warn(exc);
            }
            return false;
        }
        #endregion

        #region internal functions

        /// <inheritdoc/>
        public override void InitNew()
        {
            // Keeps only the bits of mask 0x70 and then sets 0x08; for example 0xFF becomes 0x70
            // and then 0x78.
            mbBooleanData &= 0x70;
            mbBooleanData |= 0x08;

            // A new row gets its identifier from the base helper, so rows made with InitNew do not
            // start with an empty SUID.
            SUID = DAL_GetSUID();
            CREATEDATE = DAL_GetUserDateAsDouble();
            CREATECODE = DAL_GetUserCode();
            // Copies CREATEDATE instead of asking for the date again, so a new row starts with
            // equal creation and user dates.
            USERDATE = CREATEDATE;
            // The user code is set to the fixed "=" rather than to the creating user, whose code
            // goes only into CREATECODE.
            USERCODE = "=";
            // Marks the row for the insert branch of the save methods.
            DataRowState = DataRowState.Added;
        }
        #endregion internal functions

        #region private and corresponding internal functions
        /// <inheritdoc/>
        internal override void InitRead(object[] values)
        {
            // Indexes 0 to 12 follow ReadColumnNames position for position (DATATAG at 0 through
            // USERDATE at 12), so the select must return columns in that order.
            // OptionalColumnNames is empty, so each of these checks is false and every guarded
            // field is assigned.
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
            {
                DATATAG = values.Getstring(0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
            {
                // Writes through the entity method instead of the DESCRIPTION property, so that
                // setter's null-to-empty rule is not applied on this path; NAME below is read the
                // same way.
                Entity.SetDescription_Unsafe(values.Getstring(1));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                FLAGSInt = values.Getint(2);
            }
            // ISDELETED has no optional-column check and is always read; any nonzero result from
            // index 3 counts as deleted.
            ISDELETED = values.GetNoNullBool01(3) !=0;
            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetName_Unsafe(values.Getstring(4));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("PERMISSION", StringComparison.OrdinalIgnoreCase)))
            {
                PERMISSION = values.Getint(5);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("PERMISSIONCHILD", StringComparison.OrdinalIgnoreCase)))
            {
                PERMISSIONCHILD = values.Getint(6);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SORTORDER", StringComparison.OrdinalIgnoreCase)))
            {
                SortOrder = values.Getint(7);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(8);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(9);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(10);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(11);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(12);
            }

            // Same mask as InitNew, but sets 0x0A instead of 0x08, so a read row differs from a
            // new one by bit 0x02; for example 0x78 becomes 0x70 and then 0x7A.
            mbBooleanData &= 0x70;
            mbBooleanData |= 0x0A;

            // Runs only after every field is loaded, and the state is then forced to Unchanged. A
            // save right after a read therefore takes neither the insert nor the update branch
            // until a property change marks the row.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }

        /// <summary>
        /// This private object contains the name of all columns, that can be used take part in insert, update and read actions during db access
        /// </summary>
        internal static String[] ColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "PERMISSION", "PERMISSIONCHILD", "SORTORDER", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };

        /// <summary>
        /// This private object contains the name of all columns, that can be used take part in insert actions during db access
        /// </summary>
        internal static String[] InsertColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "PERMISSION", "PERMISSIONCHILD", "SORTORDER", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };

        /// <summary>
        /// This private object contains the name of all columns, that can be used take part in update actions during db access
        /// </summary>
        internal static String[] UpdateColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "PERMISSION", "PERMISSIONCHILD", "SORTORDER", "SUID", "USERCODE", "USERDATE", "USERSERVER" };

        /// <summary>
        /// This private object contains the name of all columns, that can be used take part in read actions during db access
        /// </summary>
        internal static String[] ReadColumnNames = { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "PERMISSION", "PERMISSIONCHILD", "SORTORDER", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };

        /// <summary>
        /// Tells me, which columns will not have a mandantory property during read access
        /// </summary>
        internal static String[] OptionalColumnNames =  { };

        /// <summary>
        /// Returned by TableName and matches the name in the TableName attribute on the class;
        /// these three static fields are not readonly, so an assignment elsewhere would change the
        /// values for every instance.
        /// </summary>
        internal static string cmsTableName = "APP_LOV_NODETYPE";
        internal static string cmsTableOwner = "CRETA2";
        /// <summary>
        /// Returned as is by the ClassName property; the value is not derived from the actual type
        /// name.
        /// </summary>
        internal static string cmsClassName = "AppLovNodeTypeItemC";

        #endregion private and corresponding internal functions
        #endregion functions

    }

    #endregion general stuff
}
