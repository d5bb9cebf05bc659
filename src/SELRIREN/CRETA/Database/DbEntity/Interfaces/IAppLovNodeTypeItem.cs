/*
 * The values of one APP_LOV_NODETYPE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds two int permission values, PERMISSION and PERMISSIONCHILD, and an int SortOrder to the
    /// shared column interfaces of a node type row.
    /// </summary>
    public interface IAppLovNodeTypeItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        int PERMISSION { get; set; }
        int PERMISSIONCHILD { get; set; }
        int SortOrder { get; set; }
    }
}
