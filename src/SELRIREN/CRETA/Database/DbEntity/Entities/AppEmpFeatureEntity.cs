/*
 * One APP_EMPFEATURE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Identifies its employee and feature by int IDs (EmpID, FeatureID), whereas
    /// AppEmpFileCategoryEntity, AppEmpGroupEntity and AppEmpNodeEntity hold the employee as the
    /// string EmpSUID.
    /// </summary>
    public class AppEmpFeatureEntity : AuditEntityBase, IAppEmpFeatureItem
    {
        private int _id;
        private int _featureid;
        private int _empid;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private int _flags;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        /// <summary>
        /// ID is an ordinary settable property: assigning it calls SetModified like any other
        /// column, and nothing here keeps it unique or nonzero.
        /// </summary>
        public int ID { get => _id; set { _id = value; SetModified(); } }
        /// <summary>
        /// New entities start with FeatureID and EmpID at 0.
        /// </summary>
        public int FeatureID { get => _featureid; set { _featureid = value; SetModified(); } }
        public int EmpID { get => _empid; set { _empid = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
