/*
 * The permission a feature asks for (APP_FEATURE.PermissionTypeID as an enum); the library names
 * no member.
 */
namespace SELRIREN.CRETA.Database.DbEnums.DAL
{
    public enum PermissionType
    {
    }
}
