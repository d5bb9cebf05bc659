/*
 * SetDescription_Unsafe for the entities whose property is spelled "Description": stores a value
 * read from the database as it is, like EntityExtensions.SetDescription_Unsafe.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Extensions
{
    public static class DescriptionMixedCaseExtensions
    {
        public static void SetDescription_Unsafe(this IDescriptionMixedCase item, string value)
        {
            item.Description = value;
        }
    }
}
