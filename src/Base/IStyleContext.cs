/*
 * An item that a collection links to itself before it holds it (AppFilterBase casts its items to
 * this); DALItemBase.RegisterParent is the implementation.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public interface IStyleContext
    {
        void RegisterParent(IDALBase<DALItemBase> parent);
    }
}
