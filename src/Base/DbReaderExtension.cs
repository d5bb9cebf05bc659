/*
 * Provides extension helpers that turn raw database values into typed .NET values. Most work on an
 * object[] row, like the ones the reader classes return from GetValues, and map DBNull to a fixed
 * default for each type. A few wrap DbDataReader getters. The file also has type checks, an MD5
 * hex digest and an OLE Automation date conversion. Conversions go through Convert, so a value of
 * an unconvertible type throws unless the method catches the error.
 */
using System;
using System.Data.Common;
using System.Security.Cryptography;
using System.Text;
using SELRIREN.CRETA.Database.XDAL.connection;
using SELRIREN.CRETA.Database.XDAL.Handler;
using log4net;
using System.Linq;
using System.Runtime.CompilerServices;
using SELRIREN.CRETA.Utils.CommonUtils;
using Oracle.ManagedDataAccess.Client;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public static class DbReaderExtension
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(DbReaderExtension));
        /// <summary>
        /// This single MD5 instance is created once and reused by every GetHash call.
        /// </summary>
        static MD5 md5Hash = MD5.Create();


			#region Comparison helpers


						/// <summary>
						/// Matches the exact runtime type only, so long, short, decimal, float and
						/// null all return false.
						/// </summary>
						public static bool IsFilterType(this object value)
			{
				return value.IsOneOfType(typeof(string), typeof(int), typeof(double));
			}
			





			/// <summary>
			/// Null gives defaultValue. Doubles round half to even, so 2.5 gives 2 and 3.5 gives 4.
			/// DBNull, "abc" or 3e10 make Convert throw, which is logged and turned into
			/// defaultValue unless the handler flag rethrows.
			/// </summary>
			public static int ToIntorDefault(this object value, int defaultValue = 0)
			{
				if (value == null)
					return defaultValue;
				try
				{
				return Convert.ToInt32(value);
				}
				catch (Exception e)
				{
                    Log.Warn(e);
                    if (XDalHandlerException.ShallXDalThrowException)
                    {
                        throw;
                    }
					return defaultValue;
				}
			}
			
			/// <summary>
			/// Compares type equality rather than assignability, so a derived type does not match
			/// its base.
			/// </summary>
			public static bool IsOneOfType(this object value, params Type[] types)
			{
				if (value == null)
					return false;
				var valueType = value.GetType();
				foreach (var type in types)
				{
					if (valueType == type)
						return true;
				}
				return false;
			}



			#endregion

                        

						/// <summary>
						/// Returns the MD5 digest as 32 lowercase hex characters, two per byte
						/// through "x2", so byte 10 becomes "0a".
						/// </summary>
						public static string GetHash(this byte[] input)
			{
				byte[] hash;
				lock (md5Hash)
				{
					hash = md5Hash.ComputeHash(input);
				}

				// Create a new Stringbuilder to collect the bytes
				// and create a string.
				StringBuilder sBuilder = new StringBuilder();

				// Loop through each byte of the hashed data 
				// and format each one as a hexadecimal string.
				for (int i = 0; i < hash.Length; i++)
				{
					sBuilder.Append(hash[i].ToString("x2"));
				}

				// Return the hexadecimal string.
				return sBuilder.ToString();
			}

