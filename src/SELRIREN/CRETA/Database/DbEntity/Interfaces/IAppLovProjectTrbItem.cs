/*
 * The values of one APP_LOV_PROJECTTRB row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Carries project, employee and node type SUIDs and four string value parts, all read-write;
    /// it inherits no IName, IDescription, IFlags or IDataTag.
    /// </summary>
    public interface IAppLovProjectTrbItem : IIsDeleted, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string ProjectSUID { get; set; }
        string EmpSUID { get; set; }
        string ValuePart1 { get; set; }
        string ValuePart2 { get; set; }
        string ValuePart3 { get; set; }
        string ValuePart4 { get; set; }
        string NodeTypeSUID { get; set; }
    }
}
