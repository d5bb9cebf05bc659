/*
 * The PROJECTSUID column.
 */
namespace SELRIREN.CRETA.Database.DbEntity.BaseInterfaces
{
    public interface IProjectSuid
    {
        string PROJECTSUID { get; set; }
    }
}
