/*
 * The values of one APP_IMPORTATTACHMENT row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Has only ISuid and IEntityBase beneath it, with no deletion, flags, create or user
    /// contracts, and adds three string properties.
    /// </summary>
    public interface IAppImportAttachmentItem : ISuid, IEntityBase
    {
        string ImportCalibrationSUID { get; set; }
        string AttachmentSUID { get; set; }
        string AttachmentLink { get; set; }
    }
}
