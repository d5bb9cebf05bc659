/*
 * One APP_LOV_FILECATEGORY row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Seven columns; there is no DATATAG or flags column here, unlike most row classes in this
    /// folder.
    /// </summary>
    public class AppLovFileCategoryEntity : AuditEntityBase, IAppLovFileCategoryItem
    {
        private string _description = string.Empty;
        private string _fileextension = string.Empty;
        /// <summary>
        /// The two colour fields are plain ints that start at 0; nothing here converts them to a
        /// colour type.
        /// </summary>
        private int _formatbackcolor;
        private int _formatforecolor;
        private bool _isdeleted;
        private string _name = string.Empty;
        /// <summary>
        /// NODETYPESUIDS is one string, which this class neither splits nor parses.
        /// </summary>
        private string _nodetypesuids = string.Empty;

        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        /// <summary>
        /// FILEEXTENSION is stored exactly as given, with no normalising of case or dot.
        /// </summary>
        public string FILEEXTENSION { get => _fileextension; set { _fileextension = value; SetModified(); } }
        public int FORMATBACKCOLOR { get => _formatbackcolor; set { _formatbackcolor = value; SetModified(); } }
        public int FORMATFORECOLOR { get => _formatforecolor; set { _formatforecolor = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string NODETYPESUIDS { get => _nodetypesuids; set { _nodetypesuids = value; SetModified(); } }
    }
}
