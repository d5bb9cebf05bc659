/*
 * The values of one APP_LOV_ATTRIBUTE row, and the attribute's type as an enum, which is no
 * column of the table.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEnums.BusinessLogic;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppLovAttributeItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        AppAttributeTypeIDEnum ATTRIBUTETYPEID { get; set; }
        string ATTRIBUTETYPESUID { get; set; }
        string GROUPSUID { get; set; }
        int SortOrder { get; set; }
        string USEDIN { get; set; }
    }
}
