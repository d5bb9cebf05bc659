/*
 * The values of one APP_IMPORTCALIBRATION row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Builds on the description, flags, deletion, name, SUID and create and user code and date
    /// contracts, and adds eight strings and the int ImportStatus. ImportStatus is an int, not an
    /// enum, so the set of valid values is not fixed by this type.
    /// </summary>
    public interface IAppImportCalibrationItem : IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string SessionSUID { get; set; }
        string PredesessorImportCalibrationSUID { get; set; }
        string OwnerSUID { get; set; }
        string ImportAs { get; set; }
        string CalibrationAttachmentSUID { get; set; }
        string ImportFilterConfigurationSUID { get; set; }
        string ImportLabelConfigurationSUID { get; set; }
        int ImportStatus { get; set; }
        string ExecutedBy { get; set; }
    }
}
