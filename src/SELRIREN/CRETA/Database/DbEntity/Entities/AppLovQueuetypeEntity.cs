/*
 * One APP_LOV_QUEUETYPE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// The class has only Name and Description, both starting as string.Empty, and no ISDELETED
    /// property, unlike the queue status entity.
    /// </summary>
    public class AppLovQueuetypeEntity : AuditEntityBase, IAppLovQueuetypeItem
    {
        private string _name = string.Empty;
        private string _description = string.Empty;

        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
    }
}
