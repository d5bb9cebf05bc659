/*
 * The values of one APP_LOV_ATTRIBUTELIST row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds only the string AttributeSUID to the same eleven base contracts that
    /// IAppLovAttributeGroupItem inherits.
    /// </summary>
    public interface IAppLovAttributeListItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string AttributeSUID { get; set; }
    }
}
