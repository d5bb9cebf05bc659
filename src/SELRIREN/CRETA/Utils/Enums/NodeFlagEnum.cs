/*
 * The FLAGS column of a node as an enum; the integer FLAGSInt carries the same value.
 */
using System;

namespace SELRIREN.CRETA.Utils.Enums
{
    [Flags]
    public enum NodeFlagEnum
    {
    }
}
