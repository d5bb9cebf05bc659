/*
 * A permission as the PERMISSION columns store it (a number); the library names no member.
 */
namespace SELRIREN.CRETA.Utils.Enums
{
    public enum PermissionEnum
    {
    }
}
