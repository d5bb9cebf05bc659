/*
 * One APP_LABELSUPPLIER row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Each backing field is declared directly above the property that wraps it; the behaviour is
    /// the same as in the other row classes, the field being written first and SetModified called
    /// after.
    /// </summary>
    public class AppLabelSupplierEntity : AuditEntityBase, IAppLabelSupplierItem
    {
        /// <summary>
        /// LabelSUID and ProjectSUID are stored exactly as given; nothing here checks them against
        /// a label or project row.
        /// </summary>
        private string _labelsuid = string.Empty;
        public string LabelSUID { get => _labelsuid; set { _labelsuid = value; SetModified(); } }
        private string _projectsuid = string.Empty;
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        private string _controllername = string.Empty;
        public string ControllerName { get => _controllername; set { _controllername = value; SetModified(); } }
        private string _aliaslabelname = string.Empty;
        public string AliasLabelName { get => _aliaslabelname; set { _aliaslabelname = value; SetModified(); } }
        /// <summary>
        /// Setting ISDELETED to true only changes the field and calls SetModified; the object keeps
        /// every other value.
        /// </summary>
        private bool _isdeleted;
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        /// <summary>
        /// USERSERVER and CREATESERVER start as string.Empty, and this class never fills them in
        /// itself.
        /// </summary>
        private string _userserver = string.Empty;
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        private string _createserver = string.Empty;
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
