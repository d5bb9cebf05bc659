/*
 * The values of one APP_LOV_FILECATEGORY row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Takes neither IDataTag nor IFlags, and adds FILEEXTENSION and NODETYPESUIDS as strings and
    /// FORMATBACKCOLOR and FORMATFORECOLOR as ints.
    /// </summary>
    public interface IAppLovFileCategoryItem : IDescription, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string FILEEXTENSION { get; set; }
        int FORMATBACKCOLOR { get; set; }
        int FORMATFORECOLOR { get; set; }
        string NODETYPESUIDS { get; set; }
    }
}
