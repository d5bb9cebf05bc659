/*
 * The values of one APP_REVIEWPOLICYASSIGNMENT row.
 */
using System;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Links a policy by SUID to a project, variant, revision and reviewer over a DateTime span
    /// from ActiveFrom to ActiveTo, with a Deactivated switch and its own Flags and DataTag.
    /// </summary>
    public interface IAppReviewpolicyassignmentItem : IIsDeleted, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string PolicySUID { get; set; }
        string VariantSUID { get; set; }
        string ProjectSUID { get; set; }
        string ReviewerSUID { get; set; }
        string RevisionSUID { get; set; }
        /// <summary>
        /// These are real DateTime values, unlike the double dates of rows such as
        /// IAppSubstituteItem.
        /// </summary>
        DateTime ActiveFrom { get; set; }
        DateTime ActiveTo { get; set; }
        bool Deactivated { get; set; }
        int Flags { get; set; }
        string DataTag { get; set; }
    }
}
