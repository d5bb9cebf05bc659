/*
 * One APP_SNAPSHOTFILE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Each setter writes its field and then calls SetModified, even when the value is the same;
    /// nothing is validated.
    /// </summary>
    public class AppSnapshotfileEntity : AuditEntityBase, IAppSnapshotfileItem
    {
        /// <summary>
        /// FileSUID and SnapshotSUID pair a file with a snapshot by value only, and both start
        /// empty.
        /// </summary>
        private string _filesuid = string.Empty;
        private string _snapshotsuid = string.Empty;
        /// <summary>
        /// FileHash is only stored. This class neither computes it from the file nor compares it,
        /// so it holds whatever the caller set.
        /// </summary>
        private string _filehash = string.Empty;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        /// <summary>
        /// Flags starts at 0, and no bit of it is read here.
        /// </summary>
        private int _flags;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public string FileSUID { get => _filesuid; set { _filesuid = value; SetModified(); } }
        public string SnapshotSUID { get => _snapshotsuid; set { _snapshotsuid = value; SetModified(); } }
        public string FileHash { get => _filehash; set { _filehash = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
