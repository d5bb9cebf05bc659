/*
 * One APP_MAIL row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// The mail body is held in nine separate strings, BODY1 to BODY9, declared in two groups with
    /// other columns between them; nothing here joins them into one text or says which parts are in
    /// use.
    /// </summary>
    public class AppMailEntity : AuditEntityBase, IAppMailItem
    {
        /// <summary>
        /// ATTACHEDFILE is one string; nothing here splits or parses it or checks that it names an
        /// existing file.
        /// </summary>
        private string _attachedfile = string.Empty;
        private string _body1 = string.Empty;
        private string _body2 = string.Empty;
        private string _body3 = string.Empty;
        private string _datatag = string.Empty;
        private string _description = string.Empty;
        private int _flagsint;
        private bool _isdeleted;
        /// <summary>
        /// The SUID fields for mail type, object, owner, project and sender are plain strings that
        /// start empty; none is checked against another table here.
        /// </summary>
        private string _mailtypesuid = string.Empty;
        private string _name = string.Empty;
        private string _objectsuid = string.Empty;
        private string _ownersuid = string.Empty;
        private string _projectsuid = string.Empty;
        private string _sendersuid = string.Empty;
        /// <summary>
        /// BODYCRC is stored as given and is not recomputed when any BODY part changes, so after a
        /// body is edited it keeps its old value until set again.
        /// </summary>
        private int _bodycrc;
        private string _body4 = string.Empty;
        private string _body5 = string.Empty;
        private string _body6 = string.Empty;
        private string _body7 = string.Empty;
        private string _body8 = string.Empty;
        private string _body9 = string.Empty;

        public string ATTACHEDFILE { get => _attachedfile; set { _attachedfile = value; SetModified(); } }
        /// <summary>
        /// Each body setter replaces only its own part; writing BODY1 leaves BODY2 to BODY9 as they
        /// were.
        /// </summary>
        public string BODY1 { get => _body1; set { _body1 = value; SetModified(); } }
        public string BODY2 { get => _body2; set { _body2 = value; SetModified(); } }
        public string BODY3 { get => _body3; set { _body3 = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public int FLAGSInt { get => _flagsint; set { _flagsint = value; SetModified(); } }
        /// <summary>
        /// ISDELETED is independent of the body and attachment fields; setting it clears none of
        /// them.
        /// </summary>
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string MAILTYPESUID { get => _mailtypesuid; set { _mailtypesuid = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string OBJECTSUID { get => _objectsuid; set { _objectsuid = value; SetModified(); } }
        public string OWNERSUID { get => _ownersuid; set { _ownersuid = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string SENDERSUID { get => _sendersuid; set { _sendersuid = value; SetModified(); } }
        public int BODYCRC { get => _bodycrc; set { _bodycrc = value; SetModified(); } }
        public string BODY4 { get => _body4; set { _body4 = value; SetModified(); } }
        public string BODY5 { get => _body5; set { _body5 = value; SetModified(); } }
        public string BODY6 { get => _body6; set { _body6 = value; SetModified(); } }
        public string BODY7 { get => _body7; set { _body7 = value; SetModified(); } }
        public string BODY8 { get => _body8; set { _body8 = value; SetModified(); } }
        public string BODY9 { get => _body9; set { _body9 = value; SetModified(); } }
    }
}
