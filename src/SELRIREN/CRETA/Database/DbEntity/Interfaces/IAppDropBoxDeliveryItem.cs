/*
 * The values of one APP_DROPBOXDELIVERY row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Builds on the SUID, name, mixed-case description, deletion, data tag and flags contracts and
    /// the create and user code and date ones, with no server contracts, and adds two strings and
    /// the int ImportPriority.
    /// </summary>
    public interface IAppDropBoxDeliveryItem : ISuid, IName, IDescriptionMixedCase, IIsDeleted, IDataTag, IFlags,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string DropBoxSUID { get; set; }
        string OwnerSUID { get; set; }
        int ImportPriority { get; set; }
    }
}
