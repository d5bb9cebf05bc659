/*
 * The values of one APP_LOV_LABELSTATUSSYSTEM row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds DESCRIPTION_AXIS and NEXTSUID as strings and DISPLAYFLAGS and FORMATFLAGS as ints; only
    /// DESCRIPTION_AXIS sets it apart from IAppLovLblStatUserItem.
    /// </summary>
    public interface IAppLovLblStatSysItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string DESCRIPTION_AXIS { get; set; }
        int DISPLAYFLAGS { get; set; }
        int FORMATFLAGS { get; set; }
        string NEXTSUID { get; set; }
    }
}
