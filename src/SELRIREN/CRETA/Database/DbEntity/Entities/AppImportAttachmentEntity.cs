/*
 * One APP_IMPORTATTACHMENT row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Derives from EntityBase with its own SUID. It links an import calibration to an attachment
    /// given both as AttachmentSUID and as a separate AttachmentLink string, and the two are not
    /// kept in step.
    /// </summary>
    public class AppImportAttachmentEntity : EntityBase, IAppImportAttachmentItem
    {
        private string _suid = string.Empty;
        private string _importcalibrationsuid = string.Empty;
        private string _attachmentsuid = string.Empty;
        private string _attachmentlink = string.Empty;

        /// <summary>
        /// Setters store values unchecked, then call SetModified.
        /// </summary>
        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public string ImportCalibrationSUID { get => _importcalibrationsuid; set { _importcalibrationsuid = value; SetModified(); } }
        public string AttachmentSUID { get => _attachmentsuid; set { _attachmentsuid = value; SetModified(); } }
        public string AttachmentLink { get => _attachmentlink; set { _attachmentlink = value; SetModified(); } }
    }
}
