/*
 * The values of one APP_NODEEXPRESSIONFILE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds owner, deputy, node and project SUIDs to an expression file row, and keeps its run
    /// counters in pairs, one for the last run and one for the total.
    /// </summary>
    public interface IAppNodeExpressionFileItem : IDescriptionMixedCase, ISuid, IName, IIsDeleted, IDataTag, IFlags, IUsercode, IUserdate, ICreatecode, ICreatedate, IEntityBase
    {
        string OwnerSUID { get; set; }
        string DeputySUID { get; set; }
        string NodeSUID { get; set; }
        string ProjectSUID { get; set; }
        int NumberDeliveredLastRun { get; set; }
        int NumberDeliveredTotal { get; set; }
        int NumberParseErrorLastRun { get; set; }
        int NumberParseErrorTotal { get; set; }
        int NumberExecutedLastRun { get; set; }
        int NumberExecutedTotal { get; set; }
        /// <summary>
        /// A point in time held as a double rather than a DateTime.
        /// </summary>
        double LastExecuted { get; set; }
    }
}
