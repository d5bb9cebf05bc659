/*
 * String helpers that take strings where the framework's forms take chars.
 */
using System;
using System.Linq;

namespace SELRIREN.CRETA.Utils.CommonUtils.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Replaces every occurrence of oldValue, as Visual Basic's Replace does.
        /// </summary>
        public static string Substitute(this string text, string oldValue, string newValue)
        {
            return text.Replace(oldValue, newValue);
        }

        /// <summary>
        /// Replaces each of the values with replacement, repeating until none is left, so that
        /// runs of spaces shrink to one.
        /// </summary>
        public static string ReplaceAll(this string text, string replacement, string[] values)
        {
            foreach (var value in values)
                while (text.Contains(value) && value != replacement)
                    text = text.Replace(value, replacement);
            return text;
        }

        /// <summary>
        /// The text from the search text on (or after it, when includeSearchText is false);
        /// defaultValue when the text does not hold it.
        /// </summary>
        public static string RightOrDefault(this string text, string searchText, string defaultValue, bool includeSearchText, StringComparison comparison)
        {
            var position = text.IndexOf(searchText, comparison);
            if (position < 0)
                return defaultValue;
            return text.Substring(includeSearchText ? position : position + searchText.Length);
        }

        public static string TrimEnd(this string text, params string[] values)
        {
            string found;
            while ((found = values.FirstOrDefault(v => v.Length > 0 && text.EndsWith(v, StringComparison.Ordinal))) != null)
                text = text.Substring(0, text.Length - found.Length);
            return text;
        }

        public static string Trim(this string text, params string[] values)
        {
            string found;
            while ((found = values.FirstOrDefault(v => v.Length > 0 && text.StartsWith(v, StringComparison.Ordinal))) != null)
                text = text.Substring(found.Length);
            return text.TrimEnd(values);
        }
    }
}