/// <summary>
/// Marks a missing date in GetValueAsDateTime. Because the field is public, static and writable,
/// assigning it changes that result everywhere.
/// </summary>
public static DateTime NullDateTimeValue = new DateTime(1900, 1, 1);
/// <summary>
/// With GMT true the value is treated as UTC and used as it is. Otherwise ToUniversalTime converts
/// it, treating Unspecified as local. ToOADate then gives whole days with the time as a fraction,
/// so 18:00 adds .75.
/// </summary>
public static double ToDouble(this DateTime value, bool GMT)
			{
				var date = GMT ? value : value.ToUniversalTime();
				return date.ToOADate();
			}
			

         /// <summary>
         /// Only DBNull is special-cased here, while a null reference also yields zero through
         /// Convert.
         /// </summary>
         public static decimal GetValueAsDecimal(this object value)
      {
        if (value == DBNull.Value)
          return decimal.Zero;

        return Convert.ToDecimal(value);
      }

      public static double GetValueAsDouble(this object value)
      {
        if (value == DBNull.Value)
          return 0.0;

        return Convert.ToDouble(value);
      }

      /// <summary>
      /// Convert rounds half to even, so 2.5 gives 2 and 3.5 gives 4, and out-of-range values throw
      /// OverflowException.
      /// </summary>
      public static int GetValueAsInt32(this object value)
      {
        if (value == DBNull.Value)
          return 0;

        return Convert.ToInt32(value);
      }

      public static long GetValueAsLong(this object value)
      {
        if (value == DBNull.Value)
          return 0;

        return Convert.ToInt64(value);
      }

      /// <summary>
      /// Accepts a DateTime, or a double read as an OLE Automation date whose fraction is the time,
      /// so x.25 is 06:00. Every other type, including strings, null and DBNull, yields
      /// NullDateTimeValue instead of throwing.
      /// </summary>
      public static DateTime GetValueAsDateTime(this object value)
      { 
  if (value == DBNull.Value)
                {
                  return NullDateTimeValue;
                }
        switch (value)
        {
        case DateTime time:
            return Convert.ToDateTime(value);
        case double _:
            return DateTime.FromOADate(Convert.ToDouble(value));
        }

        return NullDateTimeValue;
      }
        /// <summary>
        /// These are thin wrappers with no DBNull handling, unlike the object[] overloads further
        /// down.
        /// </summary>
        public static string Getstring(this DbDataReader rdr, int ordinal)
        {
            return rdr.GetString(ordinal);
        }

        public static int Getint(this DbDataReader rdr, int ordinal)
        {
            return rdr.GetInt32(ordinal);
        }

        /// <summary>
        /// Returns 1 or 0 as a long. DBNull gives the Default flag, and any nonzero number gives 1,
        /// so 5 gives 1 and 0 gives 0. A value Convert cannot read, such as "yes", or an ordinal
        /// out of range is logged and falls back to Default unless rethrown.
        /// </summary>
        public static long GetNoNullBool01(this object[] values, int ordinal, bool Default = false)
        {
            try
            {
                if (values[ordinal] == DBNull.Value)
                {
                    return Default ? 1 : 0;
                }
                return Convert.ToInt64(values[ordinal]) == 0 ? 0 : 1;
            }
            catch (Exception e)
            {
                Log.Warn(e);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }


                return Default ? 1 : 0;
            }
        }

        /// <summary>
        /// Going through GetValue and Convert lets integer and decimal columns work too, but DBNull
        /// throws InvalidCastException.
        /// </summary>
        public static double Getdouble(this DbDataReader rdr, int ordinal)
        {
            return Convert.ToDouble(rdr.GetValue(ordinal));
        }

        public static bool Getbool(this DbDataReader rdr, int ordinal)
        {
            return rdr.GetBoolean(ordinal);
        }
        #region DataReader

        /// <summary>
        /// Allocates a new array sized to FieldCount on every call.
        /// </summary>
        public static object[] GetValues(this DbDataReader rdr)
        {
            var values = new object[rdr.FieldCount];
            rdr.GetValues(values);
            return values;
        }


        #endregion
        #region Object arrays from Datareader

        /// <summary>
        /// Joins a row into one line. Null and DBNull both become NullString, and other values use
        /// the invariant culture, so {1.5, DBNull, "x"} gives "1.5||x" whatever the locale. A null
        /// array gives an empty string.
        /// </summary>
        public static string GetStrings(this object[] values, string separator = "|", string NullString="")
        {
            if (values == null)
                return string.Empty;
            var strings = new string[values.Length];
            for (var i = 0; i < values.Length; i++)
            {
                if (values[i] == null)
                    strings[i] = NullString;
                else if (values[i] == DBNull.Value)
                    strings[i] = NullString;
                else
                    strings[i] = Convert.ToString(values[i], System.Globalization.CultureInfo.InvariantCulture);
            }
            return string.Join(separator, strings);
        }

        /// <summary>
        /// DBNull becomes 0. A string loses its first character and the rest is parsed, so "E3"
        /// gives 3, which is then unboxed straight to T. That works when T is int or an int-based
        /// enum. Integer types go through Enum.ToObject, and anything else, such as a decimal, is
        /// first converted to int.
        /// </summary>
        public static T GetEnumValue<T>(this object[] values, int ordinal)
        {
            var value = values[ordinal];
            if(value == DBNull.Value)
                value = 0;

            if (value is string)
            {
                var intvalue = int.Parse(value.ToString().Remove(0,1));
                return (T)(object)intvalue;
            }

            if (value is short || value is int || value is long)
            {
                return (T)Enum.ToObject(typeof(T), value);
            }
            
                var intnullvalue = Convert.ToInt32(value);
                return (T)Enum.ToObject(typeof(T), intnullvalue);

        }
        /// <summary>
        /// DBNull gives an empty array, and any non-byte[] value gives null through the as-cast.
        /// </summary>
        public static byte[] GetBlob(this object[] values, int ordinal)
        {
            if (values[ordinal] == DBNull.Value)
                return new byte[0];
            return values[ordinal] as byte[];
        }

        /// <summary>
        /// DBNull.ToString returns an empty string, so DBNull becomes "".
        /// </summary>
        public static string Getstring(this object[] values, int ordinal)
        {
            return values[ordinal].ToString();
        }

        public static int Getint(this object[] values, int ordinal)
        {
            if (values[ordinal] == DBNull.Value)
                return 0;
            return Convert.ToInt32(values[ordinal]);
        }
        /// <summary>
        /// Returns null for DBNull instead of 0, so a missing value stays distinct from zero.
        /// </summary>
        public static int? GetNullableInt(this object[] values, int ordinal)
        {
            if (values[ordinal] == DBNull.Value)
                return null;
            var val = Convert.ToInt32(values[ordinal]);
            return val;
        }

        /// <summary>
        /// Convert.ToByte throws OverflowException outside 0 to 255, for example on 300.
        /// </summary>
        public static byte Getbyte(this object[] values, int ordinal)
        {
            if (values[ordinal] == DBNull.Value)
                return 0;
            return Convert.ToByte(values[ordinal]);
        }

        public static byte? GetNullableByte(this object[] values, int ordinal)
        {
            if (values[ordinal] == DBNull.Value)
                return null;
            return Convert.ToByte(values[ordinal]);
        }

        public static long Getlong(this object[] values, int ordinal)
        {
            if (values[ordinal] == DBNull.Value)
                return 0;
            return Convert.ToInt64(values[ordinal]);
        }

        public static double Getdouble(this object[] values, int ordinal)
        {
            if (values[ordinal] == DBNull.Value)
                return 0;
            return Convert.ToDouble(values[ordinal]);
        }

        /// <summary>
        /// Any nonzero number is true. Strings must be "True" or "False" in any case, so "1" throws
        /// FormatException.
        /// </summary>
        public static bool Getbool(this object[] values, int ordinal)
        {
            if (values[ordinal] == DBNull.Value)
                return false;

            return Convert.ToBoolean(values[ordinal]);
        }

        /// <summary>
        /// This returns a plain bool and behaves exactly like Getbool, so DBNull gives false.
        /// </summary>
        public static bool GetNullableBool(this object[] values, int ordinal)
        {
            if (values[ordinal] == DBNull.Value)
                return false;

            return Convert.ToBoolean(values[ordinal]);
        }

        /// <summary>
        /// DBNull gives DateTime.MinValue, unlike NullDateTimeValue in GetValueAsDateTime. A double
        /// throws InvalidCastException, and a string is parsed with the current culture.
        /// </summary>
        public static DateTime GetDateTime(this object[] values, int ordinal)
        {
            if (values[ordinal] == DBNull.Value)
                return DateTime.MinValue;

            return Convert.ToDateTime(values[ordinal]);
        }

        #endregion


    }
}
