/*
 * The bits of an item's mbBooleanData that InitNew and InitRead set. They follow DALItemBase:
 * bit 1 (2) backs ExistsDB, bit 3 (8) is set on every new or read item, and bits 4 to 6
 * (0x70) are kept when the item flags are cleared. So a new item ends with 0x08 and a read
 * one with 0x0A, as the other tables write it.
 */
using System;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    [Flags]
    public enum ItemBooleanData
    {
        /// <summary>
        /// ExistsDB: the row is in the database, so its next save is an update.
        /// </summary>
        IsTaggedForUpdate = 1 << 1,

        /// <summary>
        /// The bit a new item gets ("hashcode created").
        /// </summary>
        InitNew = 1 << 3,

        /// <summary>
        /// The same bit 3 that a read item gets next to IsTaggedForUpdate.
        /// </summary>
        IsReadOnly = 1 << 3,

        /// <summary>
        /// An AND mask: keeps bits 4 to 6 and clears the item flags.
        /// </summary>
        RemoveAllItemFlags = (1 << 4) | (1 << 5) | (1 << 6)
    }
}
