/*
 * The values of one APP_EMPTASKMASTER row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds four string properties to the SUID, deletion, create, user and IEntityBase contracts;
    /// PROJECTSUID is declared here, since the interface does not inherit IProjectSuid.
    /// </summary>
    public interface IAppEmpTaskMasterItem : ISuid, IIsDeleted, ICreatecode, ICreatedate, ICreateserver,
        IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string EmpSUID { get; set; }
        string MASTERSUID { get; set; }
        string NodeTypeSUID { get; set; }
        string PROJECTSUID { get; set; }
    }
}
