/*
 * One APP_PROJECTREQUEST row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Each setter stores its value unchecked and then calls SetModified, so a value equal to the
    /// old one still goes through SetModified.
    /// </summary>
    public class AppProjectrequestEntity : AuditEntityBase, IAppProjectrequestItem
    {
        private string _projectsuid = string.Empty;
        private string _grantedbysuid = string.Empty;
        private string _requestersuid = string.Empty;
        /// <summary>
        /// The request status is a bare int starting at 0; no range or set of allowed values is
        /// enforced here.
        /// </summary>
        private int _requeststatusid;
        /// <summary>
        /// The accepted and expiration dates keep the stored double form, OLE Automation days in
        /// UTC, and start at 0. EntityExtensions.ToDateTime(value, gmt) converts them and yields
        /// local time when gmt is false. Nothing here checks that expiration comes after
        /// acceptance.
        /// </summary>
        private double _accepteddate;
        private double _expirationdate;
        private bool _isdeleted;
        private string _name = string.Empty;
        private string _description = string.Empty;
        private string _datatag = string.Empty;
        private int _flags;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        /// <summary>
        /// Granter, requester and project are independent SUID strings, and a setter accepts any of
        /// them without requiring it to be non-empty.
        /// </summary>
        public string GrantedBySUID { get => _grantedbysuid; set { _grantedbysuid = value; SetModified(); } }
        public string RequesterSUID { get => _requestersuid; set { _requestersuid = value; SetModified(); } }
        public int RequestStatusID { get => _requeststatusid; set { _requeststatusid = value; SetModified(); } }
        public double AcceptedDate { get => _accepteddate; set { _accepteddate = value; SetModified(); } }
        public double ExpirationDate { get => _expirationdate; set { _expirationdate = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
