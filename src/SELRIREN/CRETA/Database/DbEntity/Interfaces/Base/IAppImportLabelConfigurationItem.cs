/*
 * The values of one APP_IMPORTLABELCONFIGURATION row. The item file names this namespace.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces.Base
{
    public interface IAppImportLabelConfigurationItem : IFlags, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        /// <summary>
        /// UserStatusID and ScoreID are nullable bytes, so null stays distinct from 0 and values
        /// run from 0 to 255.
        /// </summary>
        byte? UserStatusID { get; set; }
        byte? ScoreID { get; set; }
        /// <summary>
        /// AddLabelCommentFromRevision is a plain bool, while the four flags below are nullable and
        /// keep null apart from false.
        /// </summary>
        bool AddLabelCommentFromRevision { get; set; }
        string LabelComment { get; set; }
        string DefaultComment { get; set; }
        bool? EqualSave { get; set; }
        bool? DocOk { get; set; }
        bool? DimensionSave { get; set; }
        bool? LimitSave { get; set; }
    }
}
