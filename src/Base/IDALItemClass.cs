/*
 * The type of an item holding one table row; DALItemBase implements it and declares no member
 * for it.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public interface IDALItemClass
    {
    }
}
