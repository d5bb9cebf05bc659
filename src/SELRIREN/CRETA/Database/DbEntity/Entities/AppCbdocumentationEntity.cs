/*
 * One APP_CBDOCUMENTATION row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Besides named columns it carries generic numbered slots: nine TextShort, six TextLong, five
    /// ValDouble and five ValInteger properties, plus BitBoolean. Nothing here says what each slot
    /// holds, and every setter stores its value as given.
    /// </summary>
    public class AppCbdocumentationEntity : AuditEntityBase, IAppCbdocumentationItem
    {
        /// <summary>
        /// CRC is stored as given; the entity does not compute it from FileSUID or any other field.
        /// </summary>
        private int _crc;
        /// <summary>
        /// FileSUID and NodeTypeSUID are keys held as strings; no lookup or existence check happens
        /// here.
        /// </summary>
        private string _filesuid = string.Empty;
        private string _name = string.Empty;
        private string _nodetypesuid = string.Empty;
        /// <summary>
        /// Description uses the mixed-case name of IDescriptionMixedCase, not DESCRIPTION of
        /// IDescription.
        /// </summary>
        private string _description = string.Empty;
        /// <summary>
        /// Short and long text slots are both plain strings starting at string.Empty; this class
        /// sets no length limit on either.
        /// </summary>
        private string _textshort_1 = string.Empty;
        private string _textshort_2 = string.Empty;
        private string _textshort_3 = string.Empty;
        private string _textshort_4 = string.Empty;
        private string _textshort_5 = string.Empty;
        private string _textshort_6 = string.Empty;
        private string _textshort_7 = string.Empty;
        private string _textshort_8 = string.Empty;
        private string _textshort_9 = string.Empty;
        private string _textlong_1 = string.Empty;
        private string _textlong_2 = string.Empty;
        private string _textlong_3 = string.Empty;
        private string _textlong_4 = string.Empty;
        private string _textlong_5 = string.Empty;
        private string _textlong_6 = string.Empty;
        /// <summary>
        /// The double slots start at 0.0 and the int slots at 0, so an unset slot reads the same as
        /// one set to zero.
        /// </summary>
        private double _valdouble_1;
        private double _valdouble_2;
        private double _valdouble_3;
        private double _valdouble_4;
        private double _valdouble_5;
        private int _valinteger_1;
        private int _valinteger_2;
        private int _valinteger_3;
        private int _valinteger_4;
        private int _valinteger_5;
        /// <summary>
        /// BitBoolean is an int, not a bool: any int, not just 0 or 1, is stored, and no member
        /// here reads individual bits.
        /// </summary>
        private int _bitboolean;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private int _flags;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;
        /// <summary>
        /// ProjectSUID is in mixed case, unlike IProjectSuid.PROJECTSUID.
        /// </summary>
        private string _projectsuid = string.Empty;

        /// <summary>
        /// Setters assign and then call SetModified without comparing, so writing a slot back with
        /// its own value still counts as a modification.
        /// </summary>
        public int CRC { get => _crc; set { _crc = value; SetModified(); } }
        public string FileSUID { get => _filesuid; set { _filesuid = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string NodeTypeSUID { get => _nodetypesuid; set { _nodetypesuid = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        /// <summary>
        /// The numbered slots are independent properties, so code must pick a slot by name; nothing
        /// here maps an index such as 3 to TextShort_3.
        /// </summary>
        public string TextShort_1 { get => _textshort_1; set { _textshort_1 = value; SetModified(); } }
        public string TextShort_2 { get => _textshort_2; set { _textshort_2 = value; SetModified(); } }
        public string TextShort_3 { get => _textshort_3; set { _textshort_3 = value; SetModified(); } }
        public string TextShort_4 { get => _textshort_4; set { _textshort_4 = value; SetModified(); } }
        public string TextShort_5 { get => _textshort_5; set { _textshort_5 = value; SetModified(); } }
        public string TextShort_6 { get => _textshort_6; set { _textshort_6 = value; SetModified(); } }
        public string TextShort_7 { get => _textshort_7; set { _textshort_7 = value; SetModified(); } }
        public string TextShort_8 { get => _textshort_8; set { _textshort_8 = value; SetModified(); } }
        public string TextShort_9 { get => _textshort_9; set { _textshort_9 = value; SetModified(); } }
        public string TextLong_1 { get => _textlong_1; set { _textlong_1 = value; SetModified(); } }
        public string TextLong_2 { get => _textlong_2; set { _textlong_2 = value; SetModified(); } }
        public string TextLong_3 { get => _textlong_3; set { _textlong_3 = value; SetModified(); } }
        public string TextLong_4 { get => _textlong_4; set { _textlong_4 = value; SetModified(); } }
        public string TextLong_5 { get => _textlong_5; set { _textlong_5 = value; SetModified(); } }
        public string TextLong_6 { get => _textlong_6; set { _textlong_6 = value; SetModified(); } }
        /// <summary>
        /// ValDouble slots accept any double, NaN and infinities included, since no setter checks
        /// the value.
        /// </summary>
        public double ValDouble_1 { get => _valdouble_1; set { _valdouble_1 = value; SetModified(); } }
        public double ValDouble_2 { get => _valdouble_2; set { _valdouble_2 = value; SetModified(); } }
        public double ValDouble_3 { get => _valdouble_3; set { _valdouble_3 = value; SetModified(); } }
        public double ValDouble_4 { get => _valdouble_4; set { _valdouble_4 = value; SetModified(); } }
        public double ValDouble_5 { get => _valdouble_5; set { _valdouble_5 = value; SetModified(); } }
        public int ValInteger_1 { get => _valinteger_1; set { _valinteger_1 = value; SetModified(); } }
        public int ValInteger_2 { get => _valinteger_2; set { _valinteger_2 = value; SetModified(); } }
        public int ValInteger_3 { get => _valinteger_3; set { _valinteger_3 = value; SetModified(); } }
        public int ValInteger_4 { get => _valinteger_4; set { _valinteger_4 = value; SetModified(); } }
        public int ValInteger_5 { get => _valinteger_5; set { _valinteger_5 = value; SetModified(); } }
        public int BitBoolean { get => _bitboolean; set { _bitboolean = value; SetModified(); } }
        /// <summary>
        /// Unlike AppCalbomlabelEntity and AppCalbomsectorEntity, this entity has no SyncTag or
        /// SyncFlags.
        /// </summary>
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
    }
}
