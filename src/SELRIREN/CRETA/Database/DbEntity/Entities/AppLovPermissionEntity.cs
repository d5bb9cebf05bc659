/*
 * One APP_LOV_PERMISSION row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// FLAGSInt is kept as a raw int with no enum view in this class, next to text fields and an
    /// ISDELETED bool.
    /// </summary>
    public class AppLovPermissionEntity : AuditEntityBase, IAppLovPermissionItem
    {
        private string _datatag = string.Empty;
        private string _description = string.Empty;
        private int _flagsint;
        private bool _isdeleted;
        private string _name = string.Empty;

        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public int FLAGSInt { get => _flagsint; set { _flagsint = value; SetModified(); } }
        /// <summary>
        /// ISDELETED is only a stored bool; setting it to true removes nothing and, like the other
        /// setters here, just records the value and calls SetModified.
        /// </summary>
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
    }
}
