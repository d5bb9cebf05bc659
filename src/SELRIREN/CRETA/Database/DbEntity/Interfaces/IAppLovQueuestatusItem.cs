/*
 * The values of one APP_LOV_QUEUESTATUS row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Its description comes through IDescriptionMixedCase rather than IDescription, and it
    /// declares no member of its own.
    /// </summary>
    public interface IAppLovQueuestatusItem : IDescriptionMixedCase, IName, IIsDeleted, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
    }
}
