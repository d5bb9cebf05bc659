/*
 * The values of one APP_MAIL row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// A mail row spreads its body over nine string columns and adds sender, owner, object, mail
    /// type and attachment references; BODY4 to BODY9 are declared after BODYCRC.
    /// </summary>
    public interface IAppMailItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, IProjectSuid, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string ATTACHEDFILE { get; set; }
        string BODY1 { get; set; }
        string BODY2 { get; set; }
        string BODY3 { get; set; }
        string MAILTYPESUID { get; set; }
        string OBJECTSUID { get; set; }
        string OWNERSUID { get; set; }
        string SENDERSUID { get; set; }
        /// <summary>
        /// An int stored beside the body columns; nothing in this interface computes it from them.
        /// </summary>
        int BODYCRC { get; set; }
        string BODY4 { get; set; }
        string BODY5 { get; set; }
        string BODY6 { get; set; }
        string BODY7 { get; set; }
        string BODY8 { get; set; }
        string BODY9 { get; set; }
    }
}
