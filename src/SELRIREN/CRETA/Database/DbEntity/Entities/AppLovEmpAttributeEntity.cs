/*
 * One APP_LOV_EMPATTRIBUTE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Nine column properties, each writing its field and then calling SetModified.
    /// </summary>
    public class AppLovEmpAttributeEntity : AuditEntityBase, IAppLovEmpAttributeItem
    {
        private string _attributetypesuid = string.Empty;
        private string _datatag = string.Empty;
        /// <summary>
        /// DATEVALUE is kept as a raw double; this class does no date conversion.
        /// </summary>
        private double _datevalue;
        private string _description = string.Empty;
        private int _flags;
        private bool _isdeleted;
        /// <summary>
        /// LONGVALUE is typed int, so it holds only values in the Int32 range.
        /// </summary>
        private int _longvalue;
        private string _name = string.Empty;
        /// <summary>
        /// DATEVALUE, LONGVALUE and StringValue are separate fields; nothing here ties them
        /// together or decides which one a row uses.
        /// </summary>
        private string _stringvalue = string.Empty;

        public string ATTRIBUTETYPESUID { get => _attributetypesuid; set { _attributetypesuid = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public double DATEVALUE { get => _datevalue; set { _datevalue = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        /// <summary>
        /// FLAGSInt is the property over _flags.
        /// </summary>
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public int LONGVALUE { get => _longvalue; set { _longvalue = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string StringValue { get => _stringvalue; set { _stringvalue = value; SetModified(); } }
    }
}
