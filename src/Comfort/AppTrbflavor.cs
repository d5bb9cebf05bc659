/*
 * Closes the generic base over its item base type and adds nothing but an empty constructor.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL.Comfort
{
    public class AppTrbflavor : AppTrbflavorBase<AppTrbflavorItemBase>
    {
        #region Constructors

        public AppTrbflavor()
        {
        }
        #endregion
    }
}
