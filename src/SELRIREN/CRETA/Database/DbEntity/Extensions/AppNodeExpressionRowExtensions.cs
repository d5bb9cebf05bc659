/*
 * The *_Unsafe setter of APP_NODEEXPRESSIONROW's own Description column: stores a value read
 * from the database as it is, without the item's null-to-empty step.
 */
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Extensions
{
    public static class AppNodeExpressionRowExtensions
    {
        public static void SetDescription_Unsafe(this IAppNodeExpressionRowItem item, string value)
        {
            item.Description = value;
        }
    }
}
