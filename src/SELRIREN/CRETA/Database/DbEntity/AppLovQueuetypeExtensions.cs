/*
 * APP_LOV_QUEUETYPE names its DESCRIPTION column Description: its *_Unsafe setter stores a value
 * read from the database as it is, like EntityExtensions.SetDescription_Unsafe does for the others.
 */
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Extensions
{
    public static class AppLovQueuetypeExtensions
    {
        public static void SetDescription_Unsafe(this IAppLovQueuetypeItem item, string value)
        {
            item.Description = value;
        }
    }
}
