/*
 * The values of one APP_LOV_COSTCENTER row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Declares nothing itself and inherits the same eleven base interfaces as
    /// IAppLovDepartmentItem, from IDataTag to IEntityBase.
    /// </summary>
    public interface IAppLovCostCenterItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
    }
}
