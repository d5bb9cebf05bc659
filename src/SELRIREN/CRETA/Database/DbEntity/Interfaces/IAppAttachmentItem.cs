/*
 * The values of one APP_ATTACHMENT row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds to the ISuid, IName, IFlags and IEntityBase members two int properties and one bool,
    /// each readable and settable.
    /// </summary>
    public interface IAppAttachmentItem : ISuid, IName, IFlags, IEntityBase
    {
        int FileCRC { get; set; }
        int FileSize { get; set; }
        bool IsZipped { get; set; }
    }
}
