/*
 * The values of one APP_EMPFILECATEGORY row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Gets a project SUID from IProjectSuid, next to the SUID, deletion, create and user
    /// contracts, and adds two strings and PERMISSION, typed as PermissionEnum rather than an int.
    /// </summary>
    public interface IAppEmpFileCategoryItem : ISuid, IIsDeleted, IProjectSuid, ICreatecode, ICreatedate,
        ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string CATEGORYSUID { get; set; }
        string EmpSUID { get; set; }
        PermissionEnum PERMISSION { get; set; }
    }
}
