/*
 * One APP_SNAPSHOTCONTENT row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.TELRELIX.Database.DbEntity.Interfaces;

namespace SELRIREN.TELRELIX.Database.DbEntity.Entities
{
    /// <summary>
    /// Backs IAppSnapshotcontentItem with plain fields; the change tracking lives in
    /// EntityBase.SetModified, which every property setter calls after storing the value.
    /// </summary>
    public class AppSnapshotcontentEntity : EntityBase, IAppSnapshotcontentItem
    {
        /// <summary>
        /// String fields start as empty strings, so a new entity reads back "" rather than null for
        /// any text column not yet set.
        /// </summary>
        private string _suid = string.Empty;
        private string _softwaresuid = string.Empty;
        private string _softwarename = string.Empty;
        private string _revisionsuid = string.Empty;
        private string _revisionname = string.Empty;
        private string _softwarepartnumber = string.Empty;
        private string _softwareversion = string.Empty;
        /// <summary>
        /// The bool, int and double fields keep their type defaults (false, 0, 0.0) until set.
        /// </summary>
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private int _flags;
        private string _usercode = string.Empty;
        private double _userdate;
        private string _userserver = string.Empty;
        private string _createcode = string.Empty;
        private double _createdate;
        private string _createserver = string.Empty;

        /// <summary>
        /// No setter compares old and new values: assigning the current value again still calls
        /// SetModified, so any write, even an unchanged one, counts as a change.
        /// </summary>
        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public string SoftwareSUID { get => _softwaresuid; set { _softwaresuid = value; SetModified(); } }
        public string SoftwareName { get => _softwarename; set { _softwarename = value; SetModified(); } }
        public string RevisionSUID { get => _revisionsuid; set { _revisionsuid = value; SetModified(); } }
        public string RevisionName { get => _revisionname; set { _revisionname = value; SetModified(); } }
        public string SoftwarePartNumber { get => _softwarepartnumber; set { _softwarepartnumber = value; SetModified(); } }
        public string SoftwareVersion { get => _softwareversion; set { _softwareversion = value; SetModified(); } }
        /// <summary>
        /// ISDELETED only records the flag; setting it does not remove or hide the entity itself.
        /// </summary>
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string USERCODE { get => _usercode; set { _usercode = value; SetModified(); } }
        /// <summary>
        /// USERDATE and CREATEDATE are doubles, stored as given with no conversion to a date type.
        /// </summary>
        public double USERDATE { get => _userdate; set { _userdate = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATECODE { get => _createcode; set { _createcode = value; SetModified(); } }
        public double CREATEDATE { get => _createdate; set { _createdate = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
