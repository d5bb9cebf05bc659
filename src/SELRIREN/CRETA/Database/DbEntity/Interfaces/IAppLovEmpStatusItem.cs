/*
 * The values of one APP_LOV_EMPSTATUS row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Declares no members; all of them come from its eleven base interfaces, which include IFlags
    /// and IDataTag.
    /// </summary>
    public interface IAppLovEmpStatusItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
    }
}
