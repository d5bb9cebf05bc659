/*
 * Maps the employee-feature item onto its table. It declares one column list for each database
 * operation, plus the table name, the owner, the class name and a helper table object that is
 * built only when first needed. The overriding properties pass these arrays to the base class. The
 * order of the read list must match the value indices that InitRead uses in the other part of this
 * class.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [System.Serializable,
     SELRIREN.CRETA.Database.XDAL.DAL.Base.TableName("APP_EMPFEATURE", 2147483647)]
    public partial class AppEmpFeatureItemBase : 
        SELRIREN.CRETA.Database.XDAL.DAL.Base.DALItemBase,
        SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IIsDeleted,
        SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppEmpFeatureItem
    {

        /// <summary>
        /// Static array to be used in base class, runtime check is expensive
        /// </summary>
        #region Column names
        internal static string[] ColumnNames = new[] {
            "ID",
            "FeatureID",
            "EmpID",
            "ISDELETED",
            "DataTag",
            "Flags",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER"
        };
        #endregion

        #region Column names for InsertCommand (readonly columns not allowed)
        /// <summary>
        /// This is the full column list without ID, so an insert never supplies a value for ID.
        /// </summary>
        internal static string[] InsertColumnNames = new[] {
            "FeatureID",
            "EmpID",
            "ISDELETED",
            "DataTag",
            "Flags",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER"
        };
        #endregion

        #region Column names for UpdateCommand (readonly columns not allowed)
        /// <summary>
        /// ID and the three CREATE columns are left out. An update therefore writes the user stamps
        /// set by SetModifiedValues and keeps the creation stamps written at insert.
        /// </summary>
        internal static string[] UpdateColumnNames = new[] {
            "FeatureID",
            "EmpID",
            "ISDELETED",
            "DataTag",
            "Flags",
            "USERCODE",
            "USERDATE",
            "UserServer"
        };
        #endregion

        #region Column names for Read (all columns used)
        /// <summary>
        /// The position of each name is the index InitRead reads from the row values. For example,
        /// position 0 is ID, 4 is DataTag and 11 is CREATESERVER. If these entries are reordered
        /// without changing InitRead, values are loaded into the wrong properties.
        /// </summary>
        internal static string[] ReadColumnNames = new[] {
            "ID",
            "FeatureID",
            "EmpID",
            "ISDELETED",
            "DataTag",
            "Flags",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER"
        };
        #endregion

        /// <summary>
        /// Columns that can be loaded optional, i.e. query table doesn't have these columns
        /// </summary>
        #region Column names
        internal static string[] OptionalColumnNames = new string[] {
        };
        #endregion
        /// <summary>
        /// Each property returns the shared static array itself rather than a copy, so changing an
        /// element affects every instance of this class.
        /// </summary>
        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;

        /// <summary>
        /// Returns the name of the database table. Overriden to provide library backwards compatability.
        /// </summary>
        public override string TableName
        {
            // The name comes from a static field, so every instance reports the same table name.
            get => cmsTableName;
        }

        /// <summary>
        /// Returns the name of the database owner. Overriden to provide library backwards compatability.
        /// </summary>
        public override string TableOwner
        {
            get => cmsTableOwner;
        }

        internal static string cmsTableName = "APP_EMPFEATURE";
        /// <summary>
        /// The owner is kept beside the table name and is returned through TableOwner.
        /// </summary>
        internal static string cmsTableOwner = "CRETA2";

        /// <summary>
        /// Returns the class name. Overriden to provide library backwards compatability.
        /// </summary>
        public override string ClassName
        {
            get => cmsClassName;
        }
        /// <summary>
        /// This string is what ClassName returns, and its spelling differs from the C# type name.
        /// </summary>
        internal static string cmsClassName = "AppEmpfeatureItemClass";

        /// <summary>
        /// Dummy AppEmpFeatureBase class that allows properly calling 
        /// it's non static methods regardless of the class this item 
        /// is associated with.
        /// </summary>
        protected SELRIREN.CRETA.Database.XDAL.DAL.AppEmpFeatureBase<SELRIREN.CRETA.Database.XDAL.DAL.AppEmpFeatureItemBase> 
            DummyParent
        {
            // The helper is created on first access and then reused for the life of this item. The
            // save methods pass this item to its insert and update commands.
            get => _dummyParent ?? (_dummyParent =new SELRIREN.CRETA.Database.XDAL.DAL.AppEmpFeatureBase<SELRIREN.CRETA.Database.XDAL.DAL.AppEmpFeatureItemBase>());
        }

        /// <summary>
        /// This field stays null until DummyParent is first read.
        /// </summary>
        private SELRIREN.CRETA.Database.XDAL.DAL.AppEmpFeatureBase<SELRIREN.CRETA.Database.XDAL.DAL.AppEmpFeatureItemBase>
            _dummyParent;
            
    }
}
