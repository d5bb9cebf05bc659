/*
 * The FLAGS column of a node relation as an enum; the integer FLAGSInt carries the same value.
 */
using System;

namespace SELRIREN.CRETA.Utils.Enums
{
    [Flags]
    public enum NodeRelFlagEnum
    {
    }
}
