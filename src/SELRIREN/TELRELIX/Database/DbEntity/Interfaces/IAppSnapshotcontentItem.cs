/*
 * The values of one APP_SNAPSHOTCONTENT row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.TELRELIX.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Combines the shared column interfaces for SUID, deletion and the create and user stamps with
    /// the snapshot's own software and revision columns below, so code written against those shared
    /// interfaces can handle this row too.
    /// </summary>
    public interface IAppSnapshotcontentItem : ISuid, IIsDeleted, ICreatecode, ICreatedate, ICreateserver,
        IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string SoftwareSUID { get; set; }
        string SoftwareName { get; set; }
        string RevisionSUID { get; set; }
        string RevisionName { get; set; }
        string SoftwarePartNumber { get; set; }
        string SoftwareVersion { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }
    }
}
