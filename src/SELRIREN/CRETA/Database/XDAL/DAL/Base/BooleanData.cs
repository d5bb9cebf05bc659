/*
 * Bits of an item's mbBooleanData that InitNew and InitRead set after keeping bits 4 to 6:
 * a new item is insertable (bit 3), a read one is also known to exist in the database
 * (bit 1, which DALItemBase.ExistsDB reads), the 0b1000 and 0b1010 the other items write.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public enum BooleanData : byte
    {
        Initialized = 1 << 1,
        IsNew = 1 << 3
    }
}
