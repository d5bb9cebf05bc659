/*
 * Turns a set of column/value pairs into the text of a SQL WHERE clause, with each value written
 * into the SQL as a literal rather than bound as a parameter. Callers chain Add or AddNotDeleted
 * on a Filter and then call GetString once. GetString picks a form for each pair: IS NULL, an IN
 * list, a comparison against zero for booleans, or plain equality. GetFilterValueAsString quotes
 * and escapes the single values. The static constructor fills an array with one-character strings
 * for char codes 0 through 31.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public static class DALHelper
    {
        public class Filter
        {
            /// <summary>
            /// The dictionary indexer is used, so adding the same key twice keeps only the last
            /// value rather than throwing. Returning this allows calls such as new
            /// Filter().Add("A", 1).AddNotDeleted().
            /// </summary>
            public Filter Add(string key, object value)
            {
                filterCriterias[key] = value;
                return this;
            }

            /// <summary>
            /// With no criteria this returns an empty string, so callers can append it to a
            /// statement without a check. Clauses appear in the dictionary's enumeration order.
            /// </summary>
            public string GetString()
            {
                StringBuilder filter = new StringBuilder();
                bool first = true;
                string prefix = "where";

                foreach (KeyValuePair<string, object> filterCriteria in filterCriterias)
                {
                    if (filterCriteria.Value == null || filterCriteria.Value == DBNull.Value)
                    {
                        filter.AppendFormat("{0}  {1}  IS NULL", prefix, filterCriteria.Key);
                    }
                    else if (filterCriteria.Value.GetType().IsArray)
                    {
                        // An object[] is used as it is. Other arrays, such as int[], are boxed
                        // element by element, so new[] { 1, 2 } gives "in (1, 2)". An empty array
                        // gives "in (NULL)", which matches no row.
                        object[] elements = filterCriteria.Value as object[] ?? ((Array)filterCriteria.Value).Cast<object>().ToArray();

                        string[] stringValues = new string[elements.Length];

                        for (int i = 0; i < elements.Length; i++)
                        {
                            stringValues[i] = GetFilterValueAsString(elements[i]);
                        }

                        filter.AppendFormat("{0} {1} in ({2}) ", prefix, filterCriteria.Key, stringValues.Length == 0 ? "NULL" : string.Join(", ", stringValues));
                    }
                    else if (filterCriteria.Value.GetType() == typeof (bool))
                    {
                        // True is written as "<> 0" rather than "= 1", so a stored -1 and a stored
                        // 1 both count as true.
                        if (filterCriteria.Value as bool? == true)
                            filter.AppendFormat("{0} {1} <> 0 ", prefix, filterCriteria.Key);
                        else
                            filter.AppendFormat("{0} {1} = 0 ", prefix, filterCriteria.Key);
                    }
                    else
                    {
                        filter.AppendFormat("{0} {1} = {2} ", prefix, filterCriteria.Key,
                                            GetFilterValueAsString(filterCriteria.Value));
                    }

                    // Only the first clause gets "where" and every later one gets " and". For
                    // example, {A = 1, B = "x"} renders as "where A = 1  and B = 'x' ".
                    if (first)
                    {
                        prefix = " and";
                        first = false;
                    }
                }

                return filter.ToString();
            }

            private static string GetFilterValueAsString(object value)
            {
                if (value == null)
                    return "NULL";

                if (value == DBNull.Value)
                    return "NULL";

                // Top-level booleans are handled in GetString, so only booleans inside an array
                // get here. On Oracle they are written as -1 or 0.
                if (value.GetType() == typeof(bool) && XConnection.GetConnectionData(XConnection.GetConnection()).IsOracle)
                {
                    return ((bool)value)? "-1":"0";
                }

                // Single quotes are doubled so the literal stays closed, for example it's becomes
                // 'it''s'.
                if (value is string)
                    return string.Format("'{0}'", ((string)value).Replace("'", "''"));

                if (value is Guid)
                    return string.Format("'{0}'", value);

                if (value is DateTime)
                    return XConnection.GetConnectionData(XConnection.GetConnection()).IsOracle
                        ? string.Format(CultureInfo.InvariantCulture, "TO_DATE('{0:yyyy-MM-dd HH:mm:ss}', 'YYYY-MM-DD HH24:MI:SS')", value)
                        : string.Format(CultureInfo.InvariantCulture, "'{0:yyyy-MM-ddTHH:mm:ss}'", value);

                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            public Filter AddNotDeleted()
            {
                // Renders as "IsDeleted = 0" through the boolean branch of GetString.
                return Add("IsDeleted", false);
            }

            private Dictionary<string, object> filterCriterias = new Dictionary<string, object>();
        }

        private static string[] unwantedChars;


        /// <summary>
        /// Runs once, before the first use of any DALHelper static member, and fills positions 0 to
        /// 31 in char-code order.
        /// </summary>
        static DALHelper()
        {
            unwantedChars = new string[32];
            for (int pos = 0; pos <= 31; pos++)
            {
                unwantedChars[pos] = new string((char) pos, 1);
            }
        }
    }
}
