/*
 * The values of one APP_TIP row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// A tip row adds a DIALOGNAMES string, an int FORMATICON and an int SortOrder to its name,
    /// description and audit columns.
    /// </summary>
    public interface IAppTipItem : IDescription, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string DIALOGNAMES { get; set; }
        int FORMATICON { get; set; }
        int SortOrder { get; set; }
    }
}
