/*
 * One APP_TRBFLAVOR row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Each setter writes its field and calls SetModified whether or not the value changed; no
    /// value is checked.
    /// </summary>
    public class AppTrbflavorEntity : AuditEntityBase, IAppTrbflavorItem
    {
        private string _name = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// EmpSUID and ProjectSUID are independent, start empty and may stay empty; nothing here
        /// requires either.
        /// </summary>
        private string _empsuid = string.Empty;
        private string _projectsuid = string.Empty;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        /// <summary>
        /// Flags starts at 0 and DataTag starts empty; no bit or tag format is interpreted here.
        /// </summary>
        private int _flags;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public string Name { get => _name; set { _name = value; SetModified(); } }
        /// <summary>
        /// Description uses the mixed-case spelling that DateHelper's IDescriptionMixedCase
        /// overload writes to, and Name is the property its IName overload sets.
        /// </summary>
        public string Description { get => _description; set { _description = value; SetModified(); } }
        public string EmpSUID { get => _empsuid; set { _empsuid = value; SetModified(); } }
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
