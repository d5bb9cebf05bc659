/*
 * The values of one APP_LOV_LABELSTATUSUSER row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds the ints DISPLAYFLAGS and FORMATFLAGS and the string NEXTSUID, whereas
    /// IAppLovLabelScoreItem uses the int NEXTSCOREID.
    /// </summary>
    public interface IAppLovLblStatUserItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        int DISPLAYFLAGS { get; set; }
        int FORMATFLAGS { get; set; }
        string NEXTSUID { get; set; }
    }
}
