/*
 * The bits an item sets in mbBooleanData (after keeping only 0x70): InitNew sets 0x08 for a new
 * item, InitRead 0x0A for an item read from the database, as the other items write them as numbers.
 */
namespace SELRIREN.CRETA.Database.DbEnums
{
    public enum VERSIONSTATE
    {
        ISNEW = 0x08,
        ISREAD = 0x0A
    }
}
