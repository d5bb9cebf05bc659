/*
 * One APP_LOV_LABELSTATUSUSER row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Eight columns; the same shape as the system status row but without DESCRIPTION_AXIS.
    /// </summary>
    public class AppLovLblStatUserEntity : AuditEntityBase, IAppLovLblStatUserItem
    {
        /// <summary>
        /// A new instance reads "" for the strings and 0 or false for the other fields.
        /// </summary>
        private string _datatag = string.Empty;
        private string _description = string.Empty;
        private int _flags;
        private bool _isdeleted;
        private string _name = string.Empty;
        private int _displayflags;
        private int _formatflags;
        /// <summary>
        /// NEXTSUID is stored as given, with no lookup of the row it names.
        /// </summary>
        private string _nextsuid = string.Empty;

        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        /// <summary>
        /// DISPLAYFLAGS and FORMATFLAGS are stored independently of FLAGSInt.
        /// </summary>
        public int DISPLAYFLAGS { get => _displayflags; set { _displayflags = value; SetModified(); } }
        public int FORMATFLAGS { get => _formatflags; set { _formatflags = value; SetModified(); } }
        public string NEXTSUID { get => _nextsuid; set { _nextsuid = value; SetModified(); } }
    }
}
