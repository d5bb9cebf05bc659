/*
 * The values of one APP_LOV_LOCK row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Besides the usual base contracts it takes ICreateserver and IUserserver, and adds three
    /// strings, the int FORMATICON, and EXPIREDATE as a double rather than a DateTime.
    /// </summary>
    public interface IAppLovLockItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string CRETASUID { get; set; }
        string EmpSUID { get; set; }
        double EXPIREDATE { get; set; }
        int FORMATICON { get; set; }
        string OBJECTSUID { get; set; }
    }
}
