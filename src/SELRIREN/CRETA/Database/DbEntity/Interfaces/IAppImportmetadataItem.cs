/*
 * The values of one APP_IMPORTMETADATA row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Takes the mixed-case description, name, SUID and user and create contracts but not
    /// IIsDeleted, so it exposes no deletion flag. It adds nine strings and four ints; Flags and
    /// DataTag are declared here rather than through IFlags or IDataTag.
    /// </summary>
    public interface IAppImportmetadataItem : IDescriptionMixedCase, IName, ISuid, IUsercode, IUserdate, IUserserver, ICreatecode, ICreatedate, ICreateserver, IEntityBase
    {
        string FileSUID { get; set; }
        string QueueStatusSUID { get; set; }
        int UserStatusID { get; set; }
        string ForceStatus { get; set; }
        string ScoreComboBox { get; set; }
        string ScoreText { get; set; }
        string Comment1 { get; set; }
        string Comment2 { get; set; }
        string EmployeeSUID { get; set; }
        int FilterModeID { get; set; }
        int ParseFileType { get; set; }
        int Flags { get; set; }
        string DataTag { get; set; }
    }
}
