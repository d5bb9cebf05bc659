/*
 * One APP_SUBSTITUTE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Each setter writes its field and calls SetModified whether or not the value changed, with no
    /// checks.
    /// </summary>
    public class AppSubstituteEntity : AuditEntityBase, IAppSubstituteItem
    {
        /// <summary>
        /// EmpSUID and SubstSUID are independent, and nothing stops both from holding the same
        /// value.
        /// </summary>
        private string _empsuid = string.Empty;
        private string _substsuid = string.Empty;
        /// <summary>
        /// Begin and end are doubles in the stored form, OLE Automation days in UTC, and both are 0
        /// until set. EntityExtensions.ToDateTime with gmt true gives the DateTime, so 0.25 past a
        /// whole day is 06:00 UTC. Nothing here keeps BeginDate at or before EndDate.
        /// </summary>
        private double _begindate;
        private double _enddate;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private int _flags;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public string EmpSUID { get => _empsuid; set { _empsuid = value; SetModified(); } }
        public string SubstSUID { get => _substsuid; set { _substsuid = value; SetModified(); } }
        public double BeginDate { get => _begindate; set { _begindate = value; SetModified(); } }
        public double EndDate { get => _enddate; set { _enddate = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
