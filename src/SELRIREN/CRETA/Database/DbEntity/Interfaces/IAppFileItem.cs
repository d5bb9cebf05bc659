/*
 * The values of one APP_FILE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Enums;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds FILECRC and FileSize as ints, FILEDATE as a double, ISZIPPED as a bool and the string
    /// FileTypeSUID; FileTypeID is read-only, so implementations supply it and callers cannot set
    /// it through this interface.
    /// </summary>
    public interface IAppFileItem : IDescription, IFlags, IIsDeleted, IName, IProjectSuid, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        int FILECRC { get; set; }
        double FILEDATE { get; set; }
        int FileSize { get; set; }
        bool ISZIPPED { get; set; }
        string FileTypeSUID { get; set; }
        AppFileTypeIdEnum FileTypeID { get; }
    }
}
