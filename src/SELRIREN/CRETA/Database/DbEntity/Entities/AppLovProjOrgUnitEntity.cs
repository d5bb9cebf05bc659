/*
 * One APP_LOV_PROJORGUNIT row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// ORGUNITTYPESUID and ORGUNITTYPEID are set independently; nothing here derives one from the
    /// other or keeps them in step.
    /// </summary>
    public class AppLovProjOrgUnitEntity : AuditEntityBase, IAppLovProjOrgUnitItem
    {
        private bool _isdeleted;
        private string _orgunitsuid = string.Empty;
        private string _orgunittypesuid = string.Empty;
        private string _projectsuid = string.Empty;
        /// <summary>
        /// This field is not initialised, so a new instance holds the enum's zero value, whether or
        /// not OrgUnitTypeIDEnum names a member for 0.
        /// </summary>
        private SELRIREN.CRETA.Utils.Enums.OrgUnitTypeIDEnum _orgunittypeid;

        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string ORGUNITSUID { get => _orgunitsuid; set { _orgunitsuid = value; SetModified(); } }
        public string ORGUNITTYPESUID { get => _orgunittypesuid; set { _orgunittypesuid = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        /// <summary>
        /// The setter accepts any value of the enum type, including an int cast that matches no
        /// named member.
        /// </summary>
        public SELRIREN.CRETA.Utils.Enums.OrgUnitTypeIDEnum ORGUNITTYPEID { get => _orgunittypeid; set { _orgunittypeid = value; SetModified(); } }
    }
}
