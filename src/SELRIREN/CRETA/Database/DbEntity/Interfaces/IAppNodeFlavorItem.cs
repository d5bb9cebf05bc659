/*
 * The values of one APP_NODEFLAVOR row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Carries node, employee, project and node type SUIDs, the same four value parts as
    /// IAppLovProjectTrbItem, and create and user server columns.
    /// </summary>
    public interface IAppNodeFlavorItem : IIsDeleted, ISuid, ICreatecode, ICreatedate, ICreateserver,
        IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string NodeSUID { get; set; }
        string EmpSUID { get; set; }
        string ValuePart1 { get; set; }
        string ValuePart2 { get; set; }
        string ValuePart3 { get; set; }
        string ValuePart4 { get; set; }
        string ProjectSUID { get; set; }
        string NodeTypeSUID { get; set; }
    }
}
