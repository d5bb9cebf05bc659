/*
 * One APP_REVIEWPOLICYDEFINITION row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Each setter writes its field and then calls SetModified, even for an unchanged value, with
    /// no checks.
    /// </summary>
    public class AppReviewpolicydefinitionEntity : AuditEntityBase, IAppReviewpolicydefinitionItem
    {
        private string _name = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// LabelFlags and Flags are separate ints starting at 0, and writing one leaves the other
        /// as it was.
        /// </summary>
        private int _labelflags;
        /// <summary>
        /// ImpactSUID is stored as given and stays an empty string until set.
        /// </summary>
        private string _impactsuid = string.Empty;
        /// <summary>
        /// Reviewers is a single string rather than a SUID field. This class does not split or
        /// parse it, so its format rests with whoever writes and reads it.
        /// </summary>
        private string _reviewers = string.Empty;
        /// <summary>
        /// Owner and deputy are independent SUIDs; nothing requires them to differ or to be set.
        /// </summary>
        private string _ownersuid = string.Empty;
        private string _deputysuid = string.Empty;
        private bool _isdeleted;
        private int _flags;
        private string _datatag = string.Empty;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        public int LabelFlags { get => _labelflags; set { _labelflags = value; SetModified(); } }
        public string ImpactSUID { get => _impactsuid; set { _impactsuid = value; SetModified(); } }
        public string Reviewers { get => _reviewers; set { _reviewers = value; SetModified(); } }
        public string OwnerSUID { get => _ownersuid; set { _ownersuid = value; SetModified(); } }
        public string DeputySUID { get => _deputysuid; set { _deputysuid = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
