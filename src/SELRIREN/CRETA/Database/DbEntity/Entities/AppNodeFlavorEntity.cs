/*
 * One APP_NODEFLAVOR row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Holds one row's values in private fields behind properties. Every setter writes its field
    /// and then calls SetModified, even when the new value equals the old one, so assigning a
    /// property back to itself still counts as a change.
    /// </summary>
    public class AppNodeFlavorEntity : AuditEntityBase, IAppNodeFlavorItem
    {
        /// <summary>
        /// String fields start as string.Empty, so a new entity reads empty text rather than null.
        /// The setters store whatever they are given, null included, because they have no
        /// null-to-empty step.
        /// </summary>
        private string _nodesuid = string.Empty;
        private string _empsuid = string.Empty;
        private string _valuepart1 = string.Empty;
        private string _valuepart2 = string.Empty;
        private string _valuepart3 = string.Empty;
        private string _valuepart4 = string.Empty;
        private bool _isdeleted;
        private string _projectsuid = string.Empty;
        private string _nodetypesuid = string.Empty;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public string NodeSUID { get => _nodesuid; set { _nodesuid = value; SetModified(); } }
        public string EmpSUID { get => _empsuid; set { _empsuid = value; SetModified(); } }
        /// <summary>
        /// The four value parts are kept apart. Nothing here joins, orders or checks them, and each
        /// is read and written on its own.
        /// </summary>
        public string ValuePart1 { get => _valuepart1; set { _valuepart1 = value; SetModified(); } }
        public string ValuePart2 { get => _valuepart2; set { _valuepart2 = value; SetModified(); } }
        public string ValuePart3 { get => _valuepart3; set { _valuepart3 = value; SetModified(); } }
        public string ValuePart4 { get => _valuepart4; set { _valuepart4 = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string NodeTypeSUID { get => _nodetypesuid; set { _nodetypesuid = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
