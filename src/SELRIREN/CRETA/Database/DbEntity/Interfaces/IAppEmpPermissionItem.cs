/*
 * The values of one APP_EMPPERMISSION row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Unlike IAppEmpNodeItem, PERMISSION and PERMISSIONCHILD here are plain ints, not
    /// PermissionEnum, so values passed between the two items need a cast; it also adds two
    /// strings.
    /// </summary>
    public interface IAppEmpPermissionItem : IFlags, IIsDeleted, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string EmpSUID { get; set; }
        int PERMISSION { get; set; }
        int PERMISSIONCHILD { get; set; }
        string PERMISSIONSUID { get; set; }
    }
}
