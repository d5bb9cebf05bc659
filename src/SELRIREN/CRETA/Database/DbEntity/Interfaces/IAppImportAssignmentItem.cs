/*
 * The values of one APP_IMPORTASSIGNMENT row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Takes just the SUID, project, flags and user date contracts. ValuesValidated is a nullable
    /// int, so null must be handled apart from zero; the other members are seven strings, the bool
    /// Abandoned and the int ExecutionStatus.
    /// </summary>
    public interface IAppImportAssignmentItem : ISuid, IProjectSuid, IFlags, IUserdate, IEntityBase
    {
        string ImportCalibrationSUID { get; set; }
        string AssignedToSUID { get; set; }
        string AssignedSoftwareSUID { get; set; }
        string CreatedCalibrationSUID { get; set; }
        int? ValuesValidated { get; set; }
        bool Abandoned { get; set; }
        string ExecutionSUID { get; set; }
        string ExecutionSoftwareSUID { get; set; }
        int ExecutionStatus { get; set; }
        string ExecutionMessage { get; set; }
    }
}
