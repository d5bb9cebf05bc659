/*
 * One APP_EMPPERMISSION row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// A plain property bag with no logic beyond its setters: strings start as string.Empty and
    /// numbers and flags as 0 and false, so a new instance reads empty rather than null.
    /// </summary>
    public class AppEmpPermissionEntity : AuditEntityBase, IAppEmpPermissionItem
    {
        private string _empsuid = string.Empty;
        private int _flags;
        private bool _isdeleted;
        private int _permission;
        private int _permissionchild;
        private string _permissionsuid = string.Empty;

        /// <summary>
        /// Every setter stores the value as given, with no null, range or equality check, so
        /// writing the current value again still calls SetModified, and assigning null makes the
        /// getter return null.
        /// </summary>
        public string EmpSUID { get => _empsuid; set { _empsuid = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public int PERMISSION { get => _permission; set { _permission = value; SetModified(); } }
        public int PERMISSIONCHILD { get => _permissionchild; set { _permissionchild = value; SetModified(); } }
        public string PERMISSIONSUID { get => _permissionsuid; set { _permissionsuid = value; SetModified(); } }
    }
}
