/*
 * One APP_LOV_LOCK row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Twelve columns, each setter writing its field and then calling SetModified.
    /// </summary>
    public class AppLovLockEntity : AuditEntityBase, IAppLovLockItem
    {
        /// <summary>
        /// CRETASUID, EmpSUID and OBJECTSUID are plain strings with no reference checks in this
        /// class.
        /// </summary>
        private string _cretasuid = string.Empty;
        private string _datatag = string.Empty;
        private string _description = string.Empty;
        private string _empsuid = string.Empty;
        /// <summary>
        /// EXPIREDATE is a raw double that starts at 0; this class never compares it with the
        /// current time, so nothing here treats a lock as expired.
        /// </summary>
        private double _expiredate;
        private int _flags;
        /// <summary>
        /// FORMATICON is an int starting at 0, with no range check.
        /// </summary>
        private int _formaticon;
        private bool _isdeleted;
        private string _name = string.Empty;
        private string _objectsuid = string.Empty;
        /// <summary>
        /// CREATESERVER and USERSERVER start as string.Empty and are set only by callers.
        /// </summary>
        private string _createserver = string.Empty;
        private string _userserver = string.Empty;

        public string CRETASUID { get => _cretasuid; set { _cretasuid = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public string EmpSUID { get => _empsuid; set { _empsuid = value; SetModified(); } }
        /// <summary>
        /// Assigning EXPIREDATE only stores the number and calls SetModified; no other field
        /// changes.
        /// </summary>
        public double EXPIREDATE { get => _expiredate; set { _expiredate = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public int FORMATICON { get => _formaticon; set { _formaticon = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string OBJECTSUID { get => _objectsuid; set { _objectsuid = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
    }
}
