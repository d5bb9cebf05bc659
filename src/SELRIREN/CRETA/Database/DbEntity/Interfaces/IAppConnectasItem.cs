/*
 * The values of one APP_CONNECTAS row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Takes the SUID, deletion, create and user contracts with IEntityBase, and adds three
    /// strings, the int Flags and ExpirationDate, which is a double, not a DateTime.
    /// </summary>
    public interface IAppConnectasItem : ISuid, IIsDeleted, ICreatecode, ICreatedate, ICreateserver,
        IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string LogInUserSUID { get; set; }
        string ConnectAsUserSUID { get; set; }
        double ExpirationDate { get; set; }
        int Flags { get; set; }
        string DataTag { get; set; }
    }
}
