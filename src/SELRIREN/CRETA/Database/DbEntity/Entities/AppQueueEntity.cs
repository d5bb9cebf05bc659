/*
 * One APP_QUEUE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Nineteen properties, each backed by one field. Every setter writes the field and calls
    /// SetModified whether or not the value changed, with no checks or null handling.
    /// </summary>
    public class AppQueueEntity : AuditEntityBase, IAppQueueItem
    {
        private string _name = string.Empty;
        private string _description = string.Empty;
        private bool _isdeleted;
        private string _projectsuid = string.Empty;
        private string _softwaresuid = string.Empty;
        private string _revisionsuid = string.Empty;
        private string _cbsuid = string.Empty;
        /// <summary>
        /// The attribute value is kept both as a SUID and as text. Setting one leaves the other as
        /// it was, so the two can disagree.
        /// </summary>
        private string _attributevaluesuid = string.Empty;
        private string _attributevaluetext = string.Empty;
        private string _queuetypesuid = string.Empty;
        /// <summary>
        /// Status and result each come as a SUID plus a free-text info string, stored
        /// independently. No step here moves the status forward or fills in the result.
        /// </summary>
        private string _queuestatussuid = string.Empty;
        private string _queuestatusinfo = string.Empty;
        private string _resultsuid = string.Empty;
        private string _resultinfo = string.Empty;
        private string _datatag = string.Empty;
        /// <summary>
        /// Flags and SyncFlags are two separate ints, both starting at 0, and writing one never
        /// changes the other; the same holds for DataTag and SyncTag.
        /// </summary>
        private int _flags;
        private string _synctag = string.Empty;
        private int _syncflags;
        /// <summary>
        /// Stored as a string, so any leading zeros or letters in the value are kept as given.
        /// </summary>
        private string _vescomnr = string.Empty;

        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        /// <summary>
        /// Project, software, revision and CB SUIDs are four independent references, and none is
        /// checked against another.
        /// </summary>
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string SoftwareSUID { get => _softwaresuid; set { _softwaresuid = value; SetModified(); } }
        public string RevisionSUID { get => _revisionsuid; set { _revisionsuid = value; SetModified(); } }
        public string CBSUID { get => _cbsuid; set { _cbsuid = value; SetModified(); } }
        public string AttributeValueSUID { get => _attributevaluesuid; set { _attributevaluesuid = value; SetModified(); } }
        public string AttributeValueText { get => _attributevaluetext; set { _attributevaluetext = value; SetModified(); } }
        public string QueueTypeSUID { get => _queuetypesuid; set { _queuetypesuid = value; SetModified(); } }
        public string QueueStatusSUID { get => _queuestatussuid; set { _queuestatussuid = value; SetModified(); } }
        public string QueueStatusInfo { get => _queuestatusinfo; set { _queuestatusinfo = value; SetModified(); } }
        public string ResultSUID { get => _resultsuid; set { _resultsuid = value; SetModified(); } }
        public string ResultInfo { get => _resultinfo; set { _resultinfo = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string SyncTag { get => _synctag; set { _synctag = value; SetModified(); } }
        public int SyncFlags { get => _syncflags; set { _syncflags = value; SetModified(); } }
        public string VesComNr { get => _vescomnr; set { _vescomnr = value; SetModified(); } }
    }
}
