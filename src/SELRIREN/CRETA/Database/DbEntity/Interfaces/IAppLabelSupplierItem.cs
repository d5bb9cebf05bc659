/*
 * The values of one APP_LABELSUPPLIER row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Has the deletion, SUID, user and create contracts, including the server ones, but no flags
    /// or data tag, and adds four string properties.
    /// </summary>
    public interface IAppLabelSupplierItem : IIsDeleted, ISuid, IUsercode, IUserdate, IUserserver,
        ICreatecode, ICreatedate, ICreateserver, IEntityBase
    {
        string LabelSUID { get; set; }
        string ProjectSUID { get; set; }
        string ControllerName { get; set; }
        string AliasLabelName { get; set; }
    }
}
