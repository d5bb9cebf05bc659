/*
 * One APP_DROPBOXDELIVERY row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Like AppDropBoxLogEntity and unlike the other AuditEntityBase entities shown, it declares no
    /// USERSERVER or CREATESERVER property; DATATAG and FLAGSInt take the IDataTag and IFlags
    /// spelling.
    /// </summary>
    public class AppDropBoxDeliveryEntity : AuditEntityBase, IAppDropBoxDeliveryItem
    {
        private string _name = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// DropBoxSUID and OwnerSUID are string keys stored without lookup.
        /// </summary>
        private string _dropboxsuid = string.Empty;
        private string _ownersuid = string.Empty;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private int _flags;
        /// <summary>
        /// ImportPriority is a plain int starting at 0; nothing in this class orders deliveries by
        /// it or limits its range.
        /// </summary>
        private int _importpriority;

        /// <summary>
        /// Every setter calls SetModified unconditionally.
        /// </summary>
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        public string DropBoxSUID { get => _dropboxsuid; set { _dropboxsuid = value; SetModified(); } }
        public string OwnerSUID { get => _ownersuid; set { _ownersuid = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public int ImportPriority { get => _importpriority; set { _importpriority = value; SetModified(); } }
    }
}
