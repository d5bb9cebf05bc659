/*
 * The *_Unsafe setter of APP_DROPBOXLOG's own Description column: stores a value read
 * from the database as it is, without the item's null-to-empty step.
 */
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Extensions
{
    public static class AppDropBoxLogExtensions
    {
        public static void SetDescription_Unsafe(this IAppDropBoxLogItem item, string value)
        {
            item.Description = value;
        }
    }
}
