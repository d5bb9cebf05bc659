/*
 * One APP_DROPBOXLOG row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Mixes spellings: ParentSUID and RevisionSUID are mixed case while SOFTWARESUID, VARIANTSUID
    /// and FILESUID are upper case, and DATATAG and FLAGSInt follow IDataTag and IFlags. Callers
    /// must use the names exactly as declared.
    /// </summary>
    public class AppDropBoxLogEntity : AuditEntityBase, IAppDropBoxLogItem
    {
        private string _name = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// The five SUID fields are independent strings starting at string.Empty, and no member
        /// checks them against each other or against stored rows.
        /// </summary>
        private string _parentsuid = string.Empty;
        private string _revisionsuid = string.Empty;
        private string _softwaresuid = string.Empty;
        private string _variantsuid = string.Empty;
        private string _filesuid = string.Empty;
        /// <summary>
        /// ISDELETED is a stored bool only; setting it calls SetModified and removes nothing.
        /// </summary>
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private int _flags;

        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        public string ParentSUID { get => _parentsuid; set { _parentsuid = value; SetModified(); } }
        public string RevisionSUID { get => _revisionsuid; set { _revisionsuid = value; SetModified(); } }
        public string SOFTWARESUID { get => _softwaresuid; set { _softwaresuid = value; SetModified(); } }
        public string VARIANTSUID { get => _variantsuid; set { _variantsuid = value; SetModified(); } }
        public string FILESUID { get => _filesuid; set { _filesuid = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
    }
}
