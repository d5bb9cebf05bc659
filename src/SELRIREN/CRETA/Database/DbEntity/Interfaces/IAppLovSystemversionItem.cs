/*
 * The values of one APP_LOV_SYSTEMVERSION row; Description is the table's own column, not
 * IDescription's DESCRIPTION.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppLovSystemversionItem : IDescriptionMixedCase, IName, IIsDeleted, ISuid, ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
    }
}
