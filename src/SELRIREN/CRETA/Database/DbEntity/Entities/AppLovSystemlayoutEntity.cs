/*
 * One APP_LOV_SYSTEMLAYOUT row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// ColPossible, ColDefault and ColWidth are three separate strings; nothing here parses them or
    /// checks that they agree with each other.
    /// </summary>
    public class AppLovSystemlayoutEntity : AuditEntityBase, IAppLovSystemlayoutItem
    {
        private string _name = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// All five fields start as string.Empty, and there is no ISDELETED property, unlike most
        /// sibling entities.
        /// </summary>
        private string _colpossible = string.Empty;
        private string _coldefault = string.Empty;
        private string _colwidth = string.Empty;

        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        /// <summary>
        /// Each set replaces the whole string, so changing one part of the value means writing the
        /// full string again.
        /// </summary>
        public string ColPossible { get => _colpossible; set { _colpossible = value; SetModified(); } }
        public string ColDefault { get => _coldefault; set { _coldefault = value; SetModified(); } }
        public string ColWidth { get => _colwidth; set { _colwidth = value; SetModified(); } }
    }
}
