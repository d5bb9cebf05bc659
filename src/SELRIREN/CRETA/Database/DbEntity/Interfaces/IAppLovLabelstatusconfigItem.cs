/*
 * The values of one APP_LOV_LABELSTATUSCONFIG row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Builds on the mixed-case description, deletion, name, SUID and create and user contracts,
    /// server ones included, and declares DataTag and Flags itself rather than through IDataTag and
    /// IFlags. Of its 15 members only Flags and SyncFlags are ints. The rest are strings, including
    /// NodeFlag, VirtualFlag and the six SaveOn and SaveOff values for label flag, user status and
    /// label score.
    /// </summary>
    public interface IAppLovLabelstatusconfigItem : IDescriptionMixedCase, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string IconSUID { get; set; }
        string SystemStatus { get; set; }
        string NodeFlag { get; set; }
        string VirtualFlag { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }
        string ProjectSUID { get; set; }
        string SyncTag { get; set; }
        int SyncFlags { get; set; }
        string LabelFlagSaveOn { get; set; }
        string LabelFlagSaveOff { get; set; }
        string UserStatusSaveOn { get; set; }
        string UserStatusSaveOff { get; set; }
        string LabelScoreSaveOn { get; set; }
        string LabelScoreSaveOff { get; set; }
    }
}
