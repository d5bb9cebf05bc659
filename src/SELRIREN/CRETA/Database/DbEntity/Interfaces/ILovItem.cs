/*
 * Marks the items of the list-of-values tables (APP_LOV_*).
 */
namespace SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic
{
    public interface ILovItem
    {
    }
}
