/*
 * One APP_LOV_SYSTEM row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Each kind of value has its own slot: VALUEBOOLEAN, Valuedate, VALUEDOUBLE, VALUELONG and
    /// VALUESTRING. They are stored independently, so setting one leaves the others unchanged and
    /// several can hold values at once.
    /// </summary>
    public class AppLovSystemEntity : AuditEntityBase, IAppLovSystemItem
    {
        private string _datatag = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// The field is named _flags but backs FLAGSInt, exposing the same raw int.
        /// </summary>
        private int _flags;
        private bool _isdeleted;
        private string _name = string.Empty;
        private bool _valueboolean;
        /// <summary>
        /// Valuedate is stored as a double; nothing here converts it to or from a date type.
        /// </summary>
        private double _valuedate;
        private double _valuedouble;
        /// <summary>
        /// VALUELONG is backed by a 32-bit int, so it holds only values from int.MinValue to
        /// int.MaxValue.
        /// </summary>
        private int _valuelong;
        private string _valuestring = string.Empty;
        private string _createserver = string.Empty;
        private string _userserver = string.Empty;

        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public bool VALUEBOOLEAN { get => _valueboolean; set { _valueboolean = value; SetModified(); } }
        /// <summary>
        /// Valuedate keeps a mixed-case name while its neighbours are upper case; callers must use
        /// this exact spelling.
        /// </summary>
        public double Valuedate { get => _valuedate; set { _valuedate = value; SetModified(); } }
        public double VALUEDOUBLE { get => _valuedouble; set { _valuedouble = value; SetModified(); } }
        public int VALUELONG { get => _valuelong; set { _valuelong = value; SetModified(); } }
        public string VALUESTRING { get => _valuestring; set { _valuestring = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
    }
}
