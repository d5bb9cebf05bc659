/*
 * One APP_CBDOCUMENTATIONPOLICY row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Same shape as AppCbdocumentationImpactEntity, with PolicySUID, NumberOfLabels and
    /// PolicyComment in place of the impact columns; each property is a field behind a SetModified
    /// setter.
    /// </summary>
    public class AppCbdocumentationPolicyEntity : AuditEntityBase, IAppCbdocumentationPolicyItem
    {
        private string _cbdocumentationsuid = string.Empty;
        private string _policysuid = string.Empty;
        /// <summary>
        /// NumberOfLabels starts at 0 and takes any int, negative values included; the entity does
        /// not count labels itself.
        /// </summary>
        private int _numberoflabels;
        private string _policycomment = string.Empty;
        private string _description = string.Empty;
        private bool _isdeleted;
        private int _flags;
        private string _datatag = string.Empty;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public string CBDocumentationSUID { get => _cbdocumentationsuid; set { _cbdocumentationsuid = value; SetModified(); } }
        /// <summary>
        /// PolicySUID is a string key with no existence check here.
        /// </summary>
        public string PolicySUID { get => _policysuid; set { _policysuid = value; SetModified(); } }
        /// <summary>
        /// No member of this class updates the count, so it changes only when a caller assigns it.
        /// </summary>
        public int NumberOfLabels { get => _numberoflabels; set { _numberoflabels = value; SetModified(); } }
        public string PolicyComment { get => _policycomment; set { _policycomment = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
