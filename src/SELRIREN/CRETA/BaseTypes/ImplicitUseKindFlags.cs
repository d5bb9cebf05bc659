/*
 * How a type or member marked with UsedImplicitly is used.
 */
using System;

namespace SELRIREN.CRETA.BaseTypes
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>Its members are assigned without a visible reference.</summary>
        Assign = 2
    }
}
