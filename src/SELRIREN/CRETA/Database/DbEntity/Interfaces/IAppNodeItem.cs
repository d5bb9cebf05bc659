/*
 * The values of one APP_NODE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Enums;
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// A node row adds parent, owner, deputy, project, software and node type references, display
    /// format values, and owner and deputy permission ints, each with a child variant; it takes
    /// IUserdate without IUsercode.
    /// </summary>
    public interface IAppNodeItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUserdate, IEntityBase
    {
        string DeputySUID { get; set; }
        int DISPLAYFLAGS { get; set; }
        /// <summary>
        /// Typed as NodeFlagEnum here, while the row also inherits IFlags.
        /// </summary>
        NodeFlagEnum FLAGS { get; set; }
        int FORMATBACKCOLOR { get; set; }
        int FORMATFONT { get; set; }
        int FORMATFORECOLOR { get; set; }
        IconRevisionEnum FORMATICON { get; set; }
        IconRevisionEnum FORMATPICTURE { get; set; }
        string NODESTATISTIC { get; set; }
        string NodeTypeSUID { get; set; }
        /// <summary>
        /// The node type is held twice, as NodeTypeSUID and as this enum, and each can be set on
        /// its own.
        /// </summary>
        AppNodeTypeIDEnum NodeTypeID { get; set; }
        string OWNERSUID { get; set; }
        string ParentSUID { get; set; }
        int PERMISSIONDEPUTY { get; set; }
        int PERMISSIONDEPUTYCHILD { get; set; }
        int PERMISSIONOWNER { get; set; }
        int PERMISSIONOWNERCHILD { get; set; }
        string PROJECTSUID { get; set; }
        string SOFTWARESUID { get; set; }
        int SortOrder { get; set; }
    }
}
