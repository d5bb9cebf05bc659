/*
 * The permission an employee holds on a node or file category (the PERMISSION and
 * PERMISSIONCHILD columns, stored as their integer value). No caller names a member yet.
 */
namespace SELRIREN.CRETA.Database.DbEnums
{
    public enum PermissionEnum
    {
    }
}
