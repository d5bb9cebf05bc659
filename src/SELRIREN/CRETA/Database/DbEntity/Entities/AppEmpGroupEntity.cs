/*
 * One APP_EMPGROUP row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Derives from EntityBase rather than AuditEntityBase and has no server columns; SUID and
    /// FLAGSInt match the ISuid and IFlags member names.
    /// </summary>
    public class AppEmpGroupEntity : EntityBase, IAppEmpGroupItem
    {
        private string _empsuid = string.Empty;
        private int _flags;
        private string _groupsuid = string.Empty;
        private bool _isdeleted;
        private string _suid = string.Empty;

        /// <summary>
        /// EmpSUID and GROUPSUID are string keys stored without lookup or duplicate check, and each
        /// setter calls SetModified even for an unchanged value.
        /// </summary>
        public string EmpSUID { get => _empsuid; set { _empsuid = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public string GROUPSUID { get => _groupsuid; set { _groupsuid = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
    }
}
