/*
 * The values of one APP_EMPGROUP row: an employee SUID linked to a group SUID.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppEmpGroupItem : IFlags, IIsDeleted, ISuid, IEntityBase
    {
        string EmpSUID { get; set; }
        string GROUPSUID { get; set; }
    }
}
