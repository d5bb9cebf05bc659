/*
 * The values of one APP_REVIEWPOLICYDEFINITION row. SetDescription_Unsafe stores a value read
 * from the database as it is, without the null-to-empty step of the item's setter.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppReviewpolicydefinitionItem : IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string Description { get; set; }
        int LabelFlags { get; set; }
        string ImpactSUID { get; set; }
        string Reviewers { get; set; }
        string OwnerSUID { get; set; }
        string DeputySUID { get; set; }
        int Flags { get; set; }
        string DataTag { get; set; }

        void SetDescription_Unsafe(string value)
        {
            Description = value;
        }
    }
}
