/*
 * One APP_EMPLOYEE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Constants;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Derives from EntityBase, not AuditEntityBase, and declares SUID, CREATEDATE and USERDATE
    /// itself. Every column is a private field reached through a property whose setter calls
    /// SetModified.
    /// </summary>
    public class AppEmployeeEntity : EntityBase, IAppEmployeeItem
    {
        private string _companysuid = string.Empty;
        private string _corporationsuid = string.Empty;
        private string _costcentersuid = string.Empty;
        private string _datatag = string.Empty;
        private string _departmentsuid = string.Empty;
        private string _description = string.Empty;
        private string _email = string.Empty;
        private int _flags;
        private bool _isdeleted;
        private string _locationsuid = string.Empty;
        private string _name = string.Empty;
        private string _pnr = string.Empty;
        private string _projectsuid = string.Empty;
        private string _statussuid = string.Empty;
        private string _suid = string.Empty;
        private string _username = string.Empty;
        private string _userpwd = string.Empty;
        private double _createdate;
        private double _userdate;
        private string _ownersuid = string.Empty;
        private string _deputysuid = string.Empty;
        private int _empidx;
        private bool _isprojectmember;
        private AppEmployeeStatusIDEnum _statusid;

        /// <summary>
        /// No setter compares, trims or null-checks its value: reassigning an equal value still
        /// calls SetModified, and a null string replaces the string.Empty start value.
        /// </summary>
        public string COMPANYSUID { get => _companysuid; set { _companysuid = value; SetModified(); } }
        public string CORPORATIONSUID { get => _corporationsuid; set { _corporationsuid = value; SetModified(); } }
        public string COSTCENTERSUID { get => _costcentersuid; set { _costcentersuid = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public string DepartmentSUID { get => _departmentsuid; set { _departmentsuid = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public string EMAIL { get => _email; set { _email = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string LOCATIONSUID { get => _locationsuid; set { _locationsuid = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string PNR { get => _pnr; set { _pnr = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string STATUSSUID { get => _statussuid; set { _statussuid = value; SetModified(); } }
        /// <summary>
        /// SUID is an ordinary settable property: nothing here generates it or stops it from
        /// changing after it has been set, and each change calls SetModified like any other column.
        /// </summary>
        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public string Username { get => _username; set { _username = value; SetModified(); } }
        /// <summary>
        /// USERPWD stores whatever string it is given; no hashing or encoding happens in this
        /// class.
        /// </summary>
        public string USERPWD { get => _userpwd; set { _userpwd = value; SetModified(); } }
        /// <summary>
        /// CREATEDATE and USERDATE are raw doubles that start at 0, with no date conversion here.
        /// </summary>
        public double CREATEDATE { get => _createdate; set { _createdate = value; SetModified(); } }
        public double USERDATE { get => _userdate; set { _userdate = value; SetModified(); } }
        public string OwnerSUID { get => _ownersuid; set { _ownersuid = value; SetModified(); } }
        public string DeputySUID { get => _deputysuid; set { _deputysuid = value; SetModified(); } }
        public int EmpIdx { get => _empidx; set { _empidx = value; SetModified(); } }
        /// <summary>
        /// IsProjectMember and PROJECTSUID are stored separately; setting one never changes the
        /// other.
        /// </summary>
        public bool IsProjectMember { get => _isprojectmember; set { _isprojectmember = value; SetModified(); } }
        /// <summary>
        /// StatusID starts as default(AppEmployeeStatusIDEnum), the value 0. The setter takes any
        /// cast int, since C# enums are not range-checked, and STATUSSUID is a separate string
        /// column that neither property updates.
        /// </summary>
        public AppEmployeeStatusIDEnum StatusID { get => _statusid; set { _statusid = value; SetModified(); } }
    }
}
