/*
 * Marks the items of the tips table (APP_TIP).
 */
namespace SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic
{
    public interface ITipItem
    {
    }
}
