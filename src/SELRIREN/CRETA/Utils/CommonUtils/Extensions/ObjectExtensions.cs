/*
 * Conversions of a loosely typed key (e.g. the index a lookup is given) to a number.
 */
using System;

namespace SELRIREN.CRETA.Utils.CommonUtils.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// The value as an int; defaultValue when it is null or does not convert.
        /// </summary>
        public static int ToInt(this object value, int defaultValue)
        {
            if (value == null)
                return defaultValue;
            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
