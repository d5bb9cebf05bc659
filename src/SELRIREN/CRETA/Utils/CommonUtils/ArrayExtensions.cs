using System;

namespace SELRIREN.CRETA.Utils.CommonUtils.Extensions
{
    public static class ArrayExtensions
    {
        /// <summary>The index of the first match from startIndex on, or -1.</summary>
        public static int FindIndexExtended<T>(this T[] array, int startIndex, Predicate<T> match)
        {
            return Array.FindIndex(array, startIndex, match);
        }
    }
}
