/*
 * One APP_CUS_MAPPING row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Uses the upper-case names DATATAG, FLAGSInt and PROJECTSUID and the name Name, matching
    /// IDataTag, IFlags, IProjectSuid and IName, whereas its position column is TableIndex rather
    /// than IIndex.Index.
    /// </summary>
    public class AppCusMappingEntity : AuditEntityBase, IAppCusMappingItem
    {
        private string _cretasuid = string.Empty;
        /// <summary>
        /// The _customerid field backs the CUSTOMER_ID property; CRETASUID and CUSTOMER_ID are both
        /// free strings with no pairing or uniqueness check.
        /// </summary>
        private string _customerid = string.Empty;
        private string _datatag = string.Empty;
        private int _flags;
        private bool _isdeleted;
        private string _name = string.Empty;
        private string _projectsuid = string.Empty;
        /// <summary>
        /// TableIndex starts at 0 on a new entity and takes any int, negative included.
        /// </summary>
        private int _tableindex;
        private string _createserver = string.Empty;
        private string _userserver = string.Empty;

        /// <summary>
        /// Setters call SetModified even when the assigned value equals the current one.
        /// </summary>
        public string CRETASUID { get => _cretasuid; set { _cretasuid = value; SetModified(); } }
        public string CUSTOMER_ID { get => _customerid; set { _customerid = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public int TableIndex { get => _tableindex; set { _tableindex = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
    }
}
