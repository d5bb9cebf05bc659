/*
 * One APP_NODEATTRIBUTE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// AttributeSUID, NodeSUID, NodeTypeSUID and PROJECTSUID are all kept as text; nothing here
    /// checks that NodeTypeSUID matches the type of the node named by NodeSUID.
    /// </summary>
    public class AppNodeAttributeEntity : AuditEntityBase, IAppNodeAttributeItem
    {
        private string _attributesuid = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// This field backs FLAGSInt; there is no enum view here, so any int value is accepted.
        /// </summary>
        private int _flags;
        private bool _isdeleted;
        private string _name = string.Empty;
        private string _nodesuid = string.Empty;
        private string _nodetypesuid = string.Empty;
        private string _projectsuid = string.Empty;

        /// <summary>
        /// Property names mix cases, such as AttributeSUID and NodeSUID beside DESCRIPTION and
        /// PROJECTSUID; callers must use each spelling exactly as written.
        /// </summary>
        public string AttributeSUID { get => _attributesuid; set { _attributesuid = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string NodeSUID { get => _nodesuid; set { _nodesuid = value; SetModified(); } }
        public string NodeTypeSUID { get => _nodetypesuid; set { _nodetypesuid = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
    }
}
