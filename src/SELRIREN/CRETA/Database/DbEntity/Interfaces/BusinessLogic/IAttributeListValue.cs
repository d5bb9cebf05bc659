/*
 * Marks items that hold one value of an attribute's list (APP_LOV_ATTRIBUTELIST);
 * no member is asked of it by the files in the build.
 */
namespace SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic
{
    public interface IAttributeListValue
    {
    }
}
