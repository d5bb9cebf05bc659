/*
 * One APP_NODE row. Each setter marks an unchanged row Modified. FLAGS is the enum view of
 * FLAGSInt. NodeTypeID has no column of its own and is kept beside NODETYPESUID.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Enums;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// The class derives from EntityBase rather than AuditEntityBase and declares its own SUID,
    /// CREATECODE, CREATEDATE and USERDATE fields, with the same SetModified pattern as the other
    /// columns.
    /// </summary>
    public class AppNodeEntity : EntityBase, IAppNodeItem
    {
        private string _datatag = string.Empty;
        private string _deputysuid = string.Empty;
        private string _description = string.Empty;
        private int _displayflags;
        /// <summary>
        /// One field backs both FLAGSInt and FLAGS, so writing either one changes what the other
        /// returns.
        /// </summary>
        private int _flags;
        private int _formatbackcolor;
        private int _formatfont;
        private int _formatforecolor;
        /// <summary>
        /// Both icon fields start at the enum's zero value, as does _nodetypeid, because none of
        /// them is initialised.
        /// </summary>
        private IconRevisionEnum _formaticon;
        private IconRevisionEnum _formatpicture;
        private bool _isdeleted;
        private string _name = string.Empty;
        private string _nodestatistic = string.Empty;
        private string _nodetypesuid = string.Empty;
        /// <summary>
        /// This field has no link to _nodetypesuid: setting NodeTypeSUID leaves NodeTypeID
        /// untouched and the reverse, so changing a node's type needs both set to keep them in
        /// step.
        /// </summary>
        private AppNodeTypeIDEnum _nodetypeid;
        private string _ownersuid = string.Empty;
        private string _parentsuid = string.Empty;
        /// <summary>
        /// There are four permission ints, one each for owner and deputy plus a child value for
        /// each; all are stored as given, with no range or bit check.
        /// </summary>
        private int _permissiondeputy;
        private int _permissiondeputychild;
        private int _permissionowner;
        private int _permissionownerchild;
        private string _projectsuid = string.Empty;
        private string _softwaresuid = string.Empty;
        private int _sortorder;
        private string _suid = string.Empty;
        private string _createcode = string.Empty;
        /// <summary>
        /// Dates are doubles here; nothing in this class converts them or fills them in on its own,
        /// so CREATEDATE and USERDATE change only when assigned.
        /// </summary>
        private double _createdate;
        private double _userdate;

        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public string DeputySUID { get => _deputysuid; set { _deputysuid = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public int DISPLAYFLAGS { get => _displayflags; set { _displayflags = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        /// <summary>
        /// The getter casts the stored int straight to NodeFlagEnum and the setter casts it back,
        /// with no validation. For example, FLAGSInt = 5 makes FLAGS read (NodeFlagEnum)5 even if
        /// no member has the value 5. Setting FLAGS calls SetModified just as FLAGSInt does.
        /// </summary>
        public NodeFlagEnum FLAGS { get => (NodeFlagEnum)_flags; set { _flags = (int)value; SetModified(); } }
        public int FORMATBACKCOLOR { get => _formatbackcolor; set { _formatbackcolor = value; SetModified(); } }
        public int FORMATFONT { get => _formatfont; set { _formatfont = value; SetModified(); } }
        public int FORMATFORECOLOR { get => _formatforecolor; set { _formatforecolor = value; SetModified(); } }
        public IconRevisionEnum FORMATICON { get => _formaticon; set { _formaticon = value; SetModified(); } }
        public IconRevisionEnum FORMATPICTURE { get => _formatpicture; set { _formatpicture = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string NODESTATISTIC { get => _nodestatistic; set { _nodestatistic = value; SetModified(); } }
        public string NodeTypeSUID { get => _nodetypesuid; set { _nodetypesuid = value; SetModified(); } }
        public AppNodeTypeIDEnum NodeTypeID { get => _nodetypeid; set { _nodetypeid = value; SetModified(); } }
        public string OWNERSUID { get => _ownersuid; set { _ownersuid = value; SetModified(); } }
        /// <summary>
        /// ParentSUID and SUID are independent strings; nothing here compares them.
        /// </summary>
        public string ParentSUID { get => _parentsuid; set { _parentsuid = value; SetModified(); } }
        public int PERMISSIONDEPUTY { get => _permissiondeputy; set { _permissiondeputy = value; SetModified(); } }
        public int PERMISSIONDEPUTYCHILD { get => _permissiondeputychild; set { _permissiondeputychild = value; SetModified(); } }
        public int PERMISSIONOWNER { get => _permissionowner; set { _permissionowner = value; SetModified(); } }
        public int PERMISSIONOWNERCHILD { get => _permissionownerchild; set { _permissionownerchild = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string SOFTWARESUID { get => _softwaresuid; set { _softwaresuid = value; SetModified(); } }
        public int SortOrder { get => _sortorder; set { _sortorder = value; SetModified(); } }
        /// <summary>
        /// SUID can be reassigned like any other column and still calls SetModified; the class has
        /// no read-only guard on it.
        /// </summary>
        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public string CREATECODE { get => _createcode; set { _createcode = value; SetModified(); } }
        public double CREATEDATE { get => _createdate; set { _createdate = value; SetModified(); } }
        public double USERDATE { get => _userdate; set { _userdate = value; SetModified(); } }
    }
}
