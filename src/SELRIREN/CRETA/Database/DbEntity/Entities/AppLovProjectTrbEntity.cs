/*
 * One APP_LOV_PROJECTTRB row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// ValuePart1 to ValuePart4 are four text slots, each set on its own; nothing here joins them,
    /// orders them or checks that they are filled in sequence.
    /// </summary>
    public class AppLovProjectTrbEntity : AuditEntityBase, IAppLovProjectTrbItem
    {
        /// <summary>
        /// ProjectSUID, EmpSUID and NodeTypeSUID are plain string references that default to
        /// string.Empty, so an unset reference reads back as empty rather than null.
        /// </summary>
        private string _projectsuid = string.Empty;
        private string _empsuid = string.Empty;
        private bool _isdeleted;
        private string _valuepart1 = string.Empty;
        private string _valuepart2 = string.Empty;
        private string _valuepart3 = string.Empty;
        private string _valuepart4 = string.Empty;
        private string _nodetypesuid = string.Empty;

        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string EmpSUID { get => _empsuid; set { _empsuid = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        /// <summary>
        /// Setting one part never touches the others, so updating all four parts calls SetModified
        /// four times.
        /// </summary>
        public string ValuePart1 { get => _valuepart1; set { _valuepart1 = value; SetModified(); } }
        public string ValuePart2 { get => _valuepart2; set { _valuepart2 = value; SetModified(); } }
        public string ValuePart3 { get => _valuepart3; set { _valuepart3 = value; SetModified(); } }
        public string ValuePart4 { get => _valuepart4; set { _valuepart4 = value; SetModified(); } }
        public string NodeTypeSUID { get => _nodetypesuid; set { _nodetypesuid = value; SetModified(); } }
    }
}
