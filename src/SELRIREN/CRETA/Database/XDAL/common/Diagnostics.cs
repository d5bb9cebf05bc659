using System.Diagnostics;
using System.Linq;

namespace SELRIREN.CRETA.Database.XDAL.common
{
    public static class Diagnostics
    {
        /// <summary>The stack trace of the caller.</summary>
        public static string GetStackTrace()
        {
            return new StackTrace(1, false).ToString();
        }

        /// <summary>The methods of up to depth callers, the nearest first, joined by " < ".</summary>
        public static string GetCallerContextName(int depth)
        {
            return string.Join(" < ", new StackTrace(1, false).GetFrames().Take(depth)
                .Select(f => f.GetMethod()).Where(m => m != null)
                .Select(m => m.DeclaringType?.Name + "." + m.Name));
        }
    }
}
