/*
 * The values of one APP_NODEATTRIBUTE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Carries attribute, node and node type SUID strings, with the project coming from
    /// IProjectSuid; unlike many rows here, it inherits no IDataTag.
    /// </summary>
    public interface IAppNodeAttributeItem : IDescription, IFlags, IIsDeleted, IName, IProjectSuid, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string AttributeSUID { get; set; }
        string NodeSUID { get; set; }
        string NodeTypeSUID { get; set; }
    }
}
