/*
 * The values of one APP_DROPBOXLOG row; Description is the table's own column, not
 * IDescription's DESCRIPTION.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppDropBoxLogItem : IDescriptionMixedCase, ISuid, IName, IIsDeleted, IDataTag, IFlags,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string ParentSUID { get; set; }
        string RevisionSUID { get; set; }
        string SOFTWARESUID { get; set; }
        string VARIANTSUID { get; set; }
        string FILESUID { get; set; }
    }
}
