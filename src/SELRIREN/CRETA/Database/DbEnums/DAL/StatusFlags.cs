/*
 * The status bits of a row (a Flags column as an enum); the library names no member.
 */
using System;

namespace SELRIREN.CRETA.Database.DbEnums.DAL
{
    [Flags]
    public enum StatusFlags
    {
    }
}
