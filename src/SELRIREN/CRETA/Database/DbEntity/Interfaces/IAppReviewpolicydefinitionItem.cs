/*
 * The values of one APP_REVIEWPOLICYDEFINITION row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// A review policy definition row carries an impact SUID, owner and deputy SUIDs, an int
    /// LabelFlags, and its own Flags and DataTag.
    /// </summary>
    public interface IAppReviewpolicydefinitionItem : IDescriptionMixedCase, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        int LabelFlags { get; set; }
        string ImpactSUID { get; set; }
        /// <summary>
        /// A single string, named in the plural, unlike the single SUID columns beside it.
        /// </summary>
        string Reviewers { get; set; }
        string OwnerSUID { get; set; }
        string DeputySUID { get; set; }
        int Flags { get; set; }
        string DataTag { get; set; }
    }
}
