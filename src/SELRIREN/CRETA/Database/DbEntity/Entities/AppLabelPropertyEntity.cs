/*
 * One APP_LABELPROPERTY row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Derives from EntityBase, while every other row class in this folder derives from
    /// AuditEntityBase; the twelve properties below follow the same write-then-SetModified pattern.
    /// </summary>
    public class AppLabelPropertyEntity : EntityBase, IAppLabelpropertyItem
    {
        /// <summary>
        /// Every string field starts as string.Empty, so a new instance returns "" rather than null
        /// from each string getter; the setters do not check for null, so a null assigned later is
        /// stored and returned as is.
        /// </summary>
        private string _suid = string.Empty;
        private string _labelsuid = string.Empty;
        private string _softwareversionnr = string.Empty;
        private string _proliferationtype = string.Empty;
        /// <summary>
        /// The two impact IDs and Flags start at 0 and ISDELETED at false until a setter runs; no
        /// range is checked on any of them.
        /// </summary>
        private int _regulatoryimpactid;
        private int _safetyimpactid;
        private string _rtclink = string.Empty;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private int _flags;
        private string _proliferationcode = string.Empty;
        private string _validationcode = string.Empty;

        /// <summary>
        /// Each setter writes its field before calling SetModified and never compares against the
        /// old value, so assigning the value a property already holds still goes through
        /// SetModified.
        /// </summary>
        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public string LabelSUID { get => _labelsuid; set { _labelsuid = value; SetModified(); } }
        public string SoftwareVersionNr { get => _softwareversionnr; set { _softwareversionnr = value; SetModified(); } }
        public string ProliferationType { get => _proliferationtype; set { _proliferationtype = value; SetModified(); } }
        public int RegulatoryImpactID { get => _regulatoryimpactid; set { _regulatoryimpactid = value; SetModified(); } }
        public int SafetyImpactID { get => _safetyimpactid; set { _safetyimpactid = value; SetModified(); } }
        public string RTCLink { get => _rtclink; set { _rtclink = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        /// <summary>
        /// This class names its flags property Flags, whereas most row classes here expose the same
        /// kind of column as FLAGSInt.
        /// </summary>
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string ProliferationCode { get => _proliferationcode; set { _proliferationcode = value; SetModified(); } }
        public string ValidationCode { get => _validationcode; set { _validationcode = value; SetModified(); } }
    }
}
