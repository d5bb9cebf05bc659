/*
 * One APP_EMPTASKMASTER row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Links an employee, a master, a node type and a project through SUID strings; all seven
    /// fields start as string.Empty or false, so a new instance holds no nulls.
    /// </summary>
    public class AppEmpTaskMasterEntity : AuditEntityBase, IAppEmpTaskMasterItem
    {
        private string _empsuid = string.Empty;
        private bool _isdeleted;
        private string _mastersuid = string.Empty;
        private string _nodetypesuid = string.Empty;
        private string _projectsuid = string.Empty;
        private string _createserver = string.Empty;
        private string _userserver = string.Empty;

        /// <summary>
        /// The field is written before SetModified runs, and nothing is compared first: setting the
        /// same value again still calls SetModified, and a null string is stored and returned as
        /// null.
        /// </summary>
        public string EmpSUID { get => _empsuid; set { _empsuid = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string MASTERSUID { get => _mastersuid; set { _mastersuid = value; SetModified(); } }
        public string NodeTypeSUID { get => _nodetypesuid; set { _nodetypesuid = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        /// <summary>
        /// CREATESERVER and USERSERVER are ordinary settable columns; nothing in this class fills
        /// them, so they stay string.Empty until a caller assigns them.
        /// </summary>
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
    }
}
