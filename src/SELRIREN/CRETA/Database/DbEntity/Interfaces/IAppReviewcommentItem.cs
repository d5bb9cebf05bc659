/*
 * The values of one APP_REVIEWCOMMENT row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// A review comment row refers to a review ticket, a user and a CBDocumentationPolicySUID, and
    /// holds the comment text and an int comment type.
    /// </summary>
    public interface IAppReviewcommentItem : IIsDeleted, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string CBDocumentationPolicySUID { get; set; }
        string ReviewTicketSUID { get; set; }
        string UserSUID { get; set; }
        string ReviewComment { get; set; }
        int CommentType { get; set; }
        /// <summary>
        /// Declared here as an int, since the interface inherits neither IDescription nor
        /// IDescriptionMixedCase.
        /// </summary>
        int Description { get; set; }
        int Flags { get; set; }
        string DataTag { get; set; }
    }
}
