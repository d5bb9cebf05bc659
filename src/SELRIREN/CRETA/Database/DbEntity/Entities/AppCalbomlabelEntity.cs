/*
 * One APP_CALBOMLABEL row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Holds 36 column properties, each a plain field behind a setter, with no validation or
    /// cross-field checks. ISDELETED, USERSERVER and CREATESERVER use the upper-case names of
    /// IIsDeleted, IUserserver and ICreateserver, while DataTag and Flags are spelled differently
    /// from IDataTag.DATATAG and IFlags.FLAGSInt.
    /// </summary>
    public class AppCalbomlabelEntity : AuditEntityBase, IAppCalbomlabelItem
    {
        /// <summary>
        /// String fields start as string.Empty, so a new entity reads empty rather than null; a
        /// setter stores whatever it is given, null included.
        /// </summary>
        private string _labelsuid = string.Empty;
        /// <summary>
        /// Held as a plain string; the entity does not look up or check the row this value names.
        /// </summary>
        private string _calbomsectorsuid = string.Empty;
        /// <summary>
        /// ProliferationType, ProliferationCode and ValidationCode are free text; no member limits
        /// them to a set of codes.
        /// </summary>
        private string _proliferationtype = string.Empty;
        /// <summary>
        /// Both impact IDs are ints that start at 0 on a new entity and are stored without any
        /// range check.
        /// </summary>
        private int _regulatoryimpactid;
        private int _safetyimpactid;
        private string _rtclink = string.Empty;
        private string _proliferationcode = string.Empty;
        private string _validationcode = string.Empty;
        private string _genericnote = string.Empty;
        private string _crno = string.Empty;
        private string _sslevalue = string.Empty;
        private string _ssledefaultvalue = string.Empty;
        private string _relatedcalibration = string.Empty;
        private string _subsystem = string.Empty;
        private string _sslediscussionnotes = string.Empty;
        private string _performancedefaultvalue = string.Empty;
        /// <summary>
        /// The four allowable bounds are text, not numbers: nothing parses them, checks that the
        /// hex forms are hex, or checks that a minimum is not above its maximum, and ordinal string
        /// order would put "10" before "9".
        /// </summary>
        private string _allowableminenggvalue = string.Empty;
        private string _allowablemaxenggvalue = string.Empty;
        private string _allowableminhexvalue = string.Empty;
        private string _allowablemaxhexvalue = string.Empty;
        private string _referanothercalguide = string.Empty;
        /// <summary>
        /// CalBomFlags, Flags and SyncFlags are three independent ints; setting one leaves the
        /// other two as they are.
        /// </summary>
        private int _calbomflags;
        private string _area = string.Empty;
        private string _virtualdevice = string.Empty;
        private string _sequencer = string.Empty;
        private string _softwaredefaultvalue = string.Empty;
        private string _comments = string.Empty;
        private string _supplieraliasnames = string.Empty;
        /// <summary>
        /// ISDELETED is only a stored bool; setting it to true goes through SetModified like any
        /// other column and removes nothing.
        /// </summary>
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private int _flags;
        private string _synctag = string.Empty;
        private int _syncflags;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;
        private bool _obdimpact;

        /// <summary>
        /// Each setter assigns first and then calls SetModified, with no comparison to the old
        /// value, so reassigning an unchanged value still takes the modification path.
        /// </summary>
        public string LabelSUID { get => _labelsuid; set { _labelsuid = value; SetModified(); } }
        public string CalBomSectorSUID { get => _calbomsectorsuid; set { _calbomsectorsuid = value; SetModified(); } }
        public string ProliferationType { get => _proliferationtype; set { _proliferationtype = value; SetModified(); } }
        public int RegulatoryImpactID { get => _regulatoryimpactid; set { _regulatoryimpactid = value; SetModified(); } }
        public int SafetyImpactID { get => _safetyimpactid; set { _safetyimpactid = value; SetModified(); } }
        public string RTCLink { get => _rtclink; set { _rtclink = value; SetModified(); } }
        public string ProliferationCode { get => _proliferationcode; set { _proliferationcode = value; SetModified(); } }
        public string ValidationCode { get => _validationcode; set { _validationcode = value; SetModified(); } }
        public string GenericNote { get => _genericnote; set { _genericnote = value; SetModified(); } }
        public string CrNo { get => _crno; set { _crno = value; SetModified(); } }
        public string SSLEValue { get => _sslevalue; set { _sslevalue = value; SetModified(); } }
        public string SSLEDefaultValue { get => _ssledefaultvalue; set { _ssledefaultvalue = value; SetModified(); } }
        public string RelatedCalibration { get => _relatedcalibration; set { _relatedcalibration = value; SetModified(); } }
        public string Subsystem { get => _subsystem; set { _subsystem = value; SetModified(); } }
        public string SSLEDiscussionNotes { get => _sslediscussionnotes; set { _sslediscussionnotes = value; SetModified(); } }
        public string PerformanceDefaultValue { get => _performancedefaultvalue; set { _performancedefaultvalue = value; SetModified(); } }
        public string AllowableMinEnggValue { get => _allowableminenggvalue; set { _allowableminenggvalue = value; SetModified(); } }
        public string AllowableMaxEnggValue { get => _allowablemaxenggvalue; set { _allowablemaxenggvalue = value; SetModified(); } }
        public string AllowableMinHexValue { get => _allowableminhexvalue; set { _allowableminhexvalue = value; SetModified(); } }
        public string AllowableMaxHexValue { get => _allowablemaxhexvalue; set { _allowablemaxhexvalue = value; SetModified(); } }
        public string ReferAnotherCalGuide { get => _referanothercalguide; set { _referanothercalguide = value; SetModified(); } }
        public int CalBomFlags { get => _calbomflags; set { _calbomflags = value; SetModified(); } }
        public string Area { get => _area; set { _area = value; SetModified(); } }
        public string VirtualDevice { get => _virtualdevice; set { _virtualdevice = value; SetModified(); } }
        public string Sequencer { get => _sequencer; set { _sequencer = value; SetModified(); } }
        public string SoftwareDefaultValue { get => _softwaredefaultvalue; set { _softwaredefaultvalue = value; SetModified(); } }
        public string Comments { get => _comments; set { _comments = value; SetModified(); } }
        public string SupplierAliasNames { get => _supplieraliasnames; set { _supplieraliasnames = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        /// <summary>
        /// SyncTag and SyncFlags appear here and on AppCalbomsectorEntity but on none of the other
        /// entities shown.
        /// </summary>
        public string SyncTag { get => _synctag; set { _synctag = value; SetModified(); } }
        public int SyncFlags { get => _syncflags; set { _syncflags = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
        /// <summary>
        /// OBDImpact and ISDELETED are the only bool columns; both start false on a new entity.
        /// </summary>
        public bool OBDImpact { get => _obdimpact; set { _obdimpact = value; SetModified(); } }
    }
}
