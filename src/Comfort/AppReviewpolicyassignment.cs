/*
 * Closes the generic base over its item base type and adds nothing besides an empty public
 * constructor.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL.Comfort
{
    public class AppReviewpolicyassignment : AppReviewpolicyassignmentBase<AppReviewpolicyassignmentItemBase>
    {
        #region Constructors

        public AppReviewpolicyassignment()
        {
        }
    }
    #endregion
}
