/*
 * A table a feature needs in the database (APP_FEATURE's ExistTableRequirements); the library
 * names no member.
 */
namespace SELRIREN.CRETA.Database.DbEnums.DAL
{
    public enum ExistTableEnum
    {
    }
}
