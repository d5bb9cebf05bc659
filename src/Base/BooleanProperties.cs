/*
 * Names for the bits of DALItemBase.mbBooleanData that the items set in InitNew and InitRead:
 * a new item sets eProtected (8), a read item also sets eASetForReading (2), the bit that
 * ExistsDB reports.
 */
using System;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    [Flags]
    public enum BooleanProperties
    {
        eASetForReading = 1 << 1,
        eProtected = 1 << 3
    }
}
