/*
 * One APP_LABELNODE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Each private field sits directly above its property, and values reach the fields only
    /// through the setters, which store the value and then call SetModified. No setter compares,
    /// trims or null-checks, so reassigning an equal value still calls SetModified, and an assigned
    /// null string is returned as null.
    /// </summary>
    public class AppLabelNodeEntity : AuditEntityBase, IAppLabelNodeItem
    {
        private string _name = string.Empty;
        public string Name { get => _name; set { _name = value; SetModified(); } }
        private string _description = string.Empty;
        public string Description { get => _description; set { _description = value; SetModified(); } }
        private string _projectsuid = string.Empty;
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        private string _proceduresuid = string.Empty;
        public string ProcedureSUID { get => _proceduresuid; set { _proceduresuid = value; SetModified(); } }
        private string _commonalitytypesuid = string.Empty;
        public string CommonalityTypeSUID { get => _commonalitytypesuid; set { _commonalitytypesuid = value; SetModified(); } }
        /// <summary>
        /// AttributeSUIDs is one string; this class does no splitting or lookup of it.
        /// </summary>
        private string _attributesuids = string.Empty;
        public string AttributeSUIDs { get => _attributesuids; set { _attributesuids = value; SetModified(); } }
        private string _acr = string.Empty;
        public string ACR { get => _acr; set { _acr = value; SetModified(); } }
        /// <summary>
        /// MasterCalFile is a plain string that starts empty; no file is opened or checked here.
        /// </summary>
        private string _mastercalfile = string.Empty;
        public string MasterCalFile { get => _mastercalfile; set { _mastercalfile = value; SetModified(); } }
        /// <summary>
        /// BooleanBits is a single int; this class offers no per-bit accessors, so any bit handling
        /// happens in the code that reads it.
        /// </summary>
        private int _booleanbits;
        public int BooleanBits { get => _booleanbits; set { _booleanbits = value; SetModified(); } }
        /// <summary>
        /// P13E00 through P13E99 are twenty separate byte columns (00, 10, then 15 to 95 in steps
        /// of 5, then 99), each ranging from 0 to 255 with its own setter; nothing here relates
        /// them to each other.
        /// </summary>
        private byte _p13e00;
        /// <summary>
        /// Assigning an int needs an explicit cast, and in an unchecked context (byte)256 stores 0
        /// and (byte)-1 stores 255.
        /// </summary>
        public byte P13E00 { get => _p13e00; set { _p13e00 = value; SetModified(); } }
        private byte _p13e10;
        public byte P13E10 { get => _p13e10; set { _p13e10 = value; SetModified(); } }
        private byte _p13e15;
        public byte P13E15 { get => _p13e15; set { _p13e15 = value; SetModified(); } }
        private byte _p13e20;
        public byte P13E20 { get => _p13e20; set { _p13e20 = value; SetModified(); } }
        private byte _p13e25;
        public byte P13E25 { get => _p13e25; set { _p13e25 = value; SetModified(); } }
        private byte _p13e30;
        public byte P13E30 { get => _p13e30; set { _p13e30 = value; SetModified(); } }
        private byte _p13e35;
        public byte P13E35 { get => _p13e35; set { _p13e35 = value; SetModified(); } }
        private byte _p13e40;
        public byte P13E40 { get => _p13e40; set { _p13e40 = value; SetModified(); } }
        private byte _p13e45;
        public byte P13E45 { get => _p13e45; set { _p13e45 = value; SetModified(); } }
        private byte _p13e50;
        public byte P13E50 { get => _p13e50; set { _p13e50 = value; SetModified(); } }
        private byte _p13e55;
        public byte P13E55 { get => _p13e55; set { _p13e55 = value; SetModified(); } }
        private byte _p13e60;
        public byte P13E60 { get => _p13e60; set { _p13e60 = value; SetModified(); } }
        private byte _p13e65;
        public byte P13E65 { get => _p13e65; set { _p13e65 = value; SetModified(); } }
        private byte _p13e70;
        public byte P13E70 { get => _p13e70; set { _p13e70 = value; SetModified(); } }
        private byte _p13e75;
        public byte P13E75 { get => _p13e75; set { _p13e75 = value; SetModified(); } }
        private byte _p13e80;
        public byte P13E80 { get => _p13e80; set { _p13e80 = value; SetModified(); } }
        private byte _p13e85;
        public byte P13E85 { get => _p13e85; set { _p13e85 = value; SetModified(); } }
        private byte _p13e90;
        public byte P13E90 { get => _p13e90; set { _p13e90 = value; SetModified(); } }
        private byte _p13e95;
        public byte P13E95 { get => _p13e95; set { _p13e95 = value; SetModified(); } }
        private byte _p13e99;
        public byte P13E99 { get => _p13e99; set { _p13e99 = value; SetModified(); } }
        /// <summary>
        /// ISDELETED is an ordinary bool column; setting it changes no other property.
        /// </summary>
        private bool _isdeleted;
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        private string _datatag = string.Empty;
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        private int _flagsint;
        public int FLAGSInt { get => _flagsint; set { _flagsint = value; SetModified(); } }
        /// <summary>
        /// Feature here is a plain string, not a FeatureType value, and no conversion happens in
        /// this class.
        /// </summary>
        private string _feature = string.Empty;
        public string Feature { get => _feature; set { _feature = value; SetModified(); } }
        /// <summary>
        /// RegulatoryImpactID and SafetyImpactID are bare ints that start at 0, with no enum or
        /// range check in this class.
        /// </summary>
        private int _regulatoryimpactid;
        public int RegulatoryImpactID { get => _regulatoryimpactid; set { _regulatoryimpactid = value; SetModified(); } }
        private int _safetyimpactid;
        public int SafetyImpactID { get => _safetyimpactid; set { _safetyimpactid = value; SetModified(); } }
    }
}
