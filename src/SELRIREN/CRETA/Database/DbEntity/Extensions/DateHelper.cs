/*
 * The items' InitRead hands Name and DESCRIPTION read from the database straight to the entity,
 * as they are, without the null-to-empty step of the items' setters.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Extensions
{
    public static class DateHelper
    {
        public static void SetName_Unsafe(IName item, string value)
        {
            item.Name = value;
        }

        public static void SetDescription_Unsafe(IDescription item, string value)
        {
            item.DESCRIPTION = value;
        }

        /// <summary>
        /// For the tables whose items spell the description property "Description".
        /// </summary>
        public static void SetDescription_Unsafe(IDescriptionMixedCase entity, string value)
        {
            entity.Description = value;
        }
    }
}
