/*
 * The table an APP_CUS_MAPPING row maps, as its TABLEINDEX column holds it
 * (AppCusMappingItemBase.TableIndexEnum casts the number); no member is named by the library.
 */
namespace SELRIREN.CRETA.Utils.Enums
{
    public enum CusMappingTableEnum
    {
    }
}
