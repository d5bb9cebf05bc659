/*
 * The values of one APP_LOV_PROJORGUNIT row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Carries org unit SUID strings, with the project coming from IProjectSuid; it inherits no
    /// IName, IDescription, IFlags or IDataTag.
    /// </summary>
    public interface IAppLovProjOrgUnitItem : IIsDeleted, IProjectSuid, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string ORGUNITSUID { get; set; }
        string ORGUNITTYPESUID { get; set; }
        /// <summary>
        /// The unit type is held twice, as the ORGUNITTYPESUID string and as this enum, and each
        /// can be set on its own.
        /// </summary>
        SELRIREN.CRETA.Utils.Enums.OrgUnitTypeIDEnum ORGUNITTYPEID { get; set; }
    }
}
