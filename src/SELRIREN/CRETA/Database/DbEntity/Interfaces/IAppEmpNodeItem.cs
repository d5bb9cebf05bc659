/*
 * The values of one APP_EMPNODE row: the permissions of an employee on a node of a project.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppEmpNodeItem : IFlags, IIsDeleted, IProjectSuid, ISuid, IEntityBase
    {
        string EmpSUID { get; set; }
        string NodeSUID { get; set; }
        PermissionEnum PERMISSION { get; set; }
        PermissionEnum PERMISSIONCHILD { get; set; }
    }
}
