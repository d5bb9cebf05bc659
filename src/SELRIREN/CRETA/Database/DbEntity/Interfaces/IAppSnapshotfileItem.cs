/*
 * The values of one APP_SNAPSHOTFILE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Pairs a file SUID with a snapshot SUID and stores a string file hash, declaring its own
    /// DataTag and Flags rather than inheriting IDataTag and IFlags.
    /// </summary>
    public interface IAppSnapshotfileItem : ISuid, IIsDeleted, ICreatecode, ICreatedate, ICreateserver,
        IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string FileSUID { get; set; }
        string SnapshotSUID { get; set; }
        string FileHash { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }
    }
}
