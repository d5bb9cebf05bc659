/*
 * The values of one APP_NODEREL row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// A node relation row refers by SUID to a node, a project, a relation type, software, a
    /// variant, a revision and a change package; it inherits no ICreatecode or IUsercode.
    /// </summary>
    public interface IAppNodeRelItem : IDataTag, IFlags, IIsDeleted, IName, ISuid,
        ICreatedate, IUserdate, IEntityBase
    {
        string CHANGEPACKAGESUID { get; set; }
        string NODEPROJECTSUID { get; set; }
        string NodeSUID { get; set; }
        string PROJECTSUID { get; set; }
        string RELATIONTAG { get; set; }
        string RelTypeSUID { get; set; }
        /// <summary>
        /// Get-only, unlike RelTypeSUID, so callers can read the relation type as an enum through
        /// this interface but cannot set it.
        /// </summary>
        AppNodeRelTypeIDEnum RELTYPEID { get; }
        string RevisionSUID { get; set; }
        string SOFTWARESUID { get; set; }
        string VARIANTSUID { get; set; }
    }
}
