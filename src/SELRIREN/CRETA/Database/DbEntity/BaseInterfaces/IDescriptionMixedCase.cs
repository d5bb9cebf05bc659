/*
 * The DESCRIPTION column of the tables whose items spell the property "Description".
 */
namespace SELRIREN.CRETA.Database.DbEntity.BaseInterfaces
{
    public interface IDescriptionMixedCase
    {
        string Description { get; set; }
    }
}
