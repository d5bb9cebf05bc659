/*
 * The values of one APP_CBDOCUMENTATIONPOLICY row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Uses the same base contracts as IAppCbdocumentationImpactItem and adds four strings and two
    /// ints, NumberOfLabels and Flags; Flags is its own member, not the one from IFlags.
    /// </summary>
    public interface IAppCbdocumentationPolicyItem : IDescriptionMixedCase, ISuid, IIsDeleted, IUsercode, IUserdate, IUserserver, ICreatecode, ICreatedate, ICreateserver, IEntityBase
    {
        string CBDocumentationSUID { get; set; }
        string PolicySUID { get; set; }
        int NumberOfLabels { get; set; }
        string PolicyComment { get; set; }
        int Flags { get; set; }
        string DataTag { get; set; }
    }
}
