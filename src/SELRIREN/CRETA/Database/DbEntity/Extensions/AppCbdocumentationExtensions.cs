/*
 * The *_Unsafe setters of the APP_CBDOCUMENTATION tables' own Description column: they store a
 * value read from the database as it is, without the item's null-to-empty step.
 */
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Extensions
{
    public static class AppCbdocumentationExtensions
    {
        public static void SetDescription_Unsafe(this IAppCbdocumentationItem item, string value)
        {
            item.Description = value;
        }

        public static void SetDescription_Unsafe(this IAppCbdocumentationImpactItem item, string value)
        {
            item.Description = value;
        }

        public static void SetDescription_Unsafe(this IAppCbdocumentationPolicyItem item, string value)
        {
            item.Description = value;
        }
    }
}
