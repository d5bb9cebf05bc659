/*
 * Conversions of the stored dates: a date column holds an OLE Automation date in UTC,
 * as DateTime.ToDouble(gmt) in DbReaderExtension writes it. The *_Unsafe setters are in
 * DateHelper.
 */
using System;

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
    }
}
