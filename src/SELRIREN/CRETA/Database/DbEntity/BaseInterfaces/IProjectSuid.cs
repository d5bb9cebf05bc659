/*
 * The PROJECTSUID column: the project a row belongs to.
 */
namespace SELRIREN.CRETA.Database.DbEntity.BaseInterfaces
{
    public interface IProjectSuid
    {
        string PROJECTSUID { get; set; }
    }
}
