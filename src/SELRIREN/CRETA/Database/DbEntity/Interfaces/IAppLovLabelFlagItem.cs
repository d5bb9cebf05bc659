/*
 * The values of one APP_LOV_LABELFLAG row. Its item keeps FLAGS as a long, so FLAGSInt is
 * declared here instead of taken from IFlags.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppLovLabelFlagItem : IDataTag, IDescription, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        long FLAGSInt { get; set; }
        int ForeColor { get; set; }
        int BackColor { get; set; }
    }
}
