/*
 * Reads INI-like text: "[GROUP]" starts a group, "key=value" adds to the current group.
 */
using System;
using System.Collections.Generic;

namespace SELRIREN.CRETA.Utils.CommonUtils.Extensions
{
    public static class IniExtensions
    {
        /// <summary>
        /// Splits text at lineSeparator into lines and returns the groups by name, each with its
        /// keys and values. A key without "=" has an empty value; lines before the first group
        /// go to the group "".
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> ParseIni(this string text, string lineSeparator)
        {
            var groups = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            var current = string.Empty;
            foreach (var raw in (text ?? string.Empty).Split(new[] { lineSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                var line = raw.Trim();
                if (line.Length == 0)
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    if (!groups.ContainsKey(current))
                        groups[current] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    continue;
                }
                if (!groups.TryGetValue(current, out var keys))
                    groups[current] = keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                var equals = line.IndexOf('=');
                if (equals < 0)
                    keys[line] = string.Empty;
                else
                    keys[line.Substring(0, equals).Trim()] = line.Substring(equals + 1);
            }
            return groups;
        }
    }
}
