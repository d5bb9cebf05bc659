/*
 * The values of one APP_IMPORTFILTERCONFIGURATION row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Uses byte for FilterOption and nullable bytes for FilterByUserStatusID and ScoreIDLimit, so
    /// each ranges from 0 to 255 and the latter two may also be null; two strings complete it.
    /// </summary>
    public interface IAppImportFilterConfigurationItem : ISuid, IFlags, IUsercode, IUserdate, ICreatecode, ICreatedate, IEntityBase
    {
        byte FilterOption { get; set; }
        string AttachmentSUID { get; set; }
        string FilterForUserSUID { get; set; }
        byte? FilterByUserStatusID { get; set; }
        byte? ScoreIDLimit { get; set; }
    }
}
