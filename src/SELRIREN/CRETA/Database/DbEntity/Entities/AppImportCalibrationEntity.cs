/*
 * One APP_IMPORTCALIBRATION row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Describes one import calibration: its session, owner, import settings and status, with every
    /// reference to another row held as a SUID string rather than an object.
    /// </summary>
    public class AppImportCalibrationEntity : AuditEntityBase, IAppImportCalibrationItem
    {
        private string _sessionsuid = string.Empty;
        /// <summary>
        /// The predecessor is held only as another calibration's SUID. It is string.Empty on a new
        /// instance, and this class neither looks it up nor checks it.
        /// </summary>
        private string _predesessorimportcalibrationsuid = string.Empty;
        private string _name = string.Empty;
        private string _description = string.Empty;
        private bool _isdeleted;
        private string _ownersuid = string.Empty;
        private string _importas = string.Empty;
        private string _calibrationattachmentsuid = string.Empty;
        /// <summary>
        /// The filter and label configuration references hold SUID strings only; this class does
        /// not load or keep any configuration object.
        /// </summary>
        private string _importfilterconfigurationsuid = string.Empty;
        private string _importlabelconfigurationsuid = string.Empty;
        /// <summary>
        /// ImportStatus is a bare int that starts at 0; no enum or range applies to it in this
        /// class.
        /// </summary>
        private int _importstatus;
        private string _executedby = string.Empty;
        private int _flags;

        /// <summary>
        /// Each setter writes its field, then calls SetModified with no equality or null check, so
        /// null strings are kept as null.
        /// </summary>
        public string SessionSUID { get => _sessionsuid; set { _sessionsuid = value; SetModified(); } }
        public string PredesessorImportCalibrationSUID { get => _predesessorimportcalibrationsuid; set { _predesessorimportcalibrationsuid = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string OwnerSUID { get => _ownersuid; set { _ownersuid = value; SetModified(); } }
        public string ImportAs { get => _importas; set { _importas = value; SetModified(); } }
        public string CalibrationAttachmentSUID { get => _calibrationattachmentsuid; set { _calibrationattachmentsuid = value; SetModified(); } }
        public string ImportFilterConfigurationSUID { get => _importfilterconfigurationsuid; set { _importfilterconfigurationsuid = value; SetModified(); } }
        public string ImportLabelConfigurationSUID { get => _importlabelconfigurationsuid; set { _importlabelconfigurationsuid = value; SetModified(); } }
        public int ImportStatus { get => _importstatus; set { _importstatus = value; SetModified(); } }
        public string ExecutedBy { get => _executedby; set { _executedby = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
    }
}
