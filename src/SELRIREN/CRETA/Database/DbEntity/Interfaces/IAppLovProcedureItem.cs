/*
 * The values of one APP_LOV_PROCEDURE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds a single string, AttributeListSUID, to the shared column interfaces of a procedure row.
    /// </summary>
    public interface IAppLovProcedureItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string AttributeListSUID { get; set; }
    }
}
