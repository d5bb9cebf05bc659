/*
 * One APP_CUS_MAPPING row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    public class AppCusMappingEntity : EntityBase, IAppCusMappingItem
    {
        private string _cretasuid = string.Empty;
        private string _customerid = string.Empty;
        private string _datatag = string.Empty;
        private int _flags;
        private bool _isdeleted;
        private string _name = string.Empty;
        private string _projectsuid = string.Empty;
        private string _suid = string.Empty;
        private int _tableindex;
        private string _createcode = string.Empty;
        private double _createdate;
        private string _createserver = string.Empty;
        private string _usercode = string.Empty;
        private double _userdate;
        private string _userserver = string.Empty;

        public string CRETASUID { get => _cretasuid; set { _cretasuid = value; SetModified(); } }
        public string CUSTOMER_ID { get => _customerid; set { _customerid = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public int TableIndex { get => _tableindex; set { _tableindex = value; SetModified(); } }
        public string CREATECODE { get => _createcode; set { _createcode = value; SetModified(); } }
        public double CREATEDATE { get => _createdate; set { _createdate = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
        public string USERCODE { get => _usercode; set { _usercode = value; SetModified(); } }
        public double USERDATE { get => _userdate; set { _userdate = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
    }
}
