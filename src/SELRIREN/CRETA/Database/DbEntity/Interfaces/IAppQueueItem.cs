/*
 * The values of one APP_QUEUE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// A queue row refers by SUID to project, software, revision, CB, queue type, status and
    /// result, with text beside the status and the result; it declares DataTag and Flags itself
    /// instead of inheriting them.
    /// </summary>
    public interface IAppQueueItem : IDescriptionMixedCase, IName, IIsDeleted, ISuid, ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string ProjectSUID { get; set; }
        string SoftwareSUID { get; set; }
        string RevisionSUID { get; set; }
        string CBSUID { get; set; }
        string AttributeValueSUID { get; set; }
        string AttributeValueText { get; set; }
        string QueueTypeSUID { get; set; }
        string QueueStatusSUID { get; set; }
        string QueueStatusInfo { get; set; }
        string ResultSUID { get; set; }
        string ResultInfo { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }
        /// <summary>
        /// SyncTag and SyncFlags pair up like DataTag and Flags: a string and an int.
        /// </summary>
        string SyncTag { get; set; }
        int SyncFlags { get; set; }
        string VesComNr { get; set; }
    }
}
