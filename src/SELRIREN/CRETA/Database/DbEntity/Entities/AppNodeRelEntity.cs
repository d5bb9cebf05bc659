/*
 * One APP_NODEREL row. Each setter marks an unchanged row Modified. RELTYPEID has no column of
 * its own and is kept beside RELTYPESUID.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Unlike the other entities here, it derives from EntityBase rather than AuditEntityBase and
    /// carries CREATEDATE and USERDATE as fields of its own. Each setter writes its field and then
    /// calls SetModified, even if the value did not change.
    /// </summary>
    public class AppNodeRelEntity : EntityBase, IAppNodeRelItem
    {
        private string _changepackagesuid = string.Empty;
        private string _datatag = string.Empty;
        /// <summary>
        /// The flags column is held as a plain int and exposed as FLAGSInt; this class reads and
        /// sets no bit of it.
        /// </summary>
        private int _flags;
        private bool _isdeleted;
        private string _name = string.Empty;
        private string _nodeprojectsuid = string.Empty;
        private string _nodesuid = string.Empty;
        private string _projectsuid = string.Empty;
        private string _relationtag = string.Empty;
        private string _reltypesuid = string.Empty;
        /// <summary>
        /// Starts at the enum's zero value and is not derived from _reltypesuid. Neither setter
        /// touches the other, so the two hold whatever callers last assigned.
        /// </summary>
        private AppNodeRelTypeIDEnum _reltypeid;
        private string _revisionsuid = string.Empty;
        private string _softwaresuid = string.Empty;
        private string _suid = string.Empty;
        private string _variantsuid = string.Empty;
        /// <summary>
        /// Both dates are doubles in the stored form, OLE Automation days in UTC, and start at 0.
        /// EntityExtensions.ToDateTime turns them into a DateTime; for example, 1.5 becomes noon on
        /// the day after the OLE Automation base date.
        /// </summary>
        private double _createdate;
        private double _userdate;

        public string CHANGEPACKAGESUID { get => _changepackagesuid; set { _changepackagesuid = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        /// <summary>
        /// NODEPROJECTSUID and PROJECTSUID are separate fields, and nothing keeps them equal.
        /// </summary>
        public string NODEPROJECTSUID { get => _nodeprojectsuid; set { _nodeprojectsuid = value; SetModified(); } }
        public string NodeSUID { get => _nodesuid; set { _nodesuid = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string RELATIONTAG { get => _relationtag; set { _relationtag = value; SetModified(); } }
        public string RelTypeSUID { get => _reltypesuid; set { _reltypesuid = value; SetModified(); } }
        public AppNodeRelTypeIDEnum RELTYPEID { get => _reltypeid; set { _reltypeid = value; SetModified(); } }
        public string RevisionSUID { get => _revisionsuid; set { _revisionsuid = value; SetModified(); } }
        public string SOFTWARESUID { get => _softwaresuid; set { _softwaresuid = value; SetModified(); } }
        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public string VARIANTSUID { get => _variantsuid; set { _variantsuid = value; SetModified(); } }
        public double CREATEDATE { get => _createdate; set { _createdate = value; SetModified(); } }
        public double USERDATE { get => _userdate; set { _userdate = value; SetModified(); } }
    }
}
