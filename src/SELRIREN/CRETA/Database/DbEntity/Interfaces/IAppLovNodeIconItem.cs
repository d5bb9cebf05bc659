/*
 * The values of one APP_LOV_NODEICON row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds two independent bools, ISICON and ISPICTURE; nothing in the type stops both from being
    /// true or both false.
    /// </summary>
    public interface IAppLovNodeIconItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        bool ISICON { get; set; }
        bool ISPICTURE { get; set; }
    }
}
