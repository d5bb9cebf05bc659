/*
 * One APP_CBDOCUMENTATIONIMPACT row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Holds two string keys, CBDocumentationSUID and ImpactSUID, with value, documentation and
    /// description text; nothing here checks that the keys are set, exist, or form a unique pair.
    /// </summary>
    public class AppCbdocumentationImpactEntity : AuditEntityBase, IAppCbdocumentationImpactItem
    {
        private string _cbdocumentationsuid = string.Empty;
        private string _impactsuid = string.Empty;
        /// <summary>
        /// ImpactValue is a string, so numeric-looking values are kept as text and never parsed.
        /// </summary>
        private string _impactvalue = string.Empty;
        private string _impactdocumentation = string.Empty;
        /// <summary>
        /// Description is mixed case, matching IDescriptionMixedCase rather than IDescription.
        /// </summary>
        private string _description = string.Empty;
        private bool _isdeleted;
        private int _flags;
        private string _datatag = string.Empty;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        /// <summary>
        /// Setters call SetModified after every assignment, equal values included.
        /// </summary>
        public string CBDocumentationSUID { get => _cbdocumentationsuid; set { _cbdocumentationsuid = value; SetModified(); } }
        public string ImpactSUID { get => _impactsuid; set { _impactsuid = value; SetModified(); } }
        public string ImpactValue { get => _impactvalue; set { _impactvalue = value; SetModified(); } }
        public string ImpactDocumentation { get => _impactdocumentation; set { _impactdocumentation = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        /// <summary>
        /// Setting ISDELETED only stores the bool; it removes nothing.
        /// </summary>
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
