/*
 * One APP_IMPORTLABELCONFIGURATION row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.Base;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Nullable fields start null, which stays distinct from false or 0; the plain bool starts
    /// false and the strings start empty.
    /// </summary>
    public class AppImportLabelConfigurationEntity : AuditEntityBase, IAppImportLabelConfigurationItem
    {
        private byte? _userstatusid;
        private byte? _scoreid;
        private bool _addlabelcommentfromrevision;
        private string _labelcomment = string.Empty;
        private string _defaultcomment = string.Empty;
        private bool? _equalsave;
        private bool? _docok;
        private bool? _dimensionsave;
        private bool? _limitsave;
        private int _flags;

        /// <summary>
        /// UserStatusID and ScoreID each take 0 to 255 or null; an int needs an explicit cast to be
        /// assigned.
        /// </summary>
        public byte? UserStatusID { get => _userstatusid; set { _userstatusid = value; SetModified(); } }
        public byte? ScoreID { get => _scoreid; set { _scoreid = value; SetModified(); } }
        /// <summary>
        /// AddLabelCommentFromRevision is a plain bool, and LabelComment and DefaultComment are
        /// plain strings; nothing here merges or chooses between them.
        /// </summary>
        public bool AddLabelCommentFromRevision { get => _addlabelcommentfromrevision; set { _addlabelcommentfromrevision = value; SetModified(); } }
        public string LabelComment { get => _labelcomment; set { _labelcomment = value; SetModified(); } }
        public string DefaultComment { get => _defaultcomment; set { _defaultcomment = value; SetModified(); } }
        /// <summary>
        /// EqualSave, DocOk, DimensionSave and LimitSave each take true, false or null
        /// independently, and every assignment, including null, calls SetModified.
        /// </summary>
        public bool? EqualSave { get => _equalsave; set { _equalsave = value; SetModified(); } }
        public bool? DocOk { get => _docok; set { _docok = value; SetModified(); } }
        public bool? DimensionSave { get => _dimensionsave; set { _dimensionsave = value; SetModified(); } }
        public bool? LimitSave { get => _limitsave; set { _limitsave = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
    }
}
