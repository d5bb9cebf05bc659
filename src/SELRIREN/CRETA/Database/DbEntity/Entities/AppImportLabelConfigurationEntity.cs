/*
 * One APP_IMPORTLABELCONFIGURATION row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.Base;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    public class AppImportLabelConfigurationEntity : EntityBase, IAppImportLabelConfigurationItem
    {
        private string _suid = string.Empty;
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
        private string _usercode = string.Empty;
        private double _userdate;
        private string _createcode = string.Empty;
        private double _createdate;

        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public byte? UserStatusID { get => _userstatusid; set { _userstatusid = value; SetModified(); } }
        public byte? ScoreID { get => _scoreid; set { _scoreid = value; SetModified(); } }
        public bool AddLabelCommentFromRevision { get => _addlabelcommentfromrevision; set { _addlabelcommentfromrevision = value; SetModified(); } }
        public string LabelComment { get => _labelcomment; set { _labelcomment = value; SetModified(); } }
        public string DefaultComment { get => _defaultcomment; set { _defaultcomment = value; SetModified(); } }
        public bool? EqualSave { get => _equalsave; set { _equalsave = value; SetModified(); } }
        public bool? DocOk { get => _docok; set { _docok = value; SetModified(); } }
        public bool? DimensionSave { get => _dimensionsave; set { _dimensionsave = value; SetModified(); } }
        public bool? LimitSave { get => _limitsave; set { _limitsave = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public string USERCODE { get => _usercode; set { _usercode = value; SetModified(); } }
        public double USERDATE { get => _userdate; set { _userdate = value; SetModified(); } }
        public string CREATECODE { get => _createcode; set { _createcode = value; SetModified(); } }
        public double CREATEDATE { get => _createdate; set { _createdate = value; SetModified(); } }
    }
}
