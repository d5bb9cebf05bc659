/*
 * The values of one APP_LOV_LABELSCORE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds four ints: DISPLAYFLAGS, FORMATFLAGS, SCOREID and NEXTSCOREID. NEXTSCOREID is an int
    /// like SCOREID, while the label status items use a string NEXTSUID instead.
    /// </summary>
    public interface IAppLovLabelScoreItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        int DISPLAYFLAGS { get; set; }
        int FORMATFLAGS { get; set; }
        int NEXTSCOREID { get; set; }
        int SCOREID { get; set; }
    }
}
