/*
 * Holds one APP_CUS_MAPPING row as a wrapper around an entity object: every column property reads
 * and writes straight through to Entity, and string setters turn null into an empty string. A row
 * is either started with InitNew, which assigns a new SUID and creation audit values and marks it
 * Added, or filled from a database value array with InitRead, which marks it Unchanged. Saving
 * routes on DataRowState to a lazily built table handler that runs an insert for Added rows and an
 * update for Modified rows. A save reports success only when exactly one row is affected. The
 * static column lists tell the base class which columns each command covers.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;
    using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
    using SELRIREN.CRETA.Database.DbEntity.Entities;
    using SELRIREN.CRETA.Database.DbEntity.Extensions;
    using SELRIREN.CRETA.Database.DbEntity.Interfaces;
    using SELRIREN.CRETA.Database.XDAL.DAL.Base;
    using SELRIREN.CRETA.Utils.Enums;

    [System.Serializable]
    [TableName("APP_CUS_MAPPING", int.MaxValue)]
    public class AppCusMappingItemBase : DALItemBase, IAppCusMappingItem
    {
        /// <summary>
        /// ColumnNames, InsertColumnNames and ReadColumnNames hold the same fifteen columns in the
        /// same order, and InitRead depends on that order, reading CRETASUID from index 0 through
        /// USERSERVER at index 14.
        /// </summary>
        internal static string[] ColumnNames = new string[] { "CRETASUID", "CUSTOMER_ID", "DATATAG", "FLAGS", "ISDELETED", "NAME", "PROJECTSUID", "SUID", "TABLEINDEX", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string[] InsertColumnNames = new string[] { "CRETASUID", "CUSTOMER_ID", "DATATAG", "FLAGS", "ISDELETED", "NAME", "PROJECTSUID", "SUID", "TABLEINDEX", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// The update list has twelve columns: it drops CREATECODE, CREATEDATE and CREATESERVER, so
        /// the creation audit columns appear only in the insert list.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[] { "CRETASUID", "CUSTOMER_ID", "DATATAG", "FLAGS", "ISDELETED", "NAME", "PROJECTSUID", "SUID", "TABLEINDEX", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string[] ReadColumnNames = new string[] { "CRETASUID", "CUSTOMER_ID", "DATATAG", "FLAGS", "ISDELETED", "NAME", "PROJECTSUID", "SUID", "TABLEINDEX", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// InitRead skips any column named here, comparing names while ignoring case. With these
        /// four entries the creation code and date and the user code and date are not taken from
        /// the read values, while CREATESERVER and USERSERVER still are.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };
        internal static string cmsTableName = "APP_CUS_MAPPING";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppCusMappingItemClass";

        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;
        public override string TableName => cmsTableName;
        public override string TableOwner => cmsTableOwner;
        public override string ClassName => cmsClassName;
        private AppCusMappingBase<AppCusMappingItemBase> _dummyParent;

        /// <summary>
        /// Created on first access and then reused, so every save on this item goes through the
        /// same handler instance, which runs the insert and update commands with this item as the
        /// argument.
        /// </summary>
        protected AppCusMappingBase<AppCusMappingItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppCusMappingBase<AppCusMappingItemBase>());

        /// <summary>
        /// Every column property stores its value here. The parameterless constructor starts with a
        /// fresh AppCusMappingEntity, while the other constructor wraps an entity supplied by the
        /// caller, so changes made through this item land in that entity.
        /// </summary>
        public IAppCusMappingItem Entity { get; set; } = new AppCusMappingEntity();

        public AppCusMappingItemBase() { }

        public AppCusMappingItemBase(IAppCusMappingItem entity)
        {
            Entity = entity;
        }

        ~AppCusMappingItemBase()
        {
            Dispose(false);
        }

        #region General properties
        /// <summary>
        /// Null becomes an empty string, as for the other string columns; InitNew assigns a new
        /// value and InitRead loads the stored one.
        /// </summary>
        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }

        /// <summary>
        /// The getter always returns null and the setter always throws NotImplementedException, so
        /// GetSKValue returns null and SetSKValue throws for any value.
        /// </summary>
        public override string SKValue { get { return null; } set { throw new System.NotImplementedException("Column is readonly and cannot be set!"); } }
        public override string GetSKValue()
        {
            return SKValue;
        }

        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        #endregion

        #region Properties for Extended Tables

        #endregion

        #region Import/Export
        #endregion

        #region Backing fields for Properties automatically generated from SQL-table

        /// <summary>
        /// Gets or sets the value of the CRETASUID column in the APP_CUS_MAPPING table.
        /// </summary>
        /// <remarks>
        /// String must be set to string.Empty instead of null.
        /// <para />
        /// This string-type column does not allow NULL, so it is set to <see cref="string.Empty" /> if the passed in value is null.
        /// </remarks>
        public string CRETASUID { get => Entity.CRETASUID; set => Entity.CRETASUID = value ?? string.Empty; }

        /// <summary>
        /// Gets or sets the value of the CUSTOMER_ID column in the APP_CUS_MAPPING table.
        /// </summary>
        /// <remarks>
        /// String must be set to string.Empty instead of null.
        /// <para />
        /// CUSTOMER_ID: varchar2(10).<para />
        /// This string-type column does not allow NULL, so it is set to <see cref="string.Empty" /> if the passed in value is null.
        /// </remarks>
        public string CUSTOMER_ID { get => Entity.CUSTOMER_ID; set => Entity.CUSTOMER_ID = value ?? string.Empty; }

        /// <summary>
        /// Gets or sets the value of the TABLEINDEX column in the APP_CUS_MAPPING table.
        /// </summary>
        /// <remarks>
        /// Number(38) does not allow NULL.<para />
        /// </remarks>
        public int TableIndex { get => Entity.TableIndex; set => Entity.TableIndex = value; }

        /// <summary>
        /// Gets or sets the value of the DATATAG column in the APP_CUS_MAPPING table.
        /// </summary>
        /// <remarks>
        /// String must be set to string.Empty instead of null.
        /// <para />
        /// DATATAG: varchar2(50).<para />
        /// This string-type column does not allow NULL, so it is set to <see cref="string.Empty" /> if the passed in value is null.
        /// </remarks>
        public string DATATAG { get => Entity.DATATAG; set => Entity.DATATAG = value ?? string.Empty; }

        /// <summary>
        /// Gets or sets the value of the FLAGS column in the APP_CUS_MAPPING table.
        /// </summary>
        /// <remarks>
        /// Number(38) does not allow NULL.<para />
        /// </remarks>
        public int FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }

        /// <summary>
        /// Gets or sets the value of the ISDELETED column in the APP_CUS_MAPPING table.
        /// </summary>
        /// <remarks>
        /// Number(38) does not allow NULL.<para />
        /// </remarks>
        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }

        /// <summary>
        /// Gets or sets the value of the NAME column in the APP_CUS_MAPPING table.
        /// </summary>
        /// <remarks>
        /// String must be set to string.Empty instead of null.
        /// <para />
        /// NAME: varchar2(100).<para />
        /// This string-type column does not allow NULL, so it is set to <see cref="string.Empty" /> if the passed in value is null.
        /// </remarks>
        public string Name
        {
            get => Entity.Name;
            set => Entity.Name = value ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the value of the PROJECTSUID column in the APP_CUS_MAPPING table.
        /// </summary>
        /// <remarks>
        /// String must be set to string.Empty instead of null.
        /// <para />
        /// PROJECTSUID: varchar2(34).<para />
        /// This string-type column does not allow NULL, so it is set to <see cref="string.Empty" /> if the passed in value is null.
        /// </remarks>
        public string PROJECTSUID { get => Entity.PROJECTSUID; set => Entity.PROJECTSUID = value ?? string.Empty; }

        #region ParentData
        #endregion

        #region Data and time auditing columns

        #region UserData

        /// <summary>
        /// The audit properties share the entity's storage; SetModifiedValues rewrites the three
        /// user values, while InitNew fills both the user and creation groups.
        /// </summary>
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
        public override string USERSERVER { get => Entity.USERSERVER; set => Entity.USERSERVER = value ?? string.Empty; }

        #endregion
        #region CreateData

        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
        public override string CREATESERVER { get => Entity.CREATESERVER; set => Entity.CREATESERVER = value ?? string.Empty; }

        #endregion

        #endregion
        #endregion

        #region interface implementations

        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }

        /// <summary>
        /// Delegates to the entity; InitRead calls this once all read values are loaded.
        /// </summary>
        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Stamps the user audit columns with the current server, user code and date from the data
        /// access layer; the creation columns are left as they are.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERSERVER = MDataAccesLayer.DAL_GetUserServer();
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Chooses the command from DataRowState: Added runs an insert and Modified runs an update.
        /// Either counts as success only when the handler reports exactly one affected row, so a
        /// count of 0 or 2 gives false. Deleted only logs a warning, and other states fall through.
        /// Both of those paths return false, as does any exception, which is logged instead of
        /// thrown.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int rc = DummyParent.ExecuteInsertCommand(this);
                            return rc == 1;
                        }

                    case DataRowState.Modified:
                        {
                            int rc = DummyParent.ExecuteUpdateCommand(this);
                            return rc == 1;
                        }

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Log.Warn(ex);
            }

            return false;
        }

        /// <summary>
        /// Same routing and results as SaveItemWithoutParent, awaiting the handler's asynchronous
        /// insert or update. An exception raised while awaiting is caught here and logged, giving
        /// false.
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
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Log.Warn(ex);
            }

            return false;
        }
        #endregion

        /// <summary>
        /// The cast does not check the value, so a TableIndex with no matching CusMappingTableEnum
        /// member still yields an enum value holding that number.
        /// </summary>
        public CusMappingTableEnum TableIndexEnum => (CusMappingTableEnum)TableIndex;

        public override void InitNew()
        {
            // Keeps only bits 4 to 6 of the stored flags and sets bit 3; for example 245
            // (0b11110101) masks to 112 and becomes 120.
            int nTemp = mbBooleanData & 0b01110000;
            nTemp |= 8;
            mbBooleanData = (short)nTemp;

            // A fresh SUID is fetched on every call, so calling InitNew on an item that already
            // has one gives it a new identity.
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer();
            // USERDATE copies CREATEDATE rather than asking for the date again, so both hold the
            // identical value; the user code and server get "=" instead of real values.
            USERDATE = CREATEDATE;
            USERCODE = "=";
            USERSERVER = "=";
            // Marks the row Added so the next save takes the insert path.
            DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Expects values in ReadColumnNames order, with each position read through a typed Get
        /// helper. A column whose name is in OptionalColumnNames is left untouched.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals(
                "CRETASUID", System.StringComparison.OrdinalIgnoreCase)))
            {
                CRETASUID = values.Getstring(0);
            }

            if (!OptionalColumnNames.Any(p => p.Equals(
                "CUSTOMER_ID", System.StringComparison.OrdinalIgnoreCase)))
            {
                CUSTOMER_ID = values.Getstring(1);
            }

            if (!OptionalColumnNames.Any(p => p.Equals(
                "DATATAG", System.StringComparison.OrdinalIgnoreCase)))
            {
                DATATAG = values.Getstring(2);
            }

            if (!OptionalColumnNames.Any(p => p.Equals(
                "FLAGS", System.StringComparison.OrdinalIgnoreCase)))
            {
                FLAGSInt = values.Getint(3);
            }

            // ISDELETED is read without the optional-column check; any nonzero result from
            // GetNoNullBool01 becomes true.
            ISDELETED = values.GetNoNullBool01(4) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals(
                "NAME", System.StringComparison.OrdinalIgnoreCase)))
            {
                // NAME goes through the entity's SetName_Unsafe instead of the Name property, so
                // the property setter's null-to-empty replacement is not applied here.
                Entity.SetName_Unsafe(values.Getstring(5));
            }

            if (!OptionalColumnNames.Any(p => p.Equals(
                "PROJECTSUID", System.StringComparison.OrdinalIgnoreCase)))
            {
                PROJECTSUID = values.Getstring(6);
            }

            if (!OptionalColumnNames.Any(p => p.Equals(
                "SUID", System.StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(7);
            }

            if (!OptionalColumnNames.Any(p => p.Equals(
                "TABLEINDEX", System.StringComparison.OrdinalIgnoreCase)))
            {
                TableIndex = values.Getint(8);
            }

          #region Data and time auditing columns
          #region UserData

            // Skipped while CREATECODE is listed in OptionalColumnNames, as are CREATEDATE,
            // USERCODE and USERDATE below, which leaves those properties at their previous values.
            if (!OptionalColumnNames.Any(p => p.Equals(
                "CREATECODE", System.StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(9);
            }

            if (!OptionalColumnNames.Any(p => p.Equals(
                "CREATEDATE", System.StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(10);
            }

            if (!OptionalColumnNames.Any(p => p.Equals(
                "CREATESERVER", System.StringComparison.OrdinalIgnoreCase)))
            {
                CREATESERVER = values.Getstring(11);
            }

            if (!OptionalColumnNames.Any(p => p.Equals(
                "USERCODE", System.StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(12);
            }

            if (!OptionalColumnNames.Any(p => p.Equals(
                "USERDATE", System.StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(13);
            }

            if (!OptionalColumnNames.Any(p => p.Equals(
                "USERSERVER", System.StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = values.Getstring(14);
            }

          #endregion
          #endregion

            // Same masking as InitNew but sets 10, which is bits 1 and 3; 245 masks to 112 and
            // becomes 122.
            int nTemp = mbBooleanData & 0b01110000;
            nTemp |= 10;
            mbBooleanData = (short)nTemp;

            // Accepting changes and then forcing Unchanged keeps a freshly read row out of both
            // save paths until its state becomes Added or Modified again.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        #region ExtendedTables

        #endregion
    }
}
