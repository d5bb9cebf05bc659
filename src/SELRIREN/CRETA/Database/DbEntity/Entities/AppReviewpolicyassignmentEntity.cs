/*
 * One APP_REVIEWPOLICYASSIGNMENT row. Each setter marks an unchanged row Modified.
 */
using System;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Each setter writes its field and calls SetModified whether or not the value changed; nothing
    /// here validates a value.
    /// </summary>
    public class AppReviewpolicyassignmentEntity : AuditEntityBase, IAppReviewpolicyassignmentItem
    {
        private string _policysuid = string.Empty;
        /// <summary>
        /// The policy, variant, project, reviewer and revision SUIDs are independent strings that
        /// start empty, and an empty one is stored as is.
        /// </summary>
        private string _variantsuid = string.Empty;
        private string _projectsuid = string.Empty;
        private string _reviewersuid = string.Empty;
        private string _revisionsuid = string.Empty;
        /// <summary>
        /// Unlike the double dates of most entities here, the active range uses DateTime and starts
        /// at DateTime.MinValue. The kind is whatever the caller supplies, and nothing checks that
        /// ActiveFrom is not after ActiveTo.
        /// </summary>
        private DateTime _activefrom;
        private DateTime _activeto;
        /// <summary>
        /// Deactivated and ISDELETED are two separate flags, and setting one leaves the other
        /// unchanged. A row can therefore be deactivated without being deleted, or the reverse.
        /// </summary>
        private bool _deactivated;
        private bool _isdeleted;
        private int _flags;
        private string _datatag = string.Empty;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public string PolicySUID { get => _policysuid; set { _policysuid = value; SetModified(); } }
        public string VariantSUID { get => _variantsuid; set { _variantsuid = value; SetModified(); } }
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string ReviewerSUID { get => _reviewersuid; set { _reviewersuid = value; SetModified(); } }
        public string RevisionSUID { get => _revisionsuid; set { _revisionsuid = value; SetModified(); } }
        public DateTime ActiveFrom { get => _activefrom; set { _activefrom = value; SetModified(); } }
        public DateTime ActiveTo { get => _activeto; set { _activeto = value; SetModified(); } }
        public bool Deactivated { get => _deactivated; set { _deactivated = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
