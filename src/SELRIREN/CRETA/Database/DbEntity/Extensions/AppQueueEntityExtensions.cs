/*
 * The *_Unsafe setter of an APP_QUEUE entity, whose description column is named Description:
 * it stores a value read from the database as it is.
 */
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Extensions
{
    public static class AppQueueEntityExtensions
    {
        public static void SetDescription_Unsafe(this IAppQueueItem item, string value)
        {
            item.Description = value;
        }
    }
}
