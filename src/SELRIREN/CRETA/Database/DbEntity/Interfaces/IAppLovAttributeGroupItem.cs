/*
 * The values of one APP_LOV_ATTRIBUTEGROUP row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds the ints EDITLEVEL and SortOrder and the string NodeTypeSUID to the data tag,
    /// description, flags, deletion, name, SUID, create and user contracts.
    /// </summary>
    public interface IAppLovAttributeGroupItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        int EDITLEVEL { get; set; }
        string NodeTypeSUID { get; set; }
        int SortOrder { get; set; }
    }
}
