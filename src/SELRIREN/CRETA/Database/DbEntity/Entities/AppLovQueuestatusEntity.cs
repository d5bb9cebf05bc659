/*
 * One APP_LOV_QUEUESTATUS row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// This class spells the property Description in mixed case, where several sibling entities use
    /// DESCRIPTION; callers must use this exact spelling.
    /// </summary>
    public class AppLovQueuestatusEntity : AuditEntityBase, IAppLovQueuestatusItem
    {
        private string _name = string.Empty;
        private string _description = string.Empty;
        private bool _isdeleted;

        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        /// <summary>
        /// ISDELETED is a stored flag only and defaults to false for a new instance.
        /// </summary>
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
    }
}
