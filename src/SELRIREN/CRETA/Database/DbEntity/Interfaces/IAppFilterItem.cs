/*
 * The values of one APP_FILTER row; Expression is the unzipped filter text that Expression1 to
 * Expression4 hold zipped.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppFilterItem : ISuid, IName, IDescriptionMixedCase, IIsDeleted,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string ProjectSUID { get; set; }
        string Expression1 { get; set; }
        string Expression2 { get; set; }
        string Expression3 { get; set; }
        string Expression4 { get; set; }
        string Expression { get; set; }
        bool IsActive { get; set; }
        bool IsPublic { get; set; }
        string OwnerSUID { get; set; }
        string TargetUser { get; set; }
        int VisibleType { get; set; }
        int NodePicture { get; set; }
    }
}
