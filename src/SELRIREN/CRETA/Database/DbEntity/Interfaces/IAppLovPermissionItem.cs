/*
 * The values of one APP_LOV_PERMISSION row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Declares no member of its own, so a permission row has just the columns of the interfaces it
    /// lists.
    /// </summary>
    public interface IAppLovPermissionItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
    }
}
