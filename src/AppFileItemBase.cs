/*
 * Wraps one file record entity and exposes its table columns as properties; every property reads
 * and writes through the wrapped entity, and string setters turn null into an empty string. A new
 * record gets a fresh SUID, creation stamps and the Added state from InitNew, while a stored one
 * is filled from a row array by InitRead, which reads positions in ReadColumnNames order and
 * leaves it Unchanged. Saving dispatches on DataRowState to insert or update commands run by a
 * lazily created AppFileBase helper, and succeeds only when exactly one row is affected. Four
 * static name arrays decide which columns each command writes or reads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Enums;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable][TableName("APP_FILE"  ,2147483647)]
    public class AppFileItemBase : DALItemBase, IDisposable, IAppFileItem
    {
        /// <summary>
        /// Helper used only to run insert and update commands for this single item; it is created
        /// on first use through DummyParent.
        /// </summary>
        private AppFileBase<AppFileItemBase> _dummyParent;

        /// <summary>
        /// The base class gets its column lists from these overrides, so the static arrays below
        /// control what gets read and written.
        /// </summary>
        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;
        
        public override string TableName    => cmsTableName;
        public override string TableOwner   => cmsTableOwner;
        public override string ClassName    => cmsClassName;

        /// <summary>
        /// All column properties delegate to this object, so replacing it through the second
        /// constructor or the setter swaps every value at once.
        /// </summary>
        public IAppFileItem Entity { get; set; } = new DbEntity.Entities.AppFileEntity();

        public AppFileItemBase()
        {
        }
        public AppFileItemBase(IAppFileItem entity) {
            this.Entity = entity;
        }
        /// <summary>
        /// The finalizer path passes false to Dispose.
        /// </summary>
        ~AppFileItemBase()
        {
            Dispose(false);
        }
        protected AppFileBase<AppFileItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppFileBase<AppFileItemBase>());

        public static string cmsTableName = "APP_FILE";
        public static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppFileItemClass";

        /// <summary>
        /// The audit and key properties cast Entity to narrower interfaces, so an entity that does
        /// not implement ISuid, IUsercode, IUserdate, ICreatecode, ICreatedate or IEntityBase
        /// throws InvalidCastException when the matching property is used.
        /// </summary>
        public override string SUID { get => ((ISuid)this.Entity).SUID; set => ((ISuid)this.Entity).SUID = value ?? string.Empty; }

        /// <summary>
        /// The getter always returns null and the setter always throws NotImplementedException, so
        /// GetSKValue always yields null and SetSKValue always throws.
        /// </summary>
        public override string SKValue { 
            get { return null; }
            set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
        }


        public override   string GetSKValue()
        {
            return SKValue;
        }

        public override   void SetSKValue(string value)
        {
            SKValue = value;
        }

        /// <summary>
        /// Setters for DESCRIPTION, Name, PROJECTSUID and FileTypeSUID replace null with an empty
        /// string, so the entity never receives null through them; numeric and bool values pass
        /// through unchanged.
        /// </summary>
        public string DESCRIPTION { get => this.Entity.DESCRIPTION; set { this.Entity.DESCRIPTION = value ?? string.Empty; } }
        public int FILECRC { get => this.Entity.FILECRC; set => this.Entity.FILECRC = value; }
        public double FILEDATE { get => this.Entity.FILEDATE; set => this.Entity.FILEDATE = value; }
        public int FileSize { get => this.Entity.FileSize; set => this.Entity.FileSize = value; }
        public int FLAGSInt { get => this.Entity.FLAGSInt; set => this.Entity.FLAGSInt = value; }
        public bool ISDELETED { get => this.Entity.ISDELETED; set => this.Entity.ISDELETED = value; }
        public bool ISZIPPED { get => this.Entity.ISZIPPED; set => this.Entity.ISZIPPED = value; }
        public string Name { get => this.Entity.Name; set { this.Entity.Name = value ?? string.Empty; } }
        public string PROJECTSUID { get => this.Entity.PROJECTSUID; set => this.Entity.PROJECTSUID = value ?? string.Empty; }

        public DateTime GetCreateDate(bool GMT = false) {
            return this.CREATEDATE.ToDateTime(GMT);
        }
        public void SetCreateDate(DateTime value, bool GMT = false) {
            this.CREATEDATE = value.ToDouble(GMT);
        }
        public DateTime GetUserDate(bool GMT = false) {
            return this.USERDATE.ToDateTime(GMT);
        }
        public void SetUserDate(DateTime value, bool GMT = false) {
            this.USERDATE = value.ToDouble(GMT);
        }

        public override string USERCODE { get => ((IUsercode)this.Entity).USERCODE; set => ((IUsercode)this.Entity).USERCODE = value ?? string.Empty; }
        public override double  USERDATE { get => ((IUserdate)this.Entity).USERDATE; set => ((IUserdate)this.Entity).USERDATE = value ; }
        public override string CREATECODE { get => ((ICreatecode)this.Entity).CREATECODE; set => ((ICreatecode)this.Entity).CREATECODE = value ?? string.Empty; }
        public override double  CREATEDATE { get => ((ICreatedate)this.Entity).CREATEDATE; set => ((ICreatedate)this.Entity).CREATEDATE = value ; }
        public override DataRowState DataRowState { get => ((IEntityBase)this.Entity).DataRowState; set => ((IEntityBase)this.Entity).DataRowState = value ; }
        public override bool HasChanged { get => ((IEntityBase)this.Entity).HasChanged; set => ((IEntityBase)this.Entity).HasChanged = value ; }
        public override void AcceptChanges() => ((IEntityBase)this.Entity).AcceptChanges();

        
        /// <summary>
        /// Refreshes only the modification stamps with the current user code and time and leaves
        /// CREATECODE and CREATEDATE untouched.
        /// </summary>
        protected override void SetModifiedValues() { 
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble(); 
        }

        /// <summary>
        /// Returns true only when the command reports exactly one affected row; for example an
        /// update that matches no row returns 0 and gives false. Deleted and any other state never
        /// touch the database and return false, and exceptions are logged and also end in false.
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
                    default:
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
        /// Follows the same rules as the synchronous save; exceptions thrown by the awaited
        /// commands are caught and logged here as well.
        /// </summary>
        protected async override Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rca = await DummyParent.ExecuteInsertCommandAsync(
                            this);
                        return rca == 1;
                    case DataRowState.Modified:
                        var rcm = await DummyParent.ExecuteUpdateCommandAsync(
                            this);
                        return rcm == 1;
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                    default:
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
        /// FileTypeID has no setter and comes straight from the entity, while FileTypeSUID can be
        /// set.
        /// </summary>
        public AppFileTypeIdEnum FileTypeID { get => Entity.FileTypeID; }
        public string FileTypeSUID { get => Entity.FileTypeSUID; set => Entity.FileTypeSUID = value ?? string.Empty; }

        public override void InitNew()
        {
            // The mask keeps only bits 0x10, 0x20 and 0x40, then 0x08 is set; for example 0x7F
            // becomes 0x70 and then 0x78.
            mbBooleanData &= 0x70;
            mbBooleanData |= 0x08;

            this.SUID = MDataAccesLayer.DAL_GetSUID();
            this.CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            this.CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // USERDATE copies CREATEDATE, so both stamps of a new record hold the same moment.
            this.USERDATE = CREATEDATE;
            this.USERCODE = "=";
            this.DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// Index i reads ReadColumnNames[i], so reordering that array means renumbering every read
        /// here. Because OptionalColumnNames is empty, every check passes and all fifteen positions
        /// are read; a name added there would skip that column and keep the entity's current value.
        /// ISDELETED at position 6 is read without that check, with false as the default, and
        /// compared to 0. DESCRIPTION and NAME go through the entity's SetX_Unsafe methods rather
        /// than this class's null-coalescing setters.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
                this.Entity.SetDescription_Unsafe(values.Getstring(0));
            if (!OptionalColumnNames.Any(p => p.Equals("FILECRC", StringComparison.OrdinalIgnoreCase)))
                this.FILECRC = values.Getint(1);
            if (!OptionalColumnNames.Any(p => p.Equals("FILEDATE", StringComparison.OrdinalIgnoreCase)))
                this.FILEDATE = values.Getdouble(2);
            if (!OptionalColumnNames.Any(p => p.Equals("FILESIZE", StringComparison.OrdinalIgnoreCase)))
                this.FileSize = values.Getint(3);
            if (!OptionalColumnNames.Any(p => p.Equals("FILETYPESUID", StringComparison.OrdinalIgnoreCase)))
                this.FileTypeSUID = values.Getstring(4);
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
                this.FLAGSInt = values.Getint(5);
            this.ISDELETED = (0 != values.GetNoNullBool01(6, false));
            if (!OptionalColumnNames.Any(p => p.Equals("ISZIPPED", StringComparison.OrdinalIgnoreCase)))
                this.ISZIPPED = values.Getbool(7);
            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
                this.Entity.SetName_Unsafe(values.Getstring(8));
            if (!OptionalColumnNames.Any(p => p.Equals("PROJECTSUID", StringComparison.OrdinalIgnoreCase)))
                this.PROJECTSUID = values.Getstring(9);
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                this.SUID = values.Getstring(10);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
                this.CREATECODE = values.Getstring(11);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
                this.CREATEDATE = values.Getdouble(12);
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
                this.USERCODE = values.Getstring(13);
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                this.USERDATE = values.Getdouble(14);

            // The same 0x70 mask as InitNew, but 0x0A is set instead of 0x08; for example 0x00
            // becomes 0x0A.
            mbBooleanData &= 0x70;
            mbBooleanData |= 0x0A;

            // Marking the row Unchanged after a read means a save does nothing until the state is
            // changed to Added or Modified.
            this.AcceptChanges();
            this.DataRowState = DataRowState.Unchanged;
        }

        /// <summary>
        /// ColumnNames and InsertColumnNames hold the same seventeen names, including CREATESERVER
        /// and USERSERVER, which have no property in this class and are not read by InitRead.
        /// </summary>
        internal static string[] ColumnNames =
        {
            "DESCRIPTION","FILECRC","FILEDATE","FILESIZE","FILETYPESUID","FLAGS","ISDELETED","ISZIPPED","NAME","PROJECTSUID","SUID","CREATECODE","CREATEDATE","CREATESERVER","USERCODE","USERDATE","USERSERVER"

        };

        internal static string[] InsertColumnNames =
        {
            "DESCRIPTION","FILECRC","FILEDATE","FILESIZE","FILETYPESUID","FLAGS","ISDELETED","ISZIPPED","NAME","PROJECTSUID","SUID","CREATECODE","CREATEDATE","CREATESERVER","USERCODE","USERDATE","USERSERVER"
        };

        /// <summary>
        /// The fourteen update columns leave out CREATECODE, CREATEDATE and CREATESERVER, so an
        /// update does not overwrite the creation stamps.
        /// </summary>
        internal static string[] UpdateColumnNames =
        {
            "DESCRIPTION","FILECRC","FILEDATE","FILESIZE","FILETYPESUID","FLAGS","ISDELETED","ISZIPPED","NAME","PROJECTSUID","SUID","USERCODE","USERDATE","USERSERVER"
        };

        /// <summary>
        /// The fifteen read columns leave out both server columns; their order fixes the value
        /// positions InitRead expects.
        /// </summary>
        internal static string[] ReadColumnNames =
        {
            "DESCRIPTION","FILECRC","FILEDATE","FILESIZE","FILETYPESUID","FLAGS","ISDELETED","ISZIPPED","NAME","PROJECTSUID","SUID","CREATECODE","CREATEDATE","USERCODE","USERDATE"
        };

        /// <summary>
        /// Being empty, this list makes InitRead read every column; any name listed here, compared
        /// case-insensitively, is skipped on read.
        /// </summary>
        internal static string[] OptionalColumnNames = {
        };
    }
}
