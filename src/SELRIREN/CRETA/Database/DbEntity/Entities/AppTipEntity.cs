/*
 * One APP_TIP row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Each setter writes its field and calls SetModified even when the value is unchanged; nothing
    /// is validated.
    /// </summary>
    public class AppTipEntity : AuditEntityBase, IAppTipItem
    {
        private string _description = string.Empty;
        /// <summary>
        /// DIALOGNAMES is one string, and this class neither splits nor checks the names in it.
        /// </summary>
        private string _dialognames = string.Empty;
        private int _formaticon;
        private bool _isdeleted;
        private string _name = string.Empty;
        /// <summary>
        /// SortOrder starts at 0, so tips never given an order all share the value 0; uniqueness is
        /// not kept here.
        /// </summary>
        private int _sortorder;
        private string _createserver = string.Empty;
        private string _userserver = string.Empty;

        /// <summary>
        /// The upper-case DESCRIPTION is the spelling that DateHelper's IDescription overload
        /// writes to.
        /// </summary>
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public string DIALOGNAMES { get => _dialognames; set { _dialognames = value; SetModified(); } }
        public int FORMATICON { get => _formaticon; set { _formaticon = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public int SortOrder { get => _sortorder; set { _sortorder = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
    }
}
