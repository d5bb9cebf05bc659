/*
 * The *_Unsafe setters the items call in InitRead, as DateHelper.SetX_Unsafe(Entity, value) or as
 * Entity.SetX_Unsafe(value): they store a value read from the database on the entity as it is,
 * without the null-to-empty step of the items' setters.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Extensions
{
    public static class DateHelper
    {
        public static void SetName_Unsafe(this IName entity, string value)
        {
            entity.Name = value;
        }

        public static void SetDescription_Unsafe(this IDescription entity, string value)
        {
            entity.DESCRIPTION = value;
        }

        /// <summary>
        /// For the tables whose items spell the description property "Description".
        /// </summary>
        public static void SetDescription_Unsafe(this IDescriptionMixedCase entity, string value)
        {
            entity.Description = value;
        }
    }
}
