/*
 * The lock mode an APP_LOV_LOCK row keeps in its FLAGS column. The item casts the stored
 * integer to this type and back without a range check, so every stored value passes through
 * unchanged; no member is named by the library.
 */
namespace SELRIREN.CRETA.Utils.Enums
{
    public enum LockByModeEnum
    {
    }
}
