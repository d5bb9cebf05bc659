/*
 * The values of one APP_CALBOMSECTOR row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Uses the same base contracts as IAppCalbomlabelItem and adds four strings and two ints;
    /// Flags and DataTag are its own members, not those of IFlags or IDataTag.
    /// </summary>
    public interface IAppCalbomsectorItem : ISuid, IIsDeleted, ICreatecode, ICreatedate, ICreateserver,
        IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string ProjectSUID { get; set; }
        string SoftwareVersionNr { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }
        string SyncTag { get; set; }
        int SyncFlags { get; set; }
    }
}
