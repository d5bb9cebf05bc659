/*
 * One APP_ATTACHMENT row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Derives from EntityBase rather than AuditEntityBase, unlike most entities here; SUID, Name
    /// and FLAGSInt have the names and types of the ISuid, IName and IFlags members.
    /// </summary>
    public class AppAttachmentEntity : EntityBase, IAppAttachmentItem
    {
        private string _suid = string.Empty;
        private string _name = string.Empty;
        private int _filecrc;
        private int _filesize;
        private bool _iszipped;
        private int _flags;

        /// <summary>
        /// Setters call SetModified with no equality check, so assigning the value already held
        /// takes the same path as a real change.
        /// </summary>
        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public int FileCRC { get => _filecrc; set { _filecrc = value; SetModified(); } }
        public int FileSize { get => _filesize; set { _filesize = value; SetModified(); } }
        public bool IsZipped { get => _iszipped; set { _iszipped = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
    }
}
