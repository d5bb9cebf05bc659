/*
 * Conversions of the stored dates: a date column holds an OLE Automation date in UTC,
 * as DateTime.ToDouble(gmt) in DbReaderExtension writes it. The *_Unsafe setters store a
 * value read from the database as it is, without the null-to-empty step of the items' setters.
 */
using System;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Extensions
{
    public static class EntityExtensions
    {
        /// <summary>
        /// With gmt true the stored UTC time is returned as it is, otherwise as local time.
        /// </summary>
        public static DateTime ToDateTime(this double value, bool gmt)
        {
            var date = DateTime.SpecifyKind(DateTime.FromOADate(value), DateTimeKind.Utc);
            return gmt ? date : date.ToLocalTime();
        }

        public static void SetName_Unsafe(this IName item, string value)
        {
            item.Name = value;
        }

        public static void SetDescription_Unsafe(this IDescription item, string value)
        {
            item.DESCRIPTION = value;
        }
    }
}
