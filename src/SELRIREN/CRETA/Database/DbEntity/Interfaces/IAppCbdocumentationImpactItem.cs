/*
 * The values of one APP_CBDOCUMENTATIONIMPACT row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Joins the mixed-case description, SUID, deletion, user and create contracts with
    /// IEntityBase, and adds five strings and the int Flags, which is declared here rather than
    /// taken from IFlags.
    /// </summary>
    public interface IAppCbdocumentationImpactItem : IDescriptionMixedCase, ISuid, IIsDeleted, IUsercode, IUserdate, IUserserver, ICreatecode, ICreatedate, ICreateserver, IEntityBase
    {
        string CBDocumentationSUID { get; set; }
        string ImpactSUID { get; set; }
        string ImpactValue { get; set; }
        string ImpactDocumentation { get; set; }
        int Flags { get; set; }
        string DataTag { get; set; }
    }
}
