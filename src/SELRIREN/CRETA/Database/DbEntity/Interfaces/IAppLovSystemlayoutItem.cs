/*
 * The values of one APP_LOV_SYSTEMLAYOUT row; Description is the table's own column, not
 * IDescription's DESCRIPTION.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppLovSystemlayoutItem : IDescriptionMixedCase, IName, ISuid, ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string ColPossible { get; set; }
        string ColDefault { get; set; }
        string ColWidth { get; set; }
    }
}
