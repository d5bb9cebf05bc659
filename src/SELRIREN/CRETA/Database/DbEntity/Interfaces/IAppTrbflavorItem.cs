/*
 * The values of one APP_TRBFLAVOR row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds employee and project SUID strings to a named row with a mixed-case description, and
    /// declares DataTag and Flags itself instead of inheriting IDataTag and IFlags.
    /// </summary>
    public interface IAppTrbflavorItem : IDescriptionMixedCase, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string EmpSUID { get; set; }
        string ProjectSUID { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }
    }
}
