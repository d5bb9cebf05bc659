/*
 * The *_Unsafe setters the items call as DateHelper.SetX_Unsafe(Entity, value) in InitRead: they
 * store a value read from the database on the entity as it is, without the null-to-empty step of
 * the items' setters.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Extensions
{
    public static class DateHelper
    {
        public static void SetName_Unsafe(IName entity, string value)
        {
            entity.Name = value;
        }

        public static void SetDescription_Unsafe(IDescription entity, string value)
        {
            entity.DESCRIPTION = value;
        }

        /// <summary>
        /// APP_IMPORTMETADATA names its description column Description.
        /// </summary>
        public static void SetDescription_Unsafe(IAppImportmetadataItem entity, string value)
        {
            entity.Description = value;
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
