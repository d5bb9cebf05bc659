/*
 * One APP_EMPLOYEEATTRIBUTE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// One row holds several value slots side by side: BOOLVALUE, BOOLADDVALUE, DATEVALUE,
    /// LONGVALUE and the strings. Nothing here chooses or checks which slot is in use, so a reader
    /// must know that from outside this class.
    /// </summary>
    public class AppEmployeeAttributeEntity : AuditEntityBase, IAppEmployeeAttributeItem
    {
        private bool _booladdvalue;
        private bool _boolvalue;
        private string _datatag = string.Empty;
        private double _datevalue;
        private string _description = string.Empty;
        private string _empattribsuid = string.Empty;
        private string _empsuid = string.Empty;
        private int _flags;
        private bool _isdeleted;
        private int _longvalue;
        private string _name = string.Empty;

        /// <summary>
        /// Setters store the value unchecked and then call SetModified, even when the new value
        /// equals the old one; a null string is kept as null.
        /// </summary>
        public bool BOOLADDVALUE { get => _booladdvalue; set { _booladdvalue = value; SetModified(); } }
        public bool BOOLVALUE { get => _boolvalue; set { _boolvalue = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        /// <summary>
        /// DATEVALUE is kept as a raw double and starts at 0; no conversion to or from a date
        /// happens in this class.
        /// </summary>
        public double DATEVALUE { get => _datevalue; set { _datevalue = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public string EMPATTRIBSUID { get => _empattribsuid; set { _empattribsuid = value; SetModified(); } }
        public string EmpSUID { get => _empsuid; set { _empsuid = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        /// <summary>
        /// LONGVALUE is stored in an int field, so it spans -2,147,483,648 to 2,147,483,647; a
        /// wider value has to be narrowed before it can be assigned.
        /// </summary>
        public int LONGVALUE { get => _longvalue; set { _longvalue = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
    }
}
