/*
 * What UsedImplicitly applies to: the marked symbol, its members, or both.
 */
using System;

namespace SELRIREN.CRETA.BaseTypes
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>The marked symbol itself and its members.</summary>
        WithMembers = 3
    }
}
