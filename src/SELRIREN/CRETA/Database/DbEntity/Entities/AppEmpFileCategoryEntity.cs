/*
 * One APP_EMPFILECATEGORY row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Holds one PermissionEnum value together with three string keys, CATEGORYSUID, EmpSUID and
    /// PROJECTSUID; nothing here checks that the combination is unique.
    /// </summary>
    public class AppEmpFileCategoryEntity : AuditEntityBase, IAppEmpFileCategoryItem
    {
        private string _categorysuid = string.Empty;
        private string _empsuid = string.Empty;
        private bool _isdeleted;
        /// <summary>
        /// A new entity starts with the enum's zero value; as with any C# enum, the setter also
        /// accepts a cast int that names no member.
        /// </summary>
        private PermissionEnum _permission;
        private string _projectsuid = string.Empty;
        private string _createserver = string.Empty;
        private string _userserver = string.Empty;

        /// <summary>
        /// Setters call SetModified after each assignment without comparing values.
        /// </summary>
        public string CATEGORYSUID { get => _categorysuid; set { _categorysuid = value; SetModified(); } }
        public string EmpSUID { get => _empsuid; set { _empsuid = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public PermissionEnum PERMISSION { get => _permission; set { _permission = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
    }
}
