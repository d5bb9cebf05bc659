/*
 * The status of an employee as the item carries it (StatusID); not a column of APP_EMPLOYEE.
 * No caller names a member yet; the default 0 is the status of a new item.
 */
namespace SELRIREN.CRETA.Database.DbEntity.Constants
{
    public enum AppEmployeeStatusIDEnum
    {
    }
}
