/*
 * One APP_EMPNODE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Derives from EntityBase and carries two permission values for an employee on a node,
    /// PERMISSION and PERMISSIONCHILD, plus project, flag and deletion columns.
    /// </summary>
    public class AppEmpNodeEntity : EntityBase, IAppEmpNodeItem
    {
        private string _empsuid = string.Empty;
        private int _flags;
        private bool _isdeleted;
        private string _nodesuid = string.Empty;
        /// <summary>
        /// The two PermissionEnum fields are independent: setting one never changes the other, and
        /// both start at the enum's zero value.
        /// </summary>
        private PermissionEnum _permission;
        private PermissionEnum _permissionchild;
        private string _projectsuid = string.Empty;
        private string _suid = string.Empty;

        public string EmpSUID { get => _empsuid; set { _empsuid = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        /// <summary>
        /// NodeSUID, EmpSUID and PROJECTSUID are strings stored as given; the class does not check
        /// that the node belongs to the project.
        /// </summary>
        public string NodeSUID { get => _nodesuid; set { _nodesuid = value; SetModified(); } }
        public PermissionEnum PERMISSION { get => _permission; set { _permission = value; SetModified(); } }
        public PermissionEnum PERMISSIONCHILD { get => _permissionchild; set { _permissionchild = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
    }
}
