/*
 * The values of one APP_REVIEWTICKET row.
 */
using System;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// A review ticket row points to calibration, project and policy SUIDs, names the reviewer and
    /// who reviewed it, and holds a DateTime ReviewDate, a comment and an int Status.
    /// </summary>
    public interface IAppReviewticketItem : IIsDeleted, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string CalibrationSUID { get; set; }
        string ProjectSUID { get; set; }
        string PolicySUID { get; set; }
        string ReviewerSUID { get; set; }
        DateTime ReviewDate { get; set; }
        string ReviewedBySUID { get; set; }
        string TicketComment { get; set; }
        int Status { get; set; }
        int Flags { get; set; }
        string DataTag { get; set; }
    }
}
