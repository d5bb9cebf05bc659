/*
 * The values of one APP_CUS_MAPPING row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Takes its name, data tag and flags from IName, IDataTag and IFlags, next to the SUID,
    /// deletion, create and user contracts, and adds three strings and the int TableIndex.
    /// </summary>
    public interface IAppCusMappingItem : ISuid, IName, IDataTag, IFlags, IIsDeleted, ICreatecode, ICreatedate,
        ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string CRETASUID { get; set; }
        string CUSTOMER_ID { get; set; }
        string PROJECTSUID { get; set; }
        int TableIndex { get; set; }
    }
}
