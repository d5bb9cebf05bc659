/*
 * Marks items that stand for a looked-up value (APP_LOV_ATTRIBUTELIST);
 * no member is asked of it by the files in the build.
 */
namespace SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic
{
    public interface ILookUpValue
    {
    }
}
