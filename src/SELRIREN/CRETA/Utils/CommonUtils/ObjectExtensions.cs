/*
 * Conversions of a loosely typed value, such as a key handed to an indexer.
 */
using System;
using System.Globalization;

namespace SELRIREN.CRETA.Utils.CommonUtils.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// The value as an int; null, DBNull or a value that does not convert gives defaultValue.
        /// </summary>
        public static int ToInt(this object value, int defaultValue = 0)
        {
            if (value == null || value == DBNull.Value)
                return defaultValue;
            try
            {
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
