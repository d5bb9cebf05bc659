/*
 * One APP_REVIEWCOMMENT row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Every setter stores its value and then calls SetModified, even when the value is unchanged;
    /// no value is checked or trimmed.
    /// </summary>
    public class AppReviewcommentEntity : AuditEntityBase, IAppReviewcommentItem
    {
        /// <summary>
        /// The policy, ticket and user SUIDs link this comment to other rows by value only; nothing
        /// here loads or checks those rows.
        /// </summary>
        private string _cbdocumentationpolicysuid = string.Empty;
        private string _reviewticketsuid = string.Empty;
        private string _usersuid = string.Empty;
        /// <summary>
        /// The comment text sits in a string field that starts empty, and the setter accepts null
        /// or text of any length.
        /// </summary>
        private string _reviewcomment = string.Empty;
        /// <summary>
        /// CommentType and Description are both ints starting at 0, so Description holds a number
        /// here, not text.
        /// </summary>
        private int _commenttype;
        private int _description;
        private bool _isdeleted;
        private int _flags;
        private string _datatag = string.Empty;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public string CBDocumentationPolicySUID { get => _cbdocumentationpolicysuid; set { _cbdocumentationpolicysuid = value; SetModified(); } }
        public string ReviewTicketSUID { get => _reviewticketsuid; set { _reviewticketsuid = value; SetModified(); } }
        public string UserSUID { get => _usersuid; set { _usersuid = value; SetModified(); } }
        public string ReviewComment { get => _reviewcomment; set { _reviewcomment = value; SetModified(); } }
        public int CommentType { get => _commenttype; set { _commenttype = value; SetModified(); } }
        public int Description { get => _description; set { _description = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
