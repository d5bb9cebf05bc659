/*
 * One APP_CALBOMSECTOR row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Nine properties: ProjectSUID and SoftwareVersionNr, plus the deletion, tag, flag, sync and
    /// server columns that AppCalbomlabelEntity also has under the same names.
    /// </summary>
    public class AppCalbomsectorEntity : AuditEntityBase, IAppCalbomsectorItem
    {
        private string _projectsuid = string.Empty;
        private string _softwareversionnr = string.Empty;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private int _flags;
        private string _synctag = string.Empty;
        private int _syncflags;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        /// <summary>
        /// ProjectSUID is spelled in mixed case, unlike the PROJECTSUID member of IProjectSuid that
        /// AppCusMappingEntity uses.
        /// </summary>
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        /// <summary>
        /// The version number is a string, so values are stored as typed and are never compared or
        /// parsed here.
        /// </summary>
        public string SoftwareVersionNr { get => _softwareversionnr; set { _softwareversionnr = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string SyncTag { get => _synctag; set { _synctag = value; SetModified(); } }
        public int SyncFlags { get => _syncflags; set { _syncflags = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
